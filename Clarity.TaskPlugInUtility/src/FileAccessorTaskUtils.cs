/*
 * Picks and builds the file accessor helper for a task from its target type, and holds shared
 * helpers. The factory upper-cases TargetType, matches it to a helper class and, except for FILE,
 * hands that helper the accessor stored under the upper-cased key. Instances keep the task and the
 * accessor dictionary to fetch and prepare an accessor, while the static helpers build output
 * paths and classify hub types.
 */
using System;
using System.Collections.Generic;

using Cohort.PluginAPI;
using Clarity.PluginAPI;
using Clarity.FileAccessor;
using System.IO;
using Clarity.ProjectWiseUtils;

namespace Clarity.TaskPlugInUtility
{
    /// <summary>
    /// A utility class that contains methods used by both revit publish and script task plugins
    /// </summary>
    public class FileAccessorTaskUtils
    {
        readonly protected Task _t;
        readonly protected IDictionary<string, IProjectFileAccessor> _faManager;

        public FileAccessorTaskUtils(Task t, IDictionary<string, IProjectFileAccessor> mgr)
        {
            _faManager = mgr;
            _t = t;
        }

        /// <summary>
        /// A known type with no dictionary entry throws from the indexer rather than the
        /// ClarityException below, and FILE never reads the dictionary.
        /// </summary>
        public static IFileAccessorTaskUtils GetFileAccessorUtils(Task t, IDictionary<string, IProjectFileAccessor> mgr, string appVersion)
        {
            switch (t.TargetType.ToUpper())
            {
                case "REVITSERVER":
                    return new RevitServerTaskFileAccessorUtil(t, mgr[t.TargetType.ToUpper()], appVersion);

                case "BIM360DOCS":
                    {
                        return new Bim360TaskFileAccessorUtil(t, mgr[t.TargetType.ToUpper()]);
                    }
                case "PROJECTWISE":
                    return new ProjectWiseTaskFileAccessorUtil(t, mgr[t.TargetType.ToUpper()]);

                case "FILE":
                    return new FileTaskFileAccessorUtil(t, appVersion);
                    
                default:
                    throw new ClarityException("No file accessor found for " + t.TargetType.ToUpper() + "!", TaskErrorCodes.ClarityErrorCode.ClaritySetupError);
            }
        }

        public IProjectFileAccessor GetRevitServerProjectAccessorTypeNull()
        {
            IProjectFileAccessor fa = null;
            // Looks up TargetType as stored, without upper-casing, and throws on a missing key or
            // a null entry.
            if (!this._faManager.TryGetValue(_t.TargetType, out fa))
                throw new ApplicationException("Where is the file accessor?");

            if (fa == null)
                throw new ApplicationException("Unable to get Revit Server file accessor instance!");

            fa.DefaultLogFunction = _t.AddToLog;

            // Log output is routed to the task before the accessor is initialized with null
            // project data.
            fa.InitializeProjectData(null);

            return fa;
        }

        public static string GetTargetFileName(ProjectTaskModelTarget file, string outputFolder, bool appendDateToFile)
        {
            var targetFileName = Path.GetFileName(file.Name);
            if (appendDateToFile) 
            {
                // Example: file.Name "dir\plan.rvt" gives "plan", then the local date as eight
                // digits, then ".rvt", and the result is combined with outputFolder.
                targetFileName = Path.GetFileNameWithoutExtension(file.Name) + DateTime.Now.ToString("yyyyMMdd") + Path.GetExtension(file.Name);
            }
            return Path.Combine(outputFolder, targetFileName);
        }

        /// <summary>
        /// BIM360 or BIM360 Docs moniker
        /// </summary>
        /// <returns>true if Hub type is BIM360Docs</returns>
        public static bool IsBIM360DOCS(string projId, string hubType)
        {
            if (String.IsNullOrEmpty(hubType))
                return false; //original bim360 data
            
            // The comparison ignores case, null or empty counts as not Docs, and every value other
            // than this one counts as Docs.
            if (hubType.ToLower() != "projects:autodesk.core:project")
                return true;

            return false;
        }

    }
}
