// Stand-in for the central server: the REST side. Routes by method and path pattern ({name} segments),
// with or without the /CentralServerWebServices prefix; answers JSON.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public class RestError : Exception
    {
        public int Status;
        public RestError( int status, string message ) : base( message ) { Status = status; }
    }

    public class RestRequest
    {
        public string Method;
        public string Path;
        public NameValueCollection Query;
        public NameValueCollection Headers;
        public string ContentType;
        public byte[] Body;
        public Dictionary<string, string> Route = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );

        public string this[string name] { get { string v; return Route.TryGetValue( name, out v ) ? v : null; } }

        public string Text { get { return Body == null ? "" : Encoding.UTF8.GetString( Body ); } }

        public JToken Json
        {
            get
            {
                try
                {
                    return Body == null || Body.Length == 0 ? null : JToken.Parse( Text );
                }
                catch ( JsonException ex )
                {
                    throw new RestError( 400, "Bad JSON: " + ex.Message );
                }
            }
        }

        public JObject JsonObject
        {
            get
            {
                var o = Json as JObject;
                if ( o == null )
                    throw new RestError( 400, "A JSON object was expected" );
                return o;
            }
        }

        /// <summary>The first file part of a multipart/form-data body, and its file name.</summary>
        public byte[] FilePart( out string fileName )
        {
            fileName = null;
            int b = ContentType == null ? -1 : ContentType.IndexOf( "boundary=", StringComparison.OrdinalIgnoreCase );
            if ( b < 0 )
                throw new RestError( 400, "A multipart body was expected" );
            string boundary = "--" + ContentType.Substring( b + 9 ).Split( ';' )[0].Trim( '"', ' ' );
            // latin-1 keeps one char per byte, so positions in the text are positions in the body
            string text = Encoding.GetEncoding( 28591 ).GetString( Body );
            int start = text.IndexOf( boundary );
            while ( start >= 0 )
            {
                int headEnd = text.IndexOf( "\r\n\r\n", start );
                int next = text.IndexOf( "\r\n" + boundary, headEnd < 0 ? start : headEnd );
                if ( headEnd < 0 || next < 0 )
                    break;
                string head = text.Substring( start, headEnd - start );
                int f = head.IndexOf( "filename=", StringComparison.OrdinalIgnoreCase );
                if ( f >= 0 )
                {
                    fileName = head.Substring( f + 9 ).Split( ';', '\r' )[0].Trim( '"', ' ' );
                    var data = new byte[next - headEnd - 4];
                    Buffer.BlockCopy( Body, headEnd + 4, data, 0, data.Length );
                    return data;
                }
                start = next + 2;
            }
            throw new RestError( 400, "No file in the multipart body" );
        }

        public string Header( string name )
        {
            return Headers[name];
        }

        public string Bearer
        {
            get
            {
                string a = Headers["Authorization"];
                return a != null && a.StartsWith( "Bearer ", StringComparison.OrdinalIgnoreCase ) ? a.Substring( 7 ).Trim() : null;
            }
        }
    }

    /// <summary>An answer other than a JSON value: status, raw body.</summary>
    public class RestReply
    {
        public int Status = 200;
        public object Json;
        public string Text;
    }

    public class RestRouter
    {
        private const string Prefix = "/CentralServerWebServices";
        private readonly List<Tuple<string, string[], Func<RestRequest, object>>> _routes = new List<Tuple<string, string[], Func<RestRequest, object>>>();

        public void Add( string method, string pattern, Func<RestRequest, object> handler )
        {
            _routes.Add( Tuple.Create( method, Split( pattern ), handler ) );
        }

        public void Handle( HttpListenerContext ctx, byte[] body )
        {
            var req = new RestRequest
            {
                Method = ctx.Request.HttpMethod,
                Query = ctx.Request.QueryString,
                Headers = ctx.Request.Headers,
                ContentType = ctx.Request.ContentType,
                Body = body
            };
            string path = ctx.Request.Url.AbsolutePath;
            if ( path.StartsWith( Prefix, StringComparison.OrdinalIgnoreCase ) )
                path = path.Substring( Prefix.Length );
            req.Path = path;

            RestReply reply;
            try
            {
                var handler = Match( req, Split( path ) );
                if ( handler == null )
                    throw new RestError( 404, "No route for " + req.Method + " " + ctx.Request.Url.AbsolutePath );
                object result = handler( req );
                reply = result as RestReply ?? new RestReply { Json = result };
            }
            catch ( RestError e )
            {
                reply = new RestReply { Status = e.Status, Json = new JObject( new JProperty( "Message", e.Message ) ) };
            }

            string text = reply.Text ?? ( reply.Json == null ? "" : JsonConvert.SerializeObject( reply.Json ) );
            byte[] bytes = Encoding.UTF8.GetBytes( text );
            ctx.Response.StatusCode = reply.Status;
            ctx.Response.ContentType = reply.Text != null ? "text/plain; charset=utf-8" : "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write( bytes, 0, bytes.Length );
            ctx.Response.Close();
        }

        private Func<RestRequest, object> Match( RestRequest req, string[] segs )
        {
            foreach ( var r in _routes )
            {
                if ( !string.Equals( r.Item1, req.Method, StringComparison.OrdinalIgnoreCase ) || r.Item2.Length != segs.Length )
                    continue;
                var values = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
                bool ok = true;
                for ( int i = 0; i < segs.Length && ok; i++ )
                {
                    string p = r.Item2[i];
                    if ( p.StartsWith( "{" ) )
                        values[p.Trim( '{', '}' )] = Uri.UnescapeDataString( segs[i] );
                    else
                        ok = string.Equals( p, segs[i], StringComparison.OrdinalIgnoreCase );
                }
                if ( ok )
                {
                    req.Route = values;
                    return r.Item3;
                }
            }
            return null;
        }

        private static string[] Split( string path )
        {
            return path.Split( new[] { '/' }, StringSplitOptions.RemoveEmptyEntries );
        }
    }
}
