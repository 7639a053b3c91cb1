/*
 * Turns a task's JSON list of models into ProjectTaskModelTarget objects, normalizes each one's
 * name and source type, and can narrow the list by name patterns. getProjectFiles deserializes the
 * "Clarity.ProjectModels" task parameter and calls init on each item with the task's target type.
 * NeedsDownload later reads the same task's parameters to decide whether a model can be opened in
 * the cloud or must be fetched first.
 */
using Cohort.PluginAPI;
using Clarity.SysUtils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Clarity.TaskPlugInUtility
{
    public static class ProjectTaskModels
    {    
        public static List<ProjectTaskModelTarget> getProjectFiles(Cohort.PluginAPI.Task t)
        {
            var files = TaskParameterUtilities.GetTaskParameterValue(t, "Clarity.ProjectModels");
            // If the parameter is missing or empty, this throws ApplicationException instead of
            // returning an empty list.
            if (String.IsNullOrEmpty(files))
            {
                throw new ApplicationException("There are no models associated with this project.");
            }

            var ser = new System.Web.Script.Serialization.JavaScriptSerializer();
            var projFiles = ser.Deserialize<List<ProjectTaskModelTarget>>(files);
            foreach (var f in projFiles)
            {
                f.init(t.TargetType);
            }
            return projFiles;
        }

        public static IList<ProjectTaskModelTarget> FilterList(IList<ProjectTaskModelTarget> files, string filterText)
        {
            var targets = new List<ProjectTaskModelTarget>();
            // Wildcards, "[ALL]" or an empty filter return the caller's own list instance, not a
            // copy.
            if (filterText=="*.*" || filterText == "*" || filterText == "[ALL]" || string.IsNullOrEmpty(filterText))
            {
                return files;
            }
            // Patterns may be separated by newlines or semicolons. Entries that are only
            // whitespace are dropped, but kept entries are not trimmed, so "*.rvt; A*" yields
            // "*.rvt" and " A*".
            var patterns = filterText.Split(new string[] { "\n", "\r\n", ";" }, StringSplitOptions.RemoveEmptyEntries);
            var filterPatterns = new List<string>();
            foreach (var pattern in patterns)
            {
                if (pattern != null && !String.IsNullOrEmpty(pattern.Trim()))
                {
                    filterPatterns.Add(pattern);
                }
            }

            foreach (var file in files)
            {
                if (FindFilesByRegex.MatchesName(file.Name, filterPatterns))
                {
                    targets.Add(file);
                }
            }
            return targets;
        }
    }
    public class ProjectTaskModelTarget
    {
        public string Name { get; set; }
        public string ExternalId { get; set; }
        public string Guid { get; set; }
        public string ModelType { get; set; }
        public EFileType FileType { get; set; }   
        public enum EFileType  {  File, RevitServer, C4R, C4RNextGen, ProjectWise }
        /// <summary>
        /// The name is trimmed before findType runs, so the "RSN:" prefix test sees it without
        /// leading slashes. Name must not be null.
        /// </summary>
        internal void init(string targetType)
        {
            formatName();
            findType(targetType);
        }

        /// <summary>
        /// Returns false only when every check below passes: the target is BIM360, live model is
        /// enabled, Guid is set, ModelType is empty or the r360 type, and a project guid parameter
        /// has a value. Any failed check means the model has to be downloaded.
        /// </summary>
        public bool NeedsDownload(Cohort.PluginAPI.Task t)
        {
            if (!t.IsBIM360DocTarget())
            {
                return true;
            }
            if (!SupportsBIM360Open(t))
            {
                return true;
            }
            if (String.IsNullOrEmpty(Guid))
            {
                return true;
            }

            if (!String.IsNullOrEmpty(ModelType) && ModelType.ToLower() != "application/vnd.autodesk.r360")
            {
                return true;
            }

            {
                var bim360Guid = "";
                // The parameter name is matched without regard to case, and an empty value is
                // treated the same as a missing parameter.
                var pGuidTP = t.TaskParameters.FirstOrDefault(tp => (tp.Name.ToUpper() == "CLARITY.BIM360PROJECTGUID"));
                if (pGuidTP != null)
                {
                    bim360Guid = pGuidTP.Value;
                }
                if (String.IsNullOrEmpty(bim360Guid))
                {
                    return true;
                }
            }
            return false;
        }   

        /// <summary>
        /// Only PROJECTWISE returns from the switch. Every other case can still be overridden by
        /// the name tests, so a BIM360 target named "RSN:..." ends up as RevitServer. If nothing
        /// matches, FileType keeps the value it already had, which is File unless the JSON set it.
        /// </summary>
        private void findType(string targetType)
        {
            switch (targetType)
            {
                case "REVITSERVER": FileType = EFileType.RevitServer; break;
                case "BIM360DOCS": FileType = EFileType.C4RNextGen; break;
                case "BIM360": FileType = EFileType.C4RNextGen; break;
                case "PROJECTWISE": FileType = EFileType.ProjectWise; return;
            }
            if (Name.ToUpper().StartsWith("RSN:"))
            {
                FileType = EFileType.RevitServer;
                return;
            }

            if (Name.IsUnc())
                FileType = EFileType.File;
        }
        private bool SupportsBIM360Open(Cohort.PluginAPI.Task t)
        {
            if (!t.IsBIM360DocTarget())
            {
                return false;
            }
            return TaskParameterUtilities.IsLiveModelEnabled(t);
        }
        private void formatName()
        {
            // For example, "/Project/a.rvt" becomes "Project/a.rvt".
            Name = Name.TrimStart('/');
        }
    }
}
