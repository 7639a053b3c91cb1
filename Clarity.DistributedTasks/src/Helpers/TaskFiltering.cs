using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using log4net;

namespace Clarity.DistributedTasks.Helpers
{
    /// <summary>
    /// Keeps the offered tasks that this task server's Revit versions can process
    /// (Revit 2016/2017/2018/2019 where appropriate).
    /// </summary>
    public static class TaskFiltering
    {
        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public enum FilterResult
        {
            NotFiltered,
            Filtered,
            FilteringError
        }

        /// <summary>
        /// What the filtering needs to know of a task
        /// </summary>
        public class ProjectSystemTask
        {
            public int Id { get; private set; }
            public string Scope { get; private set; }
            public string ProjectSystem { get; private set; }
            public string TargetType { get; private set; }
            public string TypeName { get; private set; }

            public ProjectSystemTask(int id, string scope, string projectSystem, string targetType, string typeName)
            {
                Id = id;
                Scope = scope;
                ProjectSystem = projectSystem;
                TargetType = targetType;
                TypeName = typeName;
            }
        }

        private static readonly Regex _versionRegex = new Regex(@"\d{4}");

        /// <summary>
        /// projectSystemFilter lists the versions this server runs (i.e. "2019,2020" or "Revit 2019").
        /// A file task whose project system names a version is kept when the server runs that version, or a later one
        /// when allowUpgrade is set; every other task is kept. Only Revit task servers filter. With an unreadable
        /// filter nothing is removed and FilteringError comes back.
        /// </summary>
        public static FilterResult FilterByProjectSystemVersion(string projectSystemFilter, TaskManagerConsts.TaskServerProcessingTypes serverType, bool allowUpgrade, ref List<ProjectSystemTask> tasks)
        {
            if (String.IsNullOrEmpty(projectSystemFilter) || tasks == null)
                return FilterResult.NotFiltered;

            if (serverType != TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer && serverType != TaskManagerConsts.TaskServerProcessingTypes.Revit)
                return FilterResult.NotFiltered;

            try
            {
                var versions = _versionRegex.Matches(projectSystemFilter).Cast<Match>().Select(m => int.Parse(m.Value)).ToList();
                if (versions.Count == 0)
                    return FilterResult.FilteringError;

                var kept = new List<ProjectSystemTask>();
                foreach (var t in tasks)
                {
                    var m = String.IsNullOrEmpty(t.ProjectSystem) ? null : _versionRegex.Match(t.ProjectSystem);
                    if (!String.Equals(t.Scope, TaskManagerConsts.TaskScopeEnum.File.ToString(), StringComparison.OrdinalIgnoreCase) || m == null || !m.Success)
                    {
                        kept.Add(t);
                        continue;
                    }

                    var taskVersion = int.Parse(m.Value);
                    if (versions.Contains(taskVersion) || (allowUpgrade && versions.Any(v => v > taskVersion)))
                        kept.Add(t);
                }

                tasks = kept;
                return FilterResult.Filtered;
            }
            catch (Exception ex)
            {
                _log.Error("Error filtering tasks by project system " + projectSystemFilter, ex);
                return FilterResult.FilteringError;
            }
        }
    }
}
