// Stand-in for the central dispatch service: the SOAP operations on sessions, positions and states,
// stands and their queues, shifts, settings, driver data and stand priority. One public method per
// operation, named and typed as talvalix.TalvaLix.WebService.Engine declares it; Soap.cs calls them
// under the state lock. Ret codes follow what src/clsWebService.cs switches on.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talvalix.TalvaLix.WebService;

namespace EngineServer
{
    partial class Centrale
    {
        public const string NonRiconosciuto = "Tassista non riconosciuto.";
        public readonly Stato S;
        /// <summary>Where the operator's notices go (the console).</summary>
        public Action<string> Avvisa = Console.WriteLine;
        readonly Random caso = new Random();

        public Centrale(Stato s) { S = s; }

        /// <summary>A result with Ret and TXMessageRet set and every other string member "" (the app calls ToString on them).</summary>
        public static T R<T>(string ret, string messaggio = "") where T : new()
        {
            var o = new T();
            foreach (var p in typeof(T).GetProperties())
                if (p.PropertyType == typeof(string) && p.CanWrite) p.SetValue(o, "");
            typeof(T).GetProperty("Ret")?.SetValue(o, ret);
            typeof(T).GetProperty("TXMessageRet")?.SetValue(o, messaggio ?? "");
            return o;
        }

        Tassista Chi(string id)
        {
            var t = S.TassistaById(id);
            if (t != null) t.UltimoContatto = DateTime.Now;
            return t;
        }

        Tassista Chi(long id) => Chi(id.ToString());

        static DataTable Tabella(string nome, params (string Nome, Type Tipo)[] colonne)
        {
            var dt = new DataTable(nome);
            foreach (var c in colonne) dt.Columns.Add(c.Nome, c.Tipo);
            return dt;
        }

        static bool Coordinate(string lat, string lon, out double la, out double lo)
        {
            lo = 0;
            return Testo.NumeroOk(lat, out la) & Testo.NumeroOk(lon, out lo) && CoordinateValide(la, lo);
        }

        static bool CoordinateValide(double la, double lo) => Math.Abs(la) <= 90 && Math.Abs(lo) <= 180 && !(la == 0 && lo == 0);

        // ---------------------------------------------------------------- session

        public Ret_Access Access(string Ext_User, string Ext_Pwd, string Ext_Token, long Ext_IDFlotta, string Ext_Version, string Ext_OSVersion)
        {
            var t = S.TassistaByUser(Ext_User);
            if (t == null || t.Password != Ext_Pwd) return R<Ret_Access>("0", "Utente o password errati.");
            if (Ext_IDFlotta != S.Flotta.Id) return R<Ret_Access>("0", "Utente non abilitato per questa flotta.");
            if (t.Sospeso) return R<Ret_Access>("50", "Utente sospeso: contattare la Centrale.");
            // The token the phone kept from its last login resumes that session; any other gets a new one,
            // which ends the session on the other phone (VerToken "50" there).
            if (string.IsNullOrEmpty(Ext_Token) || Ext_Token != t.Token)
                t.Token = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();
            t.Connesso = true;
            t.UltimoContatto = DateTime.Now;
            t.Versione = Ext_Version;
            t.VersioneOS = Ext_OSVersion;
            var r = R<Ret_Access>("1");
            r.Token = t.Token;
            r.IDTaxista = t.Id.ToString();
            r.TXFlotta = S.Flotta.Nome;
            return r;
        }

        public Ret_VerToken VerToken(string Ext_IDTaxista, string Ext_Token)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_VerToken>("0", NonRiconosciuto);
            if (t.Token == null) return R<Ret_VerToken>("50", "Sessione scaduta: effettuare nuovamente l'accesso.");
            if (t.Token != Ext_Token) return R<Ret_VerToken>("50", "Sessione terminata: accesso effettuato da un altro dispositivo.");
            return R<Ret_VerToken>("1");
        }

