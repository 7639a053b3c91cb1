// Stand-in for the central server's TaskService.asmx and the task server REST routes of 001 (registrations,
// alerts, metrics, artifacts, security manifests, plug-in settings, key-value store): tasks and their
// statuses, claims, logs and uploads kept in ServerState.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class TaskRoutes
    {
        private const string Service = "TaskService";
        private static readonly string[] Finished = { "Completed", "Error", "Killed", "Skipped" };
        private static readonly string[] ResultFields = { "ErrorMessage", "ErrorNumber", "ErrorType", "OutputFiles", "FileLoadTime", "TaskProcessId",
            "CreateActivity", "ActivityMessage", "ActivityURL", "ThumbnailURL", "LogFile" };

        public static void Register( SoapDispatcher soap, RestRouter rest, ServerState state )
        {
            Soap( soap, state, "RequestTasks", c => Tasks( c, state, t => Offered( t, c.Arg( "name" ) ) ) );
            Soap( soap, state, "RequestTasksWithSecurityContext", c => Tasks( c, state, t => Offered( t, c.Arg( "processorName" ) )
                && ( string.IsNullOrEmpty( (string)t["SecurityContext"] ) || Same( (string)t["SecurityContext"], c.Arg( "securityContextName" ) ) ) ) );
            // tasks claimed by this server (and processor, "" = all) and not finished
            Soap( soap, state, "RequestMyTasks", c => Tasks( c, state, t => Same( (string)t["ClaimedBy"], c.Arg( "server" ) )
                && ( string.IsNullOrEmpty( c.Arg( "name" ) ) || Same( (string)t["Processor"], c.Arg( "name" ) ) ) && !Finished.Contains( (string)t["Status"] ) ) );
            soap.Add( Service, "ClaimTasks", c => Claim( c, state ) );
            Soap( soap, state, "ClaimTasks2", c => Claim( c, state ) );

            Soap( soap, state, "SetTaskInProgress", c => Move( c, state, "InProgress" ) );
            Soap( soap, state, "SetTaskCompleted", c => Move( c, state, "Completed" ) );
            Soap( soap, state, "SetTaskErrored", c => Move( c, state, "Error" ) );
            Soap( soap, state, "SetCloudTaskCompleted", c => Move( c, state, "Completed" ) );
            Soap( soap, state, "SetCloudTaskErrored", c => Move( c, state, "Error" ) );
            Soap( soap, state, "SetTaskKilled", c => Move( c, state, "Killed" ) );
            Soap( soap, state, "SetTaskSkipped", c => Move( c, state, "Skipped" ) );
            Soap( soap, state, "ResetTaskToNew", c => Move( c, state, "New" ) );
            Soap( soap, state, "GetTaskStatusDetailed", c =>
            {
                var t = state.FindTask( c.Arg( "taskId" ) );
                lock ( state.Sync )
                    return t == null ? null : WebXml.Task( c.Ns, WithServer( state, t ), "GetTaskStatusDetailedResult" ).Elements().ToArray();
            } );
            Soap( soap, state, "LookupPostAction", c =>
            {
                var t = state.FindTask( c.Arg( "taskId" ) );
                var action = t == null ? null : t["PostAction"] as JObject;
                return action == null ? null : WebXml.Obj( c.Ns, "x", action, "TypeName", "Parameters" ).Elements().ToArray();
            } );
            Soap( soap, state, "LogTaskAction", c =>
            {
                var t = state.FindTask( c.Arg( "taskId" ) );
                if ( t == null )
                    throw new SoapFault( "No task " + c.Arg( "taskId" ) );
                var logs = c.Child( "logEntries" ).Elements().Select( l => (JObject)WebXml.Read( l ) ).ToList();
                lock ( state.Sync )
                {
                    if ( !( t["Logs"] is JArray ) )
                        t["Logs"] = new JArray();
                    foreach ( var l in logs )
                    {
                        ( (JArray)t["Logs"] ).Add( l );
                        state.List( "Logs" ).Add( new JObject( new JProperty( "TaskId", t["Id"] ), new JProperty( "DateCreated", l["DateCreated"] ), new JProperty( "LogEntry", l["LogEntry"] ) ) );
                        state.Trace( "task " + t["Id"] + " log: " + l["LogEntry"] );
                    }
                }
                return null;
            } );
            Soap( soap, state, "UpdateTaskServerStatus", c => Upsert( state, "ServerStatus", c.Arg( "server" ), c.Arg( "name" ), "Status", c.Arg( "upgradeStatus" ) ) );
            Soap( soap, state, "UpdateVersion", c =>
            {
                Upsert( state, "ServerStatus", c.Arg( "server" ), c.Arg( "name" ), "ClarityVersion", c.Arg( "clarityVersion" ) );
                return Upsert( state, "ServerStatus", c.Arg( "server" ), c.Arg( "name" ), "UpdateVersion", c.Arg( "updateVersion" ) );
            } );
            Soap( soap, state, "UploadFile", c =>
            {
                Upload( state, c.Arg( "uploadDestination" ), c.Arg( "location" ), c.BytesArg( "fileContents" ) ?? new byte[0], "SOAP" );
                return null;
            } );
            Soap( soap, state, "CleanFileFolder", c =>
            {
                string dir = UploadPath( state, c.Arg( "uploadDestination" ), c.Arg( "location" ) );
                if ( Directory.Exists( dir ) )
                    Directory.Delete( dir, true );
                return null;
            } );
            Soap( soap, state, "GetProjectOffices", c =>
            {
                lock ( state.Sync )
                    return state.Projects.Select( p => (string)p["Office"] ).Where( o => !string.IsNullOrEmpty( o ) ).Distinct().Select( o => c.X( "string", o ) ).ToArray();
            } );
            Soap( soap, state, "GetAllPaperSizes", c =>
            {
                lock ( state.Sync )
                    return state.List( "PaperSizes" ).Select( p => WebXml.Obj( c.Ns, "WebPaperSize", p, "Name", "Width", "Height", "Unit" ) ).ToArray();
            } );
            Soap( soap, state, "SetRevitServerModelPriority", c => Model( state, c, "Priority", c.Arg( "priority" ) ) );
            Soap( soap, state, "SetRevitServerModelURN", c => Model( state, c, "URN", c.Arg( "URN" ) ) );
            Soap( soap, state, "GetRevitServerModelURN", c =>
            {
                lock ( state.Sync )
                {
                    var m = FindModel( state, c );
                    return m == null ? null : (string)m["URN"];
                }
            } );
            // SendEmail carries the sign-in header instead of a service token
            soap.Add( Service, "SendEmail", c =>
            {
                SecurityService.CheckHeader( state, c );
                state.Add( "Emails", JObject.FromObject( SoapCall.Fields( c.Body ) ) );
                return null;
            } );

            RegisterRest( rest, state );
        }

        private static void RegisterRest( RestRouter rest, ServerState state )
        {
            Rest( rest, state, "GET", "/REST/TaskServer", r =>
            {
                lock ( state.Sync )
                {
                    var found = state.List( "TaskRegistrations" ).Where( x => Same( (string)x["ServerName"], r.Query["server"] ) && Same( (string)x["ProcessorType"], r.Query["processor"] ) ).ToList();
                    if ( found.Count == 0 )
                        throw new RestError( 404, "No task server " + r.Query["server"] + "/" + r.Query["processor"] );
                    return new JArray( found.Select( x => x.DeepClone() ) );
                }
            } );
            // a registration replaces the one of the same server and processor, keeping its id
            Rest( rest, state, "POST", "/REST/TaskServer", r =>
            {
                var reg = r.JsonObject;
                lock ( state.Sync )
                {
                    var list = state.List( "TaskRegistrations" );
                    var old = list.FirstOrDefault( x => Same( (string)x["ServerName"], (string)reg["ServerName"] ) && Same( (string)x["ProcessorType"], (string)reg["ProcessorType"] ) );
                    reg["Id"] = old == null ? state.NextId() : (int)old["Id"];
                    reg["DateLastUpdated"] = DateTime.UtcNow;
                    list.Remove( old );
                    list.Add( reg );
                }
                return reg;
            } );
            Rest( rest, state, "GET", "/REST/TaskServer/DisabledPostTaskActions", r =>
            {
                string v;
                state.Settings.TryGetValue( "DisabledPostTaskActions", out v );
                return new JArray( ( v ?? "" ).Split( new[] { ',' }, StringSplitOptions.RemoveEmptyEntries ).Select( s => s.Trim() ) );
            } );
            Rest( rest, state, "POST", "/REST/TaskServer/{id}/alert", r =>
            {
                lock ( state.Sync )
                    if ( !state.List( "TaskRegistrations" ).Any( x => (string)x["Id"] == r["id"] ) )
                        throw new RestError( 404, "No task server " + r["id"] );
                var alert = r.JsonObject;
                alert["TaskServerId"] = int.Parse( r["id"] );
                return state.Add( "Alerts", alert );
            } );
            Rest( rest, state, "POST", "/REST/Task/{id}/outputrootfolder", r =>
            {
                var t = state.FindTask( r["id"] );
                if ( t == null )
                    throw new RestError( 404, "No task " + r["id"] );
                var body = Unwrap( r.Json ) as JObject;
                lock ( state.Sync )
                    t["OutputRootFolder"] = body == null ? null : body["OutputRootFolder"];
                return t["OutputRootFolder"];
            } );
            Rest( rest, state, "POST", "/REST/MetricCollection", r => state.Add( "Metrics", (JObject)Unwrap( r.Json ) ) );
            Rest( rest, state, "POST", "/REST/ModelTag", r =>
            {
                // the model and its tags are bound from a JSON body only
                if ( r.ContentType == null || !r.ContentType.StartsWith( "application/json" ) )
                    throw new RestError( 415, "Unsupported media type " + r.ContentType );
                return state.Add( "ModelTags", (JObject)Unwrap( r.Json ) );
            } );

            Rest( rest, state, "POST", "/REST/Artifact", r => Upload( state, r.Header( "FileUploadDestination" ), r.Header( "Location" ), r.Body, "REST" ) );
            Rest( rest, state, "POST", "/REST/Artifact/start", r =>
            {
                string id = Guid.NewGuid().ToString( "N" );
                lock ( state.Sync )
                    state.UploadSessions[id] = Path.Combine( state.UploadFolder, "sessions", id );
                return new JObject( new JProperty( "SessionId", id ) );
            } );
            // chunks joined in the session file; the last one moves it to its destination and location
            Rest( rest, state, "POST", "/REST/Artifact/resumable", r =>
            {
                long total;
                string part = ApiRoutes.WriteChunk( state, r.Header( "SessionId" ), r.Header( "ContentRange" ), r.Body, out total );
                if ( new FileInfo( part ).Length < total )
                    return new JObject( new JProperty( "Received", new FileInfo( part ).Length ) );
                lock ( state.Sync )
                    state.UploadSessions.Remove( r.Header( "SessionId" ) );
                var rec = Upload( state, r.Header( "FileUploadDestination" ), r.Header( "Location" ), File.ReadAllBytes( part ), "REST chunks" );
                File.Delete( part );
                return rec;
            } );

            // the manifest for the task's project (and source, when the manifest names one), first by priority;
            // records hold the password in plain text
            Rest( rest, state, "GET", "/REST/SecurityManifest", r =>
            {
                lock ( state.Sync )
                {
                    var m = state.List( "SecurityManifests" ).Where( x => (string)x["ProjectId"] == r.Query["projectId"] && ( x["Source"] == null || Same( (string)x["Source"], r.Query["source"] ) ) )
                        .OrderBy( x => (int?)x["Priority"] ?? 0 ).FirstOrDefault();
                    if ( m == null )
                        throw new RestError( 404, "No security manifest for project " + r.Query["projectId"] );
                    // the password goes out encrypted with the transmit key, as the server keeps it
                    var sent = (JObject)m.DeepClone();
                    if ( !string.IsNullOrEmpty( (string)sent["Password"] ) )
                        sent["Password"] = Crypto.Encrypt( (string)sent["Password"], state.TransmitKey, state.Fips );
                    return sent;
                }
            } );
            // plug-in settings of a project: the project's "PluginSettings" for the project type
            Rest( rest, state, "GET", "/REST/ProjectPluginSettings", r =>
            {
                lock ( state.Sync )
                {
                    var p = state.Projects.FirstOrDefault( x => (string)x["Id"] == r.Query["projectId"] || (string)x["ExternalId"] == r.Query["projectId"] );
                    var s = p == null ? null : p["PluginSettings"] as JObject;
                    var found = s == null ? new JObject() : s[r.Query["projectType"] ?? ""] ?? new JObject();
                    // a type whose settings are null gets an empty answer
                    return found.Type == JTokenType.Null ? null : found;
                }
            } );
            Rest( rest, state, "GET", "/REST/KeyValueStore/{key}", r =>
            {
                lock ( state.Sync )
                {
                    string v;
                    if ( !state.KeyValues.TryGetValue( r["key"], out v ) )
                        throw new RestError( 404, "No value for " + r["key"] );
                    return new JObject( new JProperty( "Key", r["key"] ), new JProperty( "Value", v ), new JProperty( "DateLastUpdated", state.KeyValueDates[r["key"]] ) );
                }
            } );
            Rest( rest, state, "POST", "/REST/KeyValueStore/{key}", r =>
            {
                var body = Unwrap( r.Json ) as JObject;
                lock ( state.Sync )
                {
                    state.KeyValues[r["key"]] = body == null ? null : (string)body.GetValue( "Value", StringComparison.OrdinalIgnoreCase );
                    state.KeyValueDates[r["key"]] = DateTime.UtcNow;
                }
                return new JObject( new JProperty( "Key", r["key"] ), new JProperty( "Value", state.KeyValues[r["key"]] ) );
            } );
            Rest( rest, state, "GET", "/REST/MetadataMapping/{destination}", r =>
            {
                lock ( state.Sync )
                {
                    var m = state.List( "MetadataMappings" ).FirstOrDefault( x => Same( (string)x["Destination"], r["destination"] ) );
                    if ( m == null )
                        throw new RestError( 404, "No mapping for " + r["destination"] );
                    return new RestReply { Text = (string)m["Mapping"] };
                }
            } );
        }

        /// <summary>A TaskService operation that checks the service token it carries in its body.</summary>
        private static void Soap( SoapDispatcher soap, ServerState state, string op, Func<SoapCall, object> handler )
        {
            soap.Add( Service, op, c =>
            {
                if ( !IsServiceToken( state, c.Arg( "serviceToken" ) ) )
                    throw new SoapFault( "Invalid service token" );
                return handler( c );
            } );
        }

        /// <summary>A task server REST route: checks the service token header.</summary>
        private static void Rest( RestRouter rest, ServerState state, string method, string pattern, Func<RestRequest, object> handler )
        {
            rest.Add( method, pattern, r =>
            {
                SecurityService.CheckServiceToken( state, r );
                return handler( r );
            } );
        }

        public static bool IsServiceToken( ServerState state, string token )
        {
            return Crypto.IsServiceToken( token, "TOKEN_PREFIX_PLACEHOLDER", "TOKEN_SALT_PLACEHOLDER", state.ClockOffsetHours );
        }

        /// <summary>New, unclaimed and for this processor (a task naming none is for any); "Server" names the central server, not the caller.</summary>
        private static bool Offered( JObject t, string processor )
        {
            return (string)t["Status"] == "New" && t["ClaimedBy"] == null
                && ( string.IsNullOrEmpty( (string)t["Processor"] ) || Same( (string)t["Processor"], processor ) );
        }

        private static object Tasks( SoapCall c, ServerState state, Func<JObject, bool> which )
        {
            lock ( state.Sync )
                return state.Tasks.Where( which ).Select( t => WebXml.Task( c.Ns, WithServer( state, t ) ) ).ToArray();
        }

        /// <summary>The task as sent: one naming no central server names this one.</summary>
        private static JObject WithServer( ServerState state, JObject t )
        {
            if ( !string.IsNullOrEmpty( (string)t["Server"] ) )
                return t;
            var copy = (JObject)t.DeepClone();
            copy["Server"] = state.Host;
            return copy;
        }

        /// <summary>Claims the tasks still offered to this server; answers the ids claimed.</summary>
        private static object Claim( SoapCall c, ServerState state )
        {
            var claimed = new System.Collections.Generic.List<XElement>();
            lock ( state.Sync )
                foreach ( string id in c.ListArg( "taskIds" ) )
                {
                    var t = state.FindTask( id );
                    if ( t == null || !Offered( t, c.Arg( "name" ) ) )
                        continue;
                    t["ClaimedBy"] = c.Arg( "server" );
                    t["Processor"] = c.Arg( "name" );
                    t["ProcessId"] = c.Arg( "processId" );
                    t["JournalFile"] = c.Arg( "journalFile" );
                    claimed.Add( c.X( "int", id ) );
                }
            return claimed.ToArray();
        }

        /// <summary>A status move of the task given (as WebTask or id); results are kept on completed/errored. False for an unknown task.</summary>
        private static object Move( SoapCall c, ServerState state, string status )
        {
            var sent = c.Child( "task" ) == null ? null : (JObject)WebXml.Read( c.Child( "task" ) );
            var t = state.FindTask( sent != null ? (string)sent["Id"] : c.Arg( "taskId" ) );
            if ( t == null )
                return false;
            lock ( state.Sync )
            {
                t["Status"] = status;
                if ( status == "New" )
                    t.Remove( "ClaimedBy" );
                if ( status == "InProgress" )
                    t["DateStarted"] = DateTime.Now;
                else if ( status != "New" )
                    t["DateCompleted"] = DateTime.Now;
                if ( sent != null && ( status == "Completed" || status == "Error" ) )
                    foreach ( string f in ResultFields )
                        if ( sent[f] != null )
                            t[f] = sent[f];
                if ( c.Child( "externalJobTime" ) != null )
                {
                    t["ExternalJobTime"] = c.Arg( "externalJobTime" );
                    t["ExternalJobData"] = c.Arg( "externalJobData" );
                }
            }
            state.Trace( "task " + t["Id"] + " -> " + status + ( t["ErrorMessage"] == null ? "" : " (" + t["ErrorNumber"] + ": " + t["ErrorMessage"] + ")" ) );
            return true;
        }

        private static object Upsert( ServerState state, string kind, string server, string name, string field, string value )
        {
            lock ( state.Sync )
            {
                var rec = state.List( kind ).FirstOrDefault( x => Same( (string)x["Server"], server ) && Same( (string)x["Name"], name ) );
                if ( rec == null )
                    rec = state.Add( kind, new JObject( new JProperty( "Server", server ), new JProperty( "Name", name ) ) );
                rec[field] = value;
                rec["Date"] = DateTime.UtcNow;
            }
            return null;
        }

        private static JObject FindModel( ServerState state, SoapCall c )
        {
            return state.List( "Models" ).FirstOrDefault( m => (string)m["ProjectExternalId"] == c.Arg( "projectExternalId" ) && Same( (string)m["Path"], c.Arg( "path" ) ) );
        }

        private static object Model( ServerState state, SoapCall c, string field, string value )
        {
            lock ( state.Sync )
            {
                var m = FindModel( state, c ) ?? state.Add( "Models", new JObject( new JProperty( "ProjectExternalId", c.Arg( "projectExternalId" ) ), new JProperty( "Path", c.Arg( "path" ) ) ) );
                m[field] = value;
            }
            return null;
        }

        private static string UploadPath( ServerState state, string destination, string location )
        {
            if ( string.IsNullOrEmpty( location ) )
                throw new SoapFault( "No location" );
            return Path.Combine( state.UploadFolder, destination ?? "Artifacts", location.Replace( '\\', '/' ).TrimStart( '/' ) );
        }

        /// <summary>Writes an uploaded file at destination/location under the upload folder and records it.</summary>
        private static JObject Upload( ServerState state, string destination, string location, byte[] data, string how )
        {
            if ( string.IsNullOrEmpty( location ) )
                throw new RestError( 400, "No Location" );
            location = location.Replace( '\\', '/' );
            string path = state.SaveFile( Path.Combine( destination ?? "Artifacts", Path.GetDirectoryName( location ) ?? "" ), Path.GetFileName( location ), data );
            return state.Add( "Uploads", new JObject( new JProperty( "Destination", destination ), new JProperty( "Location", location ),
                new JProperty( "Path", path ), new JProperty( "Length", data.Length ), new JProperty( "How", how ) ) );
        }

        /// <summary>A JSON body that RestSharp sent as a JSON string holding JSON.</summary>
        private static JToken Unwrap( JToken t )
        {
            return t != null && t.Type == JTokenType.String ? JToken.Parse( (string)t ) : t;
        }

        private static bool Same( string a, string b )
        {
            return string.Equals( a, b, StringComparison.OrdinalIgnoreCase );
        }
    }
}
