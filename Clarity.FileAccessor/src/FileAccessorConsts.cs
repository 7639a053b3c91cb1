namespace Clarity.FileAccessor
{

    /// <summary>
    /// Commons consts/keys for FileAccessors
    /// </summary>
    public static class FileAccessorConsts
    {
        /// <summary>
        /// A value to denote to enable verbose logging of the OAuth, Data, etc. Will include 
        /// API call/response activity.
        /// </summary>
        /// <remarks>
        /// Causes UX dependencies.
        /// </remarks>
        public const string EnableVerboseLoggingOfRequestApis = "EnableVerboseLoggingOfRequestApis";
    }
}
