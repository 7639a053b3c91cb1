/*
 * Appends messages to a text file in the user's temp folder. The file name is fixed on the first
 * message and reused by that instance, and any write error is ignored.
 */
using System;

namespace Clarity.TaskPlugInUtility
{
    public class LogToFile
    {
        string _logFile;
        string _prefix;

        public LogToFile(string prefix)
        {
            // The prefix always starts with "Clarity-", so it is never empty.
            _prefix = "Clarity-" + prefix;
        }

        public void Log(string msg)
        {
            try
            {
                if (String.IsNullOrEmpty(_logFile))
                {
                    var sanitPrefix = _prefix.Replace(':', '-'); // revit got sad about the ':'
                    // Example: prefix "Task:1" gives "Clarity-Task-1 <ticks>.txt" in the temp
                    // path, and the ticks keep names from separate instances apart.
                    _logFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), String.IsNullOrEmpty(_prefix) ? ("Clarity " + DateTime.Now.Ticks.ToString() + ".txt") : (sanitPrefix + " " + DateTime.Now.Ticks.ToString() + ".txt"));
                }

                System.IO.File.AppendAllText(_logFile, msg + Environment.NewLine);
            }
            catch { }
        }
    }

}
