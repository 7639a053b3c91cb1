namespace ClarityAPI.Objects
{
    /// <summary>The Bearer token, refresh token, and expiration as dispensed by /REST/Auth</summary>
    public class ClarityToken
    {
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public string expires { get; set; }
    }
}
