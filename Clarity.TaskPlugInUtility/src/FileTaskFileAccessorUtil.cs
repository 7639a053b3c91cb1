/*
 * Copies a model from a local or network path named in the file's Name into the output folder,
 * without any remote accessor. The base is built with no accessor, and the accessor-related
 * members return null. Task logging is null-conditional, so the task may be absent.
 */
using System;
using System.Linq;

using Cohort.PluginAPI;
using Clarity.PluginAPI;
using Clarity.FileAccessor;
using System.IO;

namespace Clarity.TaskPlugInUtility
{
    public class FileTaskFileAccessorUtil : FileAccessorTaskUtilsBase, IFileAccessorTaskUtils
    {
        private string _appVersion;

        public FileTaskFileAccessorUtil(Task t, string appVersion) : base(t, null)
        {
            _appVersion = appVersion;
        }

        public string CopyFile(ProjectTaskModelTarget file, ref FilesDownloaded filesDownloaded, string outputFolder, bool retry=false, bool appendDateToFile=false)
        {
            if (filesDownloaded == null)
            {
                throw new ApplicationException("No inputted files downloaded object to fill!");
            }

            // Target naming is shared with the other accessor utilities, so duplicate detection
            // uses the same paths.
            string targetFile = FileAccessorTaskUtils.GetTargetFileName(file, outputFolder, appendDateToFile);

            if (filesDownloaded.ContainsFullFile(targetFile))
            {
                _t?.AddToLog("  => File " + Path.GetFileName(file.Name) + " has already been downloaded. Ignore.");
                return targetFile;
            }              

            _t?.AddToLog("Copying file from " + file.Name + " to " + targetFile, true);

            // With retry, up to four copy attempts are made, 100 ms apart.
            if (retry)
            {
                copyFileWithRetry(file.Name, targetFile, 3, 100);
            }
            else
            {
                // Overwrites any existing target.
                File.Copy(file.Name, targetFile, true);
            }

            _t?.AddToLog("Download complete");

            // Records whether the copy actually exists at the target.
            filesDownloaded.Add(file.Name, targetFile, File.Exists(targetFile), false);

            return targetFile;
        }

        public DownloadData CreateDownloadData(string fileFrom, string fileTo, bool includeLinks)
        {
            return null;
        }

        public IProjectFileAccessor GetProjectAccessor(string linkPath = "", string mId = "")
        {
            return null;
        }

    }
}
