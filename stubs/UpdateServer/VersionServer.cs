// Stands in for the product's version page (MajorSettings.CONST_VERSION_URI, read by ApplicationBase.StartUpdating):
// a tiny HttpListener on 127.0.0.1 that answers every GET with the latest version as plain text. Started only by a
// test or by hand (`mono UpdateServer.exe [version [port]]`; port 80 serves the default CONST_VERSION_URI), never
// by the program.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public sealed class VersionServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly string Uri;
        public int Requests;

        public VersionServer(string latestVersion, int port = 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, port);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Uri = "http://127.0.0.1:" + port + "/download/versions/";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = _listener.GetContext();
                        Interlocked.Increment(ref Requests);
                        byte[] body = Encoding.UTF8.GetBytes(latestVersion);
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Close();

        static void Main(string[] args)
        {
            using (VersionServer s = new VersionServer(args.Length > 0 ? args[0] : "3.0.2.0", args.Length > 1 ? int.Parse(args[1]) : 0))
            {
                Console.WriteLine(s.Uri + " (Enter stops)");
                Console.ReadLine();
            }
        }
    }
}
