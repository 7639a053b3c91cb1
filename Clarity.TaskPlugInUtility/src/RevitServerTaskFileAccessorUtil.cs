/*
 * Downloads one model from Revit Server through the shared accessor and records every returned
 * file, plus the target, in a FilesDownloaded list. CreateDownloadData needs the Revit version
 * given to the constructor, and GetProjectAccessor re-initializes the accessor for the task's
 * project on every call.
 */
using System;
using System.Linq;

using Cohort.PluginAPI;
using Clarity.FileAccessor;
using System.IO;
using Clarity.PluginAPI;

namespace Clarity.TaskPlugInUtility
{
    public class RevitServerTaskFileAccessorUtil : FileAccessorTaskUtilsBase, IFileAccessorTaskUtils
    {
        private string _appVersion;

        public RevitServerTaskFileAccessorUtil(Task t, IProjectFileAccessor teamsFA, string appVersion) : base(t, teamsFA)
        {
            _appVersion = appVersion;
        }

        /// <summary>
        /// Copies the file and updates submission variables that depend on the number of files copied down from the server.
        /// </summary>
        /// <param name="file">The file to copy</param>
        /// <param name="outputFolder">The destination folder to which the file will be copied</param>
        public string CopyFile(ProjectTaskModelTarget file, ref FilesDownloaded filesDownloaded, string outputFolder, bool retry = false, bool appendDateToFile = false)
        {
            if (filesDownloaded == null)
            {
                throw new ApplicationException("No inputted files downloaded object to fill!");
            }

            string targetFile = FileAccessorTaskUtils.GetTargetFileName(file, outputFolder, appendDateToFile);

            // A target already in the list is returned without contacting the server.
            if (filesDownloaded.ContainsFullFile(targetFile))
            {
                _t.AddToLog("  => File " + Path.GetFileName(file.Name) + " has already been downloaded. Ignore.");
                return targetFile;
            }

            _t.AddToLog("Downloading Local File from Server: " + _t.Server + " Location: " + file?.ToString(), true);
            // All files the accessor reports are added, not just the requested model.
            filesDownloaded.AddRange(this.GetProjectAccessor("", "").Download(CreateDownloadData(file.Name, targetFile, false)));

            _t.AddToLog("Download complete");

            // Adds the target as its own entry, with whether it now exists on disk.
            filesDownloaded.Add(file.Name, targetFile, File.Exists(targetFile), false);

            return targetFile;
        }

        public DownloadData CreateDownloadData(string fileFrom, string fileTo, bool includeLinks)
        {
            // Without a version no download data is built, so CopyFile fails before any download.
            if (string.IsNullOrEmpty(_appVersion))
            {
                throw new ApplicationException("Revit version is needed to create download data in file accessor!");
            }
            return new DownloadData(fileFrom, fileTo, new FileDependenciesNullObject(), false, false, _appVersion, null, _t.AddToLog);
        }

        public IProjectFileAccessor GetProjectAccessor(string linkPath = "", string mId = "")
        {
            if (_myFA == null)
            {
                throw new ClarityException("Unable to get Revit Server file accessor instance!", TaskErrorCodes.ClarityErrorCode.ClaritySetupError);
            }
            // Only the file-name part of linkPath is used; CopyFile passes "", which gives an
            // empty name.
            _myFA.InitializeProjectData(new FileAccessorProjectData(_t.Project, TaskParameterUtilities.GetClarityProjectId(_t), Path.GetFileName(linkPath)));


            _myFA.DefaultLogFunction = _t.AddToLog;

            return _myFA;
        }

    }
}