        public Ret_ConnettiNew ConnettiNew(string Ext_User, string Ext_Version, int Ext_FirstConnection, string Ext_OSVersion)
        {
            var t = S.TassistaByUser(Ext_User);
            if (t == null) return R<Ret_ConnettiNew>("99", "Utente non riconosciuto: contattare la Centrale.");
            if (t.Sospeso) return R<Ret_ConnettiNew>("99", "Utente sospeso: contattare la Centrale.");
            if (string.IsNullOrWhiteSpace(Ext_Version)) return R<Ret_ConnettiNew>("0", "Versione dell'applicazione non indicata.");
            t.UltimoContatto = DateTime.Now;
            t.Versione = Ext_Version;
            t.VersioneOS = Ext_OSVersion;
            bool vecchia = Version.TryParse(Ext_Version, out var v) && Version.TryParse(S.Flotta.VersioneMinima, out var min) && v < min;
            var r = S.Flotta.UpgradeRichiesto || vecchia
                ? R<Ret_ConnettiNew>("2", "E' disponibile una nuova versione di TalvaLix: aggiornare l'applicazione.")
                : R<Ret_ConnettiNew>("1");
            r.IDTaxista = t.Id.ToString();
            r.TXFlotta = S.Flotta.Nome;
            return r;
        }

        public Ret_Disconnetti Disconnetti(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_Disconnetti>("0", NonRiconosciuto);
            S.TogliDaCoda(t);
            t.Connesso = false;
            t.Token = null;
            t.Priorita = null;
            return R<Ret_Disconnetti>("1");
        }

