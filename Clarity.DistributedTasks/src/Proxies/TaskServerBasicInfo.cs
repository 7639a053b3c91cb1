/*
 * Basic description of a registered task server: its capacity limits, pause state, versions, time
 * zone and plugins.
 */
using System;
using System.Collections.Generic;

namespace Clarity.DistributedTasks.Proxies
{
    public class TaskServerBasicInfo
    {
        public Int32 Id { get; set; }
        public String ServerName { get; set; }
        public String ProcessorType { get; set; }
        public Boolean Paused { get; set; }
        public String ClarityVersion { get; set; }
        public String UpdateVersion { get; set; }
        public String Office { get; set; }
        public Int32 MaxNumberOfProcesses { get; set; }
        public Double MaxMemoryConsumption { get; set; }
        public bool AllowMultipleWinSessions { get; set; }
        public String TimeZone { get; set; }
        /// <summary>
        /// Both dates have private setters and nothing in this class assigns them, so they start as
        /// null.
        /// </summary>
        public DateTime? DateLastUpdated { get; private set; }
        public DateTime? DateLastCheckedIn { get; private set; }
        public List<Plugin> Plugins { get; set; }

        /// <summary>
        /// Plugins starts as an empty list so callers can add to it without a null check.
        /// </summary>
        public TaskServerBasicInfo()
        {
            Plugins = new List<Plugin>();
        }
    }
}
