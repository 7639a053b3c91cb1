// Stand-in for the cloud REST routes that 001 CloudTaskManager calls (task servers, tasks, claims, status, uploads),
// with the bearer token that sign-in issued.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class CloudRoutes
    {
        public static void Register( RestRouter rest, ServerState state )
        {
            rest.Add( "GET", "/TaskServer", r =>
            {
                Caller( state, r );
                lock ( state.Sync )
                    return new JArray( state.List( "Registrations" ).Select( x => x.DeepClone() ) );
            } );
            rest.Add( "POST", "/TaskServer", r =>
            {
                Caller( state, r );
                var reg = r.JsonObject;
                reg["externalId"] = Guid.NewGuid().ToString();
                return state.Add( "Registrations", reg );
            } );
            rest.Add( "PUT", "/TaskServer/{externalId}", r =>
            {
                Caller( state, r );
                var reg = r.JsonObject;
                lock ( state.Sync )
                {
                    var list = state.List( "Registrations" );
                    int i = list.FindIndex( x => (string)x["externalId"] == r["externalId"] );
                    if ( i < 0 )
                        throw new RestError( 404, "No task server " + r["externalId"] );
                    reg["externalId"] = r["externalId"];
                    list[i] = reg;
                }
                return reg;
            } );

            // tasks New and not claimed
            rest.Add( "GET", "/Task/Available", r =>
            {
                Caller( state, r );
                lock ( state.Sync )
                    return Paged( state.Tasks.Where( t => (string)t["Status"] == "New" && t["ClaimedBy"] == null ) );
            } );
            // tasks claimed and not finished: by the caller's machine (?ToMyTaskServer) or by any (?ToAnyTaskServer)
            rest.Add( "GET", "/Task/Assigned", r =>
            {
                string machine = Caller( state, r );
                bool mine = r.Query.ToString().IndexOf( "ToMyTaskServer", StringComparison.OrdinalIgnoreCase ) >= 0;
                lock ( state.Sync )
                    return Paged( state.Tasks.Where( t => t["ClaimedBy"] != null && ( (string)t["Status"] == "New" || (string)t["Status"] == "InProgress" )
                        && ( !mine || (string)t["ClaimedBy"] == machine ) ) );
            } );
            // claims the given tasks still New and unclaimed; answers the ids claimed
            rest.Add( "PUT", "/Task/Claim", r =>
            {
                string machine = Caller( state, r );
                var req = r.JsonObject;
                var claimed = new JArray();
                lock ( state.Sync )
                    foreach ( var id in ( req.GetValue( "TasksIds", StringComparison.OrdinalIgnoreCase ) ?? new JArray() ).Select( x => (string)x ) )
                    {
                        var t = state.FindTask( id );
                        if ( t == null || (string)t["Status"] != "New" || t["ClaimedBy"] != null )
                            continue;
                        t["ClaimedBy"] = machine;
                        t["ProcessId"] = req.GetValue( "ProcessId", StringComparison.OrdinalIgnoreCase );
                        claimed.Add( t["Id"] );
                    }
                return claimed;
            } );

            foreach ( var move in new[] { "InProgress", "Completed", "Errored", "Skipped", "New", "Cancelling" } )
            {
                string name = move;
                rest.Add( "PUT", "/Status/" + name + "/{id}", r =>
                {
                    Caller( state, r );
                    var t = state.FindTask( r["id"] );
                    if ( t == null )
                        throw new RestError( 404, "No task " + r["id"] );
                    var body = r.Json as JObject;
                    lock ( state.Sync )
                    {
                        t["Status"] = name == "Errored" ? "Error" : name == "Cancelling" ? "Killed" : name;
                        if ( name == "New" )
                            t.Remove( "ClaimedBy" );
                        if ( body != null )
                            foreach ( var f in new[] { "ErrorMessage", "ErrorNumber", "OutputFiles", "TaskProcessId" } )
                                if ( body.GetValue( f, StringComparison.OrdinalIgnoreCase ) != null )
                                    t[f] = body.GetValue( f, StringComparison.OrdinalIgnoreCase );
                        return t.DeepClone();
                    }
                } );
            }

            rest.Add( "POST", "/Upload/{externalId}", r =>
            {
                Caller( state, r );
                string fileName;
                byte[] data = r.FilePart( out fileName );
                return Uploaded( state, r["externalId"], fileName, state.SaveFile( Path.Combine( "cloud", r["externalId"] ), fileName, data ) );
            } );
            // one part of a chunked upload of a task it holds; the last one in joins the parts by number
            rest.Add( "POST", "/Upload/{externalId}/Chunk", r =>
            {
                Caller( state, r );
                if ( state.FindTask( r["externalId"] ) == null )
                    throw new RestError( 404, "No task " + r["externalId"] );
                string fileName;
                byte[] data = r.FilePart( out fileName );
                int part, count;
                if ( !int.TryParse( r.Header( "Part" ), out part ) || !int.TryParse( r.Header( "PartCount" ), out count ) || part < 1 || part > count )
                    throw new RestError( 400, "Part and PartCount headers are needed" );
                string folder = Path.Combine( "cloud", r["externalId"], "parts" );
                lock ( state.Sync )
                {
                    string partFile = state.SaveFile( folder, part.ToString(), data );
                    string dir = Path.GetDirectoryName( partFile );
                    if ( Enumerable.Range( 1, count ).Any( n => !File.Exists( Path.Combine( dir, n.ToString() ) ) ) )
                        return new JObject( new JProperty( "Part", part ) );
                    string target = state.SaveFile( Path.Combine( "cloud", r["externalId"] ), fileName, new byte[0] );
                    for ( int n = 1; n <= count; n++ )
                        state.SaveFile( Path.Combine( "cloud", r["externalId"] ), fileName, File.ReadAllBytes( Path.Combine( dir, n.ToString() ) ), true );
                    Directory.Delete( dir, true );
                    return Uploaded( state, r["externalId"], fileName, target );
                }
            } );
        }

        private static JObject Uploaded( ServerState state, string externalId, string fileName, string path )
        {
            return state.Add( "CloudUploads", new JObject( new JProperty( "ExternalId", externalId ), new JProperty( "FileName", fileName ),
                new JProperty( "Path", path ), new JProperty( "Length", new FileInfo( path ).Length ) ) );
        }

        private static JObject Paged( System.Collections.Generic.IEnumerable<JObject> tasks )
        {
            // an empty page has no data
            var data = new JArray( tasks.Select( t => t.DeepClone() ) );
            return new JObject( new JProperty( "Data", data.Count == 0 ? null : data ) );
        }

        /// <summary>The machine of the caller's bearer token (a token sign-in issued), else 401.</summary>
        private static string Caller( ServerState state, RestRequest r )
        {
            string machine;
            lock ( state.Sync )
                if ( r.Bearer != null && state.TokenMachines.TryGetValue( r.Bearer, out machine ) )
                    return machine;
            throw new RestError( 401, "Invalid or missing bearer token" );
        }
    }
}