        public Ret_VerPassword VerPassword(string Ext_IDTaxista, string Ext_Pwd)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_VerPassword>("0", NonRiconosciuto);
            if (t.Password != Ext_Pwd) return R<Ret_VerPassword>("50", "Password errata.");
            t.Connesso = true;
            return R<Ret_VerPassword>("1");
        }

        public Ret_SetPassword SetPassword(string Ext_IDTaxista, string Ext_Pwd, string Ext_PwdNew)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetPassword>("0", NonRiconosciuto);
            if (t.Password != Ext_Pwd) return R<Ret_SetPassword>("50", "Password attuale errata.");
            if ((Ext_PwdNew ?? "").Trim().Length < 4) return R<Ret_SetPassword>("50", "La nuova password deve contenere almeno 4 caratteri.");
            if (Ext_PwdNew == Ext_Pwd) return R<Ret_SetPassword>("50", "La nuova password deve essere diversa dalla precedente.");
            t.Password = Ext_PwdNew;
            return R<Ret_SetPassword>("1");
        }

        public Ret_LogShutdownStateApp LogShutdownStateApp(string Ext_IDTaxista, string Ext_StateApp)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_LogShutdownStateApp>("0", NonRiconosciuto);
            t.StatoChiusura = Ext_StateApp;
            return R<Ret_LogShutdownStateApp>("1");
        }

        public Ret_SetTurnOffDataMobile SetTurnOffDataMobile(string Ext_IDTaxista, string Ext_DateTime)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetTurnOffDataMobile>("0", NonRiconosciuto);
            if (!Testo.DataOra(Ext_DateTime, out var d)) return R<Ret_SetTurnOffDataMobile>("0", "Data non valida: atteso gg/mm/aaaa hh:mm.");
            t.SpentoDatiDal = Testo.Italiano(d);
            return R<Ret_SetTurnOffDataMobile>("1");
        }

        public Ret_Setting GetSetting(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_Setting>("0", NonRiconosciuto);
            var r = R<Ret_Setting>("1");
            r.TXNumPost = S.Posteggi.Count.ToString();
            r.BLRicercaPosteggi = S.Flotta.RicercaPosteggi;
            r.BLRicercaRaggio = S.Flotta.RicercaRaggio;
            r.BLRicercaVocalsint = S.Flotta.RicercaVocalsint;
            r.ICodiceLancio = S.Flotta.CodiceLancio;
            return r;
        }

        public Ret_DatiTassista GetDatiTassista(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_DatiTassista>("0", NonRiconosciuto);
            var r = R<Ret_DatiTassista>("1");
            r.TXNumeroCivico = t.NumeroCivico; r.TXNominativo = t.Nominativo; r.TXTel1 = t.Tel1; r.TXTel2 = t.Tel2;
            r.NGSMSystem = t.Gsm; r.TaxiSost = t.TaxiSost; r.TelSost1 = t.TelSost1; r.TelSost2 = t.TelSost2;
            r.ModelloAuto = t.Modello; r.TargaAuto = t.Targa; r.CaratteristicheAuto = t.Caratteristiche;
            r.CaratteristicheAltre = string.Join(", ", new[] { t.Altre }.Concat(t.Scelte.OrderBy(x => x).Where(S.ScelteOperative.ContainsKey).Select(x => S.ScelteOperative[x])).Where(x => x != ""));
            return r;
        }

        // ---------------------------------------------------------------- position and states

        public Ret_RefreshDataMobile RefreshDataMobile(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro, string Ext_IDisponibilita, string Ext_IVisibile, string Ext_IAvvisoTelefonico, int Ext_IDPosteggioDest)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_RefreshDataMobile>("0", NonRiconosciuto);
            if (!t.Connesso) return R<Ret_RefreshDataMobile>("50", "Sessione non attiva: effettuare nuovamente l'accesso.");
            bool fix = Ext_GpsFixed == "1";
            double la = 0, lo = 0;
            if (fix && !Coordinate(Ext_Latitudine, Ext_Longitudine, out la, out lo))
                return R<Ret_RefreshDataMobile>("51", "Coordinate GPS non valide: " + Ext_Latitudine + " " + Ext_Longitudine + ".");
            t.GpsFixed = fix;
            if (fix) { t.Lat = la; t.Lon = lo; }
            t.Tassametro = Ext_ITassametro == "0" || Ext_ITassametro == "1" ? Ext_ITassametro : "2";
            t.Disponibilita = Ext_IDisponibilita == "1" ? "1" : "0";
            t.Visibile = Ext_IVisibile == "1" ? "1" : "0";
            t.AvvisoTelefonico = Ext_IAvvisoTelefonico == "1" ? "1" : "0";
            t.IDPosteggioDest = S.PosteggioById(Ext_IDPosteggioDest) != null ? Ext_IDPosteggioDest : 0;

            var r = R<Ret_RefreshDataMobile>("1");
            r.TXSiglaEstesa = t.Sigla;
            var p = S.PosteggioDi(t);
            if (p != null)
            {
                r.IDPosteggioReg = p.Id;
                r.IOrdineReg = S.PosizioneInCoda(t);
                r.ITotAutoReg = p.Coda.Count;
                r.DtReg = Testo.Iso(t.DtReg);
            }
            r.ITurno = t.Turno;
            r.DtFineTurno = FineTurno(t);
            r.IAvvisoTelefonico = t.AvvisoTelefonico;
            r.ITassametro = t.Tassametro;
            r.IDisponibilita = t.Disponibilita;
            r.IVisibile = t.Visibile;
            r.IDPosteggioDest = t.IDPosteggioDest;
            var pr = S.PrioritaAttiva(t);
            r.prioritaPosteggioAttiva = pr != null;
            r.idPriorita = pr?.Id ?? 0;
            r.BLMessaggi = MessaggiRicevuti(t).Any(m => !m.Letto.Contains(t.Id)) ? "1" : "0";
            // The app stops at the first of: a ride waiting (BLCorsa), a voice offer (TXParamVS), a new
            // message (IDMessaggio); so only one of them is handed over per reply.
            r.BLCorsa = CorsaInArrivo(t) != null ? "1" : "0";
            r.TXParamVS = "";
            t.AvvisiVocali.RemoveAll(v => !AvvisoValido(v));
            if (r.BLCorsa == "0" && t.AvvisiVocali.Count > 0)
            {
                r.TXParamVS = t.AvvisiVocali[0];
                t.AvvisiVocali.RemoveAt(0);
            }
            if (r.BLCorsa == "0" && r.TXParamVS == "")
            {
                var nuovo = MessaggiRicevuti(t).Where(m => !m.Annunciato.Contains(t.Id) && !m.Letto.Contains(t.Id)).OrderBy(m => m.Id).FirstOrDefault();
                if (nuovo != null) { nuovo.Annunciato.Add(t.Id); r.IDMessaggio = nuovo.Id; }
            }
            t.RefreshRichiesto = false;
            return r;
        }

        public Ret_RefreshLatLon RefreshLatLon(string Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_Velocita)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_RefreshLatLon>("0", NonRiconosciuto);
            if (!CoordinateValide(Ext_Latitudine, Ext_Longitudine)) return R<Ret_RefreshLatLon>("0", "Coordinate GPS non valide.");
            t.Lat = Ext_Latitudine;
            t.Lon = Ext_Longitudine;
            t.Velocita = Ext_Velocita;
            t.GpsFixed = true;
            return R<Ret_RefreshLatLon>("1");
        }

        public Ret_WatchEvent2 WatchEvent2(long Ext_IDTaxista)
        {
            var r = new Ret_WatchEvent2 { Refresh = En_Refresh.Nessuno };
            var t = Chi(Ext_IDTaxista);
            if (t == null) return r;
            if (t.Connesso && (t.RefreshRichiesto || CorsaInArrivo(t) != null || t.AvvisiVocali.Any(AvvisoValido)
                || MessaggiRicevuti(t).Any(m => !m.Annunciato.Contains(t.Id) && !m.Letto.Contains(t.Id))))
                r.Refresh = En_Refresh.Richiesto;
            r.CorseInBox = S.Corse.Any(c => c.Stato == StatoCorsa.Box);
            var note = S.Note.Where(n => !n.DaTassista && n.PerTassista(t.Id)).ToList();
            r.PresenzaAudioMessaggi = note.Any(n => !n.Ascoltata.Contains(t.Id));
            foreach (var n in note.Where(n => !n.Notificata.Contains(t.Id)))
            {
                n.Notificata.Add(t.Id);
                if (n.ATutti) r.NotificaAudioMessaggi_aTutti = true; else r.NotificaAudioMessaggi_aMe = true;
            }
            r.idAudioMessaggioAscoltoImmediato = note.Where(n => n.Immediata && !n.Ascoltata.Contains(t.Id)).Select(n => n.Id).FirstOrDefault();
            return r;
        }

        public Ret_Ait Ait(string Ext_IDTaxista, string Ext_NSerie, string Ext_VersionSw, int Ext_NImpulsi)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_Ait>("0", NonRiconosciuto);
            if (string.IsNullOrWhiteSpace(Ext_NSerie)) return R<Ret_Ait>("0", "Numero di serie del tassametro mancante.");
            t.SerieTassametro = Ext_NSerie.Trim();
            t.VersioneTassametro = Ext_VersionSw;
            // A meter the centre does not know yet is registered with the pulses it reports (or the fleet default).
            if (!S.Tassametri.TryGetValue(t.SerieTassametro, out int impulsi))
                S.Tassametri[t.SerieTassametro] = impulsi = Ext_NImpulsi > 0 ? Ext_NImpulsi : S.Flotta.ImpulsiDefault;
            var r = R<Ret_Ait>("1");
            r.NImpulsi = impulsi;
            return r;
        }

        public Ret_StoreStatoTassametroForCorsa StoreStatoTassametroForCorsa(string Ext_IDTaxista, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_StoreStatoTassametroForCorsa>("0", NonRiconosciuto);
            if (Ext_ITassametro != "0" && Ext_ITassametro != "1" && Ext_ITassametro != "2")
                return R<Ret_StoreStatoTassametroForCorsa>("0", "Stato tassametro non valido.");
            t.Tassametro = Ext_ITassametro;
            if (Coordinate(Ext_Latitudine, Ext_Longitudine, out double la, out double lo)) { t.Lat = la; t.Lon = lo; }
            var c = S.CorsaById(t.IDCorsaCorrente);
            if (c == null || c.IDTaxista != t.Id || !Stato.Presa(c)) return R<Ret_StoreStatoTassametroForCorsa>("2", "Nessuna corsa in corso: stato registrato solo per il taxi.");
            c.StatiTassametro.Add(DateTime.Now.ToString("HH:mm:ss") + " " + Ext_ITassametro);
            return R<Ret_StoreStatoTassametroForCorsa>("1");
        }

        // ---------------------------------------------------------------- shifts

        DateTime FineTurno(Tassista t)
        {
            var tu = S.TurnoByCodice(t.Turno);
            if (tu == null) return t.DtFineTurno;
            Stato.IstanzaTurno(tu, DateTime.Now, out _, out var fin);
            return fin;
        }

        public DataTable GetListTurni(string Ext_IDTaxista)
        {
            Chi(Ext_IDTaxista);
            var dt = Tabella("Turni", ("ICodiceTurnoOperativo", typeof(int)), ("TXOraIni1", typeof(string)), ("TXOraFin1", typeof(string)),
                ("IMinCollabBefore", typeof(int)), ("IMinCollabAfter", typeof(int)));
            foreach (var tu in S.Turni.OrderBy(x => x.Codice)) dt.Rows.Add(tu.Codice, tu.Inizio, tu.Fine, tu.CollabPrima, tu.CollabDopo);
            return dt;
        }

        public Ret_SelezionaTurno SelezionaTurno(string Ext_IDTaxista, int Ext_ITurno)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SelezionaTurno>("0", NonRiconosciuto);
            if (Ext_ITurno == 0)
            {
                // Leaving a shift starts the 60 minutes of extraordinary collaboration (DtFineTurno).
                if (t.Turno != 0) t.DtFineTurno = DateTime.Now;
                t.Turno = 0;
                return R<Ret_SelezionaTurno>("1");
            }
            if (S.TurnoByCodice(Ext_ITurno) == null) return R<Ret_SelezionaTurno>("50", "Turno " + Ext_ITurno + " inesistente.");
            if (t.Turno != 0 && t.Turno != Ext_ITurno && t.IDPosteggio > 0)
                return R<Ret_SelezionaTurno>("51", "Impossibile cambiare turno durante la registrazione al posteggio: annullare prima la registrazione.");
            t.Turno = Ext_ITurno;
            return R<Ret_SelezionaTurno>("1");
        }

        // ---------------------------------------------------------------- stands

        public DataTable GetListPosteggi(string Ext_IDTaxista)
        {
            Chi(Ext_IDTaxista);
            var cols = new List<(string, Type)> { ("IDPosteggio", typeof(int)), ("Descrizione", typeof(string)), ("INLunghezza", typeof(int)),
                ("Latitudine", typeof(double)), ("Longitudine", typeof(double)) };
            for (int k = 1; k <= 4; k++) { cols.Add(("Lat" + k, typeof(double))); cols.Add(("Lon" + k, typeof(double))); }
            var dt = Tabella("Posteggi", cols.ToArray());
            foreach (var p in S.Posteggi)
                dt.Rows.Add(p.Id, p.Nome, p.Lunghezza, p.Lat, p.Lon, p.LatV[1], p.LonV[1], p.LatV[2], p.LonV[2], p.LatV[3], p.LonV[3], p.LatV[4], p.LonV[4]);
            return dt;
        }

        public Ret_RegistrazioneAlPosteggio RegistrazioneAlPosteggio(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata, bool Ext_VerificaUltimaCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_RegistrazioneAlPosteggio>("0", NonRiconosciuto);
            if (!t.Connesso) return R<Ret_RegistrazioneAlPosteggio>("0", "Sessione non attiva: effettuare nuovamente l'accesso.");
            var p = S.PosteggioById(Ext_IDPosteggio);
            if (p == null) return R<Ret_RegistrazioneAlPosteggio>("0", "Posteggio " + Ext_IDPosteggio + " inesistente.");
            if (t.Disponibilita != "1") return R<Ret_RegistrazioneAlPosteggio>("50", "Non risulti disponibile: impossibile registrarsi al posteggio.");
            if (t.Tassametro == "0") return R<Ret_RegistrazioneAlPosteggio>("51", "Tassametro occupato: impossibile registrarsi al posteggio.");
            var ultima = S.UltimaCorsa(t);
            if (Ext_VerificaUltimaCorsa && ultima != null && ultima.Stato == StatoCorsa.Accettata)
                return R<Ret_RegistrazioneAlPosteggio>("52", "Risulta ancora in corso la corsa " + ultima.Id + " (" + ultima.Indirizzo + ") senza conferma di prelevamento. Registrarsi comunque al posteggio " + p.Nome + "?");
            double la = 0, lo = 0;
            bool fix = Ext_GpsFixed == "1" && Coordinate(Ext_Latitudine, Ext_Longitudine, out la, out lo);
            if (fix) { t.Lat = la; t.Lon = lo; t.GpsFixed = true; }
            bool verificata = Ext_PosizioneVerificata == "1" || (fix && S.DentroPosteggio(p, t.Lat, t.Lon));
            if (t.IDPosteggio != p.Id)
            {
                S.TogliDaCoda(t);
                // A valid priority for this stand puts the driver at the head of the queue and is used up.
                var pr = S.PrioritaAttiva(t);
                if (pr != null && pr.IDPosteggio == p.Id) p.Coda.Insert(0, t.Id); else p.Coda.Add(t.Id);
                foreach (var id in p.Coda) { var o = S.TassistaById(id); if (o != null && o != t) o.RefreshRichiesto = true; }
                t.IDPosteggio = p.Id;
                t.DtReg = DateTime.Now;
                t.PosizioneVerificata = verificata;
            }
            else t.PosizioneVerificata |= verificata;
            t.Priorita = null;
            var r = R<Ret_RegistrazioneAlPosteggio>("1");
            r.IDPosteggioReg = p.Id;
            r.IOrdineReg = S.PosizioneInCoda(t);
            r.ITotAutoReg = p.Coda.Count;
            r.DtReg = Testo.Iso(t.DtReg);
            r.BLPRaggio = t.OpzRaggio; r.BLPPost2 = t.OpzPost2; r.BLPPost3 = t.OpzPost3;
            return r;
        }

        public Ret_SetPosizioneVerificata SetPosizioneVerificata(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetPosizioneVerificata>("0", NonRiconosciuto);
            var p = S.PosteggioDi(t);
            if (p == null || p.Id != Ext_IDPosteggio) return R<Ret_SetPosizioneVerificata>("0", "Non risulti registrato al posteggio indicato.");
            if (Ext_GpsFixed != "1" || !Coordinate(Ext_Latitudine, Ext_Longitudine, out double la, out double lo))
                return R<Ret_SetPosizioneVerificata>("0", "Posizione GPS non disponibile.");
            t.Lat = la; t.Lon = lo;
            if (!S.DentroPosteggio(p, la, lo)) return R<Ret_SetPosizioneVerificata>("0", "La posizione non risulta all'interno del posteggio " + p.Nome + ".");
            t.PosizioneVerificata = true;
            return R<Ret_SetPosizioneVerificata>("1");
        }

        public Ret_DeRegistrazioneAlPosteggio DeRegistrazioneAlPosteggio(string Ext_IDTaxista, En_TipoDeregistrazione Ext_TipoDeregistrazione)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_DeRegistrazioneAlPosteggio>("0", NonRiconosciuto);
            var p = S.PosteggioDi(t);
            if (p == null) return R<Ret_DeRegistrazioneAlPosteggio>("0", "Non risulti registrato ad alcun posteggio.");
            S.TogliDaCoda(t);
            Avvisa($"  {t.Sigla} lascia il posteggio {p.Nome} ({Ext_TipoDeregistrazione})");
            return R<Ret_DeRegistrazioneAlPosteggio>("1");
        }

        public Ret_RiordinaCodaPosteggio RiordinaCodaPosteggio(long Ext_IDTaxista, long Ext_IDPosteggio, int Ext_NuovaPosizione)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_RiordinaCodaPosteggio>("0", NonRiconosciuto);
            var p = S.PosteggioDi(t);
            if (p == null || p.Id != Ext_IDPosteggio) return R<Ret_RiordinaCodaPosteggio>("0", "Non risulti registrato al posteggio indicato.");
            if (Ext_NuovaPosizione < 1 || Ext_NuovaPosizione > p.Coda.Count)
                return R<Ret_RiordinaCodaPosteggio>("50", "Posizione " + Ext_NuovaPosizione + " non valida: in coda ci sono " + p.Coda.Count + " taxi.");
            p.Coda.Remove(t.Id);
            p.Coda.Insert(Ext_NuovaPosizione - 1, t.Id);
            foreach (var id in p.Coda) { var o = S.TassistaById(id); if (o != null) o.RefreshRichiesto = true; }
            return R<Ret_RiordinaCodaPosteggio>("1");
        }

        public DataTable GetListaRegistrati(string Ext_IDTaxista, long Ext_IDPosteggio)
        {
            Chi(Ext_IDTaxista);
            var dt = Tabella("Registrati", ("idTaxista", typeof(int)), ("TXSigla", typeof(string)), ("Minuti", typeof(int)),
                ("BLPosVerReg", typeof(int)), ("InCollaborazione", typeof(int)), ("IsPriorita", typeof(int)));
            var p = S.PosteggioById(Ext_IDPosteggio);
            if (p == null) return dt;
            var now = DateTime.Now;
            foreach (var o in S.Tassisti)
            {
                var pr = S.PrioritaAttiva(o);
                if (pr != null && pr.IDPosteggio == p.Id)
                    dt.Rows.Add((int)o.Id, o.Sigla, (int)(now - pr.DtCreata).TotalMinutes, 0, S.InCollaborazione(o, now) ? 1 : 0, 1);
            }
            foreach (var id in p.Coda)
            {
                var o = S.TassistaById(id);
                dt.Rows.Add((int)o.Id, o.Sigla, (int)(now - o.DtReg).TotalMinutes, o.PosizioneVerificata ? 1 : 0, S.InCollaborazione(o, now) ? 1 : 0, 0);
            }
            return dt;
        }

        public DataTable GetSituazionePosteggi(long Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_IDPosteggio)
        {
            Chi(Ext_IDTaxista);
            var dt = Tabella("SituazionePosteggi", ("IDPosteggio", typeof(int)), ("NTime", typeof(int)), ("NAuto", typeof(int)),
                ("NAutoInC", typeof(int)), ("NPrenotOK", typeof(int)), ("NPrenotKO", typeof(int)));
            var now = DateTime.Now;
            // The app keeps six slots: one row per stand (the first six), or only the asked one.
            foreach (var p in S.Posteggi.Where(x => Ext_IDPosteggio <= 0 || x.Id == Ext_IDPosteggio).Take(6))
            {
                var coda = p.Coda.Select(S.TassistaById).Where(o => o != null).ToList();
                int attesa = coda.Count > 0 ? (int)(now - coda[0].DtReg).TotalMinutes : 0;
                dt.Rows.Add((int)p.Id, attesa, coda.Count, coda.Count(o => S.InCollaborazione(o, now)),
                    coda.Count(o => o.PosizioneVerificata), coda.Count(o => !o.PosizioneVerificata));
            }
            return dt;
        }

        public DataTable GetListTurniPosteggio(string Ext_IDTaxista, long Ext_IDPosteggio)
        {
            Chi(Ext_IDTaxista);
            var p = S.PosteggioById(Ext_IDPosteggio);
            if (p == null) return null;
            var dt = Tabella("TurniPosteggio", ("IOrdineReg", typeof(int)), ("ITurno", typeof(int)), ("TXOraIni1", typeof(string)),
                ("TXOraFin1", typeof(string)), ("PrenotOK", typeof(short)), ("PrenotKO", typeof(short)));
            // One row per shift: how many of the queue's drivers work it, with verified / unverified position.
            int n = 0;
            foreach (var tu in S.Turni.OrderBy(x => x.Codice))
            {
                var coda = p.Coda.Select(S.TassistaById).Where(o => o != null && o.Turno == tu.Codice).ToList();
                dt.Rows.Add(++n, tu.Codice, tu.Inizio, tu.Fine, (short)coda.Count(o => o.PosizioneVerificata), (short)coda.Count(o => !o.PosizioneVerificata));
            }
            return dt;
        }

        public Ret_SetCoordPosteggio SetCoordPosteggio(string Ext_IDTaxista, long Ext_IDPosteggio, double Ext_Latitudine, double Ext_Longitudine, int Ext_NumberPoint)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetCoordPosteggio>("0", NonRiconosciuto);
            var p = S.PosteggioById(Ext_IDPosteggio);
            if (p == null) return R<Ret_SetCoordPosteggio>("0", "Posteggio " + Ext_IDPosteggio + " inesistente.");
            if (Ext_NumberPoint < 0 || Ext_NumberPoint > 4) return R<Ret_SetCoordPosteggio>("0", "Punto " + Ext_NumberPoint + " non valido (0 = centro, 1-4 = vertici).");
            if (!CoordinateValide(Ext_Latitudine, Ext_Longitudine)) return R<Ret_SetCoordPosteggio>("0", "Posizione GPS non valida.");
            if (Ext_NumberPoint == 0) { p.Lat = Ext_Latitudine; p.Lon = Ext_Longitudine; }
            else { p.LatV[Ext_NumberPoint] = Ext_Latitudine; p.LonV[Ext_NumberPoint] = Ext_Longitudine; }
            Avvisa($"  {t.Sigla} rileva il punto {Ext_NumberPoint} del posteggio {p.Nome}: {Testo.F(Ext_Latitudine)} {Testo.F(Ext_Longitudine)}");
            return R<Ret_SetCoordPosteggio>("1");
        }

        public Ret_GetScelteAlPosteggio GetScelteAlPosteggio(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_GetScelteAlPosteggio>("0", NonRiconosciuto);
            var r = R<Ret_GetScelteAlPosteggio>("1");
            r.BLPRaggio = t.OpzRaggio; r.BLPPost2 = t.OpzPost2; r.BLPPost3 = t.OpzPost3;
            return r;
        }

        public Ret_SetScelteAlPosteggio SetScelteAlPosteggio(string Ext_IDTaxista, int Ext_BLPRaggio, int Ext_BLPPost2, int Ext_BLPPost3)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetScelteAlPosteggio>("0", NonRiconosciuto);
            if (new[] { Ext_BLPRaggio, Ext_BLPPost2, Ext_BLPPost3 }.Any(v => v != 0 && v != 1)) return R<Ret_SetScelteAlPosteggio>("0", "Valore delle opzioni non valido.");
            t.OpzRaggio = Ext_BLPRaggio == 1; t.OpzPost2 = Ext_BLPPost2 == 1; t.OpzPost3 = Ext_BLPPost3 == 1;
            return R<Ret_SetScelteAlPosteggio>("1");
        }

        // ---------------------------------------------------------------- stand priority

        Ret_PrioritaAlPosteggio RetPriorita(Priorita pr)
        {
            var r = R<Ret_PrioritaAlPosteggio>("1");
            r.idPriorita = pr.Id;
            r.nomePosteggio = S.PosteggioById(pr.IDPosteggio)?.Nome ?? "";
            r.dtCreated = pr.DtCreata;
            r.tempoValidita = S.Flotta.MinutiPriorita * 60;   // seconds, as the app counts them
            r.NumRinnovi = pr.Rinnovi;
            return r;
        }

        public Ret_PrioritaAlPosteggio PrioritaAlPosteggio(long Ext_IDTaxista, long Ext_IDCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_PrioritaAlPosteggio>("0", NonRiconosciuto);
            var c = S.CorsaById(Ext_IDCorsa);
            if (c == null || c.IDTaxista != t.Id || !Stato.Presa(c)) return R<Ret_PrioritaAlPosteggio>("0", "Corsa " + Ext_IDCorsa + " non trovata tra le tue corse.");
            if (c.IDPosteggioPartenza == 0) return R<Ret_PrioritaAlPosteggio>("50", "La corsa " + c.Id + " non e' partita da un posteggio: priorita' non disponibile.");
            if (t.Priorita != null && t.Priorita.IDCorsa == c.Id)
            {
                if (t.Priorita.Rinnovi >= S.Flotta.MaxRinnovi) return R<Ret_PrioritaAlPosteggio>("50", "Numero massimo di rinnovi raggiunto (" + S.Flotta.MaxRinnovi + ").");
                t.Priorita.Rinnovi++;
                t.Priorita.DtCreata = DateTime.Now;
            }
            else t.Priorita = new Priorita { Id = S.NuovoId(), IDCorsa = c.Id, IDPosteggio = c.IDPosteggioPartenza, DtCreata = DateTime.Now };
            return RetPriorita(t.Priorita);
        }

        public Ret_PrioritaAlPosteggio GetPrioritaAlPosteggio(long Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_PrioritaAlPosteggio>("0", NonRiconosciuto);
            var pr = S.PrioritaAttiva(t);
            return pr == null ? R<Ret_PrioritaAlPosteggio>("50", "Nessuna priorita' attiva al posteggio.") : RetPriorita(pr);
        }

        public Ret_AnnullaPrioritaAlPosteggio AnnullaPrioritaAlPosteggio(long Ext_IDTaxista, long Ext_IDPriorita)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_AnnullaPrioritaAlPosteggio>("0", NonRiconosciuto);
            if (t.Priorita == null || t.Priorita.Id != Ext_IDPriorita) return R<Ret_AnnullaPrioritaAlPosteggio>("50", "Priorita' non trovata o gia' annullata.");
            t.Priorita = null;
            return R<Ret_AnnullaPrioritaAlPosteggio>("1");
        }

        // ---------------------------------------------------------------- fleet

        public Ret_DatiFlotta GetDatiFlotta(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_DatiFlotta>("0", NonRiconosciuto);
            var attivi = S.Tassisti.Where(S.Attivo).ToList();
            var r = R<Ret_DatiFlotta>("1");
            r.Totale = S.Tassisti.Count;
            r.InPiazza = attivi.Count;
            r.AiPosteggi = attivi.Count(o => o.IDPosteggio > 0);
            r.MovOccupati = attivi.Count(o => o.IDPosteggio == 0 && o.Tassametro == "0");
            r.MovLiberi = attivi.Count(o => o.IDPosteggio == 0 && o.Tassametro != "0");
            return r;
        }
    }
}
