// Stand-in for the central server: the state it keeps in memory (public, so tests can look into it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public class RestToken
    {
        public string UserName;
        public string AccessToken;
        public string RefreshToken;
        public DateTime Expires;
    }

    public class ServerState
    {
        public readonly object Sync = new object();

        /// <summary>Key the clients encrypt passwords with (the parts' TRANSMIT key).</summary>
        public string TransmitKey = "TRANSMIT_KEY_PLACEHOLDER";
        public string UploadFolder;
        public bool Verbose;
        /// <summary>Hours the server's clock runs ahead of the callers' (service tokens are checked against it).</summary>
        public int ClockOffsetHours;
        /// <summary>"localhost:PORT" once started: the central server named by tasks that name none.</summary>
        public string Host;

        public Dictionary<string, string> Users = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
        public Dictionary<string, string> Clients = new Dictionary<string, string>();
        /// <summary>Server manifest settings (FIPS, LicenseType ...).</summary>
        public Dictionary<string, string> Settings = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase ) { { "FIPS", "0" } };
        /// <summary>Security tokens issued by sign-in: token to user.</summary>
        public Dictionary<string, string> Tokens = new Dictionary<string, string>();
        /// <summary>Machine each sign-in token was issued to.</summary>
        public Dictionary<string, string> TokenMachines = new Dictionary<string, string>();
        public Dictionary<string, RestToken> RestTokens = new Dictionary<string, RestToken>();

        public List<JObject> Tasks = new List<JObject>();
        public List<JObject> Projects = new List<JObject>();
        /// <summary>Space-programming records: "project/collection" (or "ffecatalogs/{id}/...") to records.</summary>
        public Dictionary<string, List<JObject>> Space = new Dictionary<string, List<JObject>>( StringComparer.OrdinalIgnoreCase );
        /// <summary>Other records by kind: ErrorReports, Feedback, Diagnostics, Journals, Logs, Alerts, Metrics, Emails, Registrations ...</summary>
        public Dictionary<string, List<JObject>> Records = new Dictionary<string, List<JObject>>( StringComparer.OrdinalIgnoreCase );
        public Dictionary<string, string> KeyValues = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
        /// <summary>When each key-value pair was last set.</summary>
        public Dictionary<string, DateTime> KeyValueDates = new Dictionary<string, DateTime>( StringComparer.OrdinalIgnoreCase );
        /// <summary>Open resumable upload sessions: id to the file being joined.</summary>
        public Dictionary<string, string> UploadSessions = new Dictionary<string, string>();
        public List<string> Requests = new List<string>();

        private int _nextId = 1000;

        public int NextId()
        {
            lock ( Sync )
                return ++_nextId;
        }

        public bool Fips { get { string v; return Settings.TryGetValue( "FIPS", out v ) && v == "1"; } }

        public List<JObject> List( string kind )
        {
            lock ( Sync )
            {
                List<JObject> l;
                if ( !Records.TryGetValue( kind, out l ) )
                    Records[kind] = l = new List<JObject>();
                return l;
            }
        }

        public JObject Add( string kind, JObject record )
        {
            lock ( Sync )
                List( kind ).Add( record );
            return record;
        }

        public string IssueToken( string user, string machine = null )
        {
            string token = Guid.NewGuid().ToString( "N" );
            lock ( Sync )
            {
                Tokens[token] = user;
                TokenMachines[token] = machine ?? Environment.MachineName;
            }
            return token;
        }

        public JObject FindTask( string id )
        {
            lock ( Sync )
                return Tasks.FirstOrDefault( t => (string)t["Id"] == id || (string)t["ExternalId"] == id );
        }

        public RestToken IssueRestToken( string user )
        {
            var t = new RestToken { UserName = user, AccessToken = Guid.NewGuid().ToString( "N" ), RefreshToken = Guid.NewGuid().ToString( "N" ), Expires = DateTime.UtcNow.AddHours( 1 ) };
            lock ( Sync )
                RestTokens[t.AccessToken] = t;
            return t;
        }

        /// <summary>Writes an uploaded file under the upload folder (sub folder kept).</summary>
        public string SaveFile( string subFolder, string fileName, byte[] data, bool append = false )
        {
            string folder = Path.Combine( UploadFolder, subFolder ?? "" );
            Directory.CreateDirectory( folder );
            string path = Path.Combine( folder, Path.GetFileName( fileName ) );
            using ( var fs = new FileStream( path, append ? FileMode.Append : FileMode.Create ) )
                fs.Write( data, 0, data.Length );
            return path;
        }

        public void Trace( string line )
        {
            lock ( Sync )
                Requests.Add( line );
            if ( Verbose )
                Console.WriteLine( line );
        }

        /// <summary>
        /// Reads the start file: { "Users": {name: password}, "Clients": {id: secret}, "Settings": {...},
        /// "Projects": [...], "Tasks": [...], "Space": {"project/collection": [...]}, "KeyValues": {...},
        /// and any other "Kind": [records] }.
        /// </summary>
        public void Load( string json )
        {
            var o = JObject.Parse( json );
            lock ( Sync )
            {
                foreach ( var p in Pairs( o["Users"] ) )
                    Users[p.Key] = p.Value;
                foreach ( var p in Pairs( o["Clients"] ) )
                    Clients[p.Key] = p.Value;
                foreach ( var p in Pairs( o["Settings"] ) )
                    Settings[p.Key] = p.Value;
                foreach ( var p in Pairs( o["KeyValues"] ) )
                {
                    KeyValues[p.Key] = p.Value;
                    KeyValueDates[p.Key] = DateTime.UtcNow;
                }
                if ( o["Projects"] is JArray )
                    Projects.AddRange( o["Projects"].OfType<JObject>() );
                if ( o["Tasks"] is JArray )
                    foreach ( JObject t in o["Tasks"].OfType<JObject>() )
                        AddTask( t );
                // any other list: records of that kind (SecurityManifests, PaperSizes, RevitWarnings, ChangeRequests, OAuthTokens, ProjectFilters ...)
                foreach ( var p in o.Properties().Where( p => p.Value is JArray && p.Name != "Projects" && p.Name != "Tasks" ) )
                    List( p.Name ).AddRange( p.Value.OfType<JObject>() );
                if ( o["Space"] is JObject )
                    foreach ( var p in (JObject)o["Space"] )
                        Space[p.Key] = p.Value.OfType<JObject>().ToList();
            }
        }

        /// <summary>Adds a task; one without an Id gets the next one, one without a Status is New.</summary>
        public JObject AddTask( JObject t )
        {
            lock ( Sync )
            {
                if ( t["Id"] == null )
                    t["Id"] = NextId();
                if ( t["Status"] == null )
                    t["Status"] = "New";
                Tasks.Add( t );
            }
            return t;
        }

        private static IEnumerable<KeyValuePair<string, string>> Pairs( JToken t )
        {
            var o = t as JObject;
            return o == null ? Enumerable.Empty<KeyValuePair<string, string>>() : o.Properties().Select( p => new KeyValuePair<string, string>( p.Name, (string)p.Value ) );
        }
    }
}
