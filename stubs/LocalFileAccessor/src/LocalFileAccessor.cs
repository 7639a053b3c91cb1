// Stand-in for the file-accessor plug-ins (Revit Server, BIM 360 Docs, ProjectWise) that 002
// ProjectFileAccessManager finds through MEF beside the task server. Each serves the files of a local
// folder, given as "Folder" in the settings of Initialize, in place of its remote file database.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Text.RegularExpressions;
using Clarity.FileAccessor;

namespace Clarity.LocalFileAccessor
{
    public abstract class LocalFileAccessorBase : IProjectFileAccessor
    {
        public const string FolderSetting = "Folder";

        readonly Regex _remotePrefix;
        string _folder;

        protected LocalFileAccessorBase(string name, string remotePrefix)
        {
            Name = name;
            _remotePrefix = new Regex("^" + remotePrefix, RegexOptions.IgnoreCase);
        }

        public string ProductName { get { return "Local folder"; } }
        public string Name { get; private set; }
        public bool HasServerSettings { get { return !string.IsNullOrEmpty(_folder); } }
        public string LastErrorMsg { get; private set; }
        public Action<string, bool> DefaultLogFunction { get; set; }

        public bool Initialize(IDictionary<string, string> settings)
        {
            string folder = null;
            if (settings == null || !settings.TryGetValue(FolderSetting, out folder) || !Directory.Exists(folder))
            {
                LastErrorMsg = "No existing '" + FolderSetting + "' in the settings of " + Name;
                return false;
            }
            _folder = folder;
            return true;
        }

        public bool InitializeProjectData(FileAccessorProjectData pData)
        {
            return true;
        }

        public bool TestReady()
        {
            return HasServerSettings && Directory.Exists(_folder);
        }

        /// <summary>
        /// Copies the file named by FileFrom (its remote prefix taken off, the rest relative to the folder) to FileTo.
        /// </summary>
        public FilesDownloaded Download(DownloadData downloadData)
        {
            Action<string, bool> log = downloadData.Log ?? DefaultLogFunction;
            FilesDownloaded files = new FilesDownloaded();
            string relative = _remotePrefix.Replace(downloadData.FileFrom, "");
            string source = Path.Combine(_folder, Path.Combine(relative.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries)));
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(downloadData.FileTo));
                File.Copy(source, downloadData.FileTo, true);
                log?.Invoke(Name + ": downloaded " + downloadData.FileFrom + " to " + downloadData.FileTo, false);
                files.Add(downloadData.FileTo, true);
            }
            catch (Exception e)
            {
                LastErrorMsg = Name + ": unable to download " + downloadData.FileFrom + " (" + source + "): " + e.Message;
                log?.Invoke(LastErrorMsg, true);
                files.Add(downloadData.FileTo, false);
            }
            return files;
        }
    }

    /// <summary>
    /// Revit Server: "RSN://host/Folder/Model.rvt" is served from Folder/Model.rvt.
    /// </summary>
    [Export(typeof(IProjectFileAccessor))]
    public class RevitServerLocalFileAccessor : LocalFileAccessorBase
    {
        public RevitServerLocalFileAccessor() : base("REVITSERVER", @"rsn:[\\/]+[^\\/]+") { }
    }

    /// <summary>
    /// BIM 360 Docs: an item "urn:adsk.wipprod:dm.lineage:ID" is served from the file ID.
    /// </summary>
    [Export(typeof(IProjectFileAccessor))]
    public class BIM360DocsLocalFileAccessor : LocalFileAccessorBase
    {
        public BIM360DocsLocalFileAccessor() : base("BIM360DOCS", "urn:.*:") { }
    }

    /// <summary>
    /// ProjectWise: "pw:\\server:datasource\Folder\File.dwg" is served from Folder/File.dwg.
    /// </summary>
    [Export(typeof(IProjectFileAccessor))]
    public class ProjectWiseLocalFileAccessor : LocalFileAccessorBase
    {
        public ProjectWiseLocalFileAccessor() : base("PROJECTWISE", @"pw:[\\/]+[^\\/]+") { }
    }
}
