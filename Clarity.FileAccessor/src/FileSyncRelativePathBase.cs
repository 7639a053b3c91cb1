using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Clarity.FileAccessor
{
    /// <summary>
    /// Base class. Given a a relative path... it can return a proper hash key.
    /// </summary>
    public class FileSyncRelativePathBase
    {
        /// <summary>
        /// Options to clean a path node in order to allow the path to be used as a file path or a Uri path.
        /// </summary>
        public enum PathSlashType
        {
            /// <summary>
            /// Slashes are mapped to the expected directory slash type \
            /// </summary>
            DirectoryPath,
            /// <summary>
            /// Slashes are replaced with / instead of \ to allow path to be used in zip files / http requests.
            /// </summary>
            UriPath
        }

        /// <summary>
        /// List of invalid characters based on the WebDAV to Office 365 translation layer limitations.
        /// </summary>
        /// <remarks>
        /// We have recently run into problems trying to upload a file named "Fire General Notes - 10/09/15.docx".
        /// Since we can't be sure which character is the "/ can break the uploads behaviour" one, and since file names
        /// don't allow the \ to exist in a filename, and since we're translating to UriPath anyway)
        /// We're going to remove the / \ characters and we're going to remove the rest for simplicity.
        /// </remarks>
        public static List<char> InvalidOffice365Chars = new List<char> { '/', '\\', '*', '<', '>', '?', ':', '|', '#', '%', '~', '"', '&', '{', '}', '.' };

        /// <summary>
        /// Internal relative path
        /// </summary>
        protected string _relativePath;

        /// <summary>
        /// Gets the relative path
        /// </summary>
        public string Path
        {
            get
            {
                return _relativePath;
            }
        }

        /// <summary>
        /// Gets the relative path with forward slashes.
        /// </summary>
        public string AsUrn
        {
            get
            {
                return _relativePath.Replace(@"\", "/");
            }
        }

        /// <summary>
        /// Gets the relative path key.
        /// </summary>
        public string Key
        {
            get
            {
                return this.getRelativePathKey();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSyncRelativePathBase"/> class.
        /// </summary>
        /// <param name="relativePath">The relative path.</param>
        public FileSyncRelativePathBase(string relativePath)
        {
            _relativePath = relativePath.Replace("/", @"\").Replace(@"\\", @"\").TrimStart(new char[] { '\\', '/' });
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            return _relativePath.ToUpper().GetHashCode();
        }

        /// <summary>
        /// Gets the relative path key. internal method
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.ApplicationException"></exception>
        private string getRelativePathKey()
        {
            return sGetRelativePathKey(_relativePath);
        }

        internal static string sGetRelativePathKey(string relativePath)
        {
            if (relativePath == null)
            {
                throw new ApplicationException("The relative path '" + relativePath + "' is invalid !");
            }

            foreach (var c in System.IO.Path.GetInvalidPathChars())
            {
                relativePath = relativePath.Replace(c, '_');
            }

            var tmpPath = "";
            foreach (String node in relativePath.Split(new[] { @"\" }, StringSplitOptions.None))
            {
                var cleanedSubfolder = node;

                // Replace the fixed values first then run each Path.GetInvalidPathChars() to replace, then do the leftover Office 365 ones
                cleanedSubfolder = cleanedSubfolder.Replace(@"%20", @"_");
                cleanedSubfolder = cleanedSubfolder.Replace(@" ", @"_");

                // loop through rest
                foreach (var c in FileSyncRelativePathBase.InvalidOffice365Chars)
                {
                    cleanedSubfolder = cleanedSubfolder.Replace(c, '_');
                }

                // can't have strings ENDING with \ (backslash) this is verified with WebDAV because it messes up the creation of directories getting a path..
                if (!String.IsNullOrEmpty(tmpPath))
                {
                    tmpPath = tmpPath.Trim('\\') + @"\" + cleanedSubfolder.ToLower();
                }
                else
                {
                    tmpPath = cleanedSubfolder.Trim('\\');
                }
            }

            relativePath = tmpPath;
            return relativePath.ToUpper().TrimStart('\\');
        }

        /// <summary>
        /// Cleans the and format path to slash type.
        /// </summary>
        /// <param name="relativePath">The relative path.</param>
        /// <param name="slashType">Type of the slash.</param>
        /// <returns></returns>
        public static string CleanAndFormatPathToSlashType(FileSyncRelativePathBase relativePath, PathSlashType slashType = PathSlashType.UriPath)
        {
            var path = relativePath.Path;
            foreach (var c in System.IO.Path.GetInvalidPathChars())
            {
                path = path.Replace(c, '_');
            }

            if (slashType == PathSlashType.UriPath)
            {
                return path.Replace('\\', '/').TrimStart('/');
            }

            return path.Replace(@"\\", @"\").Replace(@"\/", "/").TrimStart('\\');
        }

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(_relativePath);
        }

        /// <summary>
        /// Compares the internal Relative Path to another "pathToCompare"
        /// </summary>
        /// <param name="pathToCompare">The path to compare.</param>
        /// <returns>
        /// true if Obj is equal to , or false otherwise.
        /// </returns>
        public override bool Equals(object pathToCompare)
        {
            if (pathToCompare is FileSyncRelativePathBase)
            {
                FileSyncRelativePathBase pathCompareTo = (FileSyncRelativePathBase)pathToCompare;
                if (pathCompareTo == null)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(this._relativePath) && string.IsNullOrEmpty(pathCompareTo.Path))
                {
                    return true;
                }
                return (this._relativePath.ToUpper() == pathCompareTo.Path.ToUpper());
            }
            else if (pathToCompare is string)
            {
                string pathstring = (string)pathToCompare;
                return (this.Path.ToUpper() == pathstring.ToUpper());
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Converts the path to a string.
        /// </summary>
        /// <returns>Path Value</returns>
        public override string ToString()
        {
            return this.Path;
        }

        /// <summary>
        /// Gets the split path segments.
        /// </summary>
        /// <value>
        /// The split path.
        /// </value>
        public string[] Split
        {
            get
            {
                string[] results = null;
                if (!string.IsNullOrEmpty(_relativePath))
                {
                    results = _relativePath.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    results = null;
                }
                return results;
            }
        }

        /// <summary>
        /// The path with the appropriate urn slashes with a starting / for webdav
        /// </summary>
        /// <value>
        /// The URN with starting back slash.
        /// </value>
        public string UrnWithStartingBackSlash
        {
            get
            {

                if (!this.AsUrn.StartsWith("/"))
                {
                    return "/" + this.AsUrn;
                }
                else
                {
                    return this.AsUrn;
                }
            }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="folderMappings">The folder mappings.</param>
        /// <returns></returns>
        public string GetKey(IDictionary<string, string> folderMappings)
        {
            if (folderMappings == null)
            {
                return this.Key;
            }
            foreach (var folderLink in folderMappings.OrderByDescending(x => x.Value.Length))
            {
                if (this._relativePath.StartsWith(folderLink.Value) && (folderLink.Value.Length == 0 || folderLink.Value.EndsWith(@"\") || (this._relativePath + @"\")[folderLink.Value.Length] == '\\'))
                {
                    string resultRelative = this._relativePath.Substring(folderLink.Value.Length, this._relativePath.Length - folderLink.Value.Length).TrimStart(new char[] { '\\' });
                    return sGetRelativePathKey(System.IO.Path.Combine(folderLink.Key, resultRelative));
                }
            }
            return this.Key;
        }

        /// <summary>
        /// If a folder mapping is provided, will use this to translate the path... 
        /// </summary>
        /// <param name="folderMappings">The folder mappings.</param>
        /// <returns></returns>
        public string GetPath(IDictionary<string, string> folderMappings)
        {
            if (folderMappings == null)
            {
                return this._relativePath;
            }
            foreach (var folderLink in folderMappings.OrderByDescending(x => x.Key.Length))
            {
                if (this._relativePath.StartsWith(folderLink.Key) && (folderLink.Key.Length == 0 || folderLink.Key.EndsWith(@"\") || (this._relativePath + @"\")[folderLink.Key.Length] == '\\'))
                {
                    string resultRelative = this._relativePath.Substring(folderLink.Key.Length, this._relativePath.Length - folderLink.Key.Length).TrimStart(new char[] { '\\' });
                    return System.IO.Path.Combine(folderLink.Value, resultRelative);
                }
            }
            return this._relativePath;
        }
    }
}
