/*
 * Token request body with client id, user name and an encrypted password.
 */
namespace ClarityAPI.Objects
{
    public class ThreeLeggedTokenRequest
    {
        public string ClientId { get; set; }
        public string Username { get; set; }
        public string PasswordEncrypted { get; set; }
    }
}
