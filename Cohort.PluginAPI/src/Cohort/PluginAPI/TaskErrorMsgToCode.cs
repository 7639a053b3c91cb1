/*
 * Sorts free-text task error messages into numeric error codes. A static table maps known message
 * fragments to ClarityErrorCode values. getCodeFromErrorMessage looks for every fragment the
 * message contains, prefers the longest one, and casts its code to int. When no fragment matches,
 * a short chain of case-insensitive keyword checks picks a broad category, and anything still
 * unmatched gets the general error code. The class holds no state besides the table, which is
 * built once when the type is first used, so calls need no setup or ordering.
 */
namespace Cohort.PluginAPI
{
    using System;
    using System.Linq;
    using static Clarity.PluginAPI.TaskErrorCodes;
    using System.Collections.Generic;
    using Clarity.DistributedTasks;

    /// <summary>
    /// Has only static members, the table and one lookup method, with no instance state. Every
    /// caller therefore shares the same table, and the shown code only reads it after construction.
    /// </summary>
    internal static class TaskErrorMsgToCode
    {


    /// <summary>
    /// Keys are substrings, not whole messages. A key matches when it appears anywhere in the error
    /// text, and matching is case-sensitive, so each key must be copied exactly as the message
    /// prints it, including punctuation and the trailing space after "The task has apparently
    /// died.". Keys may overlap: a short general key can sit beside longer specific ones, because
    /// the lookup prefers the longest match. Each key must be unique, because the collection
    /// initializer calls Add, which throws on a duplicate and would make the type fail to
    /// initialize on first use.
    /// </summary>
    internal static readonly Dictionary<string, ClarityErrorCode> _errorMsgToCode = new Dictionary<string, ClarityErrorCode>()
        { // ignored specific problems 
            { "AdobePDFOutputFolder could not be found",ClarityErrorCode.ClarityPrintError },
            { "ApplicationException: Unable to find Collaboration for Revit Classic Model",ClarityErrorCode.ClarityGeneralError},
            { "ApplicationException: Unable to get c4r file accessor instance!",ClarityErrorCode.BIM360Access },
            { "ApplicationException: Unable to find Collaboration for Revit Classic Project with name",ClarityErrorCode.BIM360Access},
            { "AccessTokenException: Error accessing BIM360 oAuth",ClarityErrorCode.OAuthError },
            { "Access Token Issue: The BIM360 OAuth Token",ClarityErrorCode.OAuthError },
            { "ApplicationException: Cannot reach models: The Revit session is not logged in to BIM360 on task server",ClarityErrorCode.RevitSignInIssue},
            { "ApplicationException: Dynamo Errors:",ClarityErrorCode.ScriptingGeneralError},
            { "ApplicationException: No Revit Files are found to back up",ClarityErrorCode.TaskConfiguration},
            { "an error occurred during post-processing: NotSupportedException: The given path's format is not supported.",ClarityErrorCode.ClarityGeneralError },
            { "bytes. Too big to send from",ClarityErrorCode.TaskConfiguration},
            { "BIM 360 Next Gen is not supported for this task",ClarityErrorCode.ClarityNotSupported},
            { "Document is a linked file. Transactions can only be used",ClarityErrorCode.ClarityGeneralError },
            { "duplicates in the original file list. Check the task PDF FileName settings to verify it will",ClarityErrorCode.ClarityPrintError},
            { "Error: One or more dimension references are or have become invalid.",ClarityErrorCode.RevitErrorsPreventedOpen},
            { "Error: Spot Dimension does not lie on its reference",ClarityErrorCode.RevitErrorsPreventedOpen},
            { "Error: Constraints are not satisfied",ClarityErrorCode.RevitErrorsPreventedOpen},
            { "Error: Can't form Angular Dimension.",ClarityErrorCode.RevitErrorsPreventedOpen },
            { "Error: Cannot form radial dimension.",ClarityErrorCode.RevitErrorsPreventedOpen },
            { "Error: The Tap must be attached to duct.",ClarityErrorCode.RevitErrorsPreventedOpen},
            { "ERR_TOO_MANY_REQUESTS",ClarityErrorCode.BIM360ForgeError},
            { "Exception: SqlException: Execution Timeout Expired. The timeout period",ClarityErrorCode.ClarityDatabaseIssue},
            { "Export Error in Table:",ClarityErrorCode.ClarityDatabaseIssue},
            { "Encountered issues collecting metrics for:",ClarityErrorCode.RevitGeneralError},
            { "File Retrieval Issue: The file did not appear to exist. Are the path and permissions", ClarityErrorCode.FileRetrievalIssue},
            { "Failed to access print parameters.Trace:", ClarityErrorCode.ClarityPrintError},
            { "File Retrieval Issue: The file did not appear to exist. Are the path and permissions correct", ClarityErrorCode.FileRetrievalIssue},
            { "files were overwritten because of the same exact path name. Consider using the Create Subfolders", ClarityErrorCode.TaskConfiguration},
            { "files failed to download.",ClarityErrorCode.ClarityGeneralError},
            { "ForgeApiException:",ClarityErrorCode.BIM360ForgeError},
            { "FormatException: Input string was not in a correct format.",ClarityErrorCode.TaskConfiguration},
            { "Invalid fileNameTrace: at Autodesk.Revit.DB.PrintManager.set_PrintToFileName", ClarityErrorCode.InvalidFilenameFormat },
            { "Invalid regular expression pattern configured in expression",ClarityErrorCode.TaskConfiguration},
            { "Loading Errors: There were", ClarityErrorCode.RevitErrorsPreventedOpen },
            { "model(s) could not update links and publish to BIM360",ClarityErrorCode.RevitGeneralError},
            { "Missing Model Problem. Unable to continue task:", ClarityErrorCode.MissingModels},
            { "node(s) with issues",ClarityErrorCode.ScriptingGeneralError},
            { "NullReferenceException: Object reference not set to an instance of an object.",ClarityErrorCode.ClarityGeneralError},
            { "Only Cloud Workshared BIM360 Revit Documents are supported in C4RPublish task!",ClarityErrorCode.ClarityNotSupported},
            { "PathTooLongException",ClarityErrorCode.FileSystemGeneralError},
            { "Publish file unable to download", ClarityErrorCode.MissingModels},
            { "PDF Files were actually created! See Log",ClarityErrorCode.ClarityPrintError},
            { "some of the views is not printable(exportable)",ClarityErrorCode.TaskConfiguration},
            { "Some PDF files not being created? See Log",ClarityErrorCode.ClarityPrintError},
            { "Some of the tasks in the sequence failed.",ClarityErrorCode.ClarityTaskSequenceErrors},
            { "Synch to Central Failed! InvalidOperationException: This Document does not have a central location" ,ClarityErrorCode.ClarityGeneralError },
            { "Synch to Central Failed! CentralModelException: The central model is missing", ClarityErrorCode.RevitWorksharingIssue},
            { "Task Timeout: Task sat in a 'New' status for too long, not moving!",ClarityErrorCode.TaskNeverClaimedTimeout },
            { "Task Post Action: BIM360 Upload encountered issues. See Log",ClarityErrorCode.BIM360GeneralError},
            { "Task Post Action: Move/Copy Files encountered issues. See Log.",ClarityErrorCode.PostTaskActionGeneral },
            { "Task Post Action:",ClarityErrorCode.PostTaskActionGeneral },
            { "The files already exist!Trace:",ClarityErrorCode.ClarityPrintError},
            { "The specified stored DWG Setting",ClarityErrorCode.TaskConfiguration},
            { "The specified print setup to use:",ClarityErrorCode.TaskConfiguration},
            { "The specified print setup to use: CLARITY did not exist in the model?",ClarityErrorCode.TaskConfiguration},
            { "The task has apparently died. ",ClarityErrorCode.RevitGeneralError},
            { "The Target Folder must be configured as a full file path.",ClarityErrorCode.TaskConfiguration },
            { "The input view can not be printed.Trace",ClarityErrorCode.ClarityPrintError},
            { "The path is too long, filename=",ClarityErrorCode.ClaritySetupError},
            { "The request channel timed out while waiting for a reply after",ClarityErrorCode.ClarityCommunicationIssue},
            { "The specified configuration name:",ClarityErrorCode.TaskConfiguration},
            { "There are no families to process?",ClarityErrorCode.TaskConfiguration},
            { "The specified subexpression is invalid:",ClarityErrorCode.TaskConfiguration},
            { "The Glue Project must be configured!",ClarityErrorCode.ClaritySetupError },
            { "There were no valid views specified to export",ClarityErrorCode.TaskConfiguration},
            { "There were no printable views",ClarityErrorCode.TaskConfiguration},
            { "There is no saved View/Sheet set named",ClarityErrorCode.TaskConfiguration},
            { "There was no endpoint listening at",ClarityErrorCode.ClarityCommunicationIssue}, // service is down
            { "There are no views in model:",ClarityErrorCode.TaskConfiguration},
            { "Failure publishing. Details",ClarityErrorCode.BIM360GeneralError},
            { "No BIM360 Docs Projects found in any hubs. Check oAuth token status.",ClarityErrorCode.OAuthError},
            { "No target folder was specified?!",ClarityErrorCode.TaskConfiguration},
            { "RevitServerUnauthenticatedUserException: User is not sign in to Autodesk 360",ClarityErrorCode.RevitSignInIssue},
            { "RevitServerUnauthenticatedUserException: You must sign in to Autodesk 360 in order to complete this action", ClarityErrorCode.RevitSignInIssue},
            { "Relinquish Failed! CentralModelContentionException: The central model is being accessed by another client, and the user dismisses the retry.", ClarityErrorCode.RevitWorksharingIssue},
            { "Relinquish Failed! CentralModelException: Revit could not save all of the worksets that have been changed", ClarityErrorCode.RevitWorksharingIssue},
            { "Relinquish Failed! CentralModelException: The local model is incompatible with the central model.", ClarityErrorCode.RevitWorksharingIssue},
            { "Relinquish Failed! CentralModelException: The local model's elements have been relinquished.", ClarityErrorCode.RevitWorksharingIssue},
            { "Relinquish Failed! CentralModelIncompatibleRollbackException: The cloud model is restored", ClarityErrorCode.RevitWorksharingIssue},
            { "Relinquish Failed! CentralModelMissingException: The central model is missing.", ClarityErrorCode.RevitWorksharingIssue},
            { "Unable to find C4R Project with name", ClarityErrorCode.BIM360Access },
            { "Unable to open the Revit Model. Exception getting cloud path from BIM360. You are unauthorized to access this resource", ClarityErrorCode.BIM360Access},
            { "Unable to open the Revit Model. Exception getting cloud path from BIM360.",ClarityErrorCode.BIM360Open},
            { "Unable to open the Revit Model. Unable to get cloud path because project guid task parameter is invalid",ClarityErrorCode.ClarityGeneralError},
            { "Unable to open the Revit Model. Exception getting cloud path from BIM360. You must sign in to Autodesk 360",ClarityErrorCode.RevitSignInIssue},
            { "Unable to find size",ClarityErrorCode.ClarityPrintError},
            { "Unknown issue publishing.",ClarityErrorCode.BIM360GeneralError},
            { "UnauthorizedAccessException: Access to the path",ClarityErrorCode.FileSystemPermissions},
            { "Unable to open the Revit Model. The filePath to be opened is empty.",ClarityErrorCode.ClarityGeneralError},
            { "Unable to open the Revit Model. Unable to find all specified worksets!",ClarityErrorCode.TaskConfiguration},
            { "Unable to open the Revit Model. You do not have permission to perform this action",ClarityErrorCode.RevitOpenIssue},
            { "Unable to open the Revit Model. The central model was saved in a different version of Revit",ClarityErrorCode.RevitGeneralError},
            { "Unable to open the Revit Model. The cloud model is not saved in current release of Revit",ClarityErrorCode.RevitGeneralError},
            { "Unable to open the Revit Model. The document can not be opened",ClarityErrorCode.RevitOpenIssue},
            { "Unable to open the Revit Model. The model could not be opened: A lock violation", ClarityErrorCode.RevitOpenIssue},
            { "Unable to open the Revit Model. The model could not be opened: Software problem", ClarityErrorCode.RevitOpenIssue},
            { "Unable to open the Revit Model. The model could not be opened: The docfile has been corrupted",ClarityErrorCode.RevitOpenIssue},
            { "view(s) to print, but these views had no suitable geometry",ClarityErrorCode.TaskConfiguration},

        };

