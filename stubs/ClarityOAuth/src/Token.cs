// Stand-in for the outside library Clarity.OAuth (token types handed between a token store and the
// file accessors). Only the members that 002 OAuthFATokenAccess uses.
using System;

namespace Clarity.OAuth
{
    public interface IToken
    {
        string AccessToken { get; }
        string RefreshToken { get; }
        string Additional { get; }
        DateTime ExpireDate { get; }
        bool IsValid { get; }
    }

    public interface ITokenResult
    {
        bool Success { get; }
        IToken Token { get; }
    }

    /// <summary>
    /// Where a file accessor reads, refreshes and saves its OAuth token.
    /// </summary>
    public interface ITokenDataAccess
    {
        string OAuthTokenIdentifier { get; }
        string PrintableInfo { get; }
        ITokenResult GetAuthToken();
        ITokenResult RefreshAuthToken(IToken currentToken);
        ITokenResult SaveAuthToken(IToken t);
    }

    public class Token : IToken
    {
        public Token(string AccessToken, string RefreshToken, string Additional, DateTime ExpireDate)
        {
            this.AccessToken = AccessToken;
            this.RefreshToken = RefreshToken;
            this.Additional = Additional;
            this.ExpireDate = ExpireDate;
        }

        public Token(string AccessToken, string RefreshToken, DateTime ExpireDate)
            : this(AccessToken, RefreshToken, "", ExpireDate)
        {
        }

        public string AccessToken { get; private set; }
        public string RefreshToken { get; private set; }
        public string Additional { get; private set; }

        /// <summary>
        /// When the access token expires, in utc
        /// </summary>
        public DateTime ExpireDate { get; private set; }

        /// <summary>
        /// A token is valid while it has an access token that has not expired yet.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(AccessToken) && ExpireDate.ToUniversalTime() > DateTime.UtcNow; }
        }
    }

    public class TokenResult : ITokenResult
    {
        public bool Success { get; set; }
        public IToken Token { get; set; }
    }
}
