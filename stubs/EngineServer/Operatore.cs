// Stand-in for the dispatch centre's operator: one command a line on stdin (dispatch a ride, voice
// broadcast, box ride, message, voice note, upgrade, list). Each command changes the state that the
// SOAP operations then hand to the phones.
using System;
using System.IO;
using System.Linq;
using System.Text;
using talvalix.TalvaLix.WebService;

namespace EngineServer
{
    class Operatore
    {
        public const string Aiuto =
@"Comandi dell'operatore:
  ride SIGLA [assign|transmit] [sede] [@LAT,LON] INDIRIZZO [| CLIENTE [| NOTE]]   corsa a un taxi (#ID = corsa esistente)
  voice [@LAT,LON] INDIRIZZO [| CLIENTE [| NOTE]]      corsa vocale a tutti i taxi liberi (TXParamVS)
  box [@LAT,LON] INDIRIZZO [| CLIENTE [| NOTE]]        corsa nel Box;  box assign ID [SIGLA];  box del ID
  cancel ID                                            annulla una corsa (messaggio CORSA ANNULLATA al taxi)
  rehook ID                                            corsa riagganciata (messaggio CORSA RIAGGANCIATA al taxi)
  msg SIGLA|all TITOLO | TESTO                         messaggio a un taxi o a tutti
  note me SIGLA [now] [FILE] | note all [now] [FILE]   nota vocale della centrale (now = ascolto immediato)
  listen ID                                            la centrale ascolta la nota vocale ID di un taxi
  upgrade on|off|VERSIONE                              ConnettiNew risponde ""2"" (aggiornamento) / versione minima
  list                                                 taxi, posteggi, corse aperte
  log all|quiet                                        quiet: niente righe per i WatchEvent2 senza novita'
  help, quit";

        readonly Centrale c;
        readonly Soap soap;

        public Operatore(Centrale c, Soap soap) { this.c = c; this.soap = soap; }

        Stato S => c.S;

        /// <summary>Runs the commands; true after "quit", false when the input ends.</summary>
        public bool Esegui(TextReader input)
        {
            string riga;
            while ((riga = input.ReadLine()) != null)
            {
                riga = riga.Trim();
                if (riga == "" || riga.StartsWith("#")) continue;
                if (riga == "quit" || riga == "exit") return true;
                string esito;
                try { lock (soap.Lock) esito = Comando(riga); }
                catch (Exception x) { esito = "err: " + x.Message; }
                Registro.Scrivi(esito);
            }
            return false;
        }

        static string Via(ref string resto)
        {
            resto = resto.TrimStart();
            int sp = resto.IndexOf(' ');
            string w = sp < 0 ? resto : resto.Substring(0, sp);
            resto = sp < 0 ? "" : resto.Substring(sp + 1);
            return w;
        }

        static bool Punto(ref string resto, out double? lat, out double? lon)
        {
            lat = lon = null;
            var r = resto.TrimStart();
            if (!r.StartsWith("@")) return true;
            string w = Via(ref r).Substring(1);
            var p = w.Split(',');
            if (p.Length != 2 || !Testo.NumeroOk(p[0], out double la) || !Testo.NumeroOk(p[1], out double lo)) return false;
            lat = la; lon = lo; resto = r;
            return true;
        }

        static void Dettagli(string testo, out string indirizzo, out string cliente, out string note)
        {
            var p = testo.Split('|').Select(x => x.Trim()).ToArray();
            indirizzo = p[0]; cliente = p.Length > 1 ? p[1] : ""; note = p.Length > 2 ? p[2] : "";
        }

        public string Comando(string riga)
        {
            string resto = riga;
            string verbo = Via(ref resto).ToLowerInvariant();
            switch (verbo)
            {
                case "help": return Aiuto;
                case "list": return Elenco();
                case "log":
                    soap.Silenzioso = resto.Trim() == "quiet";
                    return "ok: log " + (soap.Silenzioso ? "quiet" : "all");
                case "upgrade":
                {
                    var a = resto.Trim().ToLowerInvariant();
                    if (a == "on" || a == "off") { S.Flotta.UpgradeRichiesto = a == "on"; return "ok: aggiornamento richiesto " + a; }
                    if (Version.TryParse(a, out _)) { S.Flotta.VersioneMinima = a; return "ok: versione minima " + a; }
                    return "err: upgrade on|off|VERSIONE";
                }
                case "ride": return Corsa(resto);
                case "voice":
                {
                    if (!Punto(ref resto, out var la, out var lo)) return "err: punto @LAT,LON non valido";
                    Dettagli(resto, out var ind, out var cli, out var note);
                    if (ind == "") return "err: indirizzo mancante";
                    var corsa = c.NuovaCorsa(ind, cli, note, la, lo, null);
                    var chi = c.Vocale(corsa);
                    return $"ok: corsa vocale {corsa.Id} {corsa.Indirizzo} inviata a " + (chi.Count == 0 ? "nessun taxi (nessuno connesso e libero)" : string.Join(" ", chi));
                }
                case "box": return Box(resto);
                case "cancel":
                {
                    var corsa = long.TryParse(resto.Trim(), out long id) ? S.CorsaById(id) : null;
                    if (corsa == null) return "err: corsa inesistente";
                    if (corsa.Stato == StatoCorsa.Annullata) return "err: corsa gia' annullata";
                    c.Annulla(corsa);
                    return $"ok: corsa {corsa.Id} annullata";
                }
                case "rehook":
                {
                    var corsa = long.TryParse(resto.Trim(), out long id) ? S.CorsaById(id) : null;
                    var t = corsa == null ? null : S.TassistaById(corsa.IDTaxista);
                    if (t == null) return "err: corsa inesistente o senza taxi";
                    var m = c.NuovoMessaggio(0, t.Id, "CORSA RIAGGANCIATA", "IL CLIENTE DELLA CORSA " + corsa.Id + " DI " + corsa.Indirizzo + " HA RICHIAMATO: TI PORTI SULLA CORSA?", corsa.Id, 1);
                    return $"ok: messaggio {m.Id} CORSA RIAGGANCIATA a {t.Sigla}";
                }
                case "msg":
                {
                    string dest = Via(ref resto);
                    var p = resto.Split(new[] { '|' }, 2);
                    if (p.Length < 2 || p[1].Trim() == "") return "err: msg SIGLA|all TITOLO | TESTO";
                    Tassista t = null;
                    if (!dest.Equals("all", StringComparison.OrdinalIgnoreCase) && (t = S.TassistaBySigla(dest)) == null) return "err: taxi " + dest + " inesistente";
                    var m = c.NuovoMessaggio(0, t?.Id ?? 0, p[0].Trim().ToUpperInvariant(), p[1].Trim(), 0, 0);
                    return $"ok: messaggio {m.Id} a " + (t?.Sigla ?? "tutti");
                }
                case "note":
                {
                    string chi = Via(ref resto).ToLowerInvariant();
                    Tassista t = null;
                    if (chi == "me") { string s = Via(ref resto); if ((t = S.TassistaBySigla(s)) == null) return "err: taxi " + s + " inesistente"; }
                    else if (chi != "all") return "err: note me SIGLA [now] [FILE] | note all [now] [FILE]";
                    bool subito = false;
                    var r2 = resto;
                    if (Via(ref r2).ToLowerInvariant() == "now") { subito = true; resto = r2; }
                    string file = resto.Trim();
                    byte[] dati;
                    if (file != "") { if (!File.Exists(file)) return "err: file " + file + " inesistente"; dati = File.ReadAllBytes(file); }
                    else dati = AudioSegnaposto();
                    int durata = Math.Max(1, dati.Length / 1600);
                    var n = c.NotaDallaCentrale(t, subito, dati, durata);
                    return $"ok: nota vocale {n.Id} (file {n.IdFile}, {dati.Length} byte) a " + (t?.Sigla ?? "tutti") + (subito ? ", ascolto immediato" : "");
                }
                case "listen":
                {
                    var n = long.TryParse(resto.Trim(), out long id) ? S.Note.FirstOrDefault(x => x.Id == id && x.DaTassista) : null;
                    if (n == null) return "err: nota vocale di un taxi inesistente";
                    n.Ascoltata.Add(0);
                    return $"ok: nota {n.Id} ascoltata (file {n.IdFile}, {S.FileAudio[n.IdFile].Dati.Length} byte)";
                }
                default: return "err: comando sconosciuto (help)";
            }
        }

        string Corsa(string resto)
        {
            string sigla = Via(ref resto);
            var t = S.TassistaBySigla(sigla);
            if (t == null) return "err: taxi " + sigla + " inesistente";
            var modo = En_ICorsa.Assegnazione;
            bool sede = false;
            while (true)
            {
                var r2 = resto;
                string w = Via(ref r2).ToLowerInvariant();
                if (w == "assign") modo = En_ICorsa.Assegnazione;
                else if (w == "transmit") modo = En_ICorsa.Trasmissione;
                else if (w == "sede") sede = true;
                else break;
                resto = r2;
            }
            Corsa corsa;
            if (resto.Trim().StartsWith("#"))
            {
                corsa = long.TryParse(resto.Trim().Substring(1), out long id) ? S.CorsaById(id) : null;
                if (corsa == null) return "err: corsa inesistente";
                if (corsa.Stato != StatoCorsa.Attesa) return "err: la corsa " + corsa.Id + " non e' in attesa (" + corsa.Stato + ")";
            }
            else
            {
                if (!Punto(ref resto, out var la, out var lo)) return "err: punto @LAT,LON non valido";
                Dettagli(resto, out var ind, out var cli, out var note);
                if (ind == "") return "err: indirizzo mancante";
                corsa = c.NuovaCorsa(ind, cli, note, la, lo, t);
                corsa.RimborsoSede = sede;
                if (sede) corsa.Opzioni = "RIMBORSO IN SEDE";
            }
            c.Invia(corsa, t, modo);
            return $"ok: corsa {corsa.Id} {corsa.Indirizzo} a {t.Sigla} in {(modo == En_ICorsa.Assegnazione ? "assegnazione" : "trasmissione")}"
                + (S.Attivo(t) ? "" : " (il taxi non risulta connesso)");
        }

        string Box(string resto)
        {
            var r2 = resto;
            string w = Via(ref r2).ToLowerInvariant();
            if (w == "assign" || w == "del")
            {
                string ids = Via(ref r2);
                var corsa = long.TryParse(ids, out long id) ? S.CorsaById(id) : null;
                if (corsa == null || corsa.Stato != StatoCorsa.Box) return "err: corsa " + ids + " non presente nel Box";
                if (w == "del")
                {
                    c.Annulla(corsa);
                    return $"ok: corsa {corsa.Id} ritirata dal Box";
                }
                Tassista scelto = null;
                string s = r2.Trim();
                if (s != "" && ((scelto = S.TassistaBySigla(s)) == null)) return "err: taxi " + s + " inesistente";
                var t = c.AssegnaBox(corsa, scelto);
                return t == null ? "err: nessun partecipante: indicare la SIGLA" : $"ok: corsa {corsa.Id} del Box assegnata a {t.Sigla}";
            }
            if (!Punto(ref resto, out var la, out var lo)) return "err: punto @LAT,LON non valido";
            Dettagli(resto, out var ind, out var cli, out var note);
            if (ind == "") return "err: indirizzo mancante";
            var nuova = c.NuovaCorsa(ind, cli, note, la, lo, null);
            nuova.Stato = StatoCorsa.Box;
            nuova.Step = En_IStep.SerbatoioNoTaxi;
            return $"ok: corsa {nuova.Id} {nuova.Indirizzo} nel Box per {S.Flotta.SecondiBox} s";
        }

        string Elenco()
        {
            var sb = new StringBuilder("ok: situazione\n");
            foreach (var t in S.Tassisti)
            {
                var p = S.PosteggioDi(t);
                sb.Append($"  {t.Sigla,-6} id {t.Id} {(t.Connesso ? (S.Attivo(t) ? "CONNESSO" : "connesso (silente)") : "non connesso")}")
                  .Append(t.GpsFixed ? $" gps {Testo.F(t.Lat)} {Testo.F(t.Lon)}" : " gps -")
                  .Append($" tassametro {(t.Tassametro == "0" ? "occupato" : t.Tassametro == "1" ? "libero" : "non collegato")}")
                  .Append(t.Disponibilita == "1" ? " disponibile" : " non disponibile")
                  .Append(t.Visibile == "1" ? "" : " non visibile")
                  .Append(t.Turno > 0 ? " turno " + t.Turno : "")
                  .Append(p != null ? $" posteggio {p.Nome} {S.PosizioneInCoda(t)}/{p.Coda.Count}{(t.PosizioneVerificata ? "" : " (non verificata)")}" : "")
                  .Append(S.PrioritaAttiva(t) != null ? " priorita' " + S.PrioritaAttiva(t).Id : "")
                  .Append('\n');
            }
            foreach (var p in S.Posteggi)
                sb.Append($"  posteggio {p.Id} {p.Nome}: ").Append(p.Coda.Count == 0 ? "vuoto" : string.Join(" ", p.Coda.Select(id => S.TassistaById(id)?.Sigla))).Append('\n');
            foreach (var k in S.Corse.Where(k => k.Stato != StatoCorsa.Prelevata && k.Stato != StatoCorsa.Annullata && k.Stato != StatoCorsa.Mancata).OrderBy(k => k.Id))
                sb.Append($"  corsa {k.Id} {k.Stato} {S.TassistaById(k.IDTaxista)?.Sigla ?? "-"} {k.Indirizzo}")
                  .Append(k.Partecipanti.Count > 0 ? " partecipanti " + string.Join(" ", k.Partecipanti.Select(x => S.TassistaById(x.Key)?.Sigla + ":" + x.Value + "'")) : "").Append('\n');
            int daLeggere = S.Messaggi.Count(m => m.Destinatario == Centrale.ACentrale);
            sb.Append($"  messaggi alla centrale: {daLeggere}, note vocali: {S.Note.Count}, file audio: {S.FileAudio.Count}, ticket: {S.Ticket.Count}");
            return sb.ToString();
        }

        /// <summary>A short silent AMR-NB recording ("#!AMR" header + 50 no-data frames, one second).</summary>
        static byte[] AudioSegnaposto()
        {
            var ms = new MemoryStream();
            var h = Encoding.ASCII.GetBytes("#!AMR\n");
            ms.Write(h, 0, h.Length);
            for (int i = 0; i < 50; i++) ms.WriteByte(0x7C);
            return ms.ToArray();
        }
    }
}
