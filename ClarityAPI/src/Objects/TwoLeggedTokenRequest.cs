/*
 * Token request body carrying only a client id and client secret.
 */
namespace ClarityAPI.Objects
{
    public class TwoLeggedTokenRequest
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }
}
