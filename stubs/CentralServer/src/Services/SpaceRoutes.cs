// Stand-in for the central server's space-programming REST routes (006 IClaritySpaceAPI): records kept per
// project and collection, added, updated, listed and deleted.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class SpaceRoutes
    {
        private const string Base = "/REST/SpaceProgramming/{projectId}/";

        public static void Register( RestRouter rest, ServerState state )
        {
            // first, so that "ffecatalogs" is not taken for a project id
            rest.Add( "GET", "/REST/SpaceProgramming/ffecatalogs/{catalogId}", r =>
                new JArray( Records( state, r, "ffecatalogs" ).Where( c => Id( c, "ExternalId" ) == r["catalogId"] ).Select( c => c.DeepClone() ) ) );
            rest.Add( "GET", "/REST/SpaceProgramming/ffecatalogs/{catalogId}/ffeitems", r => Records( state, r, "ffecatalogs/" + r["catalogId"] + "/ffeitems" ) );
            // collection, the member that identifies a record, and what the routes allow
            Collection( rest, state, "levels", "ExternalId", add: true, update: true );
            Collection( rest, state, "parameters", "ExternalId" );
            Collection( rest, state, "roomRequirements", "ExternalId", add: true );
            Collection( rest, state, "CADModels", "Id", add: true, update: true, delete: true );
            Collection( rest, state, "roomTypes", "RoomTypeId", add: true );
            Collection( rest, state, "actualSpaces", "ExternalId", add: true, update: true, delete: true );
            Collection( rest, state, "departments", "ExternalId", add: true );
            Collection( rest, state, "functionalAreas", "ExternalId", add: true );
            Collection( rest, state, "adjacencyRules", "ExternalId" );
            Collection( rest, state, "scenarios", "ExternalId" );
            Collection( rest, state, "ffeactuals", "ExternalId", add: true, update: true, delete: true );

            rest.Add( "GET", Base + "roomTypes/{roomTypeId}/ffeitems", r => Records( state, r, r["projectId"] + "/roomTypes/" + r["roomTypeId"] + "/ffeitems" ) );
            rest.Add( "GET", Base + "settings", r =>
            {
                var s = Records( state, r, r["projectId"] + "/settings" ).FirstOrDefault();
                if ( s == null )
                    throw new RestError( 404, "No settings for project " + r["projectId"] );
                return s;
            } );
        }

        private static void Collection( RestRouter rest, ServerState state, string name, string idName, bool add = false, bool update = false, bool delete = false )
        {
            rest.Add( "GET", Base + name, r =>
            {
                var list = Records( state, r, Key( r, name ) );
                if ( name == "roomRequirements" && string.Equals( r.Query["activeScenarioOnly"], "true", StringComparison.OrdinalIgnoreCase ) )
                {
                    var active = Records( state, r, Key( r, "scenarios" ) ).Where( s => (bool?)Member( s, "IsActive" ) == true ).Select( s => Id( s, "ExternalId" ) ).ToList();
                    list = list.Where( q => active.Contains( (string)Member( q, "ScenarioId" ) ) ).ToList();
                }
                lock ( state.Sync )
                    return new JArray( list.Select( x => x.DeepClone() ) );
            } );
            if ( add )
                rest.Add( "POST", Base + name, r =>
                {
                    var rec = r.JsonObject;
                    var list = Records( state, r, Key( r, name ) );
                    lock ( state.Sync )
                    {
                        if ( idName == "Id" )
                            Set( rec, idName, list.Select( x => (int?)Member( x, idName ) ?? 0 ).DefaultIfEmpty( 0 ).Max() + 1 );
                        else if ( string.IsNullOrEmpty( Id( rec, idName ) ) )
                            Set( rec, idName, Guid.NewGuid().ToString() );
                        if ( name == "departments" )
                            Department( rec, list, r["projectId"] );
                        else if ( name == "levels" || name == "functionalAreas" )
                            Set( rec, "ProjectId", r["projectId"] );
                        list.Add( rec );
                    }
                    return rec;
                } );
            if ( update )
                rest.Add( "PUT", Base + name, r =>
                {
                    var rec = r.JsonObject;
                    var list = Records( state, r, Key( r, name ) );
                    lock ( state.Sync )
                    {
                        int i = list.FindIndex( x => Id( x, idName ) == Id( rec, idName ) );
                        if ( i < 0 )
                            throw new RestError( 404, "No " + name + " record " + Id( rec, idName ) );
                        list[i] = rec;
                    }
                    return name == "actualSpaces" || name == "ffeactuals" ? (object)rec : Id( rec, idName );
                } );
            if ( delete )
                rest.Add( "DELETE", Base + name + "/{id}", r =>
                {
                    var list = Records( state, r, Key( r, name ) );
                    lock ( state.Sync )
                        if ( list.RemoveAll( x => Id( x, idName ) == r["id"] ) == 0 )
                            throw new RestError( 404, "No " + name + " record " + r["id"] );
                    return r["id"];
                } );
        }

        /// <summary>A department from a department request: project, active, full number from its parents.</summary>
        private static void Department( JObject rec, List<JObject> list, string projectId )
        {
            Set( rec, "ProjectId", projectId );
            Set( rec, "IsActive", true );
            var parent = list.FirstOrDefault( d => Id( d, "ExternalId" ) == (string)Member( rec, "ParentExeternalId" ) );
            string number = (string)Member( rec, "DepartmentNumber" );
            Set( rec, "FullDepartmentNumber", parent == null ? number : (string)Member( parent, "FullDepartmentNumber" ) + "." + number );
        }

        private static string Key( RestRequest r, string name )
        {
            return r["projectId"] + "/" + name;
        }

        /// <summary>The records kept under key (created empty); the caller must hold a token.</summary>
        private static List<JObject> Records( ServerState state, RestRequest r, string key )
        {
            SecurityService.CheckBearer( state, r );
            lock ( state.Sync )
            {
                List<JObject> l;
                if ( !state.Space.TryGetValue( key, out l ) )
                    state.Space[key] = l = new List<JObject>();
                return l;
            }
        }

        private static JToken Member( JObject o, string name )
        {
            var t = o.GetValue( name, StringComparison.OrdinalIgnoreCase );
            return t == null || t.Type == JTokenType.Null ? null : t;
        }

        private static string Id( JObject o, string name )
        {
            return (string)Member( o, name );
        }

        /// <summary>Sets a member, keeping the name's spelling when the client already sent it (camelCase or not).</summary>
        private static void Set( JObject o, string name, JToken value )
        {
            var p = o.Properties().FirstOrDefault( x => string.Equals( x.Name, name, StringComparison.OrdinalIgnoreCase ) );
            o[p == null ? name : p.Name] = value;
        }
    }
}
