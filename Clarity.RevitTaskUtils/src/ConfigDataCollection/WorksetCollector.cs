/*
 * Reports each user workset of the document as a Workset entry whose OtherInfo holds the workset
 * id as text, so worksets of other kinds are left out. Unlike the other collectors it logs
 * nothing.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Clarity.RevitTaskUtils.ConfigDataCollection.Models;
using System;
using System.Collections.Generic;

namespace Clarity.RevitTaskUtils.ConfigDataCollection
{
    internal class WorksetCollector : BaseCollector, IConfigCollector
    {
        internal WorksetCollector(Application app, Document doc, Action<string, bool> logF) : base(app, doc, logF)
        {

        }

        IList<ConfigData> IConfigCollector.Get()
        {
            IList<ConfigData> configs = new List<ConfigData>();
            FilteredWorksetCollector wsCollector = new FilteredWorksetCollector(_doc);
            // OfKind narrows this collector in place, so the ToWorksets call below sees only user
            // worksets.
            wsCollector.OfKind(WorksetKind.UserWorkset);
            foreach (var workset in wsCollector.ToWorksets())
            {
                var cd = new ConfigData()
                {
                    Name = workset.Name,
                    OtherInfo = workset.Id.ToString(),
                    Type = "Workset"

                };
                configs.Add(cd);
            }
            return configs;
        }
    }
}
