// Stand-in for the central dispatch service: the SOAP operations on rides (offer, answers, last ride,
// rides of a day), voice-broadcast rides, box rides, fares, credits and launch statistics, plus the
// operator's side of rides (dispatch, broadcast, box, cancel) and the clock that closes box rides.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using talvalix.TalvaLix.WebService;

namespace EngineServer
{
    partial class Centrale
    {
        /// <summary>The ride dispatched to this driver that the app has not fetched yet (RefreshDataMobile BLCorsa).</summary>
        Corsa CorsaInArrivo(Tassista t) =>
            S.Corse.Where(c => c.IDTaxista == t.Id && c.Stato == StatoCorsa.Inviata).OrderBy(c => c.DtInvio).FirstOrDefault();

        /// <summary>A voice offer still worth handing over: its ride is still offered by voice, or it is a box withdrawal notice.</summary>
        bool AvvisoValido(string avviso)
        {
            var p = avviso.Split(';');
            return p.Length > 1 && (p[1] == "Corsa ritirata dal Box" || S.CorsaById(long.TryParse(p[0], out long id) ? id : 0)?.Stato == StatoCorsa.Vocale);
        }

        static string TestoStep(Corsa c)
        {
            switch (c.Step)
            {
                case En_IStep.Posteggio: return "POSTEGGIO " + c.NStep;
                case En_IStep.Raggio: return "RAGGIO " + c.NStep;
                case En_IStep.Vocalsynt: return "VOCALE";
                case En_IStep.Appello: return "APPELLO";
                case En_IStep.SerbatoioNoTaxi: return "BOX";
                default: return "MANUALE";
            }
        }

        Ret_GetCorsa RetCorsa(Corsa c, En_ICorsa modo, bool daConfermare)
        {
            var r = R<Ret_GetCorsa>("1");
            r.ICorsa = modo;
            r.CorsaDaConfermare = daConfermare;
            r.DatiCorsa = R<talvalix.TalvaLix.WebService.Corsa>(null);
            if (c == null) return r;   // "no ride": IDCorsa "" makes the app say "Nessuna corsa presente!"
            var d = r.DatiCorsa;
            d.IDCorsa = c.Id.ToString();
            d.Data = Testo.Italiano(c.Dt);
            d.StepEvasione = TestoStep(c);
            d.Citta = c.Citta; d.Indirizzo = c.Indirizzo; d.Cliente = c.Cliente; d.Opzioni = c.Opzioni; d.Note = c.Note; d.Info = c.Info;
            d.IStep = c.Step; d.NStep = c.NStep;
            d.ITempo = c.Partecipanti.TryGetValue(c.IDTaxista, out int min) ? min : 0;
            d.NomePrimoPosteggio = c.NomePrimoPosteggio;
            d.Latitudine = c.Lat; d.Longitudine = c.Lon;
            d.IsUltimoRaggio = c.Step == En_IStep.Vocalsynt ? 1 : 0;
            d.IsClienteAbituale = c.ClienteAbituale;
            r.Importo = c.Importo;
            return r;
        }

        // ---------------------------------------------------------------- ride offer and answers

        public Ret_GetCorsa GetCorsa(string Ext_IDTaxista, bool Ext_LastCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_GetCorsa>("0", NonRiconosciuto);
            if (Ext_LastCorsa)
            {
                // The last ride comes "by transmission" (the app acknowledges it and shows it); none → an empty ride.
                var u = S.UltimaCorsa(t);
                t.IDCorsaCorrente = u?.Id ?? 0;
                return RetCorsa(u, En_ICorsa.Trasmissione, false);
            }
            var c = CorsaInArrivo(t);
            if (c == null) return R<Ret_GetCorsa>("0", "Nessuna corsa in arrivo.");
            c.Stato = StatoCorsa.Consegnata;
            t.IDCorsaCorrente = c.Id;
            return RetCorsa(c, c.Modo, c.Modo == En_ICorsa.Assegnazione);
        }

        public Ret_GetCorsa GetCorsaByID(string Ext_IDTaxista, long Ext_IDCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_GetCorsa>("0", NonRiconosciuto);
            var c = S.CorsaById(Ext_IDCorsa);
            if (c == null) return R<Ret_GetCorsa>("0", "Corsa " + Ext_IDCorsa + " inesistente.");
            return RetCorsa(c, c.Modo, c.Stato == StatoCorsa.Vocale);
        }

