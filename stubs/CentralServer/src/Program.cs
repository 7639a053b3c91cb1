// Stand-in for the central server: the console program.
// Usage: CentralServer.exe PORT [TASKS.json] [UPLOAD-FOLDER]
using System;
using System.Threading;

namespace CentralServer
{
    public static class Program
    {
        public static int Main( string[] args )
        {
            int port;
            if ( args.Length < 1 || !int.TryParse( args[0], out port ) )
            {
                Console.Error.WriteLine( "Usage: CentralServer.exe PORT [TASKS.json] [UPLOAD-FOLDER]" );
                return 1;
            }
            var server = new StandInServer();
            server.State.Verbose = true;
            server.Start( port, args.Length > 1 ? args[1] : null, args.Length > 2 ? args[2] : null );
            Console.WriteLine( "Central server stand-in on http://localhost:" + port + "/ (uploads in " + server.State.UploadFolder + "); Ctrl+C stops it." );
            var stop = new ManualResetEvent( false );
            Console.CancelKeyPress += ( s, e ) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
