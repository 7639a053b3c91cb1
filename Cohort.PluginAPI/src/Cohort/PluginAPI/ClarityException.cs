/*
 * Wraps an exception message with a ClarityErrorCode and a TargetErrorType, so that plugin
 * failures carry both a code for the UI and a Revit-or-System category. Every constructor fills
 * both values. A missing code becomes ClarityGeneralError, and a missing type is inferred from the
 * code by guessErrorTypeFromCode.
 */
using System;
namespace Cohort.PluginAPI
{
    public class ClarityException : Exception
    {
        public Task.TargetErrorType ErrorType { get; private set; }

        public Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode ClarityErrorCode { get; private set; }

        /// <summary>
        /// Uses an explicit errorType when one is given. Otherwise the type comes from the
        /// already-defaulted code, so passing (null, null) gives ClarityGeneralError with Revit.
        /// </summary>
        public ClarityException(string message, Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode? errorCode, Task.TargetErrorType? errorType)
            : base(message)
        {
            ClarityErrorCode = errorCode ?? Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode.ClarityGeneralError;
            ErrorType = errorType ?? guessErrorTypeFromCode(ClarityErrorCode);
        }

        public ClarityException(string message, Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode? errorCode)
            : base(message)
        {
            ClarityErrorCode = errorCode ?? Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode.ClarityGeneralError;
            ErrorType = guessErrorTypeFromCode(ClarityErrorCode);
        }

        public ClarityException(string message, Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode? errorCode, Task.TargetErrorType? errorType, Exception inner)
            : base(message, inner)
        {
            ClarityErrorCode = errorCode ?? Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode.ClarityGeneralError;
            ErrorType = errorType ?? guessErrorTypeFromCode(ClarityErrorCode);
        }

        /// <summary>
        /// Chains to the two-argument overload with a null code, so the exception gets
        /// ClarityGeneralError and TargetErrorType.Revit.
        /// </summary>
        public ClarityException(string message)
            : this(message, null)
        {
        }

        /// <summary>
        /// Only the three file-system codes map to System, so FileSystemPermissions gives System.
        /// Every other code, NoError included, falls to Revit.
        /// </summary>
        private Task.TargetErrorType guessErrorTypeFromCode(Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode clarityErrorCode)
        {
            switch (clarityErrorCode)
            {
                //System End errors
                case Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode.FileSystemGeneralError:
                case Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode.FileSystemPermissions:
                case Clarity.PluginAPI.TaskErrorCodes.ClarityErrorCode.FileRetrievalIssue:
                    return Task.TargetErrorType.System;
                default:
                    return Task.TargetErrorType.Revit;
            }
        }


    }
}
