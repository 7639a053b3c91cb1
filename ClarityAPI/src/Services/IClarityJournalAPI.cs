/*
 * Refit contract for uploading journal files, either whole in one request or in chunks.
 */
using Refit;
using ClarityAPI.Objects;
using System.Threading.Tasks;
using System.Net.Http;

namespace ClarityAPI.Services
{
    public interface IClarityJournalAPI
    {
        [Post("/REST/Journal")]
        Task<IApiResponse> UploadJournal([Header("FileName")] string fileName, ByteArrayContent stream);
        /// <summary>
        /// Opens a resumable session; the response wraps a NewUploadSession.
        /// </summary>
        [Post("/REST/Journal/start")]
        Task<ApiResponse<NewUploadSession>> StartResumableUploadSession();
        /// <summary>
        /// Each chunk sends file name, session id and content range as headers.
        /// </summary>
        [Post("/REST/Journal/resumable")]
        Task<IApiResponse> UploadFileInChunks([Header("FileName")] string fileName, [Header("SessionId")] string sessionId, [Header("ContentRange")]string contentRange,  ByteArrayContent stream);
    }
    
}
