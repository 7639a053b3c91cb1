/*
 * Writes a model's collected configuration to a JSON file for a task.
 * SerializeRevitPopulatedValues reads the project id from the task parameters and builds a
 * ModelConfigDataController that uses the task log as its callback. It then gathers the data and
 * writes taskModelConfigData.json, in optionalDirectory when one is given and otherwise relative
 * to the current working directory. SerializeDefault writes an empty file with the same name.
 */
using System;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Cohort.PluginAPI;

namespace Clarity.RevitTaskUtils
{
    public class PopulateModelData
    {
        internal static string REVIT_MODEL_DATA_FILENAME = "taskModelConfigData.json";

        public static void SerializeDefault()
        {
            // Creates or overwrites the file with no content, always in the current working
            // directory.
            File.WriteAllText(REVIT_MODEL_DATA_FILENAME, "");
        }

        public static void SerializeRevitPopulatedValues(Application app, Document doc, Task task, string optionalDirectory = "")
        {
            try
            {
                var clarityProjectParamId = task.GetParameterValue("CLARITY.PROJECTEXTERNALID");
                if (String.IsNullOrEmpty(clarityProjectParamId))
                {
                    task.AddToLog("The clarity project external parameter id for task was not set??", true);
                }

                task.AddToLog($"Creating task class: {REVIT_MODEL_DATA_FILENAME} Id: {task.Id}", true);
                var modelDataController = new ConfigDataCollection.ModelConfigDataController(app, doc, task.AddToLog);

                if (!String.IsNullOrEmpty(clarityProjectParamId))
                {
                    var model = modelDataController.GetModelData(clarityProjectParamId);

                    var taskModelFilename = REVIT_MODEL_DATA_FILENAME;
                    if (!string.IsNullOrEmpty(optionalDirectory))
                    {
                        try
                        {
                            // The directory is created on demand, so optionalDirectory "out"
                            // yields "out\taskModelConfigData.json".
                            if (!System.IO.Directory.Exists(optionalDirectory))
                                System.IO.Directory.CreateDirectory(optionalDirectory);
                            taskModelFilename = Path.Combine(optionalDirectory, REVIT_MODEL_DATA_FILENAME);
                        }
                        catch
                        {
                            throw;
                        }
                    }

                    // A null model, which comes from a missing document or application, leaves any
                    // existing file untouched.
                    if (model != null)
                    {
                        File.WriteAllText(taskModelFilename, ConfigDataCollection.ModelConfigDataController.Serialize(model));
                    }
                }
                else
                {
                    task.AddToLog("The clarity project id for task was not set??. NO Model data will be outputted", true);
                }
            }
            catch (Exception e)
            {
                // Every failure, including directory and write errors, is logged and swallowed so
                // that the task goes on without the data.
                task.AddToLog($"Issues collecting Model Config data for {task.Target}. Details: {e.GetType().ToString()} : {e.Message}. Continuing without.", true);
            }
        }

    }
}
