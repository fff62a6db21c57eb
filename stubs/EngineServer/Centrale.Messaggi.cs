// Stand-in for the central dispatch service: the SOAP operations on text messages, voice notes,
// tickets (8888, URI, other sources), operating choices and the basic access / registration.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talvalix.TalvaLix.WebService;

namespace EngineServer
{
    partial class Centrale
    {
        public const long ACentrale = -1;

        // ---------------------------------------------------------------- text messages

        public Messaggio NuovoMessaggio(long mittente, long destinatario, string titolo, string testo, long idCorsa = 0, int tipo = 0)
        {
            var m = new Messaggio { Id = S.NuovoId(), Mittente = mittente, Destinatario = destinatario, Titolo = titolo, Testo = testo, IDCorsa = idCorsa, Tipo = tipo, Dt = DateTime.Now };
            S.Messaggi.Add(m);
            foreach (var t in S.Tassisti.Where(t => Ricevuto(m, t))) t.RefreshRichiesto = true;
            return m;
        }

        /// <summary>Messages in a driver's inbox: sent to it, or to everybody by someone else.</summary>
        static bool Ricevuto(Messaggio m, Tassista t) => m.Destinatario == t.Id || (m.Destinatario == 0 && m.Mittente != t.Id);

        IEnumerable<Messaggio> MessaggiRicevuti(Tassista t) => S.Messaggi.Where(m => Ricevuto(m, t) && !m.Archiviato.Contains(t.Id));

        public Ret_InviaMessaggio InviaMessaggio(string Ext_IDTaxista, string Ext_Testo, bool Ext_Tutti)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_InviaMessaggio>("0", NonRiconosciuto);
            if (string.IsNullOrWhiteSpace(Ext_Testo)) return R<Ret_InviaMessaggio>("0", "Il testo del messaggio e' vuoto.");
            var m = NuovoMessaggio(t.Id, Ext_Tutti ? 0 : ACentrale, "MESSAGGIO DA " + t.Sigla, Ext_Testo.Trim());
            Avvisa($"  MESSAGGIO {m.Id} da {t.Sigla} {(Ext_Tutti ? "a TUTTI" : "alla Centrale")}: {m.Testo}");
            return R<Ret_InviaMessaggio>("1");
        }

        public DataTable GetListMessaggi(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            var dt = Tabella("Messaggi", ("IDMessaggio", typeof(int)), ("IDTaxista", typeof(int)), ("DTSpedizione", typeof(string)),
                ("TXTitolo", typeof(string)), ("IStato", typeof(int)), ("IDCorsa", typeof(int)));
            if (t == null) return dt;
            // Newest first, at most 30 (the app's list has 30 slots); IDTaxista 0 = sent to everybody.
            foreach (var m in MessaggiRicevuti(t).OrderByDescending(m => m.Id).Take(30))
                dt.Rows.Add((int)m.Id, (int)Math.Max(0, m.Destinatario), Testo.Iso(m.Dt), m.Titolo, m.Letto.Contains(t.Id) ? 1 : 0, (int)m.IDCorsa);
            return dt;
        }

