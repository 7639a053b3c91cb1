// Stand-in for the central server's Security.asmx (sign-in, REST tokens) and the REST sign-in routes.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class SecurityService
    {
        public static void Register( SoapDispatcher soap, RestRouter rest, ServerState state )
        {
            // ClaritySignIn(userId, password encrypted with the transmit key, machineName): a token, or empty when refused.
            // The FIPS (AES) form is taken too: the cloud task manager signs in with FIPS forced.
            soap.Add( "Security", "ClaritySignIn", c =>
                CheckPassword( state, c.Arg( "userId" ), c.Arg( "password" ), state.Fips ) || CheckPassword( state, c.Arg( "userId" ), c.Arg( "password" ), true )
                    ? state.IssueToken( c.Arg( "userId" ), c.Arg( "machineName" ) ) : "" );

            // GetRESTToken(userName) under a signed-in header: REST tokens for that user
            soap.Add( "Security", "GetRESTToken", c =>
            {
                string user = CheckHeader( state, c );
                var t = state.IssueRestToken( c.Arg( "userName" ) ?? user );
                return new[] { c.X( "AccessToken", t.AccessToken ), c.X( "RefreshToken", t.RefreshToken ), c.X( "Expires", SoapDispatcher.Content( t.Expires ) ) };
            } );

            // Authenticate: client id + secret (2-legged) or client id + user + encrypted password (3-legged)
            rest.Add( "POST", "/REST/Auth/Authenticate", r =>
            {
                var o = r.JsonObject;
                string clientId = Str( o, "ClientId" ), secret = Str( o, "ClientSecret" ), user = Str( o, "Username" );
                string known;
                if ( clientId == null || !state.Clients.TryGetValue( clientId, out known ) )
                    throw new RestError( 401, "Unknown client id" );
                if ( user != null )
                {
                    if ( !CheckPassword( state, user, Str( o, "PasswordEncrypted" ), state.Fips ) )
                        throw new RestError( 401, "User name or password not accepted" );
                }
                else if ( secret != known )
                    throw new RestError( 401, "Client secret not accepted" );
                return TokenJson( state.IssueRestToken( user ?? clientId ) );
            } );

            rest.Add( "GET", "/REST/Auth/Refresh", r =>
            {
                string refresh = r.Query["tokenData"];
                RestToken old;
                lock ( state.Sync )
                    old = state.RestTokens.Values.FirstOrDefault( t => t.RefreshToken == refresh );
                if ( refresh == null || old == null )
                    throw new RestError( 401, "Unknown refresh token" );
                lock ( state.Sync )
                    state.RestTokens.Remove( old.AccessToken );
                return TokenJson( state.IssueRestToken( old.UserName ) );
            } );
        }

        /// <summary>True when user is known and the password, decrypted with the transmit key (FIPS rule of the manifest), is his.</summary>
        public static bool CheckPassword( ServerState state, string user, string encrypted, bool fips )
        {
            string pwd;
            return user != null && encrypted != null && state.Users.TryGetValue( user, out pwd ) && Crypto.Decrypt( encrypted, state.TransmitKey, fips ) == pwd;
        }

        /// <summary>The header's user when its token was issued by sign-in (to that user), else a fault.</summary>
        public static string CheckHeader( ServerState state, SoapCall c )
        {
            string user;
            lock ( state.Sync )
                if ( c.Token != null && state.Tokens.TryGetValue( c.Token, out user ) && ( c.UserName == null || string.Equals( c.UserName, user, StringComparison.OrdinalIgnoreCase ) ) )
                    return user;
            throw new SoapFault( "Invalid or missing security token" );
        }

        /// <summary>The user of a bearer token issued by Authenticate/GetRESTToken, else 401.</summary>
        public static string CheckBearer( ServerState state, RestRequest r )
        {
            RestToken t;
            lock ( state.Sync )
                if ( r.Bearer != null && state.RestTokens.TryGetValue( r.Bearer, out t ) && t.Expires > DateTime.UtcNow )
                    return t.UserName;
            throw new RestError( 401, "Invalid or missing bearer token" );
        }

        /// <summary>The service token header ("Token") that 001 and 006 compute from the hour, else 401.</summary>
        public static void CheckServiceToken( ServerState state, RestRequest r )
        {
            string token = r.Header( "Token" );
            if ( !Crypto.IsServiceToken( token, "r4nd", "TOKEN_SALT_PLACEHOLDER", state.ClockOffsetHours ) && !TaskRoutes.IsServiceToken( state, token ) )
                throw new RestError( 401, "Invalid or missing service token" );
        }

        public static string Str( JObject o, string name )
        {
            var t = o.GetValue( name, StringComparison.OrdinalIgnoreCase );
            return t == null || t.Type == JTokenType.Null ? null : (string)t;
        }

        private static JObject TokenJson( RestToken t )
        {
            return new JObject( new JProperty( "access_token", t.AccessToken ), new JProperty( "refresh_token", t.RefreshToken ), new JProperty( "expires", ( (int)( t.Expires - DateTime.UtcNow ).TotalSeconds ).ToString() ) );
        }
    }
}
