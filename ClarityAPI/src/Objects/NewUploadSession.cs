/*
 * Holds only the identifier string of a new upload session.
 */
namespace ClarityAPI.Objects
{
    public class NewUploadSession
    {
        public string SessionId { get; set; }
    }
}