        public Ret_GetCorsa GetViewCorsa(long Ext_IDTaxista, long Ext_IDCorsa) => GetCorsaByID(Ext_IDTaxista.ToString(), Ext_IDCorsa);

        public Ret_IsMyCorsa IsMyCorsa(string Ext_IDTaxista, long Ext_IDCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_IsMyCorsa>("0", NonRiconosciuto);
            var c = S.CorsaById(Ext_IDCorsa);
            if (c == null) return R<Ret_IsMyCorsa>("0", "Corsa " + Ext_IDCorsa + " inesistente.");
            var r = R<Ret_IsMyCorsa>("1");
            r.IsMy = c.IDTaxista == t.Id;
            return r;
        }

        void Prendi(Tassista t, Corsa c)
        {
            c.Stato = StatoCorsa.Accettata;
            c.DtAccettata = DateTime.Now;
            c.IDPosteggioPartenza = t.IDPosteggio;
            if (c.Step == En_IStep.Nessuno) { c.Step = t.IDPosteggio > 0 ? En_IStep.Posteggio : En_IStep.Raggio; c.NStep = 1; }
            S.TogliDaCoda(t);
            t.Priorita = null;
        }

        void Restituisci(Tassista t, Corsa c, string come)
        {
            c.Rifiuti.Add(t.Id);
            c.IDTaxista = 0;
            c.Stato = StatoCorsa.Attesa;
            Avvisa($"  CORSA {c.Id} {come} da {t.Sigla}: torna in attesa (ride SIGLA #{c.Id} per riassegnarla)");
        }

        public Ret_SetCorsaAnswerTime SetCorsaAnswerTime(string Ext_IDTaxista, En_ICorsaAnswer Ext_ICorsaAnswer, int Ext_ITempo)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetCorsaAnswerTime>("0", NonRiconosciuto);
            var c = S.CorsaById(t.IDCorsaCorrente);
            bool mia = c != null && c.IDTaxista == t.Id;
            bool inOfferta = mia && (c.Stato == StatoCorsa.Consegnata || c.Stato == StatoCorsa.Ricevuta);
            string annullata = c != null && c.Stato == StatoCorsa.Annullata ? "La corsa " + c.Id + " e' stata annullata dalla Centrale." : null;
            Ret_SetCorsaAnswerTime Esito(string ret, string msg = "") => R<Ret_SetCorsaAnswerTime>(ret, msg);
            switch (Ext_ICorsaAnswer)
            {
                case En_ICorsaAnswer.Nessuna:
                    return Esito("1");
                case En_ICorsaAnswer.RicevutaPerTrasmissione:
                    if (c == null) return Esito("1");   // acknowledging "no last ride"
                    if (annullata != null) return Esito("0", annullata);
                    if (!mia) return Esito("0", "La corsa " + c.Id + " non e' piu' assegnata a te.");
                    if (inOfferta) { Prendi(t, c); Avvisa($"  CORSA {c.Id} trasmessa e ricevuta da {t.Sigla}"); }
                    return Esito("1");
                case En_ICorsaAnswer.RicevutaPerAssegnazione:
                    if (annullata != null) return Esito("0", annullata);
                    if (!inOfferta) return Esito("0", "Nessuna corsa in assegnazione.");
                    c.Stato = StatoCorsa.Ricevuta;
                    return Esito("1");
                case En_ICorsaAnswer.AccettataInAssegnazione:
                    if (!mia && annullata == null) return Esito("0", "Nessuna corsa in assegnazione.");
                    if (annullata != null) return Esito("50", annullata);
                    if (!inOfferta) return Esito("50", "La corsa " + c.Id + " non e' piu' disponibile.");
                    Prendi(t, c);
                    Avvisa($"  CORSA {c.Id} ACCETTATA da {t.Sigla} in {Ext_ITempo} s");
                    return Esito("1");
                case En_ICorsaAnswer.AccettataGiaAssegnata:
                    if (c == null) return Esito("52", "Nessuna corsa da confermare.");
                    if (annullata != null || !mia) return Esito("52", annullata ?? "La corsa " + c.Id + " non e' piu' assegnata a te.");
                    if (c.Stato == StatoCorsa.Mancata) return Esito("51", "La corsa " + c.Id + " e' chiusa per mancato prelevamento.");
                    if (!inOfferta) return Esito("50", "La corsa " + c.Id + " risulta gia' confermata.");
                    Prendi(t, c);
                    return Esito("1", "Corsa " + c.Id + " confermata.");
                case En_ICorsaAnswer.RifiutataTimeOut:
                case En_ICorsaAnswer.RifiutataVolontariamente:
                    if (!inOfferta) return Esito("0", "Nessuna corsa da rifiutare.");
                    Restituisci(t, c, Ext_ICorsaAnswer == En_ICorsaAnswer.RifiutataTimeOut ? "NON RISPOSTA (tempo scaduto)" : "RIFIUTATA");
                    return Esito("1");
                case En_ICorsaAnswer.PrelevamentoSuccess:
                case En_ICorsaAnswer.PrelevamentoFailed:
                case En_ICorsaAnswer.SollecitoCliente:
                    if (annullata != null) return Esito("0", annullata);
                    if (!mia || !Stato.Presa(c)) return Esito("0", "Nessuna corsa in corso.");
                    if (c.Stato == StatoCorsa.Prelevata) return Esito("50", "Il cliente della corsa " + c.Id + " risulta gia' prelevato.");
                    if (c.Stato == StatoCorsa.Mancata) return Esito("50", "Mancato prelevamento gia' registrato per la corsa " + c.Id + ".");
                    if (Ext_ICorsaAnswer == En_ICorsaAnswer.PrelevamentoSuccess)
                    {
                        c.Stato = StatoCorsa.Prelevata;
                        Avvisa($"  CORSA {c.Id}: cliente prelevato da {t.Sigla}");
                        return Esito("1", "Prelevamento confermato.");
                    }
                    if (Ext_ICorsaAnswer == En_ICorsaAnswer.PrelevamentoFailed)
                    {
                        c.Stato = StatoCorsa.Mancata;
                        Avvisa($"  CORSA {c.Id}: MANCATO PRELEVAMENTO segnalato da {t.Sigla}");
                        return Esito("1", "Mancato prelevamento registrato: la Centrale avvisera' il cliente.");
                    }
                    c.Sollecitata = true;
                    Avvisa($"  CORSA {c.Id}: {t.Sigla} chiede di SOLLECITARE il cliente {c.Cliente}");
                    return Esito("1", "Sollecito inviato: la Centrale contattera' il cliente.");
                case En_ICorsaAnswer.Riproponi:
                    if (annullata != null) return Esito("0", annullata);
                    if (!mia) return Esito("0", "Nessuna corsa da riproporre.");
                    c.Stato = StatoCorsa.Inviata;
                    c.DtInvio = DateTime.Now;
                    return Esito("1");
            }
            return Esito("0", "Risposta non gestita: " + Ext_ICorsaAnswer + ".");
        }

