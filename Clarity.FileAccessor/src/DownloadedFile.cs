using System;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Represents a downloaded file for cleanup activity or information purposes... 
    /// just tells us where the file is, nothing else at this point!!!!!
    /// </summary>
    public class DownloadedFile : ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadedFile"/> class.
        /// </summary>
        /// <param name="fullpath">The fullpath.</param>
        /// <param name="success">if set to <c>true</c> [success].</param>
        public DownloadedFile(string fullpath, bool success = true)
        {
            Success = success;
            FullPath = fullpath;
            VisitedLinks = false;
        }

        public DownloadedFile(string fullpath, bool success, bool visitedLinks)
        {
            Success = success;
            FullPath = fullpath;
            VisitedLinks = visitedLinks;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DownloadedFile" /> is success.
        /// </summary>
        /// <value>
        ///   <c>true</c> if success; otherwise, <c>false</c>.
        /// </value>
        public bool Success { get; set; }

        /// <summary>
        /// Gets or sets the full path.
        /// </summary>
        /// <value>
        /// The full path.
        /// </value>
        public string FullPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the links of this <see cref="DownloadedFile" /> were visited.
        /// </summary>
        /// <value>
        ///   <c>true</c> if visited; otherwise, <c>false</c>.
        /// </value>
        public bool VisitedLinks { get; set; }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        public object Clone()
        {
            return new DownloadedFile(this.FullPath, this.Success, this.VisitedLinks);
        }
    }
}
