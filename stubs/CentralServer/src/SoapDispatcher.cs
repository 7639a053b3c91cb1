// Stand-in for the central server: the SOAP side. Reads the envelope, picks the operation by the body
// element, reads the ClarityServiceHeader and writes the answer envelope (or a SOAP fault).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CentralServer
{
    public class SoapFault : Exception
    {
        public SoapFault( string message ) : base( message ) { }
    }

    /// <summary>One SOAP call: operation element, header values and helpers to read the arguments.</summary>
    public class SoapCall
    {
        public string Service;
        public string Operation;
        public XNamespace Ns;
        public XElement Body;
        public string UserName;
        public string Token;

        public XElement Child( string name )
        {
            return Body.Elements().FirstOrDefault( e => string.Equals( e.Name.LocalName, name, StringComparison.OrdinalIgnoreCase ) );
        }

        public string Arg( string name )
        {
            var e = Child( name );
            return e == null || IsNil( e ) ? null : e.Value;
        }

        public int IntArg( string name )
        {
            int i;
            int.TryParse( Arg( name ), out i );
            return i;
        }

        public byte[] BytesArg( string name )
        {
            string s = Arg( name );
            return string.IsNullOrEmpty( s ) ? null : Convert.FromBase64String( s );
        }

        /// <summary>Strings of an array argument (ArrayOfString, ArrayOfInt ...).</summary>
        public List<string> ListArg( string name )
        {
            var e = Child( name );
            return e == null ? new List<string>() : e.Elements().Select( x => x.Value ).ToList();
        }

        /// <summary>An element in the operation's namespace.</summary>
        public XElement X( string name, object content = null )
        {
            return new XElement( Ns + name, content );
        }

        /// <summary>Child elements as name/value pairs (a complex argument read as flat fields).</summary>
        public static Dictionary<string, string> Fields( XElement e )
        {
            var d = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
            if ( e != null )
                foreach ( var c in e.Elements() )
                    d[FieldName( c.Name.LocalName )] = c.HasElements ? c.ToString() : c.Value;
            return d;
        }

        /// <summary>Name of a member whether written as the property or as its backing field (tokenField, &lt;Token&gt;k__BackingField).</summary>
        public static string FieldName( string name )
        {
            name = name.Replace( "_x003C_", "" ).Replace( "_x003E_k__BackingField", "" );
            if ( name.EndsWith( "Field" ) && name.Length > 5 )
                name = name.Substring( 0, name.Length - 5 );
            return name;
        }

        private static bool IsNil( XElement e )
        {
            return e.Attributes().Any( a => a.Name.LocalName == "nil" && a.Value == "true" );
        }
    }

    public class SoapDispatcher
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly Dictionary<string, Func<SoapCall, object>> _ops = new Dictionary<string, Func<SoapCall, object>>( StringComparer.OrdinalIgnoreCase );

        /// <summary>Adds an operation of a service (service = the .asmx file name without extension).</summary>
        public void Add( string service, string operation, Func<SoapCall, object> handler )
        {
            _ops[service + "/" + operation] = handler;
        }

        public void Handle( HttpListenerContext ctx, string path, byte[] body )
        {
            string service = path.Substring( path.LastIndexOf( '/' ) + 1 );
            service = service.Substring( 0, service.Length - ".asmx".Length );
            XElement answer;
            int status = 200;
            try
            {
                var call = Parse( service, body );
                Func<SoapCall, object> handler;
                if ( !_ops.TryGetValue( service + "/" + call.Operation, out handler ) )
                    throw new SoapFault( "Unknown operation " + call.Operation + " on " + service );
                answer = Reply( call, handler( call ) );
            }
            catch ( SoapFault f )
            {
                status = 500;
                answer = new XElement( Soap + "Fault", new XElement( "faultcode", "soap:Client" ), new XElement( "faultstring", f.Message ) );
            }
            var envelope = new XElement( Soap + "Envelope", new XAttribute( XNamespace.Xmlns + "soap", Soap.NamespaceName ), new XElement( Soap + "Body", answer ) );
            byte[] bytes = Encoding.UTF8.GetBytes( "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString( SaveOptions.DisableFormatting ) );
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write( bytes, 0, bytes.Length );
            ctx.Response.Close();
        }

        private static SoapCall Parse( string service, byte[] body )
        {
            XElement env;
            try
            {
                env = XElement.Load( new System.IO.MemoryStream( body ) );
            }
            catch ( Exception ex )
            {
                throw new SoapFault( "Bad envelope: " + ex.Message );
            }
            var bodyEl = env.Elements().FirstOrDefault( e => e.Name.LocalName == "Body" );
            var op = bodyEl == null ? null : bodyEl.Elements().FirstOrDefault();
            if ( op == null )
                throw new SoapFault( "No operation in the SOAP body" );
            var call = new SoapCall { Service = service, Operation = op.Name.LocalName, Ns = op.Name.Namespace, Body = op };
            var headerEl = env.Elements().FirstOrDefault( e => e.Name.LocalName == "Header" );
            var csh = headerEl == null ? null : headerEl.Elements().FirstOrDefault( e => e.Name.LocalName == "ClarityServiceHeader" );
            if ( csh != null )
            {
                var f = SoapCall.Fields( csh );
                string v;
                call.UserName = f.TryGetValue( "UserName", out v ) ? v : null;
                call.Token = f.TryGetValue( "Token", out v ) ? v : null;
            }
            return call;
        }

        /// <summary>
        /// The answer element: a handler's XElement named OperationResponse is used as it is, null gives an
        /// empty OperationResponse, anything else becomes the content of OperationResult.
        /// </summary>
        private static XElement Reply( SoapCall call, object result )
        {
            XName name = call.Ns + ( call.Operation + "Response" );
            var x = result as XElement;
            if ( x != null && x.Name == name )
                return x;
            if ( result == null )
                return new XElement( name );
            return new XElement( name, new XElement( call.Ns + ( call.Operation + "Result" ), Content( result ) ) );
        }

        public static object Content( object value )
        {
            if ( value is bool )
                return (bool)value ? "true" : "false";
            if ( value is DateTime )
                return ( (DateTime)value ).ToString( "yyyy-MM-ddTHH:mm:ss.fffffffK" );
            if ( value is byte[] )
                return Convert.ToBase64String( (byte[])value );
            return value;
        }
    }
}
