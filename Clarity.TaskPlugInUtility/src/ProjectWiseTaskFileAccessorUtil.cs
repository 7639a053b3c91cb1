/*
 * Downloads one model from ProjectWise through the shared accessor and records the local target in
 * a FilesDownloaded list. Every CopyFile call re-initializes the accessor with the task's
 * ProjectWise connection data before downloading. When the accessor saves the file under another
 * folder with the same name, CopyFile copies it to the expected target.
 */
using System;
using System.Linq;

using Cohort.PluginAPI;
using Clarity.FileAccessor;
using Clarity.ProjectWiseUtils;
using System.IO;
using Clarity.PluginAPI;

namespace Clarity.TaskPlugInUtility
{
    public class ProjectWiseTaskFileAccessorUtil : FileAccessorTaskUtilsBase, IFileAccessorTaskUtils
    {
        public ProjectWiseTaskFileAccessorUtil(Task t, IProjectFileAccessor teamsFA) : base(t, teamsFA)
        {

        }
        public string CopyFile(ProjectTaskModelTarget file, ref FilesDownloaded filesDownloaded, string outputFolder, bool retry = false, bool appendDateToFile = false)
        {
            if (filesDownloaded == null)
            {
                throw new ApplicationException("No inputted files downloaded object to fill!");
            }

            string targetFile = FileAccessorTaskUtils.GetTargetFileName(file, outputFolder, appendDateToFile);

            if (filesDownloaded.ContainsFullFile(targetFile))
            {
                _t.AddToLog("  => File " + Path.GetFileName(file.Name) + " has already been downloaded. Ignore.");
                return targetFile;
            }

            // Throws a setup error if no accessor was provided; otherwise downloads file.Name to
            // the computed target.
            var filesD = this.GetProjectAccessor("","").Download(CreateDownloadData(file.Name, targetFile, false));

            _t.AddToLog("ProjectWise download completed. " + filesD.Count.ToString() + " files.", false);           

            // Case-insensitive path comparison; the copy only happens when the names match but the
            // folders differ. File.Copy here does not overwrite, so an existing target makes it
            // throw.
            if (filesD.First.ToUpper() != targetFile.ToUpper() && Path.GetFileName(filesD.First) == Path.GetFileName(targetFile))
                File.Copy(filesD.First, targetFile);

            filesDownloaded.Add(file.Name, targetFile, File.Exists(targetFile), false);

            return targetFile;
        }

        public DownloadData CreateDownloadData(string fileFrom, string fileTo, bool includeLinks)
        {
            // Unlike the other utilities, includeLinks is passed through to the download.
            return new DownloadData(fileFrom, fileTo, new FileDependenciesNullObject(), includeLinks, false, null, _t.AddToLog);
        }

        public IProjectFileAccessor GetProjectAccessor(string linkPath = "", string mId = "")
        {
            if (_myFA == null)
            {
                throw new ClarityException("Unable to get ProjectWise file accessor instance!", TaskErrorCodes.ClarityErrorCode.ClaritySetupError);
            }
            // Connection data comes from the task's project, Clarity project id, server and
            // external data source.
            _myFA.InitializeProjectData(ProjectWiseServerUtils.getDataForProjectwiseConnection(_t.Project, TaskParameterUtilities.GetClarityProjectId(_t), _t.Server, _t.ProjectExternalDatasource));


            _myFA.DefaultLogFunction = _t.AddToLog;

            return _myFA;
        }
    }
}
