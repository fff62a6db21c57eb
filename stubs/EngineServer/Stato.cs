// Stand-in for the central dispatch service: its in-memory state (drivers, stands, shifts, rides,
// messages, tickets, voice notes), seeded from centrale.xml. Nothing is written back to disk.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using talvalix.TalvaLix.WebService;

namespace EngineServer
{
    class Flotta
    {
        public long Id = 1;
        public string Nome = "", Citta = "", VersioneMinima = "0.0";
        public int ImpulsiDefault = 1000, MinutiPriorita = 15, MaxRinnovi = 3, SecondiVocale = 30, MinutiVocale = 5, MaxMinutiBox = 20, SecondiBox = 180;
        public bool RicercaPosteggi = true, RicercaRaggio = true, RicercaVocalsint = true;
        public byte CodiceLancio = 1;
        public bool UpgradeRichiesto;
    }

    class Tassista
    {
        public long Id;
        public string User = "", Password = "", Sigla = "", Nominativo = "", NumeroCivico = "", Tel1 = "", Tel2 = "", Gsm = "";
        public string TaxiSost = "", TelSost1 = "", TelSost2 = "", Modello = "", Targa = "", Caratteristiche = "", Altre = "";
        public bool Sospeso;
        public HashSet<int> Scelte = new HashSet<int>();
        // session
        public string Token;
        public bool Connesso;
        public DateTime UltimoContatto = DateTime.MinValue;
        public string Versione = "", VersioneOS = "", StatoChiusura = "", SpentoDatiDal = "";
        // position and states, as RefreshDataMobile last sent them
        public bool GpsFixed;
        public double Lat, Lon;
        public int Velocita;
        public string Tassametro = "2", Disponibilita = "1", Visibile = "1", AvvisoTelefonico = "0";
        public int IDPosteggioDest;
        public string SerieTassametro = "", VersioneTassametro = "";
        // shift
        public int Turno;
        public DateTime DtFineTurno = DateTime.MinValue;
        // stand registration (the queue order itself is Posteggio.Coda)
        public long IDPosteggio;
        public DateTime DtReg;
        public bool PosizioneVerificata;
        public bool OpzRaggio = true, OpzPost2, OpzPost3;
        public Priorita Priorita;
        // rides and notices
        public long IDCorsaCorrente;
        public long IDCorsaBox;
        public List<string> AvvisiVocali = new List<string>();
        public bool RefreshRichiesto;

        public override string ToString() => Sigla;
    }

    class Priorita
    {
        public long Id, IDPosteggio, IDCorsa;
        public DateTime DtCreata;
        public int Rinnovi;
    }

    class Posteggio
    {
        public long Id;
        public string Nome = "";
        public int Lunghezza;
        public double Lat, Lon;
        public double[] LatV = new double[5], LonV = new double[5];   // corners 1..4
        public List<long> Coda = new List<long>();                     // driver ids, head first
    }

    class Turno
    {
        public int Codice;
        public string Inizio = "", Fine = "";
        public int CollabPrima, CollabDopo;
    }

    enum StatoCorsa { Attesa, Inviata, Consegnata, Ricevuta, Accettata, Prelevata, Mancata, Annullata, Box, Vocale }

    class Corsa
    {
        public long Id, IDTaxista, IDPosteggioPartenza;
        public DateTime Dt, DtInvio, DtAccettata;
        public StatoCorsa Stato;
        public En_ICorsa Modo = En_ICorsa.Assegnazione;
        public En_IStep Step = En_IStep.Nessuno;
        public int NStep;
        public string Citta = "", Indirizzo = "", Cliente = "", Opzioni = "", Note = "", Info = "", NomePrimoPosteggio = "";
        public double Lat, Lon;
        public bool RimborsoSede, ClienteAbituale, Sollecitata;
        public decimal Importo;
        public List<long> Rifiuti = new List<long>();
        public Dictionary<long, int> Partecipanti = new Dictionary<long, int>();   // box: driver → minutes
        public List<long> PartecipantiVS = new List<long>();
        public List<string> StatiTassametro = new List<string>();
        public string Riagganciata = "";
    }

