using System;

namespace ClarityAPI.Space
{
    public class CADModel
    {
        /// <summary>The sql id of the model (donot rely on this)</summary>
        public int Id { get; set; }

        /// <summary>The name of the cad model</summary>
        public string Name { get; set; }

        /// <summary>File Path of the CAD model in Revit Service (local to service) </summary>
        public string Path { get; set; }

        /// <summary>Last export of the cad model</summary>
        public DateTime LastExport { get; set; }

        /// <summary>Model Units like Imperial or Metric</summary>
        public string Units { get; set; }

        /// <summary>Last export version of the model</summary>
        public string LastExportVersion { get; set; }
    }
}
