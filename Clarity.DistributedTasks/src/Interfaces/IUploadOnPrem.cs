/*
 * Uploads named files to a chosen upload destination under a target path, either whole or in
 * chunks.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System;
    using System.Xml.Serialization;

    public interface IUploadOnPrem
    {
        /// <summary>
        /// Async-named methods return void rather than a Task, so callers get nothing to await.
        /// </summary>
        void UploadFilesInChunksAsync(TaskManager.UploadDestinationEnum destination, string[] filenames, string targetPathName);
        void UploadFilesInChunks(TaskManager.UploadDestinationEnum destination, string[] filenames, string targetPathName);
        void UploadFilesAsync(TaskManager.UploadDestinationEnum destination, String[] filenames, string targetPathName);
        void UploadFiles(TaskManager.UploadDestinationEnum destination, string[] filenames, string targetPathName);
    }
}
