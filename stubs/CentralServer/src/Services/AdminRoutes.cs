// Stand-in for the central server's AdminService, HealthServices, ChangeRequests, OAuthService and
// ProjectServices (.asmx): settings, projects, Revit warnings, change requests, OAuth tokens and file filters
// kept in ServerState.
using System;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class AdminRoutes
    {
        private static readonly string[] WarningOrder = { "Id", "Guid", "Type", "Name", "Description", "RevitSeverity", "ClaritySeverity", "Encountered" };
        private static readonly string[] ChangeOrder = { "Id", "GroupId", "ProjectName", "ElementName", "Category", "ChangeType", "RoomUniqueId", "UniqueId",
            "ParameterName", "FromValue", "ToValue", "Comment", "Email", "Firstname", "Lastname", "DateRequested", "Status", "ModelName" };

        public static void Register( SoapDispatcher soap, RestRouter rest, ServerState state )
        {
            // the manifest is read before sign-in (empty token); FIPS shows in the licence type
            soap.Add( "AdminService", "GetCentralServerManifest", c =>
            {
                string license;
                state.Settings.TryGetValue( "LicenseType", out license );
                return new[] { c.X( "ServerName", Environment.MachineName ), c.X( "LicenseType", ( license ?? "Enterprise" ) + ( state.Fips && ( license ?? "" ).IndexOf( "FIPS", StringComparison.OrdinalIgnoreCase ) < 0 ? "-FIPS" : "" ) ) };
            } );
            Admin( soap, state, "GetSetting", c => Setting( state, c.Arg( "settingName" ) ) );
            Admin( soap, state, "GetSettings", c => c.ListArg( "settingNames" ).Select( n => c.X( "string", Setting( state, n ) ) ).ToArray() );
            // settings are kept as "Category/Name"
            Admin( soap, state, "GetCategorySettings", c =>
            {
                lock ( state.Sync )
                    return state.Settings.Where( s => s.Key.StartsWith( c.Arg( "category" ) + "/", StringComparison.OrdinalIgnoreCase ) )
                        .Select( s => Setting( c, s.Key.Substring( s.Key.IndexOf( '/' ) + 1 ), s.Value ) ).ToArray();
            } );
            Admin( soap, state, "GetProjectSettings", c =>
            {
                var s = ProjectSettings( state, c.Arg( "projectId" ) );
                return c.ListArg( "settingNames" ).Select( n => c.X( "string", s == null ? null : (string)( s[c.Arg( "category" ) + "/" + n] ?? s[n] ) ) ).ToArray();
            } );
            Admin( soap, state, "GetClarityProjectSettings", c =>
            {
                var s = ProjectSettings( state, c.Arg( "projectId" ) );
                return s == null ? new XElement[0] : s.Properties().Select( p => Setting( c, p.Name, (string)p.Value ) ).ToArray();
            } );
            Admin( soap, state, "GetAllProjects", c =>
            {
                lock ( state.Sync )
                    return state.Projects.Select( p => WebXml.Obj( c.Ns, "WebProject", p, "Id", "Name", "ExternalId" ) ).ToArray();
            } );

            soap.Add( "HealthServices", "GetRevitWarnings", c =>
            {
                SecurityService.CheckHeader( state, c );
                lock ( state.Sync )
                    return state.List( "RevitWarnings" ).Select( w => WebXml.Obj( c.Ns, "RevitWarning", w, WarningOrder ) ).ToArray();
            } );
            // counts an encountered warning; one not known yet is added
            soap.Add( "HealthServices", "RevitWarningEncountered", c =>
            {
                SecurityService.CheckHeader( state, c );
                var sent = (JObject)WebXml.Read( c.Child( "warning" ) );
                lock ( state.Sync )
                {
                    var w = state.List( "RevitWarnings" ).FirstOrDefault( x => (string)x["Guid"] == (string)sent["Guid"] && (string)x["Name"] == (string)sent["Name"] );
                    if ( w == null )
                        w = state.Add( "RevitWarnings", sent );
                    w["Encountered"] = ( (int?)w["Encountered"] ?? 0 ) + c.IntArg( "addToEncountered" );
                }
                return null;
            } );

            soap.Add( "ChangeRequests", "GetActiveChangeRequests", c => Changes( state, c, c.Arg( "projectIdentifier" ) ) );
            soap.Add( "ChangeRequests", "GetActiveChangeRequestsByProject", c => Changes( state, c, c.Arg( "projectId" ) ) );
            soap.Add( "ChangeRequests", "UpdateChangeRequest", c =>
            {
                SecurityService.CheckHeader( state, c );
                var ids = c.ListArg( "requestIds" );
                lock ( state.Sync )
                {
                    var found = state.List( "ChangeRequests" ).Where( r => ids.Contains( (string)r["Id"] ) ).ToList();
                    foreach ( var r in found )
                    {
                        r["Status"] = c.Arg( "status" );
                        r["Comment"] = c.Arg( "comment" );
                    }
                    return found.Count == ids.Count && ids.Count > 0;
                }
            } );

            OAuth( soap, state, "GetOAuthToken", c => Token( state, c, null ) );
            OAuth( soap, state, "GetOAuthTokenForProject", c => Token( state, c, c.Arg( "projectId" ) ) );
            OAuth( soap, state, "RefreshOAuthToken", c => Refresh( state, c, null ) );
            OAuth( soap, state, "RefreshOAuthTokenForProject", c => Refresh( state, c, c.Arg( "projectId" ) ) );

            soap.Add( "ProjectServices", "GetAllProjectFileFilters", c =>
            {
                ServiceToken( state, c );
                lock ( state.Sync )
                    return state.List( "ProjectFilters" ).Where( f => (string)f["ProjectId"] == c.Arg( "projectId" ) )
                        .Select( f => WebXml.Obj( c.Ns, "ProjectFilter", f, "Include", "FilterType", "Text" ) ).ToArray();
            } );
        }

        /// <summary>An AdminService operation under a signed-in header.</summary>
        private static void Admin( SoapDispatcher soap, ServerState state, string op, Func<SoapCall, object> handler )
        {
            soap.Add( "AdminService", op, c =>
            {
                SecurityService.CheckHeader( state, c );
                return handler( c );
            } );
        }

        private static void OAuth( SoapDispatcher soap, ServerState state, string op, Func<SoapCall, object> handler )
        {
            soap.Add( "OAuthService", op, c =>
            {
                ServiceToken( state, c );
                return handler( c );
            } );
        }

        private static void ServiceToken( ServerState state, SoapCall c )
        {
            if ( !TaskRoutes.IsServiceToken( state, c.Arg( "serviceToken" ) ) )
                throw new SoapFault( "Invalid service token" );
        }

        private static string Setting( ServerState state, string name )
        {
            string v;
            lock ( state.Sync )
                return name != null && state.Settings.TryGetValue( name, out v ) ? v : null;
        }

        private static XElement Setting( SoapCall c, string name, string value )
        {
            return c.X( "WebSystemSetting", new object[] { c.X( "Name", name ), c.X( "Value", value ) } );
        }

        /// <summary>The "Settings" of the project with this id or external id.</summary>
        private static JObject ProjectSettings( ServerState state, string projectId )
        {
            lock ( state.Sync )
            {
                var p = state.Projects.FirstOrDefault( x => (string)x["Id"] == projectId || (string)x["ExternalId"] == projectId );
                return p == null ? null : p["Settings"] as JObject;
            }
        }

        /// <summary>Change requests of a project (by name or id) or model, not closed.</summary>
        private static object Changes( ServerState state, SoapCall c, string project )
        {
            SecurityService.CheckHeader( state, c );
            lock ( state.Sync )
                return state.List( "ChangeRequests" ).Where( r => ( (string)r["ProjectName"] == project || (string)r["ProjectId"] == project || (string)r["ModelName"] == project ) && (string)r["Status"] != "Closed" )
                    .Select( r => WebXml.Obj( c.Ns, "ChangeRequest", r, ChangeOrder ) ).ToArray();
        }

        private static JObject FindToken( ServerState state, SoapCall c, string projectId )
        {
            return state.List( "OAuthTokens" ).FirstOrDefault( t => string.Equals( (string)t["Type"], c.Arg( "oAuthType" ), StringComparison.OrdinalIgnoreCase ) && (string)t["ProjectId"] == projectId );
        }

        private static object Token( ServerState state, SoapCall c, string projectId )
        {
            lock ( state.Sync )
            {
                var t = FindToken( state, c, projectId );
                return t == null ? null : WebXml.Obj( c.Ns, "x", t, "AccessToken", "RefreshToken", "ExpireDate", "AuthenticatedBy", "Additional" ).Elements().ToArray();
            }
        }

        /// <summary>A new access token for the kept one (an hour long); false when there is none to refresh.</summary>
        private static object Refresh( ServerState state, SoapCall c, string projectId )
        {
            lock ( state.Sync )
            {
                var t = FindToken( state, c, projectId );
                if ( t == null )
                    return false;
                t["AccessToken"] = Guid.NewGuid().ToString( "N" );
                t["ExpireDate"] = DateTime.UtcNow.AddHours( 1 );
                return true;
            }
        }
    }
}