    class Messaggio
    {
        public long Id, Mittente, Destinatario, IDCorsa;   // 0 = centre; Destinatario 0 = to all
        public DateTime Dt;
        public int Tipo;
        public string Titolo = "", Testo = "";
        public HashSet<long> Letto = new HashSet<long>(), Archiviato = new HashSet<long>(), Annunciato = new HashSet<long>();
    }

    class NotaAudio
    {
        public long Id, IdFile, IDTaxista;   // IDTaxista: the sender (from a driver) or the recipient (0 = all)
        public bool DaTassista, Immediata;
        public int Durata;
        public DateTime Dt;
        public HashSet<long> Ascoltata = new HashSet<long>(), Notificata = new HashSet<long>();
        public bool ATutti => !DaTassista && IDTaxista == 0;
        public bool PerTassista(long id) => IDTaxista == id || ATutti;
    }

    class TicketNoto
    {
        public string Tipo = "", Codice = "", Cliente = "", Messaggio = "";
        public byte Tipologia, StatoIniziale;
        public decimal Importo;
        public bool Annullato;
    }

    class TicketRicevuto
    {
        public long Id, IDTaxista, IDProvenienza;
        public DateTime Data;
        public string Codice = "", Tipo = "", Partenza = "", Destinazione = "";
        public decimal Importo;
    }

    class FileAudio
    {
        public long Id;
        public byte[] Dati;
        public string Tipo = "", Utente = "";
        public DateTime Dt;
    }

    class Stato
    {
        public Flotta Flotta = new Flotta();
        public List<Tassista> Tassisti = new List<Tassista>();
        public List<Posteggio> Posteggi = new List<Posteggio>();
        public List<Turno> Turni = new List<Turno>();
        public List<string> Precompilati = new List<string>();
        public Dictionary<long, string> Provenienze = new Dictionary<long, string>();
        public Dictionary<int, string> ScelteOperative = new Dictionary<int, string>();
        public List<TicketNoto> TicketNoti = new List<TicketNoto>();
        public Dictionary<string, int> Tassametri = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string[]> UtentiBasic = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        public List<Corsa> Corse = new List<Corsa>();
        public List<Messaggio> Messaggi = new List<Messaggio>();
        public List<NotaAudio> Note = new List<NotaAudio>();
        public List<TicketRicevuto> Ticket = new List<TicketRicevuto>();
        public Dictionary<long, FileAudio> FileAudio = new Dictionary<long, FileAudio>();
        long prossimo = 1000;

        public long NuovoId() => ++prossimo;

