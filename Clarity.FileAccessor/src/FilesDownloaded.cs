using System;
using System.Collections.Generic;
using System.Linq;

namespace Clarity.FileAccessor
{
    public class FilesDownloaded
    {
        /// <summary>
        /// Gets the files.
        /// </summary>
        /// <value>
        /// The files.
        /// </value>
        public Dictionary<string, DownloadedFile> Files { get; private set; }
        /// <summary>
        /// Gets the count.
        /// </summary>
        public int Count
        {
            get { return Files.Count; }
        }

        /// <summary>
        /// Gets the failed.
        /// </summary>
        /// <value>
        /// The failed.
        /// </value>
        public int Failed
        {
            get
            {
                int failed = 0;
                foreach (var f in this.Files)
                {
                    if (!f.Value.Success)
                    {
                        failed++;
                    }
                }
                return failed;
            }
        }

        /// <summary>
        /// Fetches the first downloaded file... only used for re-opening the first central model..
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.ApplicationException">No downloaded files path!!</exception>
        public string First
        {
            get
            {
                if (Files.Count > 0)
                {
                    return Files.First().Value.FullPath;
                }
                else
                {
                    throw new ApplicationException("No downloaded files path!!");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [all failed].
        /// </summary>
        public bool AllFailed
        {
            get
            {
                return Failed == Count;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilesDownloaded"/> class.
        /// </summary>
        public FilesDownloaded()
        {
            Files = new Dictionary<string, DownloadedFile>();
        }

        /// <summary>
        /// Gets the full paths.
        /// </summary>
        /// <returns></returns>
        public List<string> GetFullPaths()
        {
            return Files.Select(x => x.Value.FullPath).ToList();
        }

        /// <summary>
        /// Adds the specified full filename to the dictionary of cached filenames.
        /// </summary>
        /// <param name="fullFilename">The full filename.</param>
        /// <param name="success">if set to <c>true</c> [success].</param>
        public void Add(string fullFilename, bool success)
        {
            string filename = System.IO.Path.GetFileName(fullFilename).ToUpper();
            if (Files.ContainsKey(filename))
            {
                if (!Files[filename].Success & success)
                {
                    Files[filename] = new DownloadedFile(fullFilename, success);
                }
            }
            else
            {
                Files.Add(filename, new DownloadedFile(fullFilename, success));
            }
        }

        /// <summary>
        /// Adds the specified path as the original even though we may have used a different path to house the file so that it does not clobber itself.
        /// </summary>
        /// <param name="originalPath">The original path.</param>
        /// <param name="newPath">The new path.</param>
        /// <param name="success">if set to <c>true</c> [success].</param>
        public void Add(string originalPath, string newPath, bool success, bool visitedLinks = false)
        {
            string filename = System.IO.Path.GetFileName(originalPath).ToUpper();
            if (Files.ContainsKey(filename))
            {
                if (!Files[filename].Success & success)
                {
                    Files[filename] = new DownloadedFile(newPath, success, visitedLinks);
                }
            }
            else
            {
                Files.Add(filename, new DownloadedFile(newPath, success, visitedLinks));
            }
        }

        /// <summary>
        /// Determines whether [contains key] [the specified filename].
        /// </summary>
        /// <param name="v">The filename</param>
        /// <returns>
        ///   <c>true</c> if [contains key] [the specified v]; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainsKey(string v)
        {
            return Files.ContainsKey(v);
        }

        /// <summary>
        /// Contains FULL Filename with Path!!
        /// </summary>
        /// <param name="fullFile">The full file.</param>
        /// <returns></returns>
        public bool ContainsFullFile(string fullFile)
        {
            string filename = System.IO.Path.GetFileName(fullFile).ToUpper();
            if (!Files.ContainsKey(filename))
            {
                return false;
            }
            else if (Files[filename].FullPath.ToUpper() == fullFile.ToUpper())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets At.
        /// </summary>
        /// <param name="fullFilename">The full filename.</param>
        /// <param name="success">if set to <c>true</c> success.</param>
        public void SetAt(string fullFilename, bool success)
        {
            string filename = System.IO.Path.GetFileName(fullFilename).ToUpper();
            if (!Files.ContainsKey(filename))
            {
                return;
            }
            Files[filename] = new DownloadedFile(fullFilename, success);
        }

        /// <summary>
        /// Sets the files status of Visited! to not visited (false)
        /// Inits it if it is not contained at all... so be carefule with calling it!
        /// </summary>
        /// <param name="fullFilename">The full filename.</param>
        /// <param name="visited">if set to <c>true</c> [visited].</param>
        public void SetVisited(string fullFilename, bool visited)
        {
            string filename = System.IO.Path.GetFileName(fullFilename).ToUpper();
            if (!Files.ContainsKey(filename))
            {
                this.AddOrSet(fullFilename, false);
            }
            DownloadedFile downloadedFile = null;
            Files.TryGetValue(filename, out downloadedFile);
            if (downloadedFile == null)
            {
                return;
            }
            downloadedFile.VisitedLinks = visited;
        }

        /// <summary>
        /// Adds the files that are not contained yet.
        /// </summary>
        /// <param name="downloadedFileList">The downloaded file list.</param>
        /// <returns>The number of files processed.</returns>
        public int AddRange(FilesDownloaded downloadedFileList)
        {
            int ctr = 0;
            foreach (var file in downloadedFileList.Files)
            {
                if (!this.Files.ContainsKey(file.Key.ToUpper()))
                {
                    this.Files.Add(file.Key.ToUpper(), file.Value);
                }
                ctr++;
            }
            return ctr;
        }

        /// <summary>
        /// Needs checking.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns>
        ///   <c>true</c> if [needs checking] [the specified filename]; otherwise, <c>false</c>.
        /// </returns>
        public bool NeedsVisiting(string filename)
        {
            string fileKey = System.IO.Path.GetFileName(filename).ToUpper();
            if (!Files.ContainsKey(fileKey))
            {
                return true;
            }
            DownloadedFile fileVisited = null;
            Files.TryGetValue(fileKey, out fileVisited);
            if (fileVisited == null)
            {
                return false;
            }
            else
            {
                return !fileVisited.VisitedLinks;
            }
        }

        /// <summary>
        /// Adds the or set.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="success">if set to <c>true</c> [success].</param>
        public void AddOrSet(string filename, bool success)
        {
          string newFileName = System.IO.Path.GetFileName(filename).ToUpper();
          if (!Files.ContainsKey(newFileName))
          {
            Add(filename, success);
            return;
          }
          SetAt(filename, success);
        }

        /// <summary>
        /// Files the failed.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        public bool FileFailed(string file)
        {
            string filename = System.IO.Path.GetFileName(file).ToUpper();
            if (!ContainsKey(filename))
            {
                AddOrSet(file, false);
            }
            return Files[filename].Success ? false : true;
        }
    }
}
