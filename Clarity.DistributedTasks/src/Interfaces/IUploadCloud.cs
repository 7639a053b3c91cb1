/*
 * Uploads a task's zip file, either whole or in chunks. The Async-named methods return void, so
 * callers get no Task to await.
 */
namespace Clarity.DistributedTasks.Interfaces
{
    using System.Xml.Serialization;
    using RestSharp;

    public interface IUploadCloud
    {
        void UploadFilesInChunks(Task t, string zipFile);
        void UploadFilesInChunksAsync(Task t, string zipFile);
        void UploadFiles(Task t, string zipFile);
        void UploadFilesAsync(Task t, string zipFile);
    }
}
