namespace Clarity.TaskPlugInUtility
{
    public static class RestApiConsts
    {
        /// <summary>
        /// Default max bytes for a request
        /// </summary>
        public const int RA_DEFAULTMAXCHUNK = 50000000;

        /// <summary>
        /// Default max bytes for Onedrive
        /// </summary>
        public const int RA_DEFAULTMAXCHUNK_L = 4000000;

        /// <summary>
        /// Default total chunk size
        /// </summary>
        public const int RA_DEFAULTMAXCHUNK_SIZE = 1024 * 1024 * 100;

        /// <summary>
        /// One Drive endpoint 
        /// </summary>
        public static readonly string RA_ONEDRIVE = "https://graph.microsoft.com";

        /// <summary>
        /// New Box endpoint for Box downloads.
        /// </summary>
        public static readonly string RA_BOXAPI = "https://api.box.com";
        public static readonly string RA_BOXUPLOADAPI = "https://upload.box.com";
        public static readonly string RA_PROCOREAPI = "https://api.procore.com";
        public static readonly string RA_PROCORESANDBOXAPI = "https://sandbox.procore.com";
        public static readonly string RA_EGNYTE = "https://{domain}.egnyte.com";

        /// <summary>
        /// Timeout for requests = 30 minutes (In milliseconds)
        /// </summary>
        public static readonly int RA_REQUESTTIMEOUT = 30 * 60 * 1000;
    }
}
