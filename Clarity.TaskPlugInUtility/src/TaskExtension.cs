/*
 * Extension methods that record an error on a task and test whether its target type is
 * BIM360-based. The SetErrorMessage overloads either replace the message or append to it.
 * Appending happens only when add is true and a message already exists, and the texts are joined
 * with no separator, so "Open failed." plus "Retry." gives "Open failed.Retry.".
 */
using Cohort.PluginAPI;
using Task = Cohort.PluginAPI.Task;

namespace Clarity.TaskPlugInUtility
{
    public static class TaskExtension
    {
        public static void SetErrorMessage(this Task t, string s, bool add=false)
        {
            if (add && !string.IsNullOrEmpty(t.ErrorMessage))
            {
                t.ErrorMessage += s;
            }
            else
            {
                t.ErrorMessage = s;
            }
        }
        /// <summary>
        /// Always replaces the message. A four-argument call binds to this overload rather than the
        /// next one, because C# prefers the candidate that needs no default value filled in.
        /// </summary>
        public static void SetErrorMessage(this Task t, string s, Task.TargetErrorType type, bool errorStatus)
        {
            t.ErrorMessage = s;
            t.ErrorType = type;
            // When errorStatus is false, the task's current Status is left unchanged.
            if (errorStatus)
            {
                t.Status = Task.TaskStatusEnum.Error;
            }
        }

        public static void SetErrorMessage(this Task t, string s, Task.TargetErrorType type, bool errorStatus, bool add = false)
        {                      
            if (add && !string.IsNullOrEmpty(t.ErrorMessage))
            {
                t.ErrorMessage += s;
            }
            else
            {
                t.ErrorMessage = s;
            }
            t.ErrorType = type;
            if (errorStatus)
            {
                t.Status = Task.TaskStatusEnum.Error;
            }
        }

        public static bool IsBIM360DocTarget(this Task t)
        {
            // The prefix test ignores case, so "bim360docs" and "BIM360" both return true.
            return t.TargetType.ToUpper().StartsWith("BIM360");
        }
    }
}
