using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EngineServer;

namespace talvalix.Tests
{
    /// <summary>
    /// The central service for one test: the EngineServer stand-in, fresh from its data file, on a free
    /// port, which the app reaches as its HTTP proxy as on the phone.
    /// </summary>
    public sealed class Server : IDisposable
    {
        readonly object gate = new object();
        readonly ServerHttp http;
        readonly Timer clock;
        readonly Operatore operatore;
        internal readonly Centrale Centrale;

        public Server()
        {
            Centrale = new Centrale(Stato.Carica(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "centrale.xml"))) { Avvisa = _ => { } };
            var soap = new Soap(Centrale, gate);
            operatore = new Operatore(Centrale, soap);
            http = new ServerHttp(soap, Centrale);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            http.Avvia(port);
            clock = new Timer(_ => { lock (gate) Centrale.Orologio(); }, null, 2000, 2000);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        }

        internal Stato State => Centrale.S;

        /// <summary>One line of the operator's console.</summary>
        public void Operator(string command)
        {
            lock (gate) operatore.Esegui(new StringReader(command));
        }

        /// <summary>A slow line: the centre answers nothing while the action runs and for this long after it.</summary>
        public void Slow(int milliseconds, Action action)
        {
            lock (gate) { action(); Thread.Sleep(milliseconds); }
        }

        public void Dispose()
        {
            clock.Dispose();
            http.Ferma();
        }
    }
}
