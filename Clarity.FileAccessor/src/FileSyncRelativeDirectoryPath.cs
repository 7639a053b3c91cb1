using System;
using System.IO;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Represents a directory path. Supports relative conversion.
    /// Constructor expects paths to be relative to project root or in from a 'relative root'
    /// </summary>
    public class FileSyncRelativeDirectoryPath : FileSyncRelativePathBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSyncRelativeDirectoryPath"/> class.
        /// </summary>
        /// <param name="relativePath">The relative path.</param>
        public FileSyncRelativeDirectoryPath(string relativePath)
            : base(relativePath)
        {
        }

        /// <summary>
        /// Gets the path hash.
        /// </summary>
        /// <returns></returns>
        public string GetPathHash()
        {
            if (string.IsNullOrEmpty(Path))
            {
                return "";
            }
            return Path.ToUpper().GetHashCode().ToString();
        }
    }
}