        public Tassista TassistaById(string id) => long.TryParse((id ?? "").Trim(), out long n) ? TassistaById(n) : null;
        public Tassista TassistaById(long id) => Tassisti.FirstOrDefault(t => t.Id == id);
        public Tassista TassistaByUser(string user) => Tassisti.FirstOrDefault(t => string.Equals(t.User, (user ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        public Tassista TassistaBySigla(string s) => Tassisti.FirstOrDefault(t => string.Equals(t.Sigla, s, StringComparison.OrdinalIgnoreCase) || t.Id.ToString() == s);
        public Posteggio PosteggioById(long id) => Posteggi.FirstOrDefault(p => p.Id == id);
        public Corsa CorsaById(long id) => Corse.FirstOrDefault(c => c.Id == id);

        public static Stato Carica(string file)
        {
            var s = new Stato();
            var root = XDocument.Load(file).Root;
            string A(XElement e, string n, string d = "") => (string)e.Attribute(n) ?? d;
            int I(XElement e, string n, int d = 0) => int.TryParse(A(e, n), out int v) ? v : d;
            bool B(XElement e, string n, bool d = false) => e.Attribute(n) == null ? d : A(e, n) == "1";
            double D(XElement e, string n) => Testo.Numero(A(e, n));

            var f = root.Element("flotta");
            if (f != null)
            {
                s.Flotta = new Flotta
                {
                    Id = I(f, "id", 1), Nome = A(f, "nome"), Citta = A(f, "citta"), VersioneMinima = A(f, "versioneMinima", "0.0"),
                    ImpulsiDefault = I(f, "impulsiDefault", 1000), RicercaPosteggi = B(f, "ricercaPosteggi", true),
                    RicercaRaggio = B(f, "ricercaRaggio", true), RicercaVocalsint = B(f, "ricercaVocalsint", true),
                    CodiceLancio = (byte)I(f, "codiceLancio", 1), MinutiPriorita = I(f, "minutiPriorita", 15),
                    MaxRinnovi = I(f, "maxRinnovi", 3), SecondiVocale = I(f, "secondiVocale", 30), MinutiVocale = I(f, "minutiVocale", 5),
                    MaxMinutiBox = I(f, "maxMinutiBox", 20), SecondiBox = I(f, "secondiBox", 180),
                };
            }
            foreach (var e in root.Elements("tassista"))
            {
                var t = new Tassista
                {
                    Id = I(e, "id"), User = A(e, "user"), Password = A(e, "password"), Sigla = A(e, "sigla"), Nominativo = A(e, "nominativo"),
                    NumeroCivico = A(e, "numeroCivico"), Tel1 = A(e, "tel1"), Tel2 = A(e, "tel2"), Gsm = A(e, "gsm"), TaxiSost = A(e, "taxiSost"),
                    TelSost1 = A(e, "telSost1"), TelSost2 = A(e, "telSost2"), Modello = A(e, "modello"), Targa = A(e, "targa"),
                    Caratteristiche = A(e, "caratteristiche"), Altre = A(e, "altre"), Sospeso = B(e, "sospeso"),
                };
                foreach (var x in A(e, "scelte").Split(';')) if (int.TryParse(x, out int n)) t.Scelte.Add(n);
                s.Tassisti.Add(t);
            }
            foreach (var e in root.Elements("posteggio"))
            {
                var p = new Posteggio { Id = I(e, "id"), Nome = A(e, "nome"), Lunghezza = I(e, "lunghezza"), Lat = D(e, "lat"), Lon = D(e, "lon") };
                for (int k = 1; k <= 4; k++) { p.LatV[k] = D(e, "lat" + k); p.LonV[k] = D(e, "lon" + k); }
                s.Posteggi.Add(p);
            }
            foreach (var e in root.Elements("turno"))
                s.Turni.Add(new Turno { Codice = I(e, "codice"), Inizio = A(e, "inizio"), Fine = A(e, "fine"), CollabPrima = I(e, "collabPrima"), CollabDopo = I(e, "collabDopo") });
            foreach (var e in root.Elements("precompilato")) s.Precompilati.Add(e.Value.Trim());
            foreach (var e in root.Elements("provenienza")) s.Provenienze[I(e, "id")] = A(e, "descrizione");
            foreach (var e in root.Elements("scelta")) s.ScelteOperative[I(e, "id")] = A(e, "descrizione");
            foreach (var e in root.Elements("ticket"))
                s.TicketNoti.Add(new TicketNoto
                {
                    Tipo = A(e, "tipo"), Codice = A(e, "codice"), Cliente = A(e, "cliente"), Messaggio = A(e, "messaggio"),
                    Tipologia = (byte)I(e, "tipologia"), StatoIniziale = (byte)I(e, "stato"), Importo = (decimal)D(e, "importo"), Annullato = B(e, "annullato"),
                });
            foreach (var e in root.Elements("tassametro")) s.Tassametri[A(e, "serie")] = I(e, "impulsi");
            foreach (var e in root.Elements("basic")) s.UtentiBasic[A(e, "user")] = new[] { A(e, "password"), A(e, "nome"), A(e, "cognome") };
            foreach (var e in root.Elements("corsa"))
            {
                var t = s.TassistaBySigla(A(e, "taxi"));
                var p = s.PosteggioById(I(e, "posteggio"));
                DateTime dt = e.Attribute("minuti") != null
                    ? DateTime.Now.AddMinutes(I(e, "minuti"))
                    : DateTime.Today.AddDays(I(e, "giorni")).Add(TimeSpan.TryParse(A(e, "ora", "00:00"), CultureInfo.InvariantCulture, out var ts) ? ts : TimeSpan.Zero);
                var c = new Corsa
                {
                    Id = I(e, "id"), IDTaxista = t?.Id ?? 0, Dt = dt, DtInvio = dt, DtAccettata = dt.AddMinutes(1),
                    Stato = Enum.TryParse(A(e, "stato"), out StatoCorsa sc) ? sc : StatoCorsa.Prelevata,
                    Modo = En_ICorsa.Assegnazione, Step = p != null ? En_IStep.Posteggio : En_IStep.Raggio, NStep = 1,
                    Citta = s.Flotta.Citta, Indirizzo = A(e, "indirizzo"), Cliente = A(e, "cliente"), Note = A(e, "note"), Info = A(e, "info"),
                    RimborsoSede = B(e, "sede"), Importo = (decimal)D(e, "importo"), IDPosteggioPartenza = p?.Id ?? 0,
                    Lat = (p?.Lat ?? 45.4642) + 0.0015, Lon = p?.Lon ?? 9.19,
                };
                c.NomePrimoPosteggio = s.PosteggioVicino(c.Lat, c.Lon)?.Nome ?? "";
                c.Opzioni = c.RimborsoSede ? "RIMBORSO IN SEDE" : "";
                s.Corse.Add(c);
            }
            return s;
        }

        // ---- derived values ----

        public Posteggio PosteggioVicino(double lat, double lon) =>
            Posteggi.OrderBy(p => Testo.Distanza(lat, lon, p.Lat, p.Lon)).FirstOrDefault();

        public bool DentroPosteggio(Posteggio p, double lat, double lon)
        {
            // Ray casting over the four corners, plus the app's own tolerance (Lunghezza + 20 m of the centre).
            bool dentro = false;
            for (int i = 1, j = 4; i <= 4; j = i++)
                if (((p.LatV[i] > lat) != (p.LatV[j] > lat)) &&
                    (lon < (p.LonV[j] - p.LonV[i]) * (lat - p.LatV[i]) / (p.LatV[j] - p.LatV[i]) + p.LonV[i]))
                    dentro = !dentro;
            return dentro || Testo.Distanza(lat, lon, p.Lat, p.Lon) <= p.Lunghezza + 20;
        }

        public Turno TurnoByCodice(int codice) => Turni.FirstOrDefault(t => t.Codice == codice);

        /// <summary>Start and end of the instance of a shift that contains or follows "now" (a night shift ends the next day).</summary>
        public static void IstanzaTurno(Turno t, DateTime now, out DateTime ini, out DateTime fin)
        {
            TimeSpan a = Testo.Ora(t.Inizio), b = Testo.Ora(t.Fine);
            for (int d = -1; d <= 1; d++)
            {
                ini = now.Date.AddDays(d).Add(a);
                fin = now.Date.AddDays(d).Add(b);
                if (fin <= ini) fin = fin.AddDays(1);
                if (now < fin.AddMinutes(t.CollabDopo)) return;
            }
            ini = now.Date.AddDays(1).Add(a); fin = ini.Add(b - a);
        }

        public bool InCollaborazione(Tassista t, DateTime now)
        {
            var tu = TurnoByCodice(t.Turno);
            if (tu == null)
                return t.DtFineTurno != DateTime.MinValue && now >= t.DtFineTurno && now <= t.DtFineTurno.AddMinutes(60);
            IstanzaTurno(tu, now, out var ini, out var fin);
            return (now >= ini.AddMinutes(-tu.CollabPrima) && now < ini) || (now > fin && now <= fin.AddMinutes(tu.CollabDopo));
        }

        public bool Attivo(Tassista t) => t.Connesso && (DateTime.Now - t.UltimoContatto).TotalMinutes < 10;

        public Posteggio PosteggioDi(Tassista t) => t.IDPosteggio > 0 ? PosteggioById(t.IDPosteggio) : null;

        public int PosizioneInCoda(Tassista t) => PosteggioDi(t)?.Coda.IndexOf(t.Id) + 1 ?? 0;

        public void TogliDaCoda(Tassista t)
        {
            var p = PosteggioDi(t);
            if (p != null)
            {
                p.Coda.Remove(t.Id);
                foreach (var id in p.Coda) { var o = TassistaById(id); if (o != null) o.RefreshRichiesto = true; }
            }
            t.IDPosteggio = 0;
            t.PosizioneVerificata = false;
        }

        /// <summary>The driver's priority while it is valid; an expired one stays in Tassista.Priorita so it can be renewed.</summary>
        public Priorita PrioritaAttiva(Tassista t) =>
            t.Priorita != null && DateTime.Now <= t.Priorita.DtCreata.AddMinutes(Flotta.MinutiPriorita) ? t.Priorita : null;

        /// <summary>The ride shown as "last ride": the most recent one this driver took.</summary>
        public Corsa UltimaCorsa(Tassista t) => Corse.Where(c => c.IDTaxista == t.Id && Presa(c)).OrderBy(c => c.DtAccettata).ThenBy(c => c.Id).LastOrDefault();

        public static bool Presa(Corsa c) => c.Stato == StatoCorsa.Accettata || c.Stato == StatoCorsa.Prelevata || c.Stato == StatoCorsa.Mancata;
    }

    /// <summary>Number, date and distance helpers tolerant of the phone's it-IT formatting.</summary>
    static class Testo
    {
        public static readonly CultureInfo It = new CultureInfo("it-IT");

        public static double Numero(string s) => NumeroOk(s, out double v) ? v : 0;

        public static bool NumeroOk(string s, out double v)
        {
            s = (s ?? "").Trim();
            // "45,4642" (it-IT) and "45.4642" are both accepted; a value with both marks keeps the last one as decimal separator.
            int c = s.LastIndexOf(','), d = s.LastIndexOf('.');
            if (c >= 0 && d >= 0) s = c > d ? s.Replace(".", "").Replace(',', '.') : s.Replace(",", "");
            else s = s.Replace(',', '.');
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        static readonly string[] FormatiData = { "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yy", "yyyy-MM-dd", "dd-MM-yyyy", "dd.MM.yyyy", "M/d/yyyy", "yyyyMMdd" };
        static readonly string[] FormatiDataOra = { "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm", "dd/MM/yyyy HH.mm", "M/d/yyyy h:mm tt" };

        public static bool Giorno(string s, out DateTime d) =>
            DateTime.TryParseExact((s ?? "").Trim(), FormatiData, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            || DateTime.TryParseExact((s ?? "").Trim().Split(' ')[0], FormatiData, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);

        public static bool DataOra(string s, out DateTime d) =>
            DateTime.TryParseExact((s ?? "").Trim(), FormatiDataOra, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            || DateTime.TryParse(s, It, DateTimeStyles.None, out d);

        public static TimeSpan Ora(string s) => TimeSpan.TryParse((s ?? "").Replace('.', ':'), CultureInfo.InvariantCulture, out var t) ? t : TimeSpan.Zero;

        /// <summary>Dates the app converts with Convert.ToDateTime: ISO order parses under any culture.</summary>
        public static string Iso(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        /// <summary>Dates the app only shows: Italian style.</summary>
        public static string Italiano(DateTime d) => d.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);

        public static string Giorno(DateTime d) => d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        public static double Distanza(double lat1, double lon1, double lat2, double lon2)
        {
            double r = Math.PI / 180, dLat = (lat2 - lat1) * r, dLon = (lon2 - lon1) * r;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        public static string F(double v) => v.ToString("0.000000", CultureInfo.InvariantCulture);
    }
}
