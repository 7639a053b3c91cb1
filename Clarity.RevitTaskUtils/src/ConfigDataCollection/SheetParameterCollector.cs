/*
 * Lists the parameter names found on a single sheet of the document as SheetParameter entries,
 * using the first sheet the collector returns as the only source.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Clarity.RevitTaskUtils.ConfigDataCollection.Models;
using System;
using System.Collections.Generic;

namespace Clarity.RevitTaskUtils.ConfigDataCollection
{
    internal class SheetParameterCollector : BaseCollector, IConfigCollector
    {
        internal SheetParameterCollector(Application app, Document doc, Action<string, bool> logF)
            : base(app, doc, logF)
        {

        }

        IList<ConfigData> IConfigCollector.Get()
        {
            IList<ConfigData> configs = new List<ConfigData>();

            // Only this first ViewSheet is read, so parameters that appear only on other sheets
            // are not reported.
            var firstSheet = new FilteredElementCollector(_doc).OfClass(typeof(ViewSheet)).FirstElement();

            // A document with no sheets, or a sheet with no parameters, yields an empty list, and
            // no count is logged in that case.
            if (firstSheet == null || firstSheet.Parameters == null || firstSheet.Parameters.Size == 0)
            {
                return configs;
            }

            foreach (Parameter parameter in firstSheet.Parameters)
            {
                ConfigData cd = new ConfigData()
                {
                    Name = parameter.Definition.Name,
                    OtherInfo = string.Empty,
                    Type = "SheetParameter"
                };

                configs.Add(cd);
            }
            log($"Found {configs.Count} sheet parameters in {_doc.Title}");
            return configs;
        }

    }
}
