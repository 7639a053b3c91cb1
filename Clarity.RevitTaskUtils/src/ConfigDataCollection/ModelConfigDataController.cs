/*
 * Gathers a model's configuration into one ModelConfigData record and turns it into JSON. The
 * constructor registers four collectors in a fixed order: sheet sets, sheet parameters, PDF export
 * settings and worksets. GetModelData fills the header fields from the document title, then calls
 * each collector's Get in that order and concatenates the entries, so the output order follows
 * registration order.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Clarity.RevitTaskUtils.ConfigDataCollection.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Clarity.RevitTaskUtils.ConfigDataCollection
{

    internal class ModelConfigDataController
    {
        private Document _doc;
        private Autodesk.Revit.ApplicationServices.Application _app;
        private List<IConfigCollector> _configsToCollect;

        internal ModelConfigDataController(Autodesk.Revit.ApplicationServices.Application app, Document doc, Action<string, bool> logF)
        {
            _doc = doc;
            _app = app;
            _configsToCollect = new List<IConfigCollector>();

            _configsToCollect.Add(new SheetSetCollector(app, doc, logF));
            _configsToCollect.Add(new SheetParameterCollector(app, doc, logF));
            _configsToCollect.Add(new ExportPDFSettingsCollector(app, doc, logF));
            _configsToCollect.Add(new WorksetCollector(app, doc, logF));
        }

        public static string Serialize(ModelConfigData mcd)
        {
            return JsonConvert.SerializeObject(mcd);
        }

        internal ModelConfigData GetModelData(string clarityProjectId)
        {
            // Without a document or an application nothing can be read, so null is returned, and
            // callers must check for it before serializing.
            if (_doc == null) return null;
            if (_app == null) return null;


            var mcd = new ModelConfigData();

            // ALRIGHT, now building out our model config data. 

            try
            {
                log("Initializing model data");
                mcd.ModelName = _doc.Title;

                string title = _doc.Title;
                // The check ignores case, so "Tower" becomes "Tower.rvt" while "Tower.RVT" is kept
                // as it is, and the hash below is taken from a name ending in rvt.
                if (!title.ToLower().EndsWith("rvt"))
                {
                    title = title + ".rvt";
                }

                mcd.ModelId = title.GetHashCode().ToString();

                mcd.ClarityProject = clarityProjectId;
                mcd.LastUpdated = DateTime.UtcNow.ToString();

                // WARNING: THIS COLLECTION OF CONFIG DATA COULD START TO GET SLOW IF THERE IS A LOT OF COoNFIGURATION OF A FILE IN THE FUTURE.
                List<ConfigData> allConfigData = new List<ConfigData>();
                log("Collecting config data");

                foreach (IConfigCollector collector in _configsToCollect)
                {
                    var configs = collector.Get();
                    if (configs != null & configs.Count > 0)
                    {
                        allConfigData.AddRange(configs);
                    }
                }

                mcd.ConfigData = allConfigData;
            }
            catch (Exception e)
            {
                log($"Unable to get model data for: {_doc.Title}. Details: {e.Message}");
            }

            return mcd;
        }

        /// <summary>
        /// Writes to the console and the Revit journal, not to the callback given to the
        /// constructor; only the collectors receive that callback.
        /// </summary>
        private void log(string msg)
        {
            Console.WriteLine(msg);
            _app.WriteJournalComment(msg, false);
        }
    }
}
