/*
 * Extension on a task that turns a succeeded/total file count into a pass result and sets the
 * matching error message when the count is not a full success.
 */
using System.Threading.Tasks;

namespace Clarity.TaskPlugInUtility
{
    public static class ErrorStatus
    {
        /// <summary>
        /// Returns true only when every file succeeded. Zero successes are checked first, so 0 of 0
        /// still counts as a failure. Example: 3 of 5 sets "2/5 files failed" and returns false,
        /// and 6 of 5 reports an unexpected count.
        /// </summary>
        public static bool isErrorStatus(this Cohort.PluginAPI.Task t, int filesSucceeded, int totalFiles)
        {
            if (filesSucceeded == 0)
            {
                t.SetErrorMessage("All files were failed", true);
                return false;
            }
            else if (filesSucceeded == totalFiles)
            {
                return true;
            }
            if (filesSucceeded < totalFiles)
            {
                t.SetErrorMessage($"{totalFiles-filesSucceeded}/{totalFiles} files failed");
                return false;
            }
            else
            {
                t.SetErrorMessage($"Unexpected number of files succeeded: {filesSucceeded}/{totalFiles}");
                return false;
            }
        }
    }
}