        public Ret_GetMessaggio GetMessaggio(string Ext_IDTaxista, long Ext_IDMessaggio)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_GetMessaggio>("0", NonRiconosciuto);
            var m = S.Messaggi.FirstOrDefault(x => x.Id == Ext_IDMessaggio && Ricevuto(x, t));
            if (m == null) return R<Ret_GetMessaggio>("0", "Messaggio " + Ext_IDMessaggio + " non trovato.");
            m.Letto.Add(t.Id);
            m.Annunciato.Add(t.Id);
            var r = R<Ret_GetMessaggio>("1");
            r.IDMessaggio = m.Id; r.IDTaxista = Math.Max(0, m.Destinatario); r.DTSpedizione = Testo.Iso(m.Dt); r.ITipo = m.Tipo;
            r.TXTitolo = m.Titolo; r.TXTesto = m.Testo; r.IStato = 1; r.IDCorsa = m.IDCorsa;
            return r;
        }

        public Ret_SetMessaggioArchiviato SetMessaggioArchiviato(string Ext_IDTaxista, long[] Ext_ArIDMessaggio)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetMessaggioArchiviato>("0", NonRiconosciuto);
            if (Ext_ArIDMessaggio == null || Ext_ArIDMessaggio.Length == 0) return R<Ret_SetMessaggioArchiviato>("0", "Nessun messaggio selezionato.");
            var trovati = MessaggiRicevuti(t).Where(m => Ext_ArIDMessaggio.Contains(m.Id)).ToList();
            if (trovati.Count == 0) return R<Ret_SetMessaggioArchiviato>("0", "Messaggi non trovati.");
            foreach (var m in trovati) { m.Archiviato.Add(t.Id); m.Letto.Add(t.Id); }
            return R<Ret_SetMessaggioArchiviato>("1");
        }

        public Ret_SetStatoRiagganciata SetStatoRiagganciata(string Ext_IDTaxista, long Ext_IDCorsa, En_IStatoConfermaTel Ext_Stato)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetStatoRiagganciata>("0", NonRiconosciuto);
            var c = S.CorsaById(Ext_IDCorsa);
            if (c == null) return R<Ret_SetStatoRiagganciata>("0", "Corsa " + Ext_IDCorsa + " inesistente.");
            bool si = Ext_Stato == En_IStatoConfermaTel.RiagganciataSiPortaSullaCorsa;
            c.Riagganciata = (si ? "SI " : "NO ") + t.Sigla;
            Avvisa($"  CORSA {c.Id} riagganciata: {t.Sigla} {(si ? "SI PORTA" : "NON SI PORTA")} sulla corsa");
            return R<Ret_SetStatoRiagganciata>("1", si ? "Comunicato alla Centrale: ti porti sulla corsa " + c.Id + "." : "Comunicato alla Centrale: non ti porti sulla corsa " + c.Id + ".");
        }

        public DataTable GetListMessaggiPrecompilati(string Ext_IDTaxista)
        {
            Chi(Ext_IDTaxista);
            var dt = Tabella("MessaggiPrecompilati", ("TXTesto", typeof(string)));
            foreach (var s in S.Precompilati) dt.Rows.Add(s);
            return dt;
        }

        // ---------------------------------------------------------------- voice notes

        public Ret_AudioMessaggio[] GetAudioMessaggi(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return new[] { R<Ret_AudioMessaggio>("0", NonRiconosciuto) };
            var note = S.Note.Where(n => n.PerTassista(t.Id)).OrderBy(n => n.Dt).ToList();
            if (note.Count == 0) return new[] { R<Ret_AudioMessaggio>("50", "Nessun messaggio vocale.") };
            return note.Select(n =>
            {
                var r = R<Ret_AudioMessaggio>("1");
                r.id = n.Id; r.idTaxista = t.Id; r.idFile = n.IdFile; r.durata = n.Durata; r.Dt = n.Dt;
                // Mittente "1" = the driver's own note (Letto once the centre listened), "0" = from the centre.
                r.Mittente = n.DaTassista ? "1" : "0";
                r.aTutti = n.ATutti;
                r.stato = n.Ascoltata.Contains(n.DaTassista ? 0 : t.Id) ? En_StatoAudioMessaggio.Letto : En_StatoAudioMessaggio.Leggere;
                return r;
            }).ToArray();
        }

        public Ret_SetAudioMessaggio SetAudioMessaggio(string Ext_IDTaxista, long Ext_IDAudioMessaggio)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetAudioMessaggio>("0", NonRiconosciuto);
            var n = S.Note.FirstOrDefault(x => x.Id == Ext_IDAudioMessaggio && !x.DaTassista && x.PerTassista(t.Id));
            if (n == null) return R<Ret_SetAudioMessaggio>("50", "Messaggio vocale " + Ext_IDAudioMessaggio + " non trovato.");
            n.Ascoltata.Add(t.Id);
            return R<Ret_SetAudioMessaggio>("1");
        }

        public Ret_AddAudioMessaggio AddAudioMessaggio(string Ext_IDTaxista, long Ext_IDFile, int Ext_Durata)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_AddAudioMessaggio>("0", NonRiconosciuto);
            if (!S.FileAudio.ContainsKey(Ext_IDFile)) return R<Ret_AddAudioMessaggio>("50", "File audio " + Ext_IDFile + " non ricevuto: ripetere la registrazione.");
            if (S.Note.Any(n => n.IdFile == Ext_IDFile)) return R<Ret_AddAudioMessaggio>("50", "Messaggio vocale gia' inviato.");
            if (Ext_Durata < 0) return R<Ret_AddAudioMessaggio>("0", "Durata non valida.");
            var nota = new NotaAudio { Id = S.NuovoId(), IdFile = Ext_IDFile, IDTaxista = t.Id, DaTassista = true, Durata = Ext_Durata, Dt = DateTime.Now };
            S.Note.Add(nota);
            Avvisa($"  NOTA VOCALE {nota.Id} da {t.Sigla}: file {Ext_IDFile}, {Ext_Durata} s (listen {nota.Id})");
            return R<Ret_AddAudioMessaggio>("1");
        }

        /// <summary>Stores an uploaded recording (upload.php) and returns its file id.</summary>
        public long NuovoFileAudio(byte[] dati, string tipo, string utente)
        {
            long id = S.FileAudio.Count == 0 ? 1 : S.FileAudio.Keys.Max() + 1;
            S.FileAudio[id] = new FileAudio { Id = id, Dati = dati, Tipo = tipo, Utente = utente, Dt = DateTime.Now };
            return id;
        }

        /// <summary>A note from the centre to one driver (or to all when t is null); immediate ones open the player on the phone.</summary>
        public NotaAudio NotaDallaCentrale(Tassista t, bool immediata, byte[] dati, int durata)
        {
            long file = NuovoFileAudio(dati, "operatore", "centrale");
            var n = new NotaAudio { Id = S.NuovoId(), IdFile = file, IDTaxista = t?.Id ?? 0, Immediata = immediata, Durata = durata, Dt = DateTime.Now };
            S.Note.Add(n);
            return n;
        }

        // ---------------------------------------------------------------- tickets

        TicketNoto TicketNoto(string tipo, string codice) =>
            S.TicketNoti.FirstOrDefault(k => k.Tipo == tipo && string.Equals(k.Codice, (codice ?? "").Trim(), StringComparison.OrdinalIgnoreCase));

        TicketRicevuto Comunicato(string tipo, string codice) =>
            S.Ticket.FirstOrDefault(x => x.Tipo == tipo && string.Equals(x.Codice, (codice ?? "").Trim(), StringComparison.OrdinalIgnoreCase));

        TicketRicevuto Registra(Tassista t, string tipo, string codice, decimal importo)
        {
            var r = new TicketRicevuto { Id = S.NuovoId(), IDTaxista = t.Id, Tipo = tipo, Codice = codice.Trim().ToUpperInvariant(), Importo = importo, Data = DateTime.Now };
            S.Ticket.Add(r);
            Avvisa($"  TICKET {tipo} {r.Codice} da {t.Sigla}: {importo:0.00}");
            return r;
        }

        public Ret_VerTicket8888 VerTicket8888(string Ext_IDTaxista, string Ext_Codice)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_VerTicket8888>("0", NonRiconosciuto);
            var k = TicketNoto("8888", Ext_Codice);
            if (k == null) return R<Ret_VerTicket8888>("50", "Ticket " + Ext_Codice + " inesistente.");
            var gia = Comunicato("8888", k.Codice);
            var r = R<Ret_VerTicket8888>("1");
            r.TXID = k.Codice; r.Cliente = k.Cliente; r.ITipologia = k.Tipologia;
            r.IStato = gia != null ? (byte)4 : k.StatoIniziale;
            r.BLAnnullato = (byte)(k.Annullato ? 1 : 0);
            r.MNImporto = gia?.Importo ?? k.Importo;
            return r;
        }

        public Ret_SetTicket8888 SetTicket8888(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetTicket8888>("0", NonRiconosciuto);
            var k = TicketNoto("8888", Ext_TXID);
            if (k == null) return R<Ret_SetTicket8888>("0", "Ticket " + Ext_TXID + " inesistente.");
            if (k.Annullato || k.StatoIniziale == 3) return R<Ret_SetTicket8888>("51", "Ticket " + k.Codice + " non utilizzabile (annullato o rientrato in Centrale).");
            decimal importo = k.Tipologia == 3 ? k.Importo : Ext_MNImporto;
            if (importo <= 0) return R<Ret_SetTicket8888>("51", "Importo non valido.");
            var gia = Comunicato("8888", k.Codice);
            if (gia != null && gia.IDTaxista != t.Id) return R<Ret_SetTicket8888>("51", "Ticket " + k.Codice + " gia' comunicato da un altro taxi.");
            if (gia != null)
            {
                gia.Importo = importo;
                gia.Data = DateTime.Now;
                return R<Ret_SetTicket8888>("50", "Ticket " + k.Codice + " gia' comunicato: importo aggiornato a " + importo.ToString("0.00", Testo.It) + ".");
            }
            Registra(t, "8888", k.Codice, importo);
            return R<Ret_SetTicket8888>("1");
        }

        public Ret_VerTicketURI VerTicketURI(string Ext_IDTaxista, string Ext_Codice)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_VerTicketURI>("0", NonRiconosciuto);
            var k = TicketNoto("URI", Ext_Codice);
            if (k == null) return R<Ret_VerTicketURI>("52", "Ticket URI " + Ext_Codice + " inesistente.");
            if (k.Annullato) return R<Ret_VerTicketURI>("51", "Ticket URI " + k.Codice + " annullato.");
            if (Comunicato("URI", k.Codice) != null) return R<Ret_VerTicketURI>("50", "Ticket URI " + k.Codice + " gia' comunicato.");
            var r = R<Ret_VerTicketURI>("1");
            r.TXID = k.Codice; r.TXMessaggio = k.Messaggio; r.MNImporto = k.Importo;
            return r;
        }

        public Ret_SetTicketURI SetTicketURI(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto, string Ext_TXPartenza, string Ext_TXDestinazione)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetTicketURI>("0", NonRiconosciuto);
            var k = TicketNoto("URI", Ext_TXID);
            if (k == null) return R<Ret_SetTicketURI>("52", "Ticket URI " + Ext_TXID + " inesistente.");
            if (k.Annullato) return R<Ret_SetTicketURI>("51", "Ticket URI " + k.Codice + " annullato.");
            if (Comunicato("URI", k.Codice) != null) return R<Ret_SetTicketURI>("50", "Ticket URI " + k.Codice + " gia' comunicato.");
            if (Ext_MNImporto <= 0) return R<Ret_SetTicketURI>("0", "Importo non valido.");
            if (string.IsNullOrWhiteSpace(Ext_TXPartenza) || string.IsNullOrWhiteSpace(Ext_TXDestinazione))
                return R<Ret_SetTicketURI>("0", "Indicare partenza e destinazione.");
            var r = Registra(t, "URI", k.Codice, Ext_MNImporto);
            r.Partenza = Ext_TXPartenza.Trim(); r.Destinazione = Ext_TXDestinazione.Trim();
            return R<Ret_SetTicketURI>("1", "Ticket URI " + k.Codice + " comunicato correttamente.");
        }

        public Ret_SetTicketALTRI SetTicketALTRI(string Ext_IDTaxista, string Ext_TXID, long Ext_IDProvenienza, decimal Ext_MNImporto)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetTicketALTRI>("0", NonRiconosciuto);
            if (string.IsNullOrWhiteSpace(Ext_TXID)) return R<Ret_SetTicketALTRI>("0", "Codice del ticket mancante.");
            if (!S.Provenienze.ContainsKey(Ext_IDProvenienza)) return R<Ret_SetTicketALTRI>("50", "Provenienza " + Ext_IDProvenienza + " non valida.");
            if (Ext_MNImporto <= 0) return R<Ret_SetTicketALTRI>("51", "Importo non valido.");
            if (S.Ticket.Any(x => x.Tipo == "ALTRI" && x.IDProvenienza == Ext_IDProvenienza && string.Equals(x.Codice, Ext_TXID.Trim(), StringComparison.OrdinalIgnoreCase)))
                return R<Ret_SetTicketALTRI>("50", "Ticket " + Ext_TXID.Trim() + " gia' comunicato.");
            Registra(t, "ALTRI", Ext_TXID, Ext_MNImporto).IDProvenienza = Ext_IDProvenienza;
            return R<Ret_SetTicketALTRI>("1");
        }

        public Ret_EliminaTicket EliminaTicket(string Ext_IDTaxista, long Ext_IDRicezioneTicket)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_EliminaTicket>("0", NonRiconosciuto);
            var r = S.Ticket.FirstOrDefault(x => x.Id == Ext_IDRicezioneTicket && x.IDTaxista == t.Id);
            if (r == null) return R<Ret_EliminaTicket>("50", "Ticket non trovato tra i tuoi ticket.");
            S.Ticket.Remove(r);
            Avvisa($"  TICKET {r.Tipo} {r.Codice} eliminato da {t.Sigla}");
            return R<Ret_EliminaTicket>("1");
        }

        public DataTable GetTCKElenco(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return null;
            var dt = Tabella("ElencoTicket", ("IDRicezioneTicket", typeof(int)), ("Data", typeof(DateTime)), ("Codice", typeof(string)), ("Tipo", typeof(string)), ("Importo", typeof(decimal)));
            foreach (var r in S.Ticket.Where(x => x.IDTaxista == t.Id).OrderByDescending(x => x.Data))
                dt.Rows.Add((int)r.Id, r.Data, r.Codice, r.Tipo == "ALTRI" && S.Provenienze.TryGetValue(r.IDProvenienza, out var p) ? p : r.Tipo, r.Importo);
            return dt;
        }

        public DataTable GetListTckProvenienze(string Ext_IDTaxista)
        {
            Chi(Ext_IDTaxista);
            var dt = Tabella("Provenienze", ("IDProvenienza", typeof(int)), ("TXDescrizione", typeof(string)));
            foreach (var p in S.Provenienze.OrderBy(x => x.Key)) dt.Rows.Add((int)p.Key, p.Value);
            return dt;
        }

        // ---------------------------------------------------------------- operating choices

        public DataTable GetScelteOperative(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            var dt = Tabella("ScelteOperative", ("IDCaratCorsa", typeof(int)), ("TXDescrizione", typeof(string)), ("Selezionata", typeof(int)));
            foreach (var s in S.ScelteOperative.OrderBy(x => x.Key)) dt.Rows.Add(s.Key, s.Value, t != null && t.Scelte.Contains(s.Key) ? 1 : 0);
            return dt;
        }

        public Ret_SetScelteOperative SetScelteOperative(string Ext_IDTaxista, string Ext_IDCaratCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetScelteOperative>("0", NonRiconosciuto);
            var scelte = new HashSet<int>();
            foreach (var x in (Ext_IDCaratCorsa ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!int.TryParse(x.Trim(), out int id) || !S.ScelteOperative.ContainsKey(id)) return R<Ret_SetScelteOperative>("0", "Scelta operativa " + x.Trim() + " inesistente.");
                scelte.Add(id);
            }
            t.Scelte = scelte;
            return R<Ret_SetScelteOperative>("1");
        }

        // ---------------------------------------------------------------- basic access

        public Ret_BasicLogin BasicLogin(string Ext_IMEI, string Ext_User, string Ext_Pwd)
        {
            if (!S.UtentiBasic.TryGetValue((Ext_User ?? "").Trim(), out var u) || u[0] != Ext_Pwd) return R<Ret_BasicLogin>("0", "Utente o password errati.");
            return R<Ret_BasicLogin>("1");
        }

        public Ret_BasicReg BasicReg(string Ext_Nome, string Ext_Cognome, string Ext_Cellulare, string Ext_Email, string Ext_ComuneLicenza, string Ext_NumeroLicenza, string Ext_User, string Ext_Pwd)
        {
            var campi = new[] { Ext_Nome, Ext_Cognome, Ext_Cellulare, Ext_Email, Ext_ComuneLicenza, Ext_NumeroLicenza, Ext_User, Ext_Pwd };
            if (campi.Any(string.IsNullOrWhiteSpace)) return R<Ret_BasicReg>("0", "Compilare tutti i campi.");
            if (!Ext_Email.Contains("@")) return R<Ret_BasicReg>("0", "Indirizzo email non valido.");
            if (S.UtentiBasic.ContainsKey(Ext_User.Trim())) return R<Ret_BasicReg>("0", "Nome utente gia' registrato.");
            S.UtentiBasic[Ext_User.Trim()] = new[] { Ext_Pwd, Ext_Nome.Trim(), Ext_Cognome.Trim() };
            Avvisa($"  REGISTRAZIONE BASIC: {Ext_User.Trim()} ({Ext_Nome.Trim()} {Ext_Cognome.Trim()}, licenza {Ext_NumeroLicenza} {Ext_ComuneLicenza})");
            return R<Ret_BasicReg>("1");
        }
    }
}
