// Stand-in for the central server (SOAP .asmx services and REST routes under /CentralServerWebServices,
// the cloud REST routes) and for the error-reporting service (/Software/CustomerErrorReporting.asmx).
// Outside code that cannot be had here: every answer is computed from the request and from ServerState.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace CentralServer
{
    public class StandInServer
    {
        private HttpListener _listener;
        private Thread _thread;
        private readonly SoapDispatcher _soap = new SoapDispatcher();
        private readonly RestRouter _rest = new RestRouter();

        public ServerState State { get; private set; }
        public int Port { get; private set; }

        /// <summary>Host name with port, as the parts take it ("localhost:PORT").</summary>
        public string Host { get { return "localhost:" + Port; } }

        public StandInServer()
        {
            State = new ServerState();
            ErrorReportingService.Register( _soap, State );
            SecurityService.Register( _soap, _rest, State );
            ApiRoutes.Register( _rest, State );
            SpaceRoutes.Register( _rest, State );
            TaskRoutes.Register( _soap, _rest, State );
            AdminRoutes.Register( _soap, _rest, State );
            CloudRoutes.Register( _rest, State );
        }

        public void Start( int port, string tasksFile, string uploadFolder )
        {
            State.UploadFolder = uploadFolder ?? Path.Combine( Path.GetTempPath(), "CentralServerUploads" );
            Directory.CreateDirectory( State.UploadFolder );
            if ( !string.IsNullOrEmpty( tasksFile ) )
                State.Load( File.ReadAllText( tasksFile ) );

            Port = port;
            State.Host = Host;
            _listener = new HttpListener();
            _listener.Prefixes.Add( "http://localhost:" + port + "/" );
            _listener.Start();
            _thread = new Thread( Listen ) { IsBackground = true, Name = "CentralServer" };
            _thread.Start();
        }

        public void Stop()
        {
            if ( _listener == null )
                return;
            _listener.Stop();
            _listener.Close();
            _listener = null;
        }

        /// <summary>A free loopback port, for tests that start the stand-in in their own process.</summary>
        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener( IPAddress.Loopback, 0 );
            l.Start();
            int port = ( (IPEndPoint)l.LocalEndpoint ).Port;
            l.Stop();
            return port;
        }

        private void Listen()
        {
            while ( _listener != null && _listener.IsListening )
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch ( Exception )
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem( _ => Handle( ctx ) );
            }
        }

        private void Handle( HttpListenerContext ctx )
        {
            try
            {
                byte[] body;
                using ( var ms = new MemoryStream() )
                {
                    ctx.Request.InputStream.CopyTo( ms );
                    body = ms.ToArray();
                }
                string path = ctx.Request.Url.AbsolutePath;
                State.Trace( ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + ( State.Verbose && body.Length > 0 && body.Length < 400 ? " " + System.Text.Encoding.UTF8.GetString( body ) : "" ) );
                if ( path.EndsWith( ".asmx", StringComparison.OrdinalIgnoreCase ) && ctx.Request.HttpMethod == "POST" )
                    _soap.Handle( ctx, path, body );
                else
                    _rest.Handle( ctx, body );
            }
            catch ( Exception ex )
            {
                State.Trace( "error: " + ex );
                try
                {
                    ctx.Response.StatusCode = 500;
                    ctx.Response.Close();
                }
                catch ( Exception )
                {
                }
            }
        }
    }
}
