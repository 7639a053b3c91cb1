/*
 * Declares the file operations task plug-ins depend on: copying, download setup and project
 * accessor lookup.
 */
using Clarity.DistributedTasks.Proxies;
using Clarity.FileAccessor;

namespace Clarity.TaskPlugInUtility
{
    public interface IFileAccessorTaskUtils
    {
        /// <summary>
        /// filesDownloaded is passed by ref, so an implementation may replace the caller's
        /// instance.
        /// </summary>
        string CopyFile(ProjectTaskModelTarget file, ref FilesDownloaded filesDownloaded, string outputFolder, bool retry = false, bool appendDateToFile = false);

        DownloadData CreateDownloadData(string fileFrom, string fileTo, bool includeLinks);

        IProjectFileAccessor GetProjectAccessor(string linkPath = "", string mId = "");
    }
}
