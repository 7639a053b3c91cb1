// Stand-in for the central server's REST routes that 006 calls (manifest, projects, task targets, journals).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class ApiRoutes
    {
        public static void Register( RestRouter rest, ServerState state )
        {
            rest.Add( "GET", "/REST/Manifest", r =>
            {
                SecurityService.CheckServiceToken( state, r );
                lock ( state.Sync )
                    return new JObject( new JProperty( "ServerName", Environment.MachineName ), new JProperty( "Settings", JObject.FromObject( state.Settings ) ) );
            } );

            rest.Add( "GET", "/REST/Project", r =>
            {
                SecurityService.CheckBearer( state, r );
                lock ( state.Sync )
                    return new JArray( state.Projects.Select( p => new JObject( new JProperty( "Id", (string)p["Id"] ), new JProperty( "Name", p["Name"] ) ) ) );
            } );

            // targets of a task: its "Targets" list, or the one target it names
            rest.Add( "GET", "/REST/LaunchableTask/{id}/targets", r =>
            {
                SecurityService.CheckServiceToken( state, r );
                var task = state.FindTask( r["id"] );
                if ( task == null )
                    throw new RestError( 404, "No task " + r["id"] );
                var targets = task["Targets"] as JArray ?? new JArray( task["Target"] );
                return new JArray( targets.Select( t => new JObject( new JProperty( "TaskId", task["Id"] ), new JProperty( "Id", t ), new JProperty( "Name", Path.GetFileName( (string)t ) ) ) ) );
            } );

            rest.Add( "POST", "/REST/Journal", r =>
            {
                SecurityService.CheckServiceToken( state, r );
                return Journal( state, r.Header( "FileName" ), r.Body );
            } );

            rest.Add( "POST", "/REST/Journal/start", r =>
            {
                SecurityService.CheckServiceToken( state, r );
                string id = Guid.NewGuid().ToString( "N" );
                lock ( state.Sync )
                    state.UploadSessions[id] = Path.Combine( state.UploadFolder, "sessions", id );
                return new JObject( new JProperty( "SessionId", id ) );
            } );

            // one chunk of a resumable journal ("bytes FIRST-LAST/TOTAL"); the last one stores the joined journal
            rest.Add( "POST", "/REST/Journal/resumable", r =>
            {
                SecurityService.CheckServiceToken( state, r );
                long total;
                string part = WriteChunk( state, r.Header( "SessionId" ), r.Header( "ContentRange" ), r.Body, out total );
                if ( new FileInfo( part ).Length < total )
                    return new JObject( new JProperty( "Received", new FileInfo( part ).Length ) );
                lock ( state.Sync )
                    state.UploadSessions.Remove( r.Header( "SessionId" ) );
                var rec = Journal( state, r.Header( "FileName" ), File.ReadAllBytes( part ) );
                File.Delete( part );
                return rec;
            } );
        }

        private static JObject Journal( ServerState state, string fileName, byte[] data )
        {
            if ( string.IsNullOrEmpty( fileName ) || data == null || data.Length == 0 )
                throw new RestError( 400, "FileName header and content are needed" );
            string path = state.SaveFile( "Journals", fileName, data );
            return state.Add( "Journals", new JObject( new JProperty( "FileName", fileName ), new JProperty( "Path", path ), new JProperty( "Length", data.Length ) ) );
        }

        /// <summary>
        /// Writes a chunk of an upload session at the offset its range names; answers the file being joined and
        /// the total length. Range forms: "bytes 0-99/1000", "0-99/1000".
        /// </summary>
        public static string WriteChunk( ServerState state, string sessionId, string range, byte[] data, out long total )
        {
            string path;
            lock ( state.Sync )
                if ( sessionId == null || !state.UploadSessions.TryGetValue( sessionId, out path ) )
                    throw new RestError( 404, "Unknown upload session" );
            long first, last;
            if ( !ParseRange( range, out first, out last, out total ) || last - first + 1 != data.Length )
                throw new RestError( 400, "Bad content range: " + range );
            Directory.CreateDirectory( Path.GetDirectoryName( path ) );
            lock ( state.Sync )
                using ( var fs = new FileStream( path, FileMode.OpenOrCreate ) )
                {
                    fs.Position = first;
                    fs.Write( data, 0, data.Length );
                }
            return path;
        }

        public static bool ParseRange( string range, out long first, out long last, out long total )
        {
            first = last = total = 0;
            if ( range == null )
                return false;
            string s = range.Trim();
            if ( s.StartsWith( "bytes", StringComparison.OrdinalIgnoreCase ) )
                s = s.Substring( 5 ).Trim();
            var parts = s.Split( '-', '/' );
            return parts.Length == 3 && long.TryParse( parts[0], out first ) && long.TryParse( parts[1], out last ) && long.TryParse( parts[2], out total ) && last >= first;
        }
    }
}