        public Ret_RilanciaCorsa RilanciaCorsa(string Ext_IDTaxista, string Ext_IDCorsa, En_TipoRilancio Ext_TipoRilancio)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_RilanciaCorsa>("0", NonRiconosciuto);
            var c = long.TryParse(Ext_IDCorsa, out long id) ? S.CorsaById(id) : null;
            if (c == null) return R<Ret_RilanciaCorsa>("50", "Corsa " + Ext_IDCorsa + " inesistente.");
            if (c.IDTaxista != t.Id) return R<Ret_RilanciaCorsa>("51", "La corsa " + c.Id + " non e' assegnata a te.");
            if (c.Stato != StatoCorsa.Accettata) return R<Ret_RilanciaCorsa>("52", "La corsa " + c.Id + " e' gia' chiusa: impossibile rilanciarla.");
            if ((DateTime.Now - c.DtAccettata).TotalMinutes > 5) return R<Ret_RilanciaCorsa>("53", "Sono trascorsi piu' di 5 minuti dall'accettazione: rilancio non consentito.");
            Restituisci(t, c, Ext_TipoRilancio == En_TipoRilancio.Rilancio ? "RILANCIATA" : "RIFIUTATA dopo l'accettazione");
            return R<Ret_RilanciaCorsa>("1");
        }

        // ---------------------------------------------------------------- voice-broadcast rides

        public Ret_PartecipaVS PartecipaVS(string Ext_IDTaxista, string Ext_IDCorsa, double Ext_Latitudine, double Ext_Longitudine, En_ITypeVSRichiesta Ext_ITypeVSRichiesta, int Ext_ITempo)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_PartecipaVS>("0", NonRiconosciuto);
            var c = long.TryParse(Ext_IDCorsa, out long id) ? S.CorsaById(id) : null;
            if (c == null) return R<Ret_PartecipaVS>("0", "Corsa " + Ext_IDCorsa + " inesistente.");
            if (CoordinateValide(Ext_Latitudine, Ext_Longitudine)) { t.Lat = Ext_Latitudine; t.Lon = Ext_Longitudine; }
            if (c.Stato != StatoCorsa.Vocale)
                return R<Ret_PartecipaVS>("2", c.IDTaxista == t.Id ? "Corsa " + c.Id + " gia' assegnata a te." : "Corsa " + c.Id + " gia' assegnata ad un altro taxi.");
            // The first taxi to join gets the ride, offered to it as an assignment.
            c.PartecipantiVS.Add(t.Id);
            c.IDTaxista = t.Id;
            c.Stato = StatoCorsa.Inviata;
            c.Modo = En_ICorsa.Assegnazione;
            c.DtInvio = DateTime.Now;
            t.RefreshRichiesto = true;
            Avvisa($"  CORSA VOCALE {c.Id}: partecipa {t.Sigla} ({Ext_ITempo} s), la corsa gli viene assegnata");
            return R<Ret_PartecipaVS>("1", "Partecipazione registrata.");
        }

        // ---------------------------------------------------------------- box rides

        public Ret_CorsaNoTaxi[] GetElencoCorseNoTaxi(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return new[] { R<Ret_CorsaNoTaxi>("0", NonRiconosciuto) };
            var box = S.Corse.Where(c => c.Stato == StatoCorsa.Box).OrderBy(c => c.Dt).ToList();
            if (box.Count == 0) return new[] { R<Ret_CorsaNoTaxi>("50", "Nessuna corsa presente nel Box.") };
            return box.Select(c =>
            {
                var r = R<Ret_CorsaNoTaxi>("1");
                r.idCorsa = c.Id; r.Citta = c.Citta; r.Indirizzo = c.Indirizzo; r.Posteggio = c.NomePrimoPosteggio; r.Dt = c.Dt;
                r.TempoMax = S.Flotta.SecondiBox;
                r.IsInCittaPrincipale = string.Equals(c.Citta, S.Flotta.Citta, StringComparison.OrdinalIgnoreCase);
                r.CaratNotePresenti = c.Note != "" || c.Opzioni != "";
                r.MaxSelMinuti = S.Flotta.MaxMinutiBox;
                return r;
            }).ToArray();
        }

        public Ret_PartecipaCorseNoTaxi PartecipaCorseNoTaxi(long Ext_IDTaxista, long Ext_IDCorsa, int Ext_Minuti)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_PartecipaCorseNoTaxi>("0", NonRiconosciuto);
            var c = S.CorsaById(Ext_IDCorsa);
            if (c == null || c.Stato != StatoCorsa.Box) return R<Ret_PartecipaCorseNoTaxi>("50", "La corsa " + Ext_IDCorsa + " non e' piu' disponibile nel Box.");
            if (Ext_Minuti < 1 || Ext_Minuti > S.Flotta.MaxMinutiBox) return R<Ret_PartecipaCorseNoTaxi>("0", "Minuti di arrivo non validi (da 1 a " + S.Flotta.MaxMinutiBox + ").");
            var altra = S.CorsaById(t.IDCorsaBox);
            if (altra != null && altra.Id != c.Id && altra.Stato == StatoCorsa.Box && altra.Partecipanti.ContainsKey(t.Id))
                return R<Ret_PartecipaCorseNoTaxi>("51", "Stai gia' partecipando alla corsa " + altra.Id + " del Box.");
            c.Partecipanti[t.Id] = Ext_Minuti;
            t.IDCorsaBox = c.Id;
            Avvisa($"  BOX {c.Id}: partecipa {t.Sigla}, arrivo in {Ext_Minuti} minuti");
            return R<Ret_PartecipaCorseNoTaxi>("1", "Partecipazione registrata: arrivo in " + Ext_Minuti + " minuti.");
        }

        public Ret_PartecipaCorseNoTaxiAnnullamento PartecipaCorseNoTaxiAnnullamento(long Ext_IDTaxista, long Ext_IDCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_PartecipaCorseNoTaxiAnnullamento>("0", NonRiconosciuto);
            var c = S.CorsaById(Ext_IDCorsa);
            if (c == null || c.Stato != StatoCorsa.Box || !c.Partecipanti.Remove(t.Id))
                return R<Ret_PartecipaCorseNoTaxiAnnullamento>("50", "Nessuna partecipazione da annullare per la corsa " + Ext_IDCorsa + ".");
            t.IDCorsaBox = 0;
            Avvisa($"  BOX {c.Id}: {t.Sigla} ritira la partecipazione");
            return R<Ret_PartecipaCorseNoTaxiAnnullamento>("1", "Partecipazione annullata.");
        }

        // ---------------------------------------------------------------- rides of a day, fares, credits, statistics

        public Ret_GetCorsa[] GetElencoCorse(string Ext_IDTaxista, string Ext_Giorno)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return new[] { R<Ret_GetCorsa>("0", NonRiconosciuto) };
            if (!Testo.Giorno(Ext_Giorno, out var g)) return new[] { R<Ret_GetCorsa>("0", "Data non valida: " + Ext_Giorno + ".") };
            if (g > DateTime.Today) return new[] { R<Ret_GetCorsa>("51", "Non e' possibile consultare le corse di un giorno futuro.") };
            var corse = S.Corse.Where(c => c.IDTaxista == t.Id && Stato.Presa(c) && c.Dt.Date == g).OrderBy(c => c.Dt).ToList();
            if (corse.Count == 0) return new[] { R<Ret_GetCorsa>("50", "Nessuna corsa trovata per il giorno " + Testo.Giorno(g) + ".") };
            return corse.Select(c => RetCorsa(c, c.Modo, false)).ToArray();
        }

        public Ret_GetCorsa GetCorsaImporto(string Ext_IDTaxista)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_GetCorsa>("0", NonRiconosciuto);
            var c = S.Corse.Where(x => x.IDTaxista == t.Id && Stato.Presa(x) && x.RimborsoSede && x.Importo == 0).OrderBy(x => x.Dt).FirstOrDefault();
            return c == null ? R<Ret_GetCorsa>("2", "Nessun rimborso in sede da comunicare.") : RetCorsa(c, c.Modo, false);
        }

        public Ret_GetCorsa GetCorsaImportoByID(string Ext_IDTaxista, string Ext_IDCorsa)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_GetCorsa>("0", NonRiconosciuto);
            var c = long.TryParse(Ext_IDCorsa, out long id) ? S.CorsaById(id) : null;
            if (c == null) return R<Ret_GetCorsa>("50", "Corsa " + Ext_IDCorsa + " inesistente.");
            if (c.IDTaxista != t.Id || !Stato.Presa(c)) return R<Ret_GetCorsa>("51", "La corsa " + c.Id + " non risulta effettuata da te.");
            if (!c.RimborsoSede) return R<Ret_GetCorsa>("52", "La corsa " + c.Id + " non prevede il rimborso in sede.");
            return RetCorsa(c, c.Modo, false);
        }

        public Ret_SetCorsaImporto SetCorsaImporto(string Ext_IDTaxista, string Ext_IDCorsa, decimal Ext_Importo)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_SetCorsaImporto>("0", NonRiconosciuto);
            var c = long.TryParse(Ext_IDCorsa, out long id) ? S.CorsaById(id) : null;
            if (c == null || c.IDTaxista != t.Id) return R<Ret_SetCorsaImporto>("0", "Corsa " + Ext_IDCorsa + " non trovata tra le tue corse.");
            if (!c.RimborsoSede) return R<Ret_SetCorsaImporto>("0", "La corsa " + c.Id + " non prevede il rimborso in sede.");
            if (Ext_Importo <= 0 || Ext_Importo > 9999) return R<Ret_SetCorsaImporto>("0", "Importo non valido.");
            c.Importo = Ext_Importo;
            Avvisa($"  CORSA {c.Id}: {t.Sigla} comunica l'importo {Ext_Importo:0.00}");
            return R<Ret_SetCorsaImporto>("1");
        }

        DataTable Crediti(string idTaxista, bool maturati)
        {
            var t = Chi(idTaxista);
            if (t == null) return null;
            var dt = Tabella(maturati ? "CreditiMaturati" : "CreditiNonMaturati", ("IDCorsa", typeof(int)), ("Data", typeof(string)), ("Cliente", typeof(string)), ("Importo", typeof(decimal)));
            // A refund accrues at the end of the day its amount was communicated for.
            foreach (var c in S.Corse.Where(x => x.IDTaxista == t.Id && x.RimborsoSede && x.Importo > 0 && (x.Dt.Date < DateTime.Today) == maturati).OrderBy(x => x.Dt))
                dt.Rows.Add((int)c.Id, Testo.Giorno(c.Dt), c.Cliente, c.Importo);
            return dt;
        }

        public DataTable GetRimborsiSedeCreditiMaturati(string Ext_IDTaxista) => Crediti(Ext_IDTaxista, true);

        public DataTable GetRimborsiSedeCreditiNonMaturati(string Ext_IDTaxista) => Crediti(Ext_IDTaxista, false);

        public Ret_Statistica GetStatistica(string Ext_IDTaxista, string Ext_Giorno)
        {
            var t = Chi(Ext_IDTaxista);
            if (t == null) return R<Ret_Statistica>("0", NonRiconosciuto);
            if (!Testo.Giorno(Ext_Giorno, out var g)) return R<Ret_Statistica>("0", "Data non valida: " + Ext_Giorno + ".");
            var corse = S.Corse.Where(c => c.Dt.Date == g).ToList();
            var r = R<Ret_Statistica>("1");
            r.Data = Testo.Giorno(g);
            r.DataAggiornamento = Testo.Italiano(DateTime.Now);
            r.Totale = corse.Count;
            r.TotaleEvase = corse.Count(Stato.Presa);
            r.TotaleInevase = r.Totale - r.TotaleEvase;
            r.TotAutomaticoPosteggi = corse.Count(c => c.Step == En_IStep.Posteggio);
            r.TotAutomaticoRaggi = corse.Count(c => c.Step == En_IStep.Raggio);
            r.TotAutomaticoVocale = corse.Count(c => c.Step == En_IStep.Vocalsynt);
            r.TotAutomatico = r.TotAutomaticoPosteggi + r.TotAutomaticoRaggi + r.TotAutomaticoVocale;
            r.TotManuale = r.Totale - r.TotAutomatico;
            r.ArrayPosteggi = S.Posteggi.Select(p =>
            {
                var sp = new Ret_StatisticaPosteggio { IDPosteggio = p.Id };
                foreach (var c in corse.Where(c => (c.IDPosteggioPartenza != 0 ? c.IDPosteggioPartenza : S.PosteggioVicino(c.Lat, c.Lon)?.Id) == p.Id))
                {
                    var prop = typeof(Ret_StatisticaPosteggio).GetProperty("Ore_" + c.Dt.Hour.ToString("00"));
                    prop.SetValue(sp, (int)prop.GetValue(sp) + 1);
                }
                return sp;
            }).ToArray();
            r.TotArrayPosteggi = r.ArrayPosteggi.Length;
            return r;
        }

        // ---------------------------------------------------------------- operator's side

        /// <summary>A new ride at the address, placed near the given point, the driver's stand or position, or the first stand.</summary>
        public Corsa NuovaCorsa(string indirizzo, string cliente, string note, double? lat, double? lon, Tassista vicinoA)
        {
            double la, lo;
            if (lat.HasValue) { la = lat.Value; lo = lon.Value; }
            else
            {
                var p = vicinoA != null ? S.PosteggioDi(vicinoA) : null;
                if (p != null) { la = p.Lat; lo = p.Lon; }
                else if (vicinoA != null && vicinoA.Lat != 0) { la = vicinoA.Lat; lo = vicinoA.Lon; }
                else { la = S.Posteggi.FirstOrDefault()?.Lat ?? 45.4642; lo = S.Posteggi.FirstOrDefault()?.Lon ?? 9.19; }
                la += 0.0015;   // about 170 m north of it
            }
            var c = new Corsa
            {
                Id = S.NuovoId(), Dt = DateTime.Now, Citta = S.Flotta.Citta, Indirizzo = indirizzo.ToUpperInvariant(), Cliente = cliente.ToUpperInvariant(),
                Note = note.ToUpperInvariant(), Lat = la, Lon = lo,
            };
            c.NomePrimoPosteggio = S.PosteggioVicino(la, lo)?.Nome ?? "";
            c.ClienteAbituale = S.Corse.Any(x => x.Cliente != "" && x.Cliente == c.Cliente);
            S.Corse.Add(c);
            return c;
        }

        public void Invia(Corsa c, Tassista t, En_ICorsa modo)
        {
            c.IDTaxista = t.Id;
            c.Modo = modo;
            c.Stato = StatoCorsa.Inviata;
            c.DtInvio = DateTime.Now;
            if (c.Step == En_IStep.Nessuno || c.Step == En_IStep.SerbatoioNoTaxi && c.Partecipanti.Count == 0)
            {
                c.Step = t.IDPosteggio > 0 ? En_IStep.Posteggio : En_IStep.Raggio;
                c.NStep = 1;
            }
            t.RefreshRichiesto = true;
        }

        /// <summary>Voice offer to every connected, available taxi with a free meter; returns who gets it.</summary>
        public List<Tassista> Vocale(Corsa c)
        {
            c.Stato = StatoCorsa.Vocale;
            c.Step = En_IStep.Vocalsynt;
            c.NStep = 1;
            c.DtInvio = DateTime.Now;
            var chi = S.Tassisti.Where(t => S.Attivo(t) && t.Disponibilita == "1" && t.Tassametro != "0" && CorsaInArrivo(t) == null).ToList();
            var testo = ("CORSA VOCALE " + c.Indirizzo + " " + c.Citta).Replace(";", ",");
            foreach (var t in chi)
            {
                // IDCorsa;TXMsg;DT;Count;StepRaggio;IsUltimoRaggio;MinutiInApp (En_TXParamVS); Count + 500 flags the morning collaboration band.
                int secondi = S.Flotta.SecondiVocale + (S.InCollaborazione(t, DateTime.Now) && DateTime.Now.Hour < 12 ? 500 : 0);
                t.AvvisiVocali.Add($"{c.Id};{testo};{c.DtInvio:HH:mm};{secondi};1;1;{S.Flotta.MinutiVocale}");
                t.RefreshRichiesto = true;
            }
            return chi;
        }

        public void Annulla(Corsa c)
        {
            var t = S.TassistaById(c.IDTaxista);
            var prima = c.Stato;
            c.Stato = StatoCorsa.Annullata;
            if (prima == StatoCorsa.Box) RitiraDalBox(c);
            if (t != null && prima != StatoCorsa.Attesa)
                NuovoMessaggio(0, t.Id, "CORSA ANNULLATA", "LA CORSA " + c.Id + " DI " + c.Indirizzo + " E' STATA ANNULLATA DALLA CENTRALE", c.Id, 1);
        }

        void RitiraDalBox(Corsa c)
        {
            foreach (var id in c.Partecipanti.Keys)
            {
                var t = S.TassistaById(id);
                if (t == null) continue;
                t.AvvisiVocali.Add($"{c.Id};Corsa ritirata dal Box;{DateTime.Now:HH:mm};0;0;0;0");
                t.RefreshRichiesto = true;
                if (t.IDCorsaBox == c.Id) t.IDCorsaBox = 0;
            }
        }

        /// <summary>Closes a box ride: the taxi that offered the fewest minutes gets it by transmission.</summary>
        public Tassista AssegnaBox(Corsa c, Tassista scelto)
        {
            var t = scelto ?? c.Partecipanti.OrderBy(p => p.Value).Select(p => S.TassistaById(p.Key)).FirstOrDefault();
            if (t == null) return null;
            foreach (var id in c.Partecipanti.Keys) { var o = S.TassistaById(id); if (o != null && o.IDCorsaBox == c.Id) o.IDCorsaBox = 0; }
            Invia(c, t, En_ICorsa.Trasmissione);
            return t;
        }

        /// <summary>Runs every few seconds: box rides past their time are assigned (or go back to the operator), unanswered voice rides too.</summary>
        public void Orologio()
        {
            var now = DateTime.Now;
            foreach (var c in S.Corse.Where(c => c.Stato == StatoCorsa.Box && now > c.Dt.AddSeconds(S.Flotta.SecondiBox)).ToList())
            {
                var t = AssegnaBox(c, null);
                if (t != null) Avvisa($"  BOX {c.Id} chiuso: assegnato a {t.Sigla} ({c.Partecipanti[t.Id]} minuti)");
                else { c.Stato = StatoCorsa.Attesa; Avvisa($"  BOX {c.Id} chiuso senza partecipanti: torna in attesa"); }
            }
            foreach (var c in S.Corse.Where(c => c.Stato == StatoCorsa.Vocale && now > c.DtInvio.AddMinutes(S.Flotta.MinutiVocale)).ToList())
            {
                c.Stato = StatoCorsa.Attesa;
                Avvisa($"  CORSA VOCALE {c.Id} senza partecipanti: torna in attesa");
            }
        }
    }
}