    /// <summary>
    /// Returns the integer value of a ClarityErrorCode for the message. A table match is tried
    /// first, then the keyword fallbacks, then the general error code, so a non-null message always
    /// gets a code. errMsg must not be null, because the matching lambda calls Contains on it. An
    /// empty string matches no key and no keyword, so it yields the general error code.
    /// </summary>
    public static int getCodeFromErrorMessage(string errMsg)
        {
            // Collects every key found in the message, orders them longest first and takes the
            // first, so the most specific fragment wins. For example, a message containing the
            // "Task Post Action: ... Upload encountered issues. See Log" key also contains the
            // shorter "Task Post Action:" key. The longer key wins, so the result is
            // BIM360GeneralError rather than PostTaskActionGeneral. The scan visits every key on
            // each call, so its cost grows with the table, and FirstOrDefault gives null when
            // nothing matches.
            var key = _errorMsgToCode.Keys.Where(k => errMsg.Contains(k)).OrderByDescending(k => k.Length).FirstOrDefault();
            // Null here can only mean that no key occurred in the message, since the table holds
            // no null key.
            if (key != null)
            {
                // The key came from the table's own key set, so this indexer lookup always finds
                // it.
                return (int)_errorMsgToCode[key];
            }
            else
            {
                // legacy algorithms below - fallback

                //301 BIM360 Issue
                if (errMsg.ToUpper().Contains("BIM360"))
                {
                    // The keyword checks run in a fixed order and return on the first hit. Each
                    // one uppercases the message, so letter case does not matter. A message
                    // containing both this keyword and the OAUTH keyword gets this code, not
                    // OAuthError.
                    return (int)ClarityErrorCode.BIM360GeneralError;
                }
                //7 OAuth
                if (errMsg.ToUpper().Contains("OAUTH"))
                {
                    // Reached only when the first keyword is absent. For example, an unmatched
                    // message containing "oauth" and "forge" in any case returns OAuthError here,
                    // because this check comes before the FORGE check.
                    return (int)ClarityErrorCode.OAuthError;
                }
                //305 Forge error
                if (errMsg.ToUpper().Contains("FORGE"))
                {
                    // Hit only when neither earlier keyword appears, so it covers the remaining
                    // unmatched messages that mention this keyword in any letter case.
                    return (int)ClarityErrorCode.BIM360ForgeError;
                }
                // Catch-all code: any message that matched no table key and none of the three
                // keywords ends up here.
                return (int)ClarityErrorCode.ClarityGeneralError;
            }
        }


    }
}
