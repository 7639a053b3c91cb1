/*
 * Adds a project's server-side settings to a task as parameters, caching them per project id in a
 * static dictionary. InjectClarityProjectParameters asks IServerSettings only when no entry exists
 * or the entry is over 15 minutes old. It prefixes each key with CLARITY_PROJECT_PREFIX and then
 * appends the cached parameters to the task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Clarity.DistributedTasks.Interfaces;

namespace Clarity.DistributedTasks
{
    public class ClarityProjectSettings
    {
        private static ConcurrentDictionary<string, ClarityProjectSettings> _CachedProjectSettings = new ConcurrentDictionary<string, ClarityProjectSettings>();

        public const string CLARITY_PROJECT_PREFIX = "CLARITYPROJECT:";

        public DateTime Created { get; set; }
        public List<TaskParameter> Parameters { get; set; }

        internal ClarityProjectSettings()
        {
            this.Created = DateTime.Now;
            Parameters = new List<TaskParameter>();
        }

        /// <summary>
        /// Age counts from construction, so a settings set is fetched again once it is more than 15
        /// minutes old.
        /// </summary>
        internal bool ShouldBeRechecked()
        {
            if (System.DateTime.Now - this.Created > TimeSpan.FromMinutes(15))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Any failure, including an empty ClarityProjectId or a lookup error, is only written to
        /// Trace, and the task then carries none of the parameters. The same TaskParameter objects
        /// go to every task of the project, and calling twice for one task adds them twice.
        /// </summary>
        public static void InjectClarityProjectParameters(Task t, Interfaces.IServerSettings ssMgr)
        {
            try
            {
                if (String.IsNullOrEmpty(t.ClarityProjectId))
                {
                    throw new ApplicationException("Unexpected - no External ProjectId for the settings?");
                }

                if (!_CachedProjectSettings.ContainsKey(t.ClarityProjectId) || _CachedProjectSettings[t.ClarityProjectId].ShouldBeRechecked())
                {
                    var projSettings = ssMgr.LookupClarityProjectSettings(t.ClarityProjectId);

                    var newOne = new ClarityProjectSettings();
                    foreach (var ps in projSettings)
                    {
                        newOne.Parameters.Add(new TaskParameter(ClarityProjectSettings.CLARITY_PROJECT_PREFIX + ps.Key, ps.Value));
                    }

                    // Indexed assignment replaces a stale entry; if two threads both fetch, the
                    // last write wins.
                    _CachedProjectSettings[t.ClarityProjectId] = newOne;
                }


                foreach (var p in _CachedProjectSettings[t.ClarityProjectId].Parameters)
                {
                    t.Parameters.Add(p);
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Error injecting Clarity Project Parameters into Task: {0}", ex));
            }
        }

    }
}
