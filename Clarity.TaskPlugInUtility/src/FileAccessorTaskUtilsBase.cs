/*
 * Holds the task and the project file accessor that the task-specific accessor utilities share,
 * and adds a local copy that retries after failures. Subclasses read _t for logging and reuse
 * _myFA across their download calls.
 */
using System;

using Cohort.PluginAPI;
using Clarity.PluginAPI;
using Clarity.FileAccessor;
using System.IO;
using Clarity.ProjectWiseUtils;
using System.Threading;

namespace Clarity.TaskPlugInUtility
{
    /// <summary>
    /// A utility class that contains methods used by both revit publish and script task plugins
    /// </summary>
    public class FileAccessorTaskUtilsBase
    {
        protected Task _t;
        /// <summary>
        /// May be null, as FileTaskFileAccessorUtil passes none; subclasses that need it throw a
        /// setup error when it is missing.
        /// </summary>
        protected readonly IProjectFileAccessor _myFA;

        public FileAccessorTaskUtilsBase(Task t, IProjectFileAccessor myFA)
        {
            _t = t;
            _myFA = myFA;
        }



        /// <summary>
        /// Each pass deletes any existing target, then copies with overwrite and returns on
        /// success. A copy failure waits waitBetween milliseconds and tries again until the count
        /// of earlier failures reaches retries. Example: retries 3 means up to four copy attempts
        /// with three sleeps, and the fourth failure is rethrown.
        /// </summary>
        protected void copyFileWithRetry(string fromFile, string toFile, int retries, int waitBetween)
        {
            int currentrun = 0;
            while (true)
            {
                try
                {
                    if (File.Exists(toFile))
                    {
                        File.Delete(toFile);
                    }
                }
                catch (Exception e)
                {
                    _t.AddToLog("Exception deleting existing file: " + toFile + "Exception: " + e.Message);
                    // A delete failure is only rethrown once the retry count is used up; otherwise
                    // the copy with overwrite is still attempted.
                    if (currentrun >= retries)
                    {
                        _t.AddToLog("Giving up!");
                        throw;
                    }
                }

                try
                {
                    File.Copy(fromFile, toFile, true);
                    break;
                }
                catch (Exception e)
                {
                    _t.AddToLog("Error copying " + fromFile + " to " + toFile + "Exception: " + e.Message);
                    if (currentrun >= retries)
                    {
                        _t.AddToLog("Giving up!");
                        throw;
                    }
                    currentrun++;
                    Thread.Sleep(waitBetween);
                }
            }

        }

    }
}
