// Stand-in for the central server: writes the state's JSON records as the XML the SOAP proxies read.
using System;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public static class WebXml
    {
        public static readonly string[] WebTaskOrder = { "Id", "ParentId", "TypeName", "TargetType", "Target", "AbsoluteTarget", "Server", "Project",
            "ProjectExternalDatasource", "ExternalProjectId", "ProjectSystem", "Processor", "Priority", "Scope", "Status", "RevitUserId", "Username",
            "Password", "SpecificUserCredentials", "UserSpecificResources", "DateCreated", "DateStarted", "DateCompleted", "ErrorMessage", "ErrorNumber",
            "ErrorType", "CreateActivity", "ActivityMessage", "ActivityURL", "ThumbnailURL", "HasActions", "ProcessedPostAction", "FileLoadTime",
            "TaskProcessId", "LogFile", "OutputFiles", "ChildTasks", "TaskParameters", "Logs" };

        /// <summary>Element name holding the members of o named in order (all of them when none are named); absent members are left out.</summary>
        public static XElement Obj( XNamespace ns, string name, JObject o, params string[] order )
        {
            var e = new XElement( ns + name );
            foreach ( string f in order.Length > 0 ? order : o.Properties().Select( p => p.Name ).ToArray() )
            {
                var v = o.GetValue( f, StringComparison.OrdinalIgnoreCase );
                if ( v != null && v.Type != JTokenType.Null )
                    e.Add( new XElement( ns + f, Val( ns, f, v ) ) );
            }
            return e;
        }

        /// <summary>A task as WebTask; its lists go out empty rather than missing, as the server writes them.</summary>
        public static XElement Task( XNamespace ns, JObject t, string name = "WebTask" )
        {
            var e = Obj( ns, name, t, WebTaskOrder );
            foreach ( string list in new[] { "OutputFiles", "ChildTasks", "TaskParameters", "Logs" } )
                if ( e.Element( ns + list ) == null )
                    e.Add( new XElement( ns + list ) );
            return e;
        }

        /// <summary>Parameters given as {name: value} or [{Name, Value}] as WebTaskParameter items.</summary>
        public static object Parameters( XNamespace ns, JToken v )
        {
            var pairs = v is JObject ? ( (JObject)v ).Properties().Select( p => Tuple.Create( p.Name, (string)p.Value ) )
                : v.OfType<JObject>().Select( p => Tuple.Create( (string)p["Name"], (string)p["Value"] ) );
            return pairs.Select( p => new XElement( ns + "WebTaskParameter", new XElement( ns + "Name", p.Item1 ), new XElement( ns + "Value", p.Item2 ) ) ).ToArray();
        }

        private static object Val( XNamespace ns, string field, JToken v )
        {
            if ( field == "TaskParameters" || field == "Parameters" )
                return Parameters( ns, v );
            if ( field == "Logs" )
                return v.OfType<JObject>().Select( l => Obj( ns, "WebTaskEventLog", l, "DateCreated", "LogEntry" ) ).ToArray();
            if ( v is JArray )
                return v.Select( x => new XElement( ns + ( x.Type == JTokenType.Integer ? "int" : "string" ), Scalar( x ) ) ).ToArray();
            if ( v is JObject )
                return Obj( ns, field, (JObject)v ).Elements().ToArray();
            return Scalar( v );
        }

        public static string Scalar( JToken v )
        {
            switch ( v.Type )
            {
                case JTokenType.Boolean:
                    return (bool)v ? "true" : "false";
                case JTokenType.Date:
                    return ( (DateTime)v ).ToString( "yyyy-MM-ddTHH:mm:ss" );
                case JTokenType.Float:
                    return ( (double)v ).ToString( System.Globalization.CultureInfo.InvariantCulture );
                default:
                    return (string)v;
            }
        }

        /// <summary>An XML element read back as JSON: elements with children become objects, repeated items arrays.</summary>
        public static JToken Read( XElement e )
        {
            if ( !e.HasElements )
                return e.Attributes().Any( a => a.Name.LocalName == "nil" && a.Value == "true" ) ? null : new JValue( e.Value );
            var kids = e.Elements().ToList();
            if ( kids.Count > 1 && kids.All( k => k.Name == kids[0].Name ) || kids.All( k => k.Name.LocalName == "string" || k.Name.LocalName == "int" || k.Name.LocalName.StartsWith( "Web" ) ) )
                return new JArray( kids.Select( Read ) );
            var o = new JObject();
            foreach ( var k in kids )
                o[SoapCall.FieldName( k.Name.LocalName )] = Read( k );
            return o;
        }
    }
}
