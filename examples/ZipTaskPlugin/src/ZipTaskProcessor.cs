/*
 * A Windows plug-in for the "ZipFolder" task type. It zips every file under the task's target
 * folder into one zip in the artifact folder and adds that zip to the task's output files. The
 * host must call Initialize before Execute, because Execute reads the artifact folder from the
 * context saved there.
 */
using System;
using System.IO;
using System.Linq;
using Cohort.PluginAPI;
using Clarity.TaskPlugInUtility;

namespace Clarity.ZipTaskPlugin
{
    /// <summary>
    /// Example Windows plug-in: zips the task's target folder into the artifact folder
    /// and reports the zip as the task's output file.
    /// </summary>
    public class ZipTaskProcessor : ITaskProcessor, IWindowsPlugIn
    {
        /// <summary>
        /// The type name is compared ignoring case, so "zipfolder" is accepted too.
        /// </summary>
        public const string TASK_TYPE = "ZipFolder";

        /// <summary>
        /// This is null until Initialize runs.
        /// </summary>
        private ExecuteContext _context;

        public void GetPlugInOptions(PlugIn plugIn)
        {
            // The plug-in is offered for the FILE and PROJECT scopes on the default Windows
            // platform.
            plugIn.Set(new string[] { TASK_TYPE }, scopes: "FILE,PROJECT", platformParams: string.Empty,
                       platforms: PlugIn.defaultWindowsPlatform, displayName: "Zip Folder");
        }

        public bool CanProcess(string taskType)
        {
            return string.Equals(taskType, TASK_TYPE, StringComparison.OrdinalIgnoreCase);
        }

        public bool CanProcessTask(Task t, PluginExtraData pluginExtraData)
        {
            // Only the task's type name decides. The extra data is not looked at.
            return CanProcess(t.TypeName);
        }

        public void Initialize(ExecuteContext context, PluginExtraData pluginExtraData)
        {
            _context = context;
        }

        public bool Execute(Task t)
        {
            string folder = TaskUtilities.ParseFolder(t.AbsoluteTarget, t, _context.ArtifactFolder);
            // A missing folder fails the task with an exception rather than returning false.
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException("The target folder does not exist: " + folder);

            t.AddToLog("Zipping folder " + folder);
            // Subfolders are included. An empty folder gives an empty list.
            var files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories).ToList();
            // The zip is named after the folder's own name, passed through cleanProjectName.
            string zipPath = Path.Combine(_context.ArtifactFolder, ZipTask.cleanProjectName(new DirectoryInfo(folder).Name) + ".zip");

            // ZipTask writes its messages into the task's log.
            var zip = new ZipTask(t.AddToLog);
            t.OutputFiles.Add(zip.CreateZip(files, folder, zipPath));
            return true;
        }
    }
}
