// Stand-in for the central dispatch service (SOAP /engine.asmx) and the voice-note server
// (/rec/upload.php, /rec/download.php): a console program, reached by the app as an HTTP proxy.
//   mono EngineServer.exe [port] [data file]      (default 9080, centrale.xml next to the program)
// The operator types commands on stdin (see "help"); every request is logged on one line.
using System;
using System.IO;
using System.Threading;

namespace EngineServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int porta = 9080;
            if (args.Length > 0 && (!int.TryParse(args[0], out porta) || porta <= 0 || porta > 65535))
            {
                Console.Error.WriteLine("uso: mono EngineServer.exe [porta] [file dati]");
                return 2;
            }
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "centrale.xml");
            Stato stato;
            try { stato = Stato.Carica(file); }
            catch (Exception x) { Console.Error.WriteLine("impossibile leggere " + file + ": " + x.Message); return 1; }

            var centrale = new Centrale(stato) { Avvisa = Registro.Scrivi };
            var lockStato = new object();
            var soap = new Soap(centrale, lockStato);
            var http = new ServerHttp(soap, centrale);
            try { http.Avvia(porta); }
            catch (Exception x) { Console.Error.WriteLine("impossibile ascoltare su 127.0.0.1:" + porta + ": " + x.Message); return 1; }
            var orologio = new Timer(_ => { try { lock (lockStato) centrale.Orologio(); } catch (Exception x) { Registro.Scrivi("orologio: " + x.Message); } }, null, 2000, 2000);

            Console.WriteLine($"EngineServer (stand-in della centrale) su 127.0.0.1:{porta} - proxy per l'app: http_proxy=http://127.0.0.1:{porta}");
            Console.WriteLine($"Dati: {file}: {stato.Tassisti.Count} taxi, {stato.Posteggi.Count} posteggi, {stato.Turni.Count} turni; {soap.Gestite} operazioni SOAP"
                + (soap.SenzaGestore.Count > 0 ? " (non gestite: " + string.Join(" ", soap.SenzaGestore) + ")" : ""));
            Console.WriteLine(Operatore.Aiuto);

            if (!new Operatore(centrale, soap).Esegui(Console.In))
            {
                // stdin closed (started in the background): keep serving until killed.
                Registro.Scrivi("stdin chiuso: il server resta attivo");
                Thread.Sleep(Timeout.Infinite);
            }
            orologio.Dispose();
            http.Ferma();
            return 0;
        }
    }
}
