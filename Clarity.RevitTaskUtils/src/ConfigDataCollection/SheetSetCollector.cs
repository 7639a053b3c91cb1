/*
 * Reports every ViewSheetSet in the document as a SheetSet entry, with the number of views it
 * contains stored as text in OtherInfo, then logs how many sets were found.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using Clarity.RevitTaskUtils.ConfigDataCollection.Models;
using System.Collections.Generic;
using System;

namespace Clarity.RevitTaskUtils.ConfigDataCollection
{
    internal class SheetSetCollector : BaseCollector, IConfigCollector
    {
        internal SheetSetCollector(Application app, Document doc, Action<string, bool> logF) : base(app, doc, logF)
        {

        }

        IList<ConfigData> IConfigCollector.Get()
        {
            IList<ConfigData> configs = new List<ConfigData>();

            FilteredElementCollector sheetSets = new FilteredElementCollector(_doc);
            sheetSets.OfClass(typeof(ViewSheetSet));
            var sets = sheetSets.ToElements();

            if (sets == null)
            {
                return configs;
            }

            //BUILD SHEET VIEW LIST

            foreach (Element set in sets)
            {
                // -1 marks an unknown count and is kept when the element is not a ViewSheetSet,
                // when its Views is null, or when reading the views throws. For example, a set of
                // 12 sheets gives "12" and a failed read gives "-1".
                int viewCount = -1;

                ViewSheetSet viewSheetSet = set as ViewSheetSet;
                if (viewSheetSet != null)
                {
                    try
                    {
                        if (viewSheetSet.Views != null)
                        {
                            viewCount = viewSheetSet.Views.Size;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure on one set is logged and that set is still reported, so one
                        // bad set does not stop the rest from being collected.
                        log($"NOTE: error when trying to get views of view/sheet set: {set.Name} {e.GetType().Name}: {e.Message}");
                        viewCount = -1;
                    }
                }

                ConfigData cd = new ConfigData()
                {
                    Name = set.Name,
                    OtherInfo = viewCount.ToString(),
                    Type = "SheetSet"
                };

                configs.Add(cd);
            }
            log($"Found {configs.Count} sheet sets in {_doc.Title}");
            return configs;
        }
    }
}
