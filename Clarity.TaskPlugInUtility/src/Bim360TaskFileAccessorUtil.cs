/*
 * Downloads one BIM 360 Docs model into a local folder through the shared project file accessor
 * and records it in a FilesDownloaded list. CopyFile skips any target already recorded, makes sure
 * the folder exists, then asks GetProjectAccessor for the accessor. GetProjectAccessor reads the
 * task's BIM 360 parameters, checks that they describe a BIM 360 Docs project and initializes the
 * accessor for either a model id or the task target. CreateDownloadData wraps the source and
 * target in a DownloadData that has no dependency handling and logs through the task.
 */
using System;
using System.Linq;

using Cohort.PluginAPI;
using Clarity.FileAccessor;
using System.IO;
using Clarity.PluginAPI;

namespace Clarity.TaskPlugInUtility
{
    public class Bim360TaskFileAccessorUtil : FileAccessorTaskUtilsBase, IFileAccessorTaskUtils
    {
        /// <summary>
        /// Taken from the task's Server when the object is built, and passed as the central server
        /// to every project data lookup in GetProjectAccessor.
        /// </summary>
        private readonly string _centralServer;

        public Bim360TaskFileAccessorUtil(Task t, IProjectFileAccessor teamsFA) : base(t, teamsFA)
        {
            _centralServer = t.Server;
        }

        /// <summary>
        /// Copies the file and updates submission variables that depend on the number of files copied down from the server.
        /// </summary>
        /// <param name="file">The file to copy</param>
        /// <param name="outputFolder">The destination folder to which the file will be copied</param>
        public string CopyFile(ProjectTaskModelTarget file, ref FilesDownloaded filesDownloaded, string outputFolder, bool retry=false, bool appendDateToFile = false)
        {
            // The caller's list is required because it is both checked for duplicates and filled
            // with the result.
            if (filesDownloaded == null)
            {
                throw new ApplicationException("No inputted files downloaded object to fill!");
            }

            string targetFile = FileAccessorTaskUtils.GetTargetFileName(file, outputFolder, appendDateToFile);

            // An earlier call for the same target path is reused, so a model that appears twice in
            // a batch is downloaded only once.
            if (filesDownloaded.ContainsFullFile(targetFile))
            {
                _t.AddToLog("  => File " + Path.GetFileName(file.Name) + " has already been downloaded. Ignore.");
                return targetFile;
            }

            string fileName = Path.GetFileName(Path.GetFileName(file.Name));// they changed it so that it just returns the name in the version field now...                
            var outputDir = new DirectoryInfo(outputFolder);
            if (!outputDir.Exists)
            {
                _t.AddToLog("Creating target folder: " + outputFolder);
                outputDir.Create();
            }

            // Keeps only the name part of the computed target and places it directly in
            // outputFolder.
            targetFile = Path.Combine(outputFolder, Path.GetFileName(targetFile));

            // Passing the model's ExternalId as mId makes GetProjectAccessor pick the model-id
            // lookup over the task target whenever the id is set.
            var docs = this.GetProjectAccessor("", file.ExternalId);

            // The download source is the ExternalId when present, otherwise the file Name.
            FilesDownloaded dwnFiles = docs.Download(CreateDownloadData(!string.IsNullOrEmpty(file.ExternalId) ? file.ExternalId : file.Name, targetFile, false));
    
            // A null or empty result is treated as a missing source, and the file is not recorded.
            if (dwnFiles == null || dwnFiles.Count == 0)
            {
                throw new ApplicationException("Unable to find download file: " + fileName);
            }

            _t.AddToLog("Download complete", true);

            // The third argument records whether the target file actually exists on disk after the
            // download.
            filesDownloaded.Add(file.Name, targetFile, File.Exists(targetFile), false);

            return targetFile;
        }

        public DownloadData CreateDownloadData(string fileFrom, string fileTo, bool includeLinks)
        {
            return new DownloadData(fileFrom, fileTo, new FileDependenciesNullObject(), false, false, null, _t.AddToLog);
        }

        /// <summary>
        /// Returns the one accessor given to the constructor, re-initialized on every call, so
        /// project data from a previous call is replaced. Example: mId "abc" overrides any
        /// container version id from the task parameters and selects the model-id path.
        /// </summary>
        public IProjectFileAccessor GetProjectAccessor(string linkPath = "", string mId = "")
        {
            string externalProjectId = "";
            string projName = "";
            // Default hub type, passed by ref so the task parameters can replace it.
            string hubType = "projects:autodesk.core:Project";
            string hubId = "";
            string hubName = "";
            string region = "";
            string bim360ContainerDataVersionFileId = "";

            // Fills all of the locals above by reference from the task's parameters.
            TaskParameterUtilities.GetC4RParameters(_t, ref externalProjectId, ref projName, ref hubType, ref hubName, ref hubId, ref region, ref bim360ContainerDataVersionFileId);

            if(!string.IsNullOrEmpty(mId))
            {
                bim360ContainerDataVersionFileId = mId;
            }

            // Any project that is not BIM 360 Docs is rejected as a setup error before the
            // accessor is touched.
            if (!FileAccessorTaskUtils.IsBIM360DOCS(externalProjectId, hubType))
            {
                throw new ClarityException("Document does not seem to be BIM360 but is being used in a BIM360 file accessor.", TaskErrorCodes.ClarityErrorCode.ClaritySetupError);
            }

            if (_myFA == null)
            {
                throw new ClarityException("Unable to get BIM360 file accessor instance!", TaskErrorCodes.ClarityErrorCode.ClaritySetupError);
            }


            FileAccessorProjectData fileAccessorProjectData = null;

            if(FileAccessorTaskUtils.IsBIM360DOCS(externalProjectId, hubType) && !string.IsNullOrEmpty(bim360ContainerDataVersionFileId))
            {
                // With a model or version id, the connection is resolved for that model; without
                // one, it falls back to the task's Target.
                fileAccessorProjectData = BIM360FileAccessorProjectData.getDataForBIM360ConnectionModelId(projName, externalProjectId, region, hubName, hubId, TaskParameterUtilities.GetClarityProjectId(_t), _centralServer, bim360ContainerDataVersionFileId);
            }
            else
            {
                fileAccessorProjectData = BIM360FileAccessorProjectData.getDataForBIM360ConnectionTarget(projName, externalProjectId, region, hubName, hubId, TaskParameterUtilities.GetClarityProjectId(_t), _centralServer, _t.Target);
            }

            if (fileAccessorProjectData == null)
            {
                throw new Cohort.PluginAPI.ClarityException("Invalid BIM360FileAccessorProjectData object!", TaskErrorCodes.ClarityErrorCode.BIM360GeneralError, Task.TargetErrorType.Revit);
            }

            // The log function is set before initialization, so messages from
            // InitializeProjectData go to the task log.
            _myFA.DefaultLogFunction = _t.AddToLog;

            _myFA.InitializeProjectData(fileAccessorProjectData);

            return _myFA;
        }

    }
}
