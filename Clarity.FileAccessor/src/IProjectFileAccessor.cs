using System;
using System.Collections.Generic;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Interface provides a model for reading and writing from a 
    /// remote file database.  Only basic read/write operations, but intended to 
    /// make updating/upgrading supported sources, or additional sources, but providing
    /// a simple abstract interface.
    /// </summary>
    public interface IProjectFileAccessor
    {
        string ProductName { get; }

        /// <summary>
        /// A string of the product that created the project accessor
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Initialize the file accessor using the developer defined settings.  The last settings 
        /// should call InitializeProjectData to properly populate the query data.
        /// </summary>
        bool Initialize(IDictionary<string, string> settings);

        /// <summary>
        /// Initializes the File Accessor using common project data.
        /// </summary>
        bool InitializeProjectData(FileAccessorProjectData pData);

        /// <summary>
        /// Any helping setup code we'd like to validate.
        /// </summary>
        /// <returns></returns>
        bool TestReady();

        /// <summary>
        /// Tests if the file accessor has the ability to download from a server.
        /// </summary>
        bool HasServerSettings { get; }

        /// <summary>
        /// Denotes the last exception message when fetching, downloading or uploading files.
        /// </summary>
        string LastErrorMsg { get; }

        /// <summary>
        /// The default logging function for logging in the services, and operations of the file accessor.
        /// Logging here persist throughout the accessor, so one doesn't have to specify a log function on a per call basis
        /// </summary>
        Action<string, bool> DefaultLogFunction { get; set; }

        /// <summary>
        /// Downloads a file(s) from the ProjectFileAccessor providers database.
        /// </summary>
        /// <param name="downloadData">Parameters used to download files and info</param>
        FilesDownloaded Download(DownloadData downloadData);
    }
}
