/*
 * Config collector that is registered alongside the others but adds nothing: its Get returns a new
 * empty list without reading the document.
 */
using Clarity.RevitTaskUtils.ConfigDataCollection.Models;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using System;

namespace Clarity.RevitTaskUtils.ConfigDataCollection
{
    internal class ExportPDFSettingsCollector : BaseCollector, IConfigCollector
    {
        public ExportPDFSettingsCollector(Autodesk.Revit.ApplicationServices.Application app, Document doc, Action<string, bool> logF) : base(app, doc, logF)
        {
        }

        IList<ConfigData> IConfigCollector.Get()
        {
            return new List<ConfigData>();
        }
    }
}
