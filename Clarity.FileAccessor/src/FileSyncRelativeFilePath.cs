using System;
using System.IO;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Represents a relative path to a file (relative to Project Folder)
    /// </summary>
    public class FileSyncRelativeFilePath : FileSyncRelativePathBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSyncRelativeFilePath"/> class.
        /// </summary>
        /// <param name="relativePath">The relative path.</param>
        public FileSyncRelativeFilePath(string relativePath)
            : base(relativePath)
        {

        }

        /// <summary>
        /// relative path only, no filename
        /// </summary>
        /// <value>
        /// The path without file name.
        /// </value>
        public string PathWithoutFileName
        {
            get
            {
                if (string.IsNullOrEmpty(_relativePath))
                {
                    return "";
                }
                return System.IO.Path.GetDirectoryName(_relativePath);
            }
        }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        public string FileName
        {
            get
            {
                return System.IO.Path.GetFileName(_relativePath);
            }
        }

        /// <summary>
        /// Splits the path without the file name.
        /// </summary>
        /// <value>
        /// The split path.
        /// </value>
        public string[] SplitNoFileName
        {
            get
            {
                string pathNoFile = PathWithoutFileName;
                if (!string.IsNullOrEmpty(pathNoFile))
                {
                    return pathNoFile.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the path hash.
        /// </summary>
        /// <returns></returns>
        public string GetPathHash()
        {
            if (string.IsNullOrEmpty(PathWithoutFileName))
            {
                return "";
            }
            return PathWithoutFileName.ToUpper().GetHashCode().ToString();
        }
    }
}
