using System.Linq;

namespace Clarity.PluginAPI
{
    /// <summary>
    /// Error code types and explanations for display within Clarity UI.
    /// </summary>
    public class TaskErrorCodes
    {
        public TaskErrorCodes()
        {
            //This constructor is required for this class to unmarshal back and forward across
            // the Cohort DistributedTaskWorker.DistributedWorkService proxy (containing the PluginAPI as Dependent dll).
        }
        public enum ClarityErrorCode
        {
            //Others - 0-99
            NoError = 0,
            /// <summary>
            /// Clarity General Error (catch all?)
            /// </summary>
            ClarityGeneralError = 1,
            /// <summary>
            /// Tasks never claimed. Not logged into Revit?
            /// </summary>
            TaskNeverClaimedTimeout = 2,
            /// <summary>
            /// Tasks stuck in claimed status. Revit got interrupted?
            /// </summary>
            TaskStuckInClaimedStatusTimeout = 3,
            /// <summary>
            /// Task in progress timeout. File locked?
            /// </summary>
            TaskInProgressTimeout = 4,
            /// <summary>
            /// Plugin Setup problem. Revit AddIn perms?
            /// </summary>
            ClaritySetupError = 5,
            /// <summary>
            /// Printing option not available on server for this combination. Older version AIA 2010 with PDF8 installed?
            /// </summary>
            ClarityPrintError = 6,
            /// <summary>
            /// Authentication to Bim360 failed? Perms?
            /// </summary>
            OAuthError = 7,
            /// <summary>
            /// (Legacy) Script failed to run
            /// </summary>
            ClarityNotSupported = 8,
            /// <summary>
            /// (Legacy) PY tasks got out of sequence. This was shown by DTI only? interleaved progress bars? The also got this result if they Edited the actions tab of released python tasks.
            /// </summary>
            ClarityTaskSequenceErrors = 9,
            /// <summary>
            /// Failed to read from database (network?)
            /// </summary>
            ClarityDatabaseIssue = 10,
            /// <summary>
            /// A communication error took too long etc. (network or Revit or both busy etc.)
            /// </summary>
            ClarityCommunicationIssue = 11,
            //Task problems - 100-199
            /// <summary>
            /// Task General Errors
            /// </summary>
            TaskGeneralError = 101,

            TaskConfiguration = 102,

            InvalidFilenameFormat = 103,
            //Revit app problems - 200-299
            /// <summary>
            /// For ex. File Not Found
            /// </summary>
            RevitGeneralError = 201,

            /// <summary>
            /// Some information was changed during load/refresh etc.
            /// </summary>
            MissingModels = 202,
            /// <summary>
            /// Revit issue opening file
            /// </summary>
            RevitOpenIssue = 203,
            /// <summary>
            /// Revit Errors stopped return (SaveAs)
            /// </summary>
            RevitErrorsPreventedOpen = 204,
            /// <summary>
            /// Revit Family times are inconsistent, can't place the family (Workflow/Note? Prompt?)
            /// </summary>
            RevitParameterConsistency = 205,
            /// <summary>
            /// Could not sign into Revit Central, invalid Credential or CE/Subscription
            /// </summary>
            RevitSignInIssue = 206,
            RevitWorksharingIssue = 207,

            BIM360GeneralError = 301,
            BIM360Open = 302,
            BIM360Access = 303,
            BIM360Login = 304,
            BIM360ForgeError = 305,
            //Clarity AutoCAD
            AutoCADGeneralError = 401,
            //Maestro
            IntegrationGeneralError = 501,
            FileSyncGeneralError = 502,
            FileSyncIdError = 503,
            FileSyncRelativePathError = 504,
            FileSyncApiError = 505,

            ScriptingGeneralError = 601,

            // File and data errors 700
            FileSystemGeneralError = 701,
            FileSystemPermissions = 702,
            FileRetrievalIssue = 703,

            ProjectWiseGeneralError = 801,

            // Post Task Actions
            PostTaskActionGeneral = 901,
            PostTaskActionTaskServerError = 902
        }

        
    }
}
