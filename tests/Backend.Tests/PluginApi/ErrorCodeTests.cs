/*
 * Checks how a plug-in task turns its error message into an error number in ValidateErrors, and
 * how ClarityException picks its error type and code. Tasks come from NewTask in AccessorFixtures.
 * Each case sets a message, validates, and checks the number on both the task and the internal
 * task it wraps.
 */
using Cohort.PluginAPI;
using Xunit;
using static Backend.Tests.Accessors.AccessorFixtures;
using static Clarity.PluginAPI.TaskErrorCodes;

namespace Backend.Tests.PluginApi
{
    public class ErrorCodeTests
    {
        /// <summary>
        /// Message text decides the number. A BIM360 sign-in failure while opening a model gives
        /// 206 rather than the 203 of a plain open failure, and an unmatched message gives 1.
        /// </summary>
        [Theory]
        [InlineData("No target folder was specified?!", 102)]
        [InlineData("Unable to open the Revit Model. The document can not be opened: /models/Tower.rvt", 203)]
        [InlineData("Unable to open the Revit Model. Exception getting cloud path from BIM360. You must sign in to Autodesk 360 first", 206)]
        [InlineData("Upload to bim360 hub stopped", 301)]
        [InlineData("The OAuth token expired", 7)]
        [InlineData("Forge work item died", 305)]
        [InlineData("Something else broke", 1)]
        public void ValidateErrors_MapsMessageToCode(string message, int expected)
        {
            var task = NewTask("FILE", "/srv/Projects/Tower");
            task.ErrorMessage = message;

            task.ValidateErrors();

            Assert.Equal(expected, task.ErrorNumber);
            // The number must be copied to the internal task as well.
            Assert.Equal(expected, task.GetInternalTask().ErrorNumber);
        }

        [Fact]
        public void ValidateErrors_KeepsGivenCodeAndIgnoresEmptyMessage()
        {
            var given = NewTask("FILE", "/srv/Projects/Tower");
            given.ErrorMessage = "Forge work item died";
            // A number that is already set is kept even though the message alone would map to 305.
            // A task with no message stays at 0.
            given.ErrorNumber = 203;
            var empty = NewTask("FILE", "/srv/Projects/Tower");

            given.ValidateErrors();
            empty.ValidateErrors();

            Assert.Equal(203, given.ErrorNumber);
            Assert.Equal(0, empty.ErrorNumber);
        }

        [Fact]
        public void ClarityException_GuessesErrorTypeFromCode()
        {
            // Without an explicit type, the type follows from the code, and an explicit type wins.
            // A null code becomes ClarityGeneralError, and with an inner IOException the type
            // comes out as Revit.
            Assert.Equal(Task.TargetErrorType.System, new ClarityException("m", ClarityErrorCode.FileRetrievalIssue).ErrorType);
            Assert.Equal(Task.TargetErrorType.Revit, new ClarityException("m", ClarityErrorCode.RevitOpenIssue).ErrorType);
            Assert.Equal(Task.TargetErrorType.Revit, new ClarityException("m", ClarityErrorCode.FileSystemPermissions, Task.TargetErrorType.Revit).ErrorType);
            var unknown = new ClarityException("m", null, null, new System.IO.IOException());
            Assert.Equal(ClarityErrorCode.ClarityGeneralError, unknown.ClarityErrorCode);
            Assert.Equal(Task.TargetErrorType.Revit, unknown.ErrorType);
            Assert.Equal(ClarityErrorCode.ClarityGeneralError, new ClarityException("m").ClarityErrorCode);
        }
    }
}
