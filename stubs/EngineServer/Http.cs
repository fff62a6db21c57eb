// Stand-in for the network between the phone and its servers: a small HTTP/1.1 server reached as an
// HTTP proxy (http_proxy=http://127.0.0.1:9080). Requests come with the full URL (absolute-form, also
// for https URLs, sent in plain HTTP) or, when called directly, with a path and a Host header. It routes
// by the URL's path: /engine.asmx → the SOAP service, /rec/... → the voice-note server, else 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace EngineServer
{
    class Richiesta
    {
        public string Metodo = "", Versione = "";
        public Uri Url;
        public Dictionary<string, string> Intestazioni = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Corpo = new byte[0];
        public string this[string nome] => Intestazioni.TryGetValue(nome, out var v) ? v : null;
    }

    class Risposta
    {
        public int Stato = 200;
        public string Tipo = "text/plain; charset=utf-8";
        public byte[] Corpo = new byte[0];

        public static Risposta Json(int stato, string json) => new Risposta { Stato = stato, Tipo = "application/json; charset=utf-8", Corpo = Encoding.UTF8.GetBytes(json) };
        public static Risposta Testo(int stato, string testo) => new Risposta { Stato = stato, Corpo = Encoding.UTF8.GetBytes(testo + "\n") };
    }

    class ServerHttp
    {
        readonly Soap soap;
        readonly Centrale centrale;
        TcpListener ascolto;

        public ServerHttp(Soap soap, Centrale centrale) { this.soap = soap; this.centrale = centrale; }

        public void Avvia(int porta)
        {
            ascolto = new TcpListener(IPAddress.Loopback, porta);
            ascolto.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c;
                    try { c = ascolto.AcceptTcpClient(); } catch (SocketException) { return; } catch (ObjectDisposedException) { return; }
                    new Thread(() => Servi(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Ferma() => ascolto?.Stop();

        void Servi(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    stream.ReadTimeout = 120000;
                    var r = new Lettore(stream);
                    while (true)
                    {
                        var req = LeggiRichiesta(r, stream);
                        if (req == null) return;
                        Risposta risp;
                        try { risp = Instrada(req); }
                        catch (Exception x) { Registro.Scrivi("HTTP ERRORE " + x); risp = Risposta.Testo(500, x.Message); }
                        string conn = req["Connection"] ?? req["Proxy-Connection"] ?? "";
                        bool resta = req.Versione == "HTTP/1.1" ? !conn.Equals("close", StringComparison.OrdinalIgnoreCase) : conn.Equals("keep-alive", StringComparison.OrdinalIgnoreCase);
                        var head = new StringBuilder();
                        head.Append("HTTP/1.1 ").Append(risp.Stato).Append(' ').Append(Motivo(risp.Stato)).Append("\r\n");
                        head.Append("Content-Type: ").Append(risp.Tipo).Append("\r\n");
                        head.Append("Content-Length: ").Append(risp.Corpo.Length).Append("\r\n");
                        head.Append("Cache-Control: no-cache\r\n");
                        // Bodies always go out with Content-Length and never chunked. Whether the
                        // connection is kept follows the client's Connection header, or its
                        // Proxy-Connection header when that is absent.
                        head.Append("Connection: ").Append(resta ? "keep-alive" : "close").Append("\r\n\r\n");
                        var h = Encoding.ASCII.GetBytes(head.ToString());
                        stream.Write(h, 0, h.Length);
                        if (req.Metodo != "HEAD") stream.Write(risp.Corpo, 0, risp.Corpo.Length);
                        stream.Flush();
                        if (!resta) return;
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        static string Motivo(int s) => s == 200 ? "OK" : s == 400 ? "Bad Request" : s == 404 ? "Not Found" : s == 405 ? "Method Not Allowed" : s == 500 ? "Internal Server Error" : "Status";

        static Richiesta LeggiRichiesta(Lettore r, Stream stream)
        {
            string riga;
            do { riga = r.Riga(); if (riga == null) return null; } while (riga == "");
            var parti = riga.Split(' ');
            if (parti.Length < 3) return null;
            var req = new Richiesta { Metodo = parti[0].ToUpperInvariant(), Versione = parti[2].Trim() };
            string l;
            while (!string.IsNullOrEmpty(l = r.Riga()))
            {
                int c = l.IndexOf(':');
                // A repeated header keeps only its last value, whereas HTTP joins repeated list
                // fields with commas.
                if (c > 0) req.Intestazioni[l.Substring(0, c).Trim()] = l.Substring(c + 1).Trim();
            }
            string bersaglio = parti[1];
            // A path-only target with no Host header is resolved against localhost rather than
            // rejected.
            if (bersaglio.StartsWith("/")) Uri.TryCreate("http://" + (req["Host"] ?? "localhost") + bersaglio, UriKind.Absolute, out req.Url);
            else Uri.TryCreate(bersaglio, UriKind.Absolute, out req.Url);
            if (string.Equals(req["Expect"], "100-continue", StringComparison.OrdinalIgnoreCase))
            {
                var cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            if (string.Equals(req["Transfer-Encoding"], "chunked", StringComparison.OrdinalIgnoreCase))
            {
                var ms = new MemoryStream();
                while (true)
                {
                    // A missing chunk-size line counts as the last chunk, so a body cut off
                    // mid-stream is accepted as it stands instead of failing as an incomplete
                    // message.
                    var size = (r.Riga() ?? "0").Split(';')[0].Trim();
                    int n = int.Parse(size, NumberStyles.HexNumber);
                    // Trailer fields after the last chunk are read and dropped.
                    if (n == 0) { while (!string.IsNullOrEmpty(r.Riga())) { } break; }
                    var b = r.Byte(n);
                    ms.Write(b, 0, b.Length);
                    r.Riga();
                }
                req.Corpo = ms.ToArray();
            }
            else if (int.TryParse(req["Content-Length"], out int len) && len > 0) req.Corpo = r.Byte(len);
            // Only gzip is undone, and only when the body starts with the gzip magic bytes; any
            // other Content-Encoding reaches the handlers still encoded.
            if (string.Equals(req["Content-Encoding"], "gzip", StringComparison.OrdinalIgnoreCase)) req.Corpo = Gunzip(req.Corpo);
            return req;
        }

        public static byte[] Gunzip(byte[] dati)
        {
            if (dati.Length < 2 || dati[0] != 0x1f || dati[1] != 0x8b) return dati;
            using (var z = new GZipStream(new MemoryStream(dati), CompressionMode.Decompress))
            using (var ms = new MemoryStream())
            {
                z.CopyTo(ms);
                return ms.ToArray();
            }
        }

        Risposta Instrada(Richiesta req)
        {
            if (req.Url == null) return Risposta.Testo(400, "Richiesta non valida.");
            string path = req.Url.AbsolutePath.ToLowerInvariant();
            if (path == "/engine.asmx")
            {
                if (req.Metodo != "POST") return Risposta.Testo(405, "Il servizio Engine accetta solo richieste SOAP (POST).");
                var (stato, corpo) = soap.Gestisci(req["SOAPAction"], req.Corpo);
                return new Risposta { Stato = stato, Tipo = "text/xml; charset=utf-8", Corpo = corpo };
            }
            if (path == "/rec/upload.php") return Carica(req);
            if (path == "/rec/download.php") return Scarica(req);
            if (path.StartsWith("/rec/files/")) return File(req, path);
            Registro.Scrivi($"HTTP {req.Metodo} {req.Url} -> 404");
            return Risposta.Testo(404, "Non trovato: " + req.Url);
        }

        // ---------------------------------------------------------------- voice-note server (src/csAudioRecord.cs)

        static string Ko(string errore) => "{\"r\":\"KO\",\"error\":\"" + errore.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}";

        /// <summary>upload.php: gzipped JSON {"Rec": base64(gzip(audio)), ...params} → {"r":"OK","data":{"id":N}}.</summary>
        Risposta Carica(Richiesta req)
        {
            if (req.Metodo != "POST") return Risposta.Json(405, Ko("usare POST"));
            XElement json;
            try
            {
                var corpo = Gunzip(req.Corpo);
                using (var jr = JsonReaderWriterFactory.CreateJsonReader(corpo, XmlDictionaryReaderQuotas.Max)) json = XElement.Load(jr);
            }
            catch (Exception x) { Registro.Scrivi("HTTP upload: JSON non valido: " + x.Message); return Risposta.Json(400, Ko("JSON non valido")); }
            string Campo(string n) => json.Elements().FirstOrDefault(e => e.Name.LocalName == n || (string)e.Attribute("item") == n)?.Value;
            byte[] audio;
            try { audio = Gunzip(Convert.FromBase64String(Campo("Rec") ?? "")); }
            catch (FormatException) { return Risposta.Json(400, Ko("campo Rec non valido")); }
            if (audio.Length == 0) return Risposta.Json(400, Ko("registrazione vuota"));
            long id;
            lock (soap.Lock) id = centrale.NuovoFileAudio(audio, Campo("RecType") ?? "", Campo("UserID") ?? "");
            Registro.Scrivi($"HTTP upload.php: file {id}, {audio.Length} byte (RecType={Campo("RecType")}, UserID={Campo("UserID")})");
            return Risposta.Json(200, "{\"r\":\"OK\",\"data\":{\"id\":" + id + "}}");
        }

        /// <summary>download.php?ID=N → {"r":"OK","data":{"url":".../rec/files/N.3gp"}} on the host the phone asked.</summary>
        Risposta Scarica(Richiesta req)
        {
            var q = req.Url.Query.TrimStart('?').Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2).GroupBy(p => Uri.UnescapeDataString(p[0]), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => Uri.UnescapeDataString(g.Last()[1]), StringComparer.OrdinalIgnoreCase);
            if (!q.TryGetValue("ID", out var s) || !long.TryParse(s, out long id)) return Risposta.Json(400, Ko("parametro ID mancante"));
            bool c;
            lock (soap.Lock) c = centrale.S.FileAudio.ContainsKey(id);
            if (!c) { Registro.Scrivi($"HTTP download.php?ID={id} -> file inesistente"); return Risposta.Json(404, Ko("file " + id + " inesistente")); }
            string url = req.Url.GetLeftPart(UriPartial.Authority) + "/rec/files/" + id + ".3gp";
            Registro.Scrivi($"HTTP download.php?ID={id} -> {url}");
            return Risposta.Json(200, "{\"r\":\"OK\",\"data\":{\"url\":\"" + url + "\"}}");
        }

        Risposta File(Richiesta req, string path)
        {
            var nome = Path.GetFileNameWithoutExtension(path);
            FileAudio f = null;
            lock (soap.Lock) if (long.TryParse(nome, out long id)) centrale.S.FileAudio.TryGetValue(id, out f);
            if (f == null) return Risposta.Testo(404, "File audio inesistente.");
            Registro.Scrivi($"HTTP {req.Url.AbsolutePath} -> {f.Dati.Length} byte");
            return new Risposta { Tipo = "audio/3gpp", Corpo = f.Dati };
        }

        /// <summary>Reads CRLF lines and exact byte counts from a stream.</summary>
        class Lettore
        {
            readonly Stream s;
            readonly byte[] buf = new byte[8192];
            int pos, fine;

            public Lettore(Stream s) { this.s = s; }

            bool Riempi()
            {
                pos = 0;
                fine = s.Read(buf, 0, buf.Length);
                return fine > 0;
            }

            public string Riga()
            {
                var sb = new StringBuilder();
                while (true)
                {
                    if (pos >= fine && !Riempi()) return sb.Length > 0 ? sb.ToString() : null;
                    char ch = (char)buf[pos++];
                    if (ch == '\n') return sb.ToString().TrimEnd('\r');
                    sb.Append(ch);
                }
            }

            public byte[] Byte(int n)
            {
                var r = new byte[n];
                int letti = 0;
                while (letti < n)
                {
                    if (pos >= fine && !Riempi()) throw new IOException("connessione chiusa");
                    int k = Math.Min(n - letti, fine - pos);
                    Array.Copy(buf, pos, r, letti, k);
                    pos += k; letti += k;
                }
                return r;
            }
        }
    }
}
