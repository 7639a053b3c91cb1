/*
 * Implements ITaskLogger by writing each entry to log4net, tagged with Prefix and Id. Visible
 * messages and exceptions are also forwarded to the task manager as task log entries, but only for
 * an on-premise server. A failed send is logged as a warning and never reaches the caller. Prefix
 * and Id are read on every call, so set them before logging.
 */
using System;
using System.Reflection;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Interfaces;
using Clarity.DistributedTasks.Proxies;
using Cohort.PluginAPI;
using log4net;

namespace Clarity.TaskServerWinService
{
    /// <summary>
    /// Task logger handed to the plug-ins: every entry goes to log4net, the visible ones are
    /// also sent to the central server as the task's log.
    /// </summary>
    public class TaskLogger : ITaskLogger
    {
        private static ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ITaskManager _manager;

        public string Prefix { get; set; }

        /// <summary>
        /// Reports no QA test support, yet LogToQATests still writes at debug level.
        /// </summary>
        public bool supportsQATests { get { return false; } }

        public int Id { get; set; }

        public TaskLogger(ITaskManager manager)
        {
            _manager = manager;
        }

        public void Log(string message, bool visible)
        {
            _log.Info(Prefix + " " + Id + ": " + message);
            if (visible)
                send(message);
        }

        public void LogToQATests(string message)
        {
            _log.Debug(Prefix + " " + Id + ": " + message);
        }

        public void LogWithTimeStamp(string message, bool visible)
        {
            // Uses local time, so the text reads like "14:05:09 message", and goes through Log so
            // the same visibility rule applies.
            Log(DateTime.Now.ToString("HH:mm:ss") + " " + message, visible);
        }

        public void LogException(string message, Exception ex)
        {
            _log.Error(Prefix + " " + Id + ": " + message, ex);
            // Exceptions are sent whatever the visibility, for example "Copy failed IOException:
            // Access denied"; the stack trace goes only to log4net.
            send(message + " " + ex.GetType().Name + ": " + ex.Message);
        }

        private void send(string message)
        {
            // a cloud host takes no task logs (CloudTaskManager.SendTaskLog is not implemented)
            if (_manager.TaskServerLocation != TaskManagerConsts.TaskServerLocation.OnPremise)
                return;
            try
            {
                // The entry's stamp is UTC, while LogWithTimeStamp puts local time in the text.
                _manager.SendTaskLog(Id, new TaskEventLogEntry { TimeStamp = DateTime.UtcNow, Message = message }, false);
            }
            catch (Exception ex)
            {
                _log.Warn("Unable to send the log of task " + Id, ex);
            }
        }
    }
}
