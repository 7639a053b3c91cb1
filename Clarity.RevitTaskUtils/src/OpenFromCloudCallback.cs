/*
 * Handles conflicts that Revit reports while opening a cloud model. Each scenario is logged,
 * naming the file when CurrentFilename is set, and the same result is returned for all of them.
 * Set CurrentFilename before each open so the messages refer to the right model, because the
 * instance keeps the value between calls.
 */
using Autodesk.Revit.DB;

namespace Clarity.RevitTaskUtils
{
    public class OpenFromCloudCallback : IOpenFromCloudCallback
    {
        public string CurrentFilename { get; set; }

        private System.Action<string> _log;

        public OpenFromCloudCallback(System.Action<string> log)
        {
            _log = log;
        }

        /// <summary>
        /// Each known scenario produces one message, and any other value falls to default, which
        /// logs its enum name. The switch only picks the text and never changes the outcome.
        /// </summary>
        public OpenConflictResult OnOpenConflict(OpenConflictScenario scenario)
        {
            switch (scenario)
            {
                case OpenConflictScenario.OutOfDate:
                    if (string.IsNullOrEmpty(CurrentFilename))
                    {
                        log("Opening from Cloud Conflict: Model is out of date. ");
                    }
                    else
                    {
                        log("Opening from Cloud Conflict: Model " + CurrentFilename + " is out of date.");
                    }
                    break;
                case OpenConflictScenario.Relinquished:
                    if (string.IsNullOrEmpty(CurrentFilename))
                    {
                        log("Opening from Cloud Conflict: Ownership to model elements is relinquished.");
                    }
                    else
                    {
                        log("Opening from Cloud Conflict: Ownership to model elements is relinquished in file " + CurrentFilename + ".");
                    }
                    break;
                case OpenConflictScenario.Rollback:
                    if (string.IsNullOrEmpty(CurrentFilename))
                    {
                        log("Opening from Cloud Conflict: Central model is restored to an earlier version.");
                    }
                    else
                    {
                        log("Opening from Cloud Conflict: Central model is restored to an earlier version in file " + CurrentFilename + ".");
                    }

                    break;
                default:
                    log("Open from Cloud Conflict: Unknown Scenario: " + scenario.ToString());
                    break;
            }

            // Every path reaches this point, so local changes are always discarded in favor of the
            // latest version, and a second log line records that choice.
            log("Clarity File Open Conflict Resolution: DiscardLocalChangesAndOpenLatest.");
            return OpenConflictResult.DiscardLocalChangesAndOpenLatestVersion; // Always keep the latest as Job Work Sharing username is the same for a given source but different machine user
        }

        private void log(string msg)
        {
            // A null logger turns every message into a no-op without changing the returned result.
            _log?.Invoke(msg);
        }
    }
}
