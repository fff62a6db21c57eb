/*
 * Keeps the device talking to the central server through one generated asynchronous client
 * (Engine) whose completion events are all wired to handlers here. Each public underscore method
 * marks an operation started with IniOperation and fires an XxxAsync call. The matching Completed
 * handler reads e.Result.Ret, copies data into shared static fields reached through the static
 * import of clsDatiDevice, queues follow-up commands with AddCommand, and closes with
 * FinOperation. A 45-second timer, restarted by each IniOperation, aborts the client when no
 * completion stops it first. The in-progress flag, the current operation name and the timer are
 * single values, so they track only one call at a time.
 */
using talvalix.TalvaLix.WebService;
using System;
using System.Data;
using System.Timers;
using static talvalix.clsDatiDevice;

namespace talvalix
{
    /// <summary>
    /// The constructor creates the client and the timer, so an instance can send requests as soon
    /// as it exists. Outcomes are passed back only through shared fields and the command queue,
    /// never through return values.
    /// </summary>
    class clsWebService
    {
        /// <summary>
        /// Replaced as a whole by InitWS. Every completion handler in this class is attached to the
        /// current instance, so a client created any other way would raise events nobody listens
        /// to.
        /// </summary>
        private talvalix.TalvaLix.WebService.Engine talvalixWS;
        /// <summary>
        /// Throttles _ConnettiNew: a new attempt is refused until more than 5 seconds have passed
        /// since this moment. It is written both when a request is sent and when its reply arrives.
        /// </summary>
        private DateTime Prv_DTUltimoTentativoConnessione;
        /// <summary>
        /// Starts ten minutes in the past, so the first _RefreshDataMobile already counts as more
        /// than 5 minutes since the last send and goes out even when nothing else changed.
        /// </summary>
        private DateTime Prv_LastTimeSendRefreshData = DateTime.Now.AddMinutes(-10);
        /// <summary>
        /// Starts ten minutes in the past, so the first _VerToken passes its one-minute check and
        /// is sent at once.
        /// </summary>
        private DateTime Prv_LastTimeSendVerToken = DateTime.Now.AddMinutes(-10);
        /// <summary>
        /// Starts at construction time, so _WatchEvent stays silent for the first 3 seconds.
        /// Afterwards it is updated when a watch event completes, not when one is sent.
        /// </summary>
        private DateTime Prv_LastTimeSendWatchEvent = DateTime.Now;
        /// <summary>
        /// Prv_Last_* fields hold the values included in the last full refresh. _RefreshDataMobile
        /// compares the current shared values with them to decide whether anything changed enough
        /// to send again.
        /// </summary>
        private String Prv_Last_dtIDTaxista = "";
        private Boolean Prv_Last_gpFixed = false;
        /// <summary>
        /// Zero means no position recorded yet. _RefreshDataMobile then copies the current
        /// coordinate in, so the first distance check measures 0 and does not count as movement.
        /// </summary>
        private Double Prv_Last_gpLatitudine = 0;
        private Double Prv_Last_gpLongitudine = 0;
        /// <summary>
        /// Also read by _StoreStatoTassametroForCorsa, which therefore sends the meter state of the
        /// last refresh, not the live one.
        /// </summary>
        private En_Tassametro Prv_Last_tsTassametro = En_Tassametro.Libero;
        private En_Tassista Prv_Last_tsTassista = En_Tassista.Libero;
        private Boolean Prv_Last_ccVisibile = true;
        private Boolean Prv_Last_atAvvisoSelezionato = false;
        private String Prv_LastOperazioneCorrente = "";
        /// <summary>
        /// Watchdog for the running call. IniOperation restarts it, FinOperation stops it, and
        /// OnTimerTimeOut runs when 45 seconds pass without a completion.
        /// </summary>
        private System.Timers.Timer Prv_oTimerTimeOut;
        /// <summary>
        /// Not assigned in this class. StartVerificaTruffa calls StartCounting on it inside a try
        /// block, so a missing instance only leaves IN_VERIFICA_TRUFFA false.
        /// </summary>
        public clsUSBTassametro _oUSBTassametro;
        /// <summary>
        /// Counter of completed watch events. It is reset to 0 at login and access, incremented by
        /// each completed watch event, set to -100 when a watch event reply cannot be read, and set
        /// to -200 by the timeout.
        /// </summary>
        private Int64 PROGR_WATCH_EVENT = 0;
        /// <summary>
        /// Started when a broadcast ride has no id to fetch, and when a ride fetched by id arrives.
        /// </summary>
        private clsVocalsynt Prv_oVocalsynt = new clsVocalsynt();
        /// <summary>
        /// Remembers which answer _SetCorsaAnswer sent. SetCorsaAnswerTimeCompleted needs it to
        /// read the server code, because the completion arguments do not say which answer was sent.
        /// </summary>
        private En_ICorsaAnswer Prv_ICorsaAnswer = En_ICorsaAnswer.Nessuna;

        /// <summary>
        /// Builds the client first. The timer is only created here and not started; the first
        /// IniOperation starts it.
        /// </summary>
        public clsWebService()
        {
            InitWS();
            // 45 seconds is longer than the 30-second client timeout set in InitWS, so a normal
            // client timeout usually arrives first and the timer only catches calls that never
            // complete.
            Prv_oTimerTimeOut = new System.Timers.Timer(45000);
            // With AutoReset on, the timer keeps firing every 45 seconds until FinOperation stops
            // it. Abort therefore repeats for as long as no completion arrives.
            Prv_oTimerTimeOut.AutoReset = true;
            Prv_oTimerTimeOut.Elapsed += OnTimerTimeOut;
            Prv_oTimerTimeOut.AutoReset = true;
            // Ten seconds in the past, more than the 5-second gap, so the first _ConnettiNew after
            // construction is not throttled.
            Prv_DTUltimoTentativoConnessione = DateTime.Now.AddSeconds(-10);
        }
        /// <summary>
        /// Disposes any previous client before making a new one, so calling this again gives a
        /// fresh client with a fresh URL. Handlers are attached only to the new instance, so no old
        /// event reaches this class twice.
        /// </summary>
        private void InitWS()
        {
            if (talvalixWS != null)
            {
                talvalixWS.Dispose();
                talvalixWS = null;
            }
            talvalixWS = new talvalix.TalvaLix.WebService.Engine();
            // The server address is read only here. A change to _ccIp takes effect only after
            // InitWS runs again.
            talvalixWS.Url = clsDatiDevice._ccIp;
            // 30 seconds in milliseconds. _WatchEvent lowers this on the shared client to 1500 and
            // WatchEventCompleted sets it back.
            talvalixWS.Timeout = 30000;
            talvalixWS.AccessCompleted += AccessCompleted;
            talvalixWS.VerTokenCompleted += VerTokenCompleted;
            talvalixWS.ConnettiNewCompleted += ConnettiNewCompleted;
            talvalixWS.DisconnettiCompleted += DisconnettiCompleted;
            talvalixWS.GetSettingCompleted += GetSettingCompleted;
            talvalixWS.RefreshDataMobileCompleted += RefreshDataMobileCompleted;
            talvalixWS.GetListTurniCompleted += GetListTurniCompleted;
            talvalixWS.SelezionaTurnoCompleted += SelezionaTurnoCompleted;
            talvalixWS.GetListPosteggiCompleted += GetListPosteggiCompleted;
            talvalixWS.RegistrazioneAlPosteggioCompleted += RegistrazioneAlPosteggioCompleted;
            talvalixWS.DeRegistrazioneAlPosteggioCompleted += DeRegistrazioneAlPosteggioCompleted;
            talvalixWS.RiordinaCodaPosteggioCompleted += RiordinaCodaPosteggioCompleted;
            talvalixWS.GetCorsaCompleted += GetCorsaCompleted;
            talvalixWS.GetCorsaByIDCompleted += GetCorsaByIDCompleted;
            talvalixWS.SetCorsaAnswerTimeCompleted += SetCorsaAnswerTimeCompleted;
            // The server's WatchEvent2 completion is handled by WatchEventCompleted.
            talvalixWS.WatchEvent2Completed += WatchEventCompleted;
            talvalixWS.GetSituazionePosteggiCompleted += GetSituazionePosteggiCompleted;
            talvalixWS.GetListTurniPosteggioCompleted += GetListTurniPosteggioCompleted;
            talvalixWS.GetStatisticaCompleted += GetStatisticaCompleted;
            talvalixWS.GetDatiFlottaCompleted += GetDatiFlottaCompleted;
            talvalixWS.GetElencoCorseCompleted += GetElencoCorseCompleted;
            talvalixWS.GetElencoCorseNoTaxiCompleted += GetElencoCorseNoTaxiCompleted;
            talvalixWS.GetAudioMessaggiCompleted += GetAudioMessaggiCompleted;
            talvalixWS.SetAudioMessaggioCompleted += SetAudioMessaggioCompleted;
            talvalixWS.AddAudioMessaggioCompleted += AddAudioMessaggioCompleted;
            talvalixWS.GetCorsaImportoCompleted += GetCorsaImportoCompleted;
            talvalixWS.GetViewCorsaCompleted += GetViewCorsaCompleted;
            talvalixWS.GetCorsaImportoByIDCompleted += GetCorsaImportoByIDCompleted;
            talvalixWS.SetCorsaImportoCompleted += SetCorsaImportoCompleted;
            talvalixWS.SetCoordPosteggioCompleted += SetCoordPosteggioCompleted;
            talvalixWS.SetTurnOffDataMobileCompleted += SetTurnOffDataMobileCompleted;
            talvalixWS.VerTicket8888Completed += VerTicket8888Completed;
            talvalixWS.SetTicket8888Completed += SetTicket8888Completed;
            talvalixWS.VerTicketURICompleted += VerTicketURICompleted;
            talvalixWS.SetTicketURICompleted += SetTicketURICompleted;
            talvalixWS.SetTicketALTRICompleted += SetTicketALTRICompleted;
            talvalixWS.EliminaTicketCompleted += EliminaTicketCompleted;
            talvalixWS.RefreshLatLonCompleted += RefreshLatLonCompleted;
            talvalixWS.PartecipaVSCompleted += PartecipaVSCompleted;
            talvalixWS.GetMessaggioCompleted += GetMessaggioCompleted;
            talvalixWS.GetDatiTassistaCompleted += GetDatiTassistaCompleted;
            talvalixWS.GetScelteAlPosteggioCompleted += GetScelteAlPosteggioCompleted;
            talvalixWS.SetScelteAlPosteggioCompleted += SetScelteAlPosteggioCompleted;
            talvalixWS.PrioritaAlPosteggioCompleted += PrioritaAlPosteggioCompleted;
            talvalixWS.GetPrioritaAlPosteggioCompleted += GetPrioritaAlPosteggioCompleted;
            talvalixWS.AnnullaPrioritaAlPosteggioCompleted += AnnullaPrioritaAlPosteggioCompleted;
            talvalixWS.AitCompleted += AitCompleted;
            talvalixWS.StoreStatoTassametroForCorsaCompleted += StoreStatoTassametroForCorsaCompleted;
            talvalixWS.RilanciaCorsaCompleted += RilanciaCorsaCompleted;
            talvalixWS.GetListTckProvenienzeCompleted += GetListTckProvenienzeCompleted;
            talvalixWS.GetRimborsiSedeCreditiMaturatiCompleted += GetRimborsiSedeCreditiMaturatiCompleted;
            talvalixWS.GetRimborsiSedeCreditiNonMaturatiCompleted += GetRimborsiSedeCreditiNonMaturatiCompleted;
            talvalixWS.GetTCKElencoCompleted += GetTCKElencoCompleted;
            talvalixWS.VerPasswordCompleted += VerPasswordCompleted;
            talvalixWS.SetPasswordCompleted += SetPasswordCompleted;
            talvalixWS.GetListMessaggiCompleted += GetListMessaggiCompleted;
            talvalixWS.GetListMessaggiPrecompilatiCompleted += GetListMessaggiPrecompilatiCompleted;
            talvalixWS.GetScelteOperativeCompleted += GetScelteOperativeCompleted;
            talvalixWS.SetScelteOperativeCompleted += SetScelteOperativeCompleted;
            talvalixWS.GetListaRegistratiCompleted += GetListaRegistratiCompleted;
            talvalixWS.SetPosizioneVerificataCompleted += SetPosizioneVerificataCompleted;
            talvalixWS.SetMessaggioArchiviatoCompleted += SetMessaggioArchiviatoCompleted;
            talvalixWS.SetStatoRiagganciataCompleted += SetStatoRiagganciataCompleted;
            talvalixWS.InviaMessaggioCompleted += InviaMessaggioCompleted;
            talvalixWS.LogShutdownStateAppCompleted += LogShutdownStateAppCompleted;
            talvalixWS.IsMyCorsaCompleted += IsMyCorsaCompleted;
            talvalixWS.PartecipaCorseNoTaxiCompleted += PartecipaCorseNoTaxiCompleted;
            talvalixWS.PartecipaCorseNoTaxiAnnullamentoCompleted += PartecipaCorseNoTaxiAnnullamentoCompleted;
            talvalixWS.BasicLoginCompleted += BasicLoginCompleted;
            talvalixWS.BasicRegCompleted += BasicRegCompleted;
        }

        /// <summary>
        /// Runs when 45 seconds pass after IniOperation with no FinOperation. Abort cancels the
        /// pending request. Every handler reads e.Result inside a try block, so a cancelled call
        /// lands in its catch and reports failure through FinOperation.
        /// </summary>
        private void OnTimerTimeOut(Object source, ElapsedEventArgs e)
        {
            try
            {
                // Marks the watch-event counter as stopped by timeout, distinct from the -100 set
                // when a watch event reply fails.
                PROGR_WATCH_EVENT = -200;
                talvalixWS.Abort();
                // Cleared here at once, without waiting for a completion handler, so the rest of
                // the app sees the link as down even if no event ever comes back.
                clsDatiDevice._ccConnesso = false;
            }
            catch { }
        }

        // Servono per gestire il LOG delle chiamate
        private void IniOperation(String Ext_Descrizione)
        {
            // Upper-cased so log lines and the failure message are consistent. For example
            // "Access" becomes "ACCESS" and the current-operation text becomes "Operazione
            // corrente ACCESS".
            Ext_Descrizione = Ext_Descrizione.ToUpper();
            _ccOperazioneInCorso = true;
            // Clears the unread-error flag from the previous call before a new one starts. A
            // handler sets it again if the new reply carries a message.
            clsDatiDevice._ccMsgErrToRead_FromWebService = false;
            _ccDTLastOperazione = DateTime.Now;
            _ccOperazioneCorrente = "Operazione corrente " + Ext_Descrizione;
            // Kept separately because FinOperation empties _ccOperazioneCorrente but still needs
            // the name for its failure text.
            Prv_LastOperazioneCorrente = Ext_Descrizione;
            // Stop then Start restarts the 45-second countdown from zero. A second IniOperation
            // while a call is running therefore extends the deadline and renames the current
            // operation.
            Prv_oTimerTimeOut.Stop();
            Prv_oTimerTimeOut.Start();
            System.Console.WriteLine("Init - " + clsDatiDevice._ccOperazioneCorrente + " / " + DateTime.Now.ToString());
        }

        /// <summary>
        /// Closes whatever IniOperation opened. Success clears the error text and stamps both
        /// success times. Failure marks the link as down and builds a message from the saved
        /// operation name. For example a failed VerToken gives "Ultima operazione VERTOKEN -
        /// ERRORE: Impossibile raggiungere il server".
        /// </summary>
        private void FinOperation(Boolean Ext_Success)
        {
            System.Console.WriteLine("Fine - " + clsDatiDevice._ccOperazioneCorrente + " / " + DateTime.Now.ToString());
            // Stops the watchdog first, so a completion that arrives near the 45-second mark does
            // not also trigger an abort.
            Prv_oTimerTimeOut.Stop();
            if (Ext_Success)
            {
                _ccOperazioneCorrente = "";
                _ccErrorMessage = "";
                LAST_DT_COMUNICATION_SERVER_SUCCESS = DateTime.Now;
                ULTIMO_MOMENTO_CONNESSIONE_OK = DateTime.Now;
            }
            else
            {
                _ccOperazioneCorrente = "";
                // A failure here means the reply could not be read. A reply that reads fine but
                // carries code "0" still counts as success.
                _ccConnesso = false;
                _ccErrorMessage = "Ultima operazione " + Prv_LastOperazioneCorrente + " - ERRORE: Impossibile raggiungere il server";
            }
            _ccDTLastOperazione = DateTime.Now;
            // Cleared last, after every shared field has been updated, so anything waiting on this
            // flag sees the final state.
            _ccOperazioneInCorso = false;
        }

        //ACCESS
        public void _Access()
        {
            // Logs in with the stored credentials. The outcome reaches the rest of the app through
            // AccessExecuted, _ccConnesso and the commands queued in AccessCompleted.
            IniOperation("Access");
            // The token is read from storage and sent with the request. AccessCompleted overwrites
            // it with the one the server returns.
            _dtToken = clsDatiDevice.getToken();
            talvalixWS.AccessAsync(_dtUSER, TXString, _dtToken, 1, clsDatiDevice.Version, OSRelease);
        }
        /// <summary>
        /// Every handler follows this shape: execResult becomes true as soon as the try block
        /// starts, so any Ret value outside the switch still counts as a successful exchange. Only
        /// an exception, such as an unreadable e.Result, makes it false.
        /// </summary>
        private void AccessCompleted(object sender, AccessCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        // User and token are saved before any state changes, so a later restart of
                        // the app can reuse them through getToken.
                        clsDatiDevice.setUser(_dtUSER);
                        _dtToken = e.Result.Token;
                        clsDatiDevice.setToken(_dtToken);
                        // Only the first successful access of the session sets login time, the
                        // taxi id and the fleet, and queues the startup commands. Later successes
                        // only reconnect and reload driver data.
                        if (AccessExecuted == false)
                        {
                            LAST_DT_COMUNICATION_SERVER_SUCCESS = DateTime.Now;
                            ULTIMO_MOMENTO_CONNESSIONE_OK = DateTime.Now;
                            DT_LOGIN = DateTime.Now;
                            AccessExecuted = true;
                            // The watch-event counter starts again from 0 with each new session.
                            PROGR_WATCH_EVENT = 0;
                            _ccConnesso = true;
                            _dtIDTaxista = e.Result.IDTaxista;
                            TXFlotta = e.Result.TXFlotta;
                            // The IfNotExist variants keep duplicates out of the queue when
                            // startup commands were already pending. Connetti is always added,
                            // even if one is already queued.
                            AddCommandIfNotExist(En_Comandi.GetScelteAlPosteggio);
                            AddCommandIfNotExist(En_Comandi.RefreshDataMobileForced);
                            // Must be false before GetLastCorsa runs: the RicevutaPerTrasmissione
                            // branch of SetCorsaAnswerTimeCompleted reads false as "first time"
                            // and only sets it true instead of queuing ShowCorsa.
                            clsDatiDevice.ShowCorsa = false;
                            AddCommandIfNotExist(En_Comandi.GetLastCorsa);
                            AddCommand(En_Comandi.Connetti);
                        }
                        else
                        {
                            AddCommand(En_Comandi.Connetti);
                            AddCommand(En_Comandi.GetDatiTassista);
                        }
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                // The fixed message goes out only when the reply could not be read. A readable
                // reply with code "0" shows the server's own text instead.
                execResult = false;
                _maTipoMessaggio = En_TipoMessaggio.Error;
                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                _maMessaggio = "Impossibile comunicare con la centrale.";
            }
            FinOperation(execResult);
        }

        //Verifica Sessione
        public void _VerToken()
        {
            // At most one check per minute. The time is stamped before sending, so a failed check
            // also waits a full minute before the next one.
            if (clsFunz.GetTimeMinutes(Prv_LastTimeSendVerToken) < 1) return;
            Prv_LastTimeSendVerToken = DateTime.Now;
            IniOperation("VerToken");
            talvalixWS.VerTokenAsync(_dtIDTaxista, _dtToken);
        }
        /// <summary>
        /// Code "1" needs no action. Code "50" wipes the local session and posts a message, and
        /// code "0" only posts the server's error.
        /// </summary>
        private void VerTokenCompleted(object sender, VerTokenCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        break;
                    case "50":
                        // Code "50" resets the whole session: taxi id "0", no parking
                        // registration, no shift, no alert selection. CloseApplication is stored
                        // as the command that goes with the message.
                        _ccConnesso = false;
                        _dtIDTaxista = "0";
                        _dtSiglaEstesa = "";
                        _atAvvisoSelezionato = false;
                        _ccVisibile = false;
                        _msPresenti = false;
                        _prIDPosteggioReg = 0;
                        _prIOrdineReg = 0;
                        _prITotAutoReg = 0;
                        _prDtReg = "";
                        _prPosizioneVerificata = false;
                        _tlTurnoID = 0;
                        _tlTurnoSelezionato = false;
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.CloseApplication;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //ConnettiNew
        public void _ConnettiNew()
        {
            // Refused when no user is stored or when the last attempt, or its reply, came 5
            // seconds ago or less. For example an attempt at 10:00:00 blocks calls until just
            // after 10:00:05.
            if (clsDatiDevice._dtUSER == "") return;
            if (clsFunz.GetTimeSeconds(Prv_DTUltimoTentativoConnessione) <= 5) return;
            IniOperation("Connnessione");
            Prv_DTUltimoTentativoConnessione = DateTime.Now;
            // The flag sent is 1 until the first connection succeeds and 0 afterwards, because
            // FirstConnectionExecuted is set by ConnettiNewCompleted.
            talvalixWS.ConnettiNewAsync(_dtUSER, clsDatiDevice.Version, FirstConnectionExecuted ? 0 : 1, OSRelease);
        }
        private void ConnettiNewCompleted(object sender, ConnettiNewCompletedEventArgs e)
        {
            // Stamped on reply too, so the 5-second wait in _ConnettiNew is measured from the
            // later of send and reply.
            Prv_DTUltimoTentativoConnessione = DateTime.Now;
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _ccConnesso = false;
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                    // Codes "1" and "2" both connect and store taxi id and fleet. "2" also queues
                    // UpgradeApplication.
                    case "2":
                        _ccConnesso = true;
                        _dtIDTaxista = e.Result.IDTaxista;
                        TXFlotta = e.Result.TXFlotta;
                        FirstConnectionExecuted = true;
                        if (e.Result.Ret == "2")
                        {
                            AddCommand(En_Comandi.UpgradeApplication);
                        }
                        break;
                    // Code "99" posts the server text as info and stores CloseApplication as the
                    // command with the message.
                    case "99":
                        _ccConnesso = false;
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.CloseApplication;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //Disconnetti
        public void _Disconnetti()
        {
            IniOperation("Disconnnessione");
            // Uses the taxi id, not the user name. DisconnettiCompleted queues CloseApplication
            // whatever the reply.
            talvalixWS.DisconnettiAsync(_dtIDTaxista);
        }
        private void DisconnettiCompleted(object sender, DisconnettiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        FinOperation(execResult);
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
            // Queued after FinOperation and outside the try block, so the app closes even when the
            // reply could not be read.
            AddCommand(En_Comandi.CloseApplication);
        }

        //GetSetting
        public void _GetSetting()
        {
            IniOperation("GetSetting");
            talvalixWS.GetSettingAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Code "1" stores the post number and the launch code, and builds TXStepRicercaAttivi from
        /// three server flags.
        /// </summary>
        private void GetSettingCompleted(object sender, GetSettingCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        TXNumPost = e.Result.TXNumPost;
                        // Reset and rebuilt on each reply. With all three flags set the text is
                        // "POSTEGGI-RAGGIO-VOCALSINT". With only the last two it is
                        // "-RAGGIO-VOCALSINT", keeping the leading dash. With none it becomes
                        // "NESSUNO".
                        TXStepRicercaAttivi = "";
                        if (e.Result.BLRicercaPosteggi) TXStepRicercaAttivi += "POSTEGGI";
                        if (e.Result.BLRicercaRaggio) TXStepRicercaAttivi += "-RAGGIO";
                        if (e.Result.BLRicercaVocalsint) TXStepRicercaAttivi += "-VOCALSINT";
                        ICodiceLancio = e.Result.ICodiceLancio;
                        if (TXStepRicercaAttivi == "") TXStepRicercaAttivi = "NESSUNO";
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //RefreshDataMobile
        public void _RefreshDataMobile(Boolean Ext_ForceSend)
        {
            Boolean BLSend = false;
            Boolean BLSendLatLonOnly = false;
            Boolean VR_BLMinutes = false;
            Boolean VR_BLDTAssociata = false;
            Boolean VR_BLRichiestaLatLon = false;
            Boolean VR_BLVariazioneLatLon = false;
            Boolean VR_BLTassametro = false;
            Boolean VR_BLDisponibilitaTaxista = false;
            Boolean VR_BLVisibilita = false;
            Boolean VR_AvvisoSelezionato = false;
            //Aggiornamento dati ogni 5' anche se il pacchetto è uguale 
            if (Prv_Last_gpLatitudine == 0) Prv_Last_gpLatitudine = _gpLatitudine;
            if (Prv_Last_gpLongitudine == 0) Prv_Last_gpLongitudine = _gpLongitudine;
            // More than 5 minutes since the last full send forces one even when every compared
            // value is the same.
            if (clsFunz.GetTimeMinutes(Prv_LastTimeSendRefreshData) > 5) VR_BLMinutes = true;
            if (Prv_Last_dtIDTaxista != _dtIDTaxista) VR_BLDTAssociata = true;
            if (Prv_Last_gpFixed != _gpFixed) VR_BLRichiestaLatLon = true;
            // The distance allowed before movement counts grows with speed. Speed 50 or less gives
            // 50, up to 60 gives 70, up to 70 gives 100, up to 90 gives 150, up to 120 gives 300,
            // up to 150 gives 400 and above that 500. For example speed 65 gives 100, and a move
            // of 120 counts as movement.
            Int32 sogliaMT = 0;
            if (clsDatiDevice.GetVelocita() <= 50)
                sogliaMT = 50;
            else if ((clsDatiDevice.GetVelocita() > 50) && (clsDatiDevice.GetVelocita() <= 60))
                sogliaMT = 70;
            else if ((clsDatiDevice.GetVelocita() > 60) && (clsDatiDevice.GetVelocita() <= 70))
                sogliaMT = 100;
            else if ((clsDatiDevice.GetVelocita() > 70) && (clsDatiDevice.GetVelocita() <= 90))
                sogliaMT = 150;
            else if ((clsDatiDevice.GetVelocita() > 90) && (clsDatiDevice.GetVelocita() <= 120))
                sogliaMT = 300;
            else if ((clsDatiDevice.GetVelocita() > 120) && (clsDatiDevice.GetVelocita() <= 150))
                sogliaMT = 400;
            else if (clsDatiDevice.GetVelocita() > 150)
                sogliaMT = 500;
            // Distance from the position last recorded in Prv_Last_* to the current one. The
            // reference moves only when a full send or a position-only update happens.
            var distMT = clsFunz.CalcDist2P(Prv_Last_gpLatitudine, Prv_Last_gpLongitudine, _gpLatitudine, _gpLongitudine);
            if (distMT > sogliaMT) VR_BLVariazioneLatLon = true;
            if (Prv_Last_tsTassametro != _tsTassametro) VR_BLTassametro = true;
            if (Prv_Last_tsTassista != _tsTassista) VR_BLDisponibilitaTaxista = true;
            if (Prv_Last_ccVisibile != _ccVisibile) VR_BLVisibilita = true;
            if (Prv_Last_atAvvisoSelezionato != _atAvvisoSelezionato) VR_AvvisoSelezionato = true;

            // True only when movement is the single change. Any other change makes this false, and
            // the movement then goes out inside the full refresh.
            BLSendLatLonOnly = VR_BLVariazioneLatLon && !VR_BLRichiestaLatLon && !VR_BLMinutes && !VR_BLDTAssociata && !VR_BLTassametro && !VR_BLDisponibilitaTaxista && !VR_BLVisibilita && !VR_AvvisoSelezionato;
            BLSend = VR_BLMinutes || VR_BLDTAssociata || VR_BLRichiestaLatLon || VR_BLVariazioneLatLon || VR_BLTassametro || VR_BLDisponibilitaTaxista || VR_BLVisibilita || VR_AvvisoSelezionato;
            // In the position-only case the reference point moves now, so the next check measures
            // from here. The full refresh is cancelled unless Ext_ForceSend turns it back on
            // below.
            if (BLSendLatLonOnly)
            {
                Prv_Last_gpLatitudine = _gpLatitudine;
                Prv_Last_gpLongitudine = _gpLongitudine;
                BLSend = false;
                AddCommandIfNotExist(En_Comandi.RefreshLatLon);
            }
            // A meter change also makes BLSend true, so the snapshot below is updated in this same
            // call. The queued StoreStatoTassametroForCorsa then sends the new meter state.
            if (VR_BLTassametro) AddCommandIfNotExist(En_Comandi.StoreStatoTassametroForCorsa);
            // Forcing overrides the position-only decision. A forced call with only movement
            // therefore queues RefreshLatLon and still sends the full refresh.
            if (Ext_ForceSend) BLSend = true;

            if (BLSend)
            {
                IniOperation("RefreshDataMobile");
                // The snapshot is taken before the request goes out and is kept even if the
                // request fails, so a failed send is not repeated until something changes again or
                // 5 minutes pass.
                Prv_LastTimeSendRefreshData = DateTime.Now;
                Prv_Last_dtIDTaxista = _dtIDTaxista;
                Prv_Last_gpFixed = _gpFixed;
                Prv_Last_gpLatitudine = _gpLatitudine;
                Prv_Last_gpLongitudine = _gpLongitudine;
                Prv_Last_tsTassametro = _tsTassametro;
                Prv_Last_tsTassista = _tsTassista;
                Prv_Last_ccVisibile = _ccVisibile;
                Prv_Last_atAvvisoSelezionato = _atAvvisoSelezionato;
                // Meter codes sent: Occupato "0", Libero "1", NonCollegato "2". Any other value
                // also sends "2".
                String sTassametro = "2";
                switch (Prv_Last_tsTassametro)
                {
                    case En_Tassametro.Occupato:
                        sTassametro = "0";
                        break;
                    case En_Tassametro.Libero:
                        sTassametro = "1";
                        break;
                    case En_Tassametro.NonCollegato:
                        sTassametro = "2";
                        break;
                    default:
                        break;
                }
                // Booleans go as "1"/"0" and availability as "1" only for Libero. Coordinates are
                // turned into strings with the current culture's formatting.
                talvalixWS.RefreshDataMobileAsync(Prv_Last_dtIDTaxista, Prv_Last_gpFixed ? "1" : "0", Prv_Last_gpLatitudine.ToString(), Prv_Last_gpLongitudine.ToString(), sTassametro, Prv_Last_tsTassista == En_Tassista.Libero ? "1" : "0", Prv_Last_ccVisibile ? "1" : "0", Prv_Last_atAvvisoSelezionato ? "1" : "0", IDPosteggioDestinazione);
            }
        }
        /// <summary>
        /// Code "1" brings server state into the device and can start a ride reception. Each break
        /// inside the "1" branch leaves the whole switch, so a waiting ride skips the broadcast
        /// check and the message check, and a broadcast skips the message check.
        /// </summary>
        private void RefreshDataMobileCompleted(object sender, RefreshDataMobileCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _dtSiglaEstesa = e.Result.TXSiglaEstesa;
                        _prIDPosteggioReg = e.Result.IDPosteggioReg;
                        _prIOrdineReg = e.Result.IOrdineReg;
                        _prITotAutoReg = e.Result.ITotAutoReg;
                        _prDtReg = e.Result.DtReg;
                        // Shift 0 from the server means none selected. Any other value is taken as
                        // the selected shift.
                        if (e.Result.ITurno == 0)
                        {
                            _tlTurnoID = 0;
                            _tlTurnoSelezionato = false;
                        }
                        else
                        {
                            _tlTurnoID = e.Result.ITurno;
                            _tlTurnoSelezionato = true;
                        }
                        _atAvvisoSelezionato = (e.Result.IAvvisoTelefonico == "1");
                        // A server value of "1" makes the driver Libero and anything else Occupato.
                        _tsTassista = (e.Result.IDisponibilita == "1" ? En_Tassista.Libero : En_Tassista.Occupato);
                        IDPosteggioDestinazione = e.Result.IDPosteggioDest;
                        // Meter codes "0", "1" and "2" map to Occupato, Libero and NonCollegato.
                        // Any other code leaves the local meter state as it was.
                        switch (e.Result.ITassametro)
                        {
                            case "0":
                                _tsTassametro = En_Tassametro.Occupato;
                                break;
                            case "1":
                                _tsTassametro = En_Tassametro.Libero;
                                break;
                            case "2":
                                _tsTassametro = En_Tassametro.NonCollegato;
                                break;
                        }
                        _ccVisibile = (e.Result.IVisibile == "1");
                        dtFineTurno = e.Result.DtFineTurno;
                        posteggioConPriorita = e.Result.prioritaPosteggioAttiva;
                        // Priority id 0 clears the local priority. A different non-zero id queues
                        // GetPrioritaAlPosteggio to fetch its details. The same id changes
                        // nothing.
                        if (e.Result.idPriorita == 0)
                        {
                            ZapPriorita();
                        }
                        else
                        {
                            if (prioritaPosteggio.idPriorita != e.Result.idPriorita)
                            {
                                AddCommand(En_Comandi.GetPrioritaAlPosteggio);
                            }
                        }
                        // A waiting ride is handled only outside a security alarm. During an alarm
                        // the code falls through to the broadcast and message checks.
                        if (e.Result.BLCorsa == "1")
                        {
                            if (InAllarmeSicurezza == false)
                            {
                                clsFunz.InizioRicezioneCorsa();
                                //Disabilito Pooling
                                SitPostPolling = false;
                                //Elimino comandi in sospeso
                                InitCommands();
                                AddCommand(En_Comandi.ShowWaitScreen);
                                AddCommand(En_Comandi.GetCorsa);
                                break;
                            }
                        }
                        // TXParamVS is a semicolon list read by position with En_TXParamVS as
                        // index. The string is split again for each field.
                        if (e.Result.TXParamVS != "")
                        {
                            if (InAllarmeSicurezza == false)
                            {
                                clsFunz.InizioRicezioneCorsa();
                                //Disabilito Pooling
                                SitPostPolling = false;
                                //Elimino comandi in sospeso
                                InitCommands();
                                //Passo ID Corsa per richiedere dettaglio
                                VS_IDCorsa = Convert.ToInt32(e.Result.TXParamVS.Split(';')[(int)En_TXParamVS.IDCorsa]);
                                VS_Testo = e.Result.TXParamVS.Split(';')[(int)En_TXParamVS.TXMsg];
                                VS_DT = e.Result.TXParamVS.Split(';')[(int)En_TXParamVS.DT];
                                // A count above 500 marks the morning cooperation band and has 500
                                // removed. For example 530 gives ITempoCorsa 30 and the flag true.
                                // Exactly 500 stays 500 with the flag false.
                                ITempoCorsa = Convert.ToInt32(e.Result.TXParamVS.Split(';')[(int)En_TXParamVS.Count]);
                                InFasciaCollaborazioneMattino = false;
                                if (ITempoCorsa > 500)
                                {
                                    ITempoCorsa -= 500;
                                    InFasciaCollaborazioneMattino = true;
                                }
                                VS_Step = e.Result.TXParamVS.Split(';')[(int)En_TXParamVS.StepRaggio];
                                VS_IsUltimoRaggio = e.Result.TXParamVS.Split(';')[(int)En_TXParamVS.IsUltimoRaggio] == "1";
                                VS_MinutiInApp = e.Result.TXParamVS.Split(';')[(int)En_TXParamVS.MinutiInApp];
                                // Reset so that a fresh broadcast never carries over the request
                                // type of an earlier one.
                                ITypeVSRichiesta = En_ITypeVSRichiesta.Nessuna;
                                // Compared without case. When the text says the ride was withdrawn
                                // from the box, the id is moved to IdCorsaNoTaxiRitirata and
                                // VS_IDCorsa becomes 0. The participation record is cleared only
                                // if it refers to that same ride.
                                if (VS_IDCorsa > 0 && VS_Testo.ToLower() == "Corsa ritirata dal Box".ToLower())
                                {
                                    if (clsDatiDevice.CorsaNoTaxiPartecipata != null && clsDatiDevice.VS_IDCorsa == clsDatiDevice.CorsaNoTaxiPartecipata.idCorsa)
                                    {
                                        clsDatiDevice.CorsaNoTaxiPartecipata = null;
                                    }
                                    clsDatiDevice.IdCorsaNoTaxiRitirata = clsDatiDevice.VS_IDCorsa;
                                    clsDatiDevice.VS_IDCorsa = 0;
                                }

                                // A positive id fetches the ride details, and
                                // GetCorsaByIDCompleted then starts the voice announcement. With
                                // id 0 the reception ends here and the announcement starts at
                                // once.
                                if (VS_IDCorsa > 0)
                                    AddCommand(En_Comandi.GetCorsaByID);
                                else
                                {
                                    clsFunz.FineRicezioneCorsa();
                                    Prv_oVocalsynt._Start();
                                }
                                break;
                            }
                        }
                        // Updated only when neither a waiting ride nor a broadcast ended the
                        // branch earlier.
                        _msPresenti = (e.Result.BLMessaggi == "1");
                        // A new message id outside a security alarm is fetched only when no ride
                        // reception is running. MessaggioLeggiSubito makes GetMessaggioCompleted
                        // put it into ArrayMessaggiToShow.
                        if ((e.Result.IDMessaggio > 0) && InAllarmeSicurezza == false)
                        {
                            if (!clsFunz.InRicezioneCorsa())
                            {
                                clsDatiDevice.MessaggioLeggiSubito = true;
                                DATI_MESSAGGIO.IDMessaggio = e.Result.IDMessaggio;
                                AddCommand(En_Comandi.NotificaMessaggi);
                                AddCommand(En_Comandi.GetMessaggio);
                            }
                            break;
                        }
                        break;
                    case "50":
                        // Codes "50" and "51" both drop the alert selection on the device and show
                        // the server text as an error.
                        _atAvvisoSelezionato = false;
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "51":
                        _atAvvisoSelezionato = false;
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetListTurni
        public void _GetListTurni()
        {
            IniOperation("GetListTurni");
            talvalixWS.GetListTurniAsync(_dtIDTaxista);
        }
        /// <summary>
        /// The list is emptied before the rows are read. If a row fails to convert, the list keeps
        /// the rows added so far and the call reports failure.
        /// </summary>
        private void GetListTurniCompleted(object sender, GetListTurniCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayTurni.Clear();
                foreach (DataRow rRecord in e.Result.Rows)
                {
                    Turno oTurno;
                    oTurno.ICodiceTurnoOperativo = Convert.ToInt32(rRecord["ICodiceTurnoOperativo"]);
                    oTurno.TXOraIni1 = rRecord["TXOraIni1"].ToString();
                    oTurno.TXOraFin1 = rRecord["TXOraFin1"].ToString();
                    oTurno.IMinCollabBefore = Convert.ToInt32(rRecord["IMinCollabBefore"]);
                    oTurno.IMinCollabAfter = Convert.ToInt32(rRecord["IMinCollabAfter"]);
                    ArrayTurni.Add(oTurno);
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SelezionaTurno
        public void _SelezionaTurno()
        {
            IniOperation("SelezionaTurno");
            // Sends whatever _tlTurnoID holds. Every non-success code sets it back to 0 so the
            // device never shows a shift the server rejected.
            talvalixWS.SelezionaTurnoAsync(_dtIDTaxista, _tlTurnoID);
        }
        private void SelezionaTurnoCompleted(object sender, SelezionaTurnoCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _tlTurnoID = 0;
                        _tlTurnoSelezionato = false;
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        break;
                    case "50":
                        _tlTurnoID = 0;
                        _tlTurnoSelezionato = false;
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "51":
                        _tlTurnoID = 0;
                        _tlTurnoSelezionato = false;
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetListPosteggi
        public void _GetListPosteggi()
        {
            IniOperation("GetListPosteggi");
            talvalixWS.GetListPosteggiAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Same rebuild pattern as the shift list: cleared first, one entry per row. The four
        /// Lat/Lon pairs and the centre are read as doubles, and a value that cannot be converted
        /// ends the loop as a failure.
        /// </summary>
        private void GetListPosteggiCompleted(object sender, GetListPosteggiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayPosteggi.Clear();
                foreach (DataRow rRecord in e.Result.Rows)
                {
                    Posteggio oPosteggio;
                    oPosteggio.IDPosteggio = Convert.ToInt32(rRecord["IDPosteggio"]);
                    oPosteggio.Descrizione = rRecord["Descrizione"].ToString();
                    oPosteggio.Lunghezza = Convert.ToInt32(rRecord["INLunghezza"]);
                    oPosteggio.Latitudine = Convert.ToDouble(rRecord["Latitudine"]);
                    oPosteggio.Longitudine = Convert.ToDouble(rRecord["Longitudine"]);
                    oPosteggio.Lat1 = Convert.ToDouble(rRecord["Lat1"]);
                    oPosteggio.Lon1 = Convert.ToDouble(rRecord["Lon1"]);
                    oPosteggio.Lat2 = Convert.ToDouble(rRecord["Lat2"]);
                    oPosteggio.Lon2 = Convert.ToDouble(rRecord["Lon2"]);
                    oPosteggio.Lat3 = Convert.ToDouble(rRecord["Lat3"]);
                    oPosteggio.Lon3 = Convert.ToDouble(rRecord["Lon3"]);
                    oPosteggio.Lat4 = Convert.ToDouble(rRecord["Lat4"]);
                    oPosteggio.Lon4 = Convert.ToDouble(rRecord["Lon4"]);
                    ArrayPosteggi.Add(oPosteggio);
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //RegistrazioneAlPosteggio
        public void _RegistrazioneAlPosteggio()
        {
            IniOperation("RegistrazioneAlPosteggio");
            // Sends the current GPS values, the temporary parking's id and two flags. The last
            // flag is used once and then set back to true, so a false value applies only to this
            // single call.
            talvalixWS.RegistrazioneAlPosteggioAsync(_dtIDTaxista, _gpFixed ? "1" : "0", _gpLatitudine.ToString(), _gpLongitudine.ToString(), POSTEGGIO_TEMP.IDPosteggio, _prPosizioneVerificata ? "1" : "0", RegistrazioneAlPosteggioVerificaUltimaCorsa);
            RegistrazioneAlPosteggioVerificaUltimaCorsa = true;
        }
        private void RegistrazioneAlPosteggioCompleted(object sender, RegistrazioneAlPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    // Code "1" stores the queue position and the three parking choices, and drops
                    // any priority, because registering at a parking ends it locally.
                    case "1":
                        _prIDPosteggioReg = e.Result.IDPosteggioReg;
                        _prIOrdineReg = e.Result.IOrdineReg;
                        _prITotAutoReg = e.Result.ITotAutoReg;
                        _prDtReg = e.Result.DtReg;
                        SO_BLPPost2 = e.Result.BLPPost2;
                        SO_BLPPost3 = e.Result.BLPPost3;
                        SO_BLPRaggio = e.Result.BLPRaggio;
                        ZapPriorita();
                        break;
                    case "50":
                    case "51":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    // Code "52" asks a question and stores RegistrazioneAlPosteggio as its
                    // command, so confirming sends the same registration again.
                    case "52":
                        _maTipoMessaggio = En_TipoMessaggio.Question;
                        _maComandoSuccessivo = En_Comandi.RegistrazioneAlPosteggio;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetPosizioneVerificata
        public void _SetPosizioneVerificata()
        {
            IniOperation("SetPosizioneVerificata");
            // Sends the current verified flag along with the position. The reply alone decides the
            // new value: "1" sets it true and "0" sets it false.
            talvalixWS.SetPosizioneVerificataAsync(_dtIDTaxista, _gpFixed ? "1" : "0", _gpLatitudine.ToString(), _gpLongitudine.ToString(), POSTEGGIO_TEMP.IDPosteggio, _prPosizioneVerificata ? "1" : "0");
        }
        private void SetPosizioneVerificataCompleted(object sender, SetPosizioneVerificataCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        _prPosizioneVerificata = false;
                        break;
                    case "1":
                        _prPosizioneVerificata = true;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //DeRegistrazioneAlPosteggio
        public void _DeRegistrazioneAlPosteggio(En_TipoDeregistrazione Ext_TipoDeregistrazione)
        {
            IniOperation("DeRegistrazioneAlPosteggio");
            talvalixWS.DeRegistrazioneAlPosteggioAsync(_dtIDTaxista, Ext_TipoDeregistrazione);
        }
        /// <summary>
        /// Code "1" clears the registration fields and the verified flag. The two activity flags
        /// below are reset whatever the reply.
        /// </summary>
        private void DeRegistrazioneAlPosteggioCompleted(object sender, DeRegistrazioneAlPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _prIDPosteggioReg = 0;
                        _prIOrdineReg = 0;
                        _prITotAutoReg = 0;
                        _prDtReg = null;
                        _prPosizioneVerificata = false;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
            // Only after an automatic deregistration is the device speed zeroed. The automatic
            // flag is cleared so the reset happens once.
            if (IsActivityDeRegistrazioneAlPosteggioAUTOMATICA)
            {
                IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                clsDatiDevice.AzzeraVelocita();
            }
            // Cleared on every path, including a failed reply, so another deregistration can
            // start.
            IsActivityDeRegistrazioneAlPosteggioON = false;
        }

        //RiordinaCodaPosteggio
        public void _RiordinaCodaPosteggio()
        {
            IniOperation("RiordinaCodaPosteggio");
            // _dtIDTaxista must be numeric here because Convert.ToInt32 parses it. The registered
            // parking and nuovaPosizioneRiordinaCoda go as they are.
            talvalixWS.RiordinaCodaPosteggioAsync(Convert.ToInt32(_dtIDTaxista), _prIDPosteggioReg, nuovaPosizioneRiordinaCoda);
        }
        private void RiordinaCodaPosteggioCompleted(object sender, RiordinaCodaPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    // On success the list of registered drivers is reloaded so the new order
                    // appears.
                    case "1":
                        AddCommand(En_Comandi.GetListaRegistrati);
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetCorsa (Last)
        public void _GetLastCorsa()
        {
            // Both ride requests share GetCorsaCompleted. IsMyCorsa records which one ran: 1 for
            // the last ride, -1 for an assigned one. The flag passed to the server is true for the
            // last ride and false otherwise.
            IniOperation("GetCorsa");
            IsMyCorsa = 1;
            talvalixWS.GetCorsaAsync(_dtIDTaxista, true);
        }

        //GetCorsa (Assegnata)
        public void _GetCorsa()
        {
            IniOperation("GetCorsa");
            IsMyCorsa = -1;
            talvalixWS.GetCorsaAsync(_dtIDTaxista, false);
        }

        /// <summary>
        /// Code "1" copies the ride into DATI_CORSA and marks it as not from a list. ICorsa then
        /// picks which receipt command to queue. Any other ICorsa value queues nothing.
        /// </summary>
        private void GetCorsaCompleted(object sender, GetCorsaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        // DATI_CORSA is reached both qualified and through the static import. Both
                        // names refer to the same shared field.
                        clsDatiDevice.DATI_CORSA.IDCorsa = e.Result.DatiCorsa.IDCorsa;
                        DATI_CORSA.Data = e.Result.DatiCorsa.Data;
                        DATI_CORSA.StepEvasione = e.Result.DatiCorsa.StepEvasione;
                        DATI_CORSA.Citta = e.Result.DatiCorsa.Citta;
                        DATI_CORSA.Indirizzo = e.Result.DatiCorsa.Indirizzo;
                        DATI_CORSA.Cliente = e.Result.DatiCorsa.Cliente;
                        DATI_CORSA.Opzioni = e.Result.DatiCorsa.Opzioni;
                        DATI_CORSA.Note = e.Result.DatiCorsa.Note;
                        DATI_CORSA.Info = e.Result.DatiCorsa.Info;
                        DATI_CORSA.IStep = e.Result.DatiCorsa.IStep;
                        DATI_CORSA.NStep = e.Result.DatiCorsa.NStep;
                        DATI_CORSA.ITempo = e.Result.DatiCorsa.ITempo;
                        DATI_CORSA.NomePrimoPosteggio = e.Result.DatiCorsa.NomePrimoPosteggio;
                        DATI_CORSA.Latitudine = e.Result.DatiCorsa.Latitudine;
                        DATI_CORSA.Longitudine = e.Result.DatiCorsa.Longitudine;
                        DATI_CORSA.IsUltimoRaggio = e.Result.DatiCorsa.IsUltimoRaggio;
                        DATI_CORSA.BLInElenco = false;
                        DATI_CORSA.CorsaDaConfermare = e.Result.CorsaDaConfermare;
                        DATI_CORSA.IsClienteAbituale = e.Result.DatiCorsa.IsClienteAbituale;
                        switch (e.Result.ICorsa)
                        {
                            case En_ICorsa.Trasmissione:
                                AddCommand(En_Comandi.SetCorsaRicevutaPerTrasmissione);
                                break;
                            case En_ICorsa.Assegnazione:
                                AddCommand(En_Comandi.SetCorsaRicevutaPerAssegnazione);
                                break;
                        }
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetCorsaByID
        public void _GetCorsaByID(Int64 Ext_IDCorsa)
        {
            IniOperation("GetCorsaByID");
            talvalixWS.GetCorsaByIDAsync(_dtIDTaxista, Ext_IDCorsa);
        }
        /// <summary>
        /// Same copy as GetCorsaCompleted, except that IsUltimoRaggio is not copied, so it keeps
        /// its previous value. Success starts the voice announcement instead of queuing a receipt
        /// command.
        /// </summary>
        private void GetCorsaByIDCompleted(object sender, GetCorsaByIDCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        clsDatiDevice.DATI_CORSA.IDCorsa = e.Result.DatiCorsa.IDCorsa;
                        DATI_CORSA.Data = e.Result.DatiCorsa.Data;
                        DATI_CORSA.StepEvasione = e.Result.DatiCorsa.StepEvasione;
                        DATI_CORSA.Citta = e.Result.DatiCorsa.Citta;
                        DATI_CORSA.Indirizzo = e.Result.DatiCorsa.Indirizzo;
                        DATI_CORSA.Cliente = e.Result.DatiCorsa.Cliente;
                        DATI_CORSA.Opzioni = e.Result.DatiCorsa.Opzioni;
                        DATI_CORSA.Note = e.Result.DatiCorsa.Note;
                        DATI_CORSA.Info = e.Result.DatiCorsa.Info;
                        DATI_CORSA.IStep = e.Result.DatiCorsa.IStep;
                        DATI_CORSA.NStep = e.Result.DatiCorsa.NStep;
                        DATI_CORSA.ITempo = e.Result.DatiCorsa.ITempo;
                        DATI_CORSA.NomePrimoPosteggio = e.Result.DatiCorsa.NomePrimoPosteggio;
                        DATI_CORSA.Latitudine = e.Result.DatiCorsa.Latitudine;
                        DATI_CORSA.Longitudine = e.Result.DatiCorsa.Longitudine;
                        DATI_CORSA.CorsaDaConfermare = e.Result.CorsaDaConfermare;
                        DATI_CORSA.IsClienteAbituale = e.Result.DatiCorsa.IsClienteAbituale;
                        DATI_CORSA.BLInElenco = false;
                        Prv_oVocalsynt._Start();
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetCorsaAnswerTime
        public void _SetCorsaAnswer(En_ICorsaAnswer Ext_ICorsaAnswer)
        {
            // The answer is stored before sending because the handler reads it on completion.
            // ITempoCorsa is sent as it is and set back to 0 when the reply arrives.
            IniOperation("SetCorsaAnswer");
            Prv_ICorsaAnswer = Ext_ICorsaAnswer;
            talvalixWS.SetCorsaAnswerTimeAsync(_dtIDTaxista, Prv_ICorsaAnswer, ITempoCorsa);
        }
        /// <summary>
        /// Branches first on which answer was sent and then on the server code. The two refusal
        /// answers ignore the code entirely. For every answer, ITempoCorsa is zeroed after the
        /// switch, so any branch that needs it must read it before then.
        /// </summary>
        private void SetCorsaAnswerTimeCompleted(object sender, SetCorsaAnswerTimeCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (Prv_ICorsaAnswer)
                {
                    case En_ICorsaAnswer.Nessuna:
                        break;
                    // Reception ends before the code is read. On "0" the ride is cleared. On "1"
                    // the first receipt after ShowCorsa was set false only sets it true. A later
                    // receipt queues ShowCorsa and, if a destination parking is set, clears it and
                    // forces a refresh.
                    case En_ICorsaAnswer.RicevutaPerTrasmissione:
                        clsFunz.FineRicezioneCorsa();
                        switch (e.Result.Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                InitCorsa();
                                clsFunz.FineRicezioneCorsa();
                                break;
                            case "1":
                                if (!ShowCorsa)
                                {
                                    ShowCorsa = true;
                                }
                                else
                                {
                                    AddCommand(En_Comandi.ShowCorsa);
                                    if (IDPosteggioDestinazione > 0)
                                    {
                                        IDPosteggioDestinazione = 0;
                                        AddCommand(En_Comandi.RefreshDataMobileForced);
                                    }
                                }
                                break;
                        }
                        break;
                    // On "1" the queue is emptied and only ShowCorsa is added, with
                    // CORSA_IN_ACCETTAZIONE set. Reception is not ended here, unlike the
                    // transmission case.
                    case En_ICorsaAnswer.RicevutaPerAssegnazione:
                        switch (e.Result.Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                InitCorsa();
                                clsFunz.FineRicezioneCorsa();
                                break;
                            case "1":
                                InitCommands();
                                CORSA_IN_ACCETTAZIONE = true;
                                AddCommand(En_Comandi.ShowCorsa);
                                break;
                        }
                        break;
                    case En_ICorsaAnswer.AccettataInAssegnazione:
                        switch (e.Result.Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                InitCorsa();
                                clsFunz.FineRicezioneCorsa();
                                break;
                            case "1":
                                // Ride time is copied from ITempoCorsa here, before it is zeroed
                                // at the end of the handler. Moving that reset earlier would store
                                // 0.
                                DATI_CORSA.CorsaDaConfermare = false;
                                _atAvvisoSelezionato = false;
                                clsFunz.FineRicezioneCorsa();
                                AddCommand(En_Comandi.ShowCorsa);
                                DATI_CORSA.ITempo = ITempoCorsa;
                                //Start verifica truffa
                                StartVerificaTruffa();
                                break;
                            // Code "50" clears the ride and stores GetLastCorsa as the message
                            // command, so the device reloads whatever ride the server holds.
                            case "50":
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                InitCorsa();
                                ShowCorsa = false;
                                _maComandoSuccessivo = En_Comandi.GetLastCorsa;
                                break;
                        }
                        break;
                    // Same acceptance flow, with the server text shown as info and ShowCorsa as
                    // the message command. It also clears any destination parking and forces a
                    // refresh.
                    case En_ICorsaAnswer.AccettataGiaAssegnata:
                        clsFunz.FineRicezioneCorsa();
                        switch (e.Result.Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                InitCorsa();
                                clsFunz.FineRicezioneCorsa();
                                break;
                            case "1":
                                DATI_CORSA.CorsaDaConfermare = false;
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                                _maMessaggio = e.Result.TXMessageRet;
                                _maComandoSuccessivo = En_Comandi.ShowCorsa;
                                DATI_CORSA.ITempo = ITempoCorsa;
                                //Start verifica truffa
                                StartVerificaTruffa();
                                if (IDPosteggioDestinazione > 0)
                                {
                                    IDPosteggioDestinazione = 0;
                                    AddCommand(En_Comandi.RefreshDataMobileForced);
                                }
                                break;
                            // Codes "50" and "51" keep the ride and return to it. Code "52" clears
                            // it and reloads the last ride.
                            case "50":
                            case "51":
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                _maComandoSuccessivo = En_Comandi.ShowCorsa;
                                break;
                            case "52":
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                InitCorsa();
                                ShowCorsa = false;
                                _maComandoSuccessivo = En_Comandi.GetLastCorsa;
                                break;
                        }
                        break;
                    // A refusal is reported with a fixed local text whatever the server answered.
                    // The ride is cleared and the last ride is reloaded.
                    case En_ICorsaAnswer.RifiutataTimeOut:
                        clsFunz.FineRicezioneCorsa();
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = "Corsa rifiutata automaticamente.";
                        InitCorsa();
                        ShowCorsa = false;
                        AddCommand(En_Comandi.GetLastCorsa);
                        break;
                    case En_ICorsaAnswer.RifiutataVolontariamente:
                        clsFunz.FineRicezioneCorsa();
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = "Corsa rifiutata volontariamente.";
                        InitCorsa();
                        ShowCorsa = false;
                        AddCommand(En_Comandi.GetLastCorsa);
                        break;
                    // Pickup results and a reminder share one branch. Codes "1" and "50" show the
                    // server text with ShowCorsa as the command; "0" shows an error with no
                    // follow-up.
                    case En_ICorsaAnswer.PrelevamentoSuccess:
                    case En_ICorsaAnswer.PrelevamentoFailed:
                    case En_ICorsaAnswer.SollecitoCliente:
                        switch (e.Result.Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                break;
                            case "1":
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                                _maMessaggio = e.Result.TXMessageRet;
                                _maComandoSuccessivo = En_Comandi.ShowCorsa;
                                break;
                            case "50":
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result.TXMessageRet;
                                _maComandoSuccessivo = En_Comandi.ShowCorsa;
                                break;
                        }
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            ITempoCorsa = 0;
            FinOperation(execResult);
        }
        /// <summary>
        /// Counting starts only for a driver registered at a parking. The flag is cleared first, so
        /// an exception from StartCounting, which the empty catch swallows, leaves it false.
        /// </summary>
        private void StartVerificaTruffa()
        {
            try
            {
                IN_VERIFICA_TRUFFA = false;
                if (_prIDPosteggioReg > 0)
                {
                    _oUSBTassametro.StartCounting();
                    IN_VERIFICA_TRUFFA = true;
                }
            }
            catch { }
        }

        //GetSituazionePosteggi
        public void _GetSituazionePosteggi()
        {
            // When BLPosteggioVicino is set, the nearest parking replaces IDPosteggioSitPost. A
            // failed lookup is swallowed and the previous id is kept. Coordinates go to the server
            // as 0.0.
            IniOperation("GetSituazionePosteggi");
            try
            {
                Double nDiff = 0;
                if (clsDatiDevice.BLPosteggioVicino)
                    IDPosteggioSitPost = clsFunz.GetPosteggioByGpsNear(_gpLatitudine, _gpLongitudine, 1, ref nDiff).IDPosteggio;
            }
            catch { }
            talvalixWS.GetSituazionePosteggiAsync(Convert.ToInt32(_dtIDTaxista), 0.0, 0.0, IDPosteggioSitPost);
        }
        /// <summary>
        /// Every existing slot is first overwritten with a zeroed entry, so the list keeps its
        /// length. Rows then fill slots from index 0 by position. ArraySitPost must already have at
        /// least as many slots as rows, or indexing throws and the call reports failure.
        /// </summary>
        private void GetSituazionePosteggiCompleted(object sender, GetSituazionePosteggiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                Int32 x;
                SitPost oSitPost;
                oSitPost.IDPosteggio = 0;
                oSitPost.NTime = 0;
                oSitPost.NAuto = 0;
                oSitPost.NAutoInC = 0;
                oSitPost.NPrenotOK = 0;
                oSitPost.NPrenotKO = 0;
                //Azzero
                for (x = 0; x < ArraySitPost.Count; x++)
                    ArraySitPost[x] = oSitPost;
                // A null result leaves all slots zeroed and queues no display.
                if (e.Result != null)
                {
                    //Inserisco array
                    x = -1;
                    foreach (DataRow rRecord in e.Result.Rows)
                    {
                        oSitPost.IDPosteggio = Convert.ToInt32(rRecord["IDPosteggio"]);
                        oSitPost.NTime = Convert.ToInt32(rRecord["NTime"]);
                        oSitPost.NAuto = Convert.ToInt32(rRecord["NAuto"]);
                        oSitPost.NAutoInC = Convert.ToInt32(rRecord["NAutoInC"]);
                        oSitPost.NPrenotOK = Convert.ToInt32(rRecord["NPrenotOK"]);
                        oSitPost.NPrenotKO = Convert.ToInt32(rRecord["NPrenotKO"]);
                        x++;
                        ArraySitPost[x] = oSitPost;
                    }
                    AddCommand(En_Comandi.ShowSituazionePosteggi);
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetListTurniPosteggio
        public void _GetListTurniPosteggio(Int64 Ext_IDPosteggio)
        {
            IniOperation("GetListTurniPosteggio");
            talvalixWS.GetListTurniPosteggioAsync(_dtIDTaxista, Ext_IDPosteggio);
        }
        /// <summary>
        /// Same slot-overwrite pattern as the parking situation: zero every entry, then write rows
        /// from index 0. The list must already be long enough for all rows.
        /// </summary>
        private void GetListTurniPosteggioCompleted(object sender, GetListTurniPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                Int32 x;
                TurniPosteggio oTurniPosteggio;
                oTurniPosteggio.IOrdineReg = 0;
                oTurniPosteggio.ITurno = 0;
                oTurniPosteggio.TXOraIni1 = "";
                oTurniPosteggio.TXOraFin1 = "";
                oTurniPosteggio.PrenotOK = 0;
                oTurniPosteggio.PrenotKO = 0;
                //Azzero
                for (x = 0; x < ArrayTurniPosteggio.Count; x++)
                    ArrayTurniPosteggio[x] = oTurniPosteggio;
                if (e.Result != null)
                {
                    //Inserisco array
                    x = -1;
                    foreach (DataRow rRecord in e.Result.Rows)
                    {
                        oTurniPosteggio.IOrdineReg = Convert.ToInt32(rRecord["IOrdineReg"]);
                        oTurniPosteggio.ITurno = Convert.ToInt32(rRecord["ITurno"]);
                        oTurniPosteggio.TXOraIni1 = Convert.ToString(rRecord["TXOraIni1"]);
                        oTurniPosteggio.TXOraFin1 = Convert.ToString(rRecord["TXOraFin1"]);
                        oTurniPosteggio.PrenotOK = Convert.ToInt16(rRecord["PrenotOK"]);
                        oTurniPosteggio.PrenotKO = Convert.ToInt16(rRecord["PrenotKO"]);
                        x++;
                        ArrayTurniPosteggio[x] = oTurniPosteggio;
                    }
                    AddCommand(En_Comandi.ShowTurniPosteggio);
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetStatistica
        public void _GetStatistica()
        {
            // The statistics are emptied before sending so the display shows no stale figures
            // while the request is in flight. The reply then replaces the whole structure.
            IniOperation("GetStatistica");
            DATI_STATISTICA.Data = "";
            DATI_STATISTICA.DataAggiornamento = "";
            DATI_STATISTICA.Totale = 0;
            DATI_STATISTICA.TotaleEvase = 0;
            DATI_STATISTICA.TotaleInevase = 0;
            DATI_STATISTICA.TotAutomatico = 0;
            DATI_STATISTICA.TotAutomaticoPosteggi = 0;
            DATI_STATISTICA.TotAutomaticoRaggi = 0;
            DATI_STATISTICA.TotAutomaticoVocale = 0;
            DATI_STATISTICA.TotManuale = 0;
            DATI_STATISTICA.TotArrayPosteggi = 0;
            DATI_STATISTICA.ArrayPosteggi = null;
            talvalixWS.GetStatisticaAsync(_dtIDTaxista, GiornoSelezionato);
        }
        private void GetStatisticaCompleted(object sender, GetStatisticaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                // Replaced as a whole by the server object, so fields the server leaves empty are
                // not kept from the reset above.
                DATI_STATISTICA = e.Result;
                AddCommand(En_Comandi.StatisticheLancioShow);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetDatiFlotta
        public void _GetDatiFlotta()
        {
            // Counts are zeroed before sending, and the reply replaces the structure as a whole
            // without queuing any display.
            IniOperation("GetDatiFlotta");
            DATI_FLOTTA.Totale = 0;
            DATI_FLOTTA.InPiazza = 0;
            DATI_FLOTTA.AiPosteggi = 0;
            DATI_FLOTTA.MovLiberi = 0;
            DATI_FLOTTA.MovOccupati = 0;
            talvalixWS.GetDatiFlottaAsync(_dtIDTaxista);
        }
        private void GetDatiFlottaCompleted(object sender, GetDatiFlottaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                DATI_FLOTTA = e.Result;
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetElencoCorse
        public void _GetElencoCorse()
        {
            IniOperation("GetElencoCorse");
            talvalixWS.GetElencoCorseAsync(_dtIDTaxista, GiornoSelezionato);
        }
        /// <summary>
        /// The array is sized to the full reply. Entries whose code is not "1" stay as default
        /// values in their slot. The list is shown only if at least one entry succeeded, and with
        /// several message entries the last one wins.
        /// </summary>
        private void GetElencoCorseCompleted(object sender, GetElencoCorseCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ARRAY_DATI_CORSA = null;
                Boolean execShow = false;
                if (e.Result != null)
                {
                    ARRAY_DATI_CORSA = new clsDatiDevice.Corsa[e.Result.Length];
                    for (Int32 i = 0; i < e.Result.Length; i++)
                    {
                        switch (e.Result[i].Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result[i].TXMessageRet;
                                break;
                            case "1":
                                ARRAY_DATI_CORSA[i].IDCorsa = e.Result[i].DatiCorsa.IDCorsa;
                                ARRAY_DATI_CORSA[i].Data = e.Result[i].DatiCorsa.Data;
                                ARRAY_DATI_CORSA[i].StepEvasione = e.Result[i].DatiCorsa.StepEvasione;
                                ARRAY_DATI_CORSA[i].Citta = e.Result[i].DatiCorsa.Citta;
                                ARRAY_DATI_CORSA[i].Indirizzo = e.Result[i].DatiCorsa.Indirizzo;
                                ARRAY_DATI_CORSA[i].Cliente = e.Result[i].DatiCorsa.Cliente;
                                ARRAY_DATI_CORSA[i].Opzioni = e.Result[i].DatiCorsa.Opzioni;
                                ARRAY_DATI_CORSA[i].Note = e.Result[i].DatiCorsa.Note;
                                ARRAY_DATI_CORSA[i].Info = e.Result[i].DatiCorsa.Info;
                                ARRAY_DATI_CORSA[i].IStep = e.Result[i].DatiCorsa.IStep;
                                ARRAY_DATI_CORSA[i].NStep = e.Result[i].DatiCorsa.NStep;
                                ARRAY_DATI_CORSA[i].ITempo = e.Result[i].DatiCorsa.ITempo;
                                ARRAY_DATI_CORSA[i].NomePrimoPosteggio = e.Result[i].DatiCorsa.NomePrimoPosteggio;
                                ARRAY_DATI_CORSA[i].Latitudine = e.Result[i].DatiCorsa.Latitudine;
                                ARRAY_DATI_CORSA[i].Longitudine = e.Result[i].DatiCorsa.Longitudine;
                                ARRAY_DATI_CORSA[i].BLInElenco = true;
                                execShow = true;
                                break;
                            case "50":
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                                _maMessaggio = e.Result[i].TXMessageRet;
                                break;
                            case "51":
                                _maTipoMessaggio = En_TipoMessaggio.Info;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                                _maMessaggio = e.Result[i].TXMessageRet;
                                break;
                        }
                    }
                }
                if (execShow)
                    AddCommand(En_Comandi.ShowElencoCorse);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetElencoCorseNoTaxi
        public void _GetElencoCorseNoTaxi()
        {
            IniOperation("GetElencoCorseBox");
            // Cleared on each request, so a box ride noted as withdrawn by the refresh handler is
            // forgotten once the box list is loaded again.
            IdCorsaNoTaxiRitirata = 0;
            talvalixWS.GetElencoCorseNoTaxiAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Only entries with code "1" are kept. The "50" message, the ShowElencoCorseNoTaxi command
        /// and the reset of elencoCorseBoxRichiestoDaUtente happen only for a request the user
        /// started. The reset runs even when the reply failed.
        /// </summary>
        private void GetElencoCorseNoTaxiCompleted(object sender, GetElencoCorseNoTaxiCompletedEventArgs e)
        {
            Boolean execResult = false;
            Boolean execShow = false;

            try
            {
                execResult = true;
                ArrayCorseNoTaxi.Clear();
                if (e.Result != null)
                {
                    for (Int32 i = 0; i < e.Result.Length; i++)
                    {
                        switch (e.Result[i].Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result[i].TXMessageRet;
                                break;
                            case "1":
                                ArrayCorseNoTaxi.Add(e.Result[i]);
                                execShow = true;
                                break;
                            case "50":
                                if (elencoCorseBoxRichiestoDaUtente)
                                {
                                    _maTipoMessaggio = En_TipoMessaggio.Info;
                                    clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                                    _maMessaggio = e.Result[i].TXMessageRet;
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
                execResult = false;
            }
            if (elencoCorseBoxRichiestoDaUtente)
            {
                elencoCorseBoxRichiestoDaUtente = false;
                if (execShow)
                    AddCommand(En_Comandi.ShowElencoCorseNoTaxi);
            }
            FinOperation(execResult);
        }

        //GetAudioMessaggi
        public void _GetAudioMessaggi()
        {
            IniOperation("GetAudioMessaggiAsync");
            talvalixWS.GetAudioMessaggiAsync(_dtIDTaxista);
        }
        /// <summary>
        /// The list is rebuilt with only code "1" entries that match ChatRadioType: aMe keeps
        /// entries not addressed to all, aTutti keeps those addressed to all. Any other type keeps
        /// nothing.
        /// </summary>
        private void GetAudioMessaggiCompleted(object sender, GetAudioMessaggiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayAudioMessaggi.Clear();
                if (e.Result != null)
                {
                    for (Int32 i = 0; i < e.Result.Length; i++)
                    {
                        switch (e.Result[i].Ret)
                        {
                            case "0":
                                _maTipoMessaggio = En_TipoMessaggio.Error;
                                clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                                _maMessaggio = e.Result[i].TXMessageRet;
                                break;
                            case "1":
                                switch (ChatRadioType)
                                {
                                    case En_ChatRadioType.aMe:
                                        if (!(e.Result[i].aTutti)) ArrayAudioMessaggi.Add(e.Result[i]);
                                        break;
                                    case En_ChatRadioType.aTutti:
                                        if (e.Result[i].aTutti) ArrayAudioMessaggi.Add(e.Result[i]);
                                        break;
                                }
                                break;
                            case "50":
                                //Non notificare nulla
                                break;
                        }
                    }
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetAudioMessaggio
        public void _SetAudioMessaggio()
        {
            IniOperation("SetAudioMessaggio");
            // idAudioMessaggioToSet is sent as it is. A "1" reply reloads the audio list so the
            // change is visible.
            talvalixWS.SetAudioMessaggioAsync(_dtIDTaxista, idAudioMessaggioToSet);
        }
        private void SetAudioMessaggioCompleted(object sender, SetAudioMessaggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        AddCommand(En_Comandi.GetAudioMessaggi);
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //AddAudioMessaggio
        public void _AddAudioMessaggio()
        {
            IniOperation("AddAudioMessaggioAsync");
            // Sends the id of the recorded file and its duration. A "1" reply reloads the audio
            // list.
            talvalixWS.AddAudioMessaggioAsync(_dtIDTaxista, _idFileAudioMessaggio, durataAudio);
        }
        private void AddAudioMessaggioCompleted(object sender, AddAudioMessaggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        AddCommand(En_Comandi.GetAudioMessaggi);
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }
        //GetCorsaImporto
        public void _GetCorsaImporto()
        {
            IniOperation("GetCorsaImporto");
            talvalixWS.GetCorsaImportoAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Code "1" fills DATI_CORSA_IMPORTO, including the amount, and shows it. "0" and "2" both
        /// store ShowMenuCorsaImporto as the message command. "2" uses a fixed text.
        /// </summary>
        private void GetCorsaImportoCompleted(object sender, GetCorsaImportoCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.ShowMenuCorsaImporto;
                        break;
                    case "1":
                        clsDatiDevice.DATI_CORSA_IMPORTO.IDCorsa = e.Result.DatiCorsa.IDCorsa;
                        DATI_CORSA_IMPORTO.Data = e.Result.DatiCorsa.Data;
                        DATI_CORSA_IMPORTO.StepEvasione = e.Result.DatiCorsa.StepEvasione;
                        DATI_CORSA_IMPORTO.Citta = e.Result.DatiCorsa.Citta;
                        DATI_CORSA_IMPORTO.Indirizzo = e.Result.DatiCorsa.Indirizzo;
                        DATI_CORSA_IMPORTO.Cliente = e.Result.DatiCorsa.Cliente;
                        DATI_CORSA_IMPORTO.Opzioni = e.Result.DatiCorsa.Opzioni;
                        DATI_CORSA_IMPORTO.Note = e.Result.DatiCorsa.Note;
                        DATI_CORSA_IMPORTO.Info = e.Result.DatiCorsa.Info;
                        DATI_CORSA_IMPORTO.IStep = e.Result.DatiCorsa.IStep;
                        DATI_CORSA_IMPORTO.NStep = e.Result.DatiCorsa.NStep;
                        DATI_CORSA_IMPORTO.ITempo = e.Result.DatiCorsa.ITempo;
                        DATI_CORSA_IMPORTO.NomePrimoPosteggio = e.Result.DatiCorsa.NomePrimoPosteggio;
                        DATI_CORSA_IMPORTO.Latitudine = e.Result.DatiCorsa.Latitudine;
                        DATI_CORSA_IMPORTO.Longitudine = e.Result.DatiCorsa.Longitudine;
                        DATI_CORSA_IMPORTO.Importo = e.Result.Importo;
                        AddCommand(En_Comandi.ShowCorsaImporto);
                        break;
                    case "2":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = "Non ci sono altri Rimborsi in Sede per i quali comunicare l'importo!";
                        _maComandoSuccessivo = En_Comandi.ShowMenuCorsaImporto;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetCorsaImportoByID
        public void _GetCorsaImportoByID()
        {
            IniOperation("GetCorsaImportoByIDAsync");
            // Reloads the ride whose id is already in DATI_CORSA_IMPORTO, so that id must be set
            // before this call.
            talvalixWS.GetCorsaImportoByIDAsync(_dtIDTaxista, DATI_CORSA_IMPORTO.IDCorsa);
        }
        private void GetCorsaImportoByIDCompleted(object sender, GetCorsaImportoByIDCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.ShowMenuCorsaImporto;
                        break;
                    case "1":
                        clsDatiDevice.DATI_CORSA_IMPORTO.IDCorsa = e.Result.DatiCorsa.IDCorsa;
                        DATI_CORSA_IMPORTO.Data = e.Result.DatiCorsa.Data;
                        DATI_CORSA_IMPORTO.StepEvasione = e.Result.DatiCorsa.StepEvasione;
                        DATI_CORSA_IMPORTO.Citta = e.Result.DatiCorsa.Citta;
                        DATI_CORSA_IMPORTO.Indirizzo = e.Result.DatiCorsa.Indirizzo;
                        DATI_CORSA_IMPORTO.Cliente = e.Result.DatiCorsa.Cliente;
                        DATI_CORSA_IMPORTO.Opzioni = e.Result.DatiCorsa.Opzioni;
                        DATI_CORSA_IMPORTO.Note = e.Result.DatiCorsa.Note;
                        DATI_CORSA_IMPORTO.Info = e.Result.DatiCorsa.Info;
                        DATI_CORSA_IMPORTO.IStep = e.Result.DatiCorsa.IStep;
                        DATI_CORSA_IMPORTO.NStep = e.Result.DatiCorsa.NStep;
                        DATI_CORSA_IMPORTO.ITempo = e.Result.DatiCorsa.ITempo;
                        DATI_CORSA_IMPORTO.NomePrimoPosteggio = e.Result.DatiCorsa.NomePrimoPosteggio;
                        DATI_CORSA_IMPORTO.Latitudine = e.Result.DatiCorsa.Latitudine;
                        DATI_CORSA_IMPORTO.Longitudine = e.Result.DatiCorsa.Longitudine;
                        DATI_CORSA_IMPORTO.Importo = e.Result.Importo;
                        AddCommand(En_Comandi.ShowCorsaImporto);
                        break;
                    // Codes "50" to "52" show the server text and return to the amount menu.
                    case "50":
                    case "51":
                    case "52":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.ShowMenuCorsaImporto;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetCorsaImporto
        public void _SetCorsaImporto()
        {
            IniOperation("SetCorsaImporto");
            // Sends the amount for the ride in DATI_CORSA_IMPORTO. On "1" the handler queues
            // whatever NextCommand holds and then sets it to Nessuno, so each stored follow-up
            // runs at most once.
            talvalixWS.SetCorsaImportoAsync(_dtIDTaxista, DATI_CORSA_IMPORTO.IDCorsa, ImportoCorsa);
        }
        private void SetCorsaImportoCompleted(object sender, SetCorsaImportoCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.ShowMenuCorsaImporto;
                        break;
                    case "1":
                        AddCommand(NextCommand);
                        NextCommand = En_Comandi.Nessuno;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetCoordPosteggio
        public void _SetCoordPosteggio()
        {
            IniOperation("SetCoordPosteggio");
            // Sends the current GPS position for the parking and point number set before the call.
            // A "1" reply reloads the parking list before showing the coordinates, so the new
            // point appears.
            talvalixWS.SetCoordPosteggioAsync(_dtIDTaxista, IDPosteggio, _gpLatitudine, _gpLongitudine, NumberPointPosteggio);
        }
        private void SetCoordPosteggioCompleted(object sender, SetCoordPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        AddCommand(En_Comandi.GetListPosteggi);
                        AddCommand(En_Comandi.ShowCoordPosteggio);
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //VerTicket8888
        public void _VerTicket8888()
        {
            IniOperation("VerTicket8888");
            // Checks CodiceTicket. On "1" the ticket fields are copied into TICKET_8888 and shown;
            // _SetTicket8888 later sends back its id and amount.
            talvalixWS.VerTicket8888Async(_dtIDTaxista, CodiceTicket);
        }
        private void VerTicket8888Completed(object sender, VerTicket8888CompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        TICKET_8888.TXID = e.Result.TXID;
                        TICKET_8888.Cliente = e.Result.Cliente;
                        TICKET_8888.ITipologia = e.Result.ITipologia;
                        TICKET_8888.IStato = e.Result.IStato;
                        TICKET_8888.BLAnnullato = e.Result.BLAnnullato;
                        TICKET_8888.MNImporto = e.Result.MNImporto;
                        AddCommand(En_Comandi.ShowTicket8888);
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetTicket8888
        public void _SetTicket8888()
        {
            IniOperation("SetTicket8888");
            talvalixWS.SetTicket8888Async(_dtIDTaxista, TICKET_8888.TXID, TICKET_8888.MNImporto);
        }
        private void SetTicket8888Completed(object sender, SetTicket8888CompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = "Comunicazione Ticket eseguita correttamente!";
                        break;
                    // Code "50" stores GetTCKElenco as the message command, so the ticket list is
                    // reloaded.
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.GetTCKElenco;
                        break;
                    case "51":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //VerTicketURI
        public void _VerTicketURI()
        {
            IniOperation("VerTicketURI");
            // On "1" the id, text and amount go into TICKET_URI and are shown; _SetTicketURI later
            // sends them back with start and destination.
            talvalixWS.VerTicketURIAsync(_dtIDTaxista, CodiceTicket);
        }
        private void VerTicketURICompleted(object sender, VerTicketURICompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        TICKET_URI.TXID = e.Result.TXID;
                        TICKET_URI.TXMessaggio = e.Result.TXMessaggio;
                        TICKET_URI.MNImporto = e.Result.MNImporto;
                        AddCommand(En_Comandi.ShowTicketURI);
                        break;
                    case "50":
                    case "51":
                    case "52":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetTicketURI
        public void _SetTicketURI()
        {
            IniOperation("SetTicketURI");
            talvalixWS.SetTicketURIAsync(_dtIDTaxista, TICKET_URI.TXID, TICKET_URI.MNImporto, TICKET_URI.TXPartenza, TICKET_URI.TXDestinazione);
        }
        private void SetTicketURICompleted(object sender, SetTicketURICompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "50":
                    case "51":
                    case "52":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetTicketALTRI
        public void _SetTicketALTRI()
        {
            IniOperation("SetTicketALTRI");
            // Sends id, origin and amount from TICKET_ALTRI. The origin ids come from the list
            // loaded by _GetListTckProvenienze.
            talvalixWS.SetTicketALTRIAsync(_dtIDTaxista, TICKET_ALTRI.TXID, TICKET_ALTRI.IDProvenienza, TICKET_ALTRI.MNImporto);
        }
        private void SetTicketALTRICompleted(object sender, SetTicketALTRICompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = "Comunicazione Ticket eseguita correttamente!";
                        break;
                    case "50":
                    case "51":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //EliminaTicket
        public void _EliminaTicket()
        {
            IniOperation("EliminaTicket");
            // Deletes the ticket with id _IDRicezioneTicket. On "1" GetTCKElenco is stored as the
            // message command so the list is refreshed.
            talvalixWS.EliminaTicketAsync(_dtIDTaxista, _IDRicezioneTicket);
        }
        private void EliminaTicketCompleted(object sender, EliminaTicketCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = "Cancellazione ticket eseguita!";
                        _maComandoSuccessivo = En_Comandi.GetTCKElenco;
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //RefreshLatLon
        public void _RefreshLatLon()
        {
            // Position-only update queued by _RefreshDataMobile. Coordinates go as numbers here,
            // not as strings, with the current speed.
            IniOperation("RefreshLatLon");
            talvalixWS.RefreshLatLonAsync(_dtIDTaxista, _gpLatitudine, _gpLongitudine, GetVelocita());
        }
        private void RefreshLatLonCompleted(object sender, RefreshLatLonCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //PartecipaVS
        public void _PartecipaVS()
        {
            try
            {
                IniOperation("PartecipaVS");
                // Sends the broadcast ride id as a string, with position, request type and
                // response time. Any exception while starting the call is swallowed, so the caller
                // gets no sign of it.
                talvalixWS.PartecipaVSAsync(_dtIDTaxista, VS_IDCorsa.ToString(), _gpLatitudine, _gpLongitudine, ITypeVSRichiesta, ITempoCorsa);
            }
            catch { }
        }
        private void PartecipaVSCompleted(object sender, PartecipaVSCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                // The answer to the broadcast ends the ride reception, as the answers to an
                // offered ride do in SetCorsaAnswerTimeCompleted.
                clsFunz.FineRicezioneCorsa();
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        break;
                    // Code "2" shows the server text as an error but leaves the unread-error flag
                    // false, unlike code "0".
                    case "2":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetMessaggio
        public void _GetMessaggio()
        {
            // IniOperation runs twice. The second call renames the operation to
            // GETMESSAGGIOSTARTED and restarts the 45-second countdown after the request has been
            // sent.
            IniOperation("GetMessaggio");
            talvalixWS.GetMessaggioAsync(_dtIDTaxista, DATI_MESSAGGIO.IDMessaggio);
            IniOperation("GetMessaggioSTARTED");
        }
        private void GetMessaggioCompleted(object sender, GetMessaggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        DATI_MESSAGGIO.IDMessaggio = e.Result.IDMessaggio;
                        DATI_MESSAGGIO.IDTaxista = e.Result.IDTaxista;
                        DATI_MESSAGGIO.DTSpedizione = e.Result.DTSpedizione;
                        DATI_MESSAGGIO.ITipo = e.Result.ITipo;
                        DATI_MESSAGGIO.TXTitolo = e.Result.TXTitolo;
                        DATI_MESSAGGIO.TXTesto = e.Result.TXTesto;
                        DATI_MESSAGGIO.IStato = e.Result.IStato;
                        DATI_MESSAGGIO.IDCorsa = e.Result.IDCorsa;
                        // A message linked to a ride sets AUTO_CLOSE_PAGES.
                        if (DATI_MESSAGGIO.IDCorsa > 0) AUTO_CLOSE_PAGES = true;
                        // A message flagged for immediate reading goes into ArrayMessaggiToShow
                        // and the flag is consumed. Otherwise ShowMessaggio is queued. A reply
                        // with id 0 is stored but neither shown nor queued.
                        if (DATI_MESSAGGIO.IDMessaggio > 0)
                        {
                            if (MessaggioLeggiSubito)
                            {
                                MessaggioLeggiSubito = false;
                                ArrayMessaggiToShow.Add(DATI_MESSAGGIO);
                            }
                            else
                                AddCommand(En_Comandi.ShowMessaggio);
                        }
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetListMessaggi
        public void _GetListMessaggi()
        {
            IniOperation("GetListMessaggi");
            talvalixWS.GetListMessaggiAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Slots are zeroed and then overwritten from index 0, so ArrayMessaggi must already hold
        /// at least as many entries as rows. Text is left empty because the list carries only
        /// headers; GetMessaggio fetches a body. The list is shown even when no rows came back.
        /// </summary>
        private void GetListMessaggiCompleted(object sender, GetListMessaggiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                Int32 x = -1;
                Messaggio oMessaggio;
                oMessaggio.IDMessaggio = 0;
                oMessaggio.IDTaxista = 0;
                oMessaggio.DTSpedizione = "";
                oMessaggio.TXTitolo = "";
                oMessaggio.TXTesto = "";
                oMessaggio.IStato = 0;
                oMessaggio.ITipo = 0;
                oMessaggio.IDCorsa = 0;
                oMessaggio.Selected = false;
                //Azzero
                for (x = 0; x < ArrayMessaggi.Count; x++)
                    ArrayMessaggi[x] = oMessaggio;
                //Inserisco array
                x = -1;
                foreach (DataRow rRecord in e.Result.Rows)
                {
                    oMessaggio.IDMessaggio = Convert.ToInt32(rRecord["IDMessaggio"]);
                    oMessaggio.IDTaxista = Convert.ToInt32(rRecord["IDTaxista"]);
                    oMessaggio.DTSpedizione = Convert.ToString(rRecord["DTSpedizione"]);
                    oMessaggio.TXTitolo = Convert.ToString(rRecord["TXTitolo"]);
                    oMessaggio.TXTesto = "";
                    oMessaggio.IStato = Convert.ToByte(rRecord["IStato"]);
                    oMessaggio.IDCorsa = Convert.ToInt32(rRecord["IDCorsa"]);
                    oMessaggio.ITipo = 0;
                    oMessaggio.Selected = false;
                    x++;
                    ArrayMessaggi[x] = oMessaggio;
                }
                AddCommand(En_Comandi.ShowMessaggioList);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetListMessaggiPrecompilati
        public void _GetListMessaggiPrecompilati()
        {
            IniOperation("GetListMessaggiPrecompilati");
            talvalixWS.GetListMessaggiPrecompilatiAsync(_dtIDTaxista);
        }
        private void GetListMessaggiPrecompilatiCompleted(object sender, GetListMessaggiPrecompilatiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                // Rebuilt from the TXTesto column only, one string per row, with no display
                // command queued.
                ArrayMessaggiPrecompilati.Clear();
                //Inserisco array
                foreach (DataRow rRecord in e.Result.Rows)
                {
                    ArrayMessaggiPrecompilati.Add(Convert.ToString(rRecord["TXTesto"]));
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //RilanciaCorsa
        public void _RilanciaCorsa()
        {
            IniOperation("RilanciaCorsa");
            // Sends the current ride and TipoRilancio. The reply message and the follow-up both
            // depend on that type.
            talvalixWS.RilanciaCorsaAsync(_dtIDTaxista, DATI_CORSA.IDCorsa, TipoRilancio);
        }
        private void RilanciaCorsaCompleted(object sender, RilanciaCorsaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        // On "1" the fixed text is chosen by TipoRilancio, and the ride is dropped
                        // locally by reloading the last ride.
                        if (TipoRilancio == En_TipoRilancio.Rilancio)
                            _maMessaggio = "Corsa Rilanciata!";
                        else
                            _maMessaggio = "Corsa Rifiutata!";
                        ShowCorsa = false;
                        AddCommand(En_Comandi.GetLastCorsa);
                        break;
                    case "50":
                    case "51":
                    case "52":
                    case "53":
                        // For codes "50" to "53" only a relaunch, not a refusal, adds
                        // NotificaRilancioImpossibile before the server text.
                        if (TipoRilancio == En_TipoRilancio.Rilancio) AddCommand(En_Comandi.NotificaRilancioImpossibile);
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetTckProvenienze
        public void _GetListTckProvenienze()
        {
            IniOperation("GetListTckProvenienze");
            talvalixWS.GetListTckProvenienzeAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Rebuilt from scratch with one origin per row. The list feeds TICKET_ALTRI.IDProvenienza.
        /// </summary>
        private void GetListTckProvenienzeCompleted(object sender, GetListTckProvenienzeCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayTicketPROVENIENZE.Clear();
                foreach (DataRow rRecord in e.Result.Rows)
                {
                    TicketPROVENIENZE oTicketPROVENIENZE;
                    oTicketPROVENIENZE.IDProvenienza = Convert.ToInt32(rRecord["IDProvenienza"]);
                    oTicketPROVENIENZE.TXDescrizione = rRecord["TXDescrizione"].ToString();
                    ArrayTicketPROVENIENZE.Add(oTicketPROVENIENZE);
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetScelteOperative
        public void _GetScelteOperative()
        {
            IniOperation("GetScelteOperative");
            talvalixWS.GetScelteOperativeAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Each row gives an option id, its text and a Selezionata value. _SetScelteOperative sends
        /// back only the entries whose Selezionata is exactly 1.
        /// </summary>
        private void GetScelteOperativeCompleted(object sender, GetScelteOperativeCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayScelteOperative.Clear();
                foreach (DataRow rRecord in e.Result.Rows)
                {
                    SceltaOperativa oSceltaOperativa;
                    oSceltaOperativa.IDCaratCorsa = Convert.ToInt32(rRecord["IDCaratCorsa"]);
                    oSceltaOperativa.TXDescrizione = Convert.ToString(rRecord["TXDescrizione"]);
                    oSceltaOperativa.Selezionata = Convert.ToInt32(rRecord["Selezionata"]);
                    ArrayScelteOperative.Add(oSceltaOperativa);
                }
                AddCommand(En_Comandi.ShowScelteOperative);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetScelteOperative
        public void _SetScelteOperative()
        {
            IniOperation("SetScelteOperative");
            // Builds a semicolon-terminated id list. For example selected ids 3 and 7 give "3;7;".
            // With nothing selected an empty string is sent.
            String Values = "";
            SceltaOperativa oSceltaOperativa;
            for (Int32 i = 0; i < ArrayScelteOperative.Count; i++)
            {
                oSceltaOperativa = (SceltaOperativa)ArrayScelteOperative[i];
                if (oSceltaOperativa.Selezionata == 1)
                    Values = Values + oSceltaOperativa.IDCaratCorsa.ToString() + ";";
            }
            talvalixWS.SetScelteOperativeAsync(_dtIDTaxista, Values);
        }
        private void SetScelteOperativeCompleted(object sender, SetScelteOperativeCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        break;
                }
                // Queued after the switch, so driver data is reloaded for any readable reply, code
                // "0" included.
                AddCommand(En_Comandi.GetDatiTassista);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetListaRegistrati
        public void _GetListaRegistrati()
        {
            IniOperation("GetListaRegistrati");
            talvalixWS.GetListaRegistratiAsync(_dtIDTaxista, _prIDPosteggioReg);
        }
        /// <summary>
        /// Rows with IsPriorita 0 go to the registered list and all others to the priority list.
        /// Both lists are cleared first and the view is queued once both are filled.
        /// </summary>
        private void GetListaRegistratiCompleted(object sender, GetListaRegistratiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayTaxistiRegistrati.Clear();
                ArrayTaxistiPriorita.Clear();
                TaxistaRegistrato taxistaToAdd;
                foreach (DataRow rRecord in e.Result.Rows)
                {
                    taxistaToAdd.idTaxista = Convert.ToInt32(rRecord["idTaxista"]);
                    taxistaToAdd.Sigla = Convert.ToString(rRecord["TXSigla"]);
                    taxistaToAdd.Minuti = Convert.ToInt32(rRecord["Minuti"]);
                    taxistaToAdd.PosizioneVerificata = (Convert.ToInt32(rRecord["BLPosVerReg"]) == 1);
                    taxistaToAdd.InCollaborazione = (Convert.ToInt32(rRecord["InCollaborazione"]) == 1);
                    if (Convert.ToInt16(rRecord["IsPriorita"]) == 0)
                        ArrayTaxistiRegistrati.Add(taxistaToAdd);
                    else
                        ArrayTaxistiPriorita.Add(taxistaToAdd);
                }
                AddCommand(En_Comandi.ShowListaRegistrati);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetDatiTassista
        public void _GetDatiTassista()
        {
            IniOperation("GetDatiTassista");
            talvalixWS.GetDatiTassistaAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Code "1" copies the driver and car fields into DATI_TASSISTA and queues their display.
        /// Code "0" only posts the error.
        /// </summary>
        private void GetDatiTassistaCompleted(object sender, GetDatiTassistaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        DATI_TASSISTA.TXNumeroCivico = e.Result.TXNumeroCivico;
                        DATI_TASSISTA.TXNominativo = e.Result.TXNominativo;
                        DATI_TASSISTA.TXTel1 = e.Result.TXTel1;
                        DATI_TASSISTA.TXTel2 = e.Result.TXTel2;
                        DATI_TASSISTA.NGSMSystem = e.Result.NGSMSystem;
                        DATI_TASSISTA.TaxiSost = e.Result.TaxiSost;
                        DATI_TASSISTA.TelSost1 = e.Result.TelSost1;
                        DATI_TASSISTA.TelSost2 = e.Result.TelSost2;
                        DATI_TASSISTA.ModelloAuto = e.Result.ModelloAuto;
                        DATI_TASSISTA.TargaAuto = e.Result.TargaAuto;
                        DATI_TASSISTA.CaratteristicheAuto = e.Result.CaratteristicheAuto;
                        DATI_TASSISTA.CaratteristicheAltre = e.Result.CaratteristicheAltre;
                        AddCommand(En_Comandi.ShowDatiTassista);
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //Ait
        public void _Ait()
        {
            // Nothing is sent when both serial number and software version are empty. A "1" reply
            // writes the server's pulse count back into DATI_AIT.
            if ((DATI_AIT.NSerie == "") && (DATI_AIT.VersionSw == "")) return;
            IniOperation("Ait");
            talvalixWS.AitAsync(_dtIDTaxista, DATI_AIT.NSerie, DATI_AIT.VersionSw, DATI_AIT.NImpulsi);
        }
        private void AitCompleted(object sender, AitCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        DATI_AIT.NImpulsi = e.Result.NImpulsi;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }
        //StoreStatoTassametroForCorsa
        public void _StoreStatoTassametroForCorsa()
        {
            // Uses the meter state of the last full refresh, not the live value. The refresh that
            // queued this call has already updated that snapshot.
            IniOperation("StoreStatoTassametroForCorsa");
            String sTassametro = "2";
            switch (Prv_Last_tsTassametro)
            {
                case En_Tassametro.Occupato:
                    sTassametro = "0";
                    break;
                case En_Tassametro.Libero:
                    sTassametro = "1";
                    break;
                case En_Tassametro.NonCollegato:
                    sTassametro = "2";
                    break;
                default:
                    break;
            }
            talvalixWS.StoreStatoTassametroForCorsaAsync(_dtIDTaxista, _gpLatitudine.ToString(), _gpLongitudine.ToString(), sTassametro);
        }
        private void StoreStatoTassametroForCorsaCompleted(object sender, StoreStatoTassametroForCorsaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        break;
                    // Codes "1" and "2" both need no action on the device.
                    case "2":
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetRimborsiSedeCreditiMaturati
        public void _GetRimborsiSedeCreditiMaturati()
        {
            IniOperation("GetRimborsiSedeCreditiMaturati");
            talvalixWS.GetRimborsiSedeCreditiMaturatiAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Both credit queries share ArrayCrediti. TipoCrediti records which one filled it: 1 here,
        /// 2 in the other handler. The view is queued even when the result was null and the list is
        /// empty.
        /// </summary>
        private void GetRimborsiSedeCreditiMaturatiCompleted(object sender, GetRimborsiSedeCreditiMaturatiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayCrediti.Clear();
                if (e.Result != null)
                {
                    Credito oCredito;
                    foreach (DataRow rRecord in e.Result.Rows)
                    {
                        oCredito.IDCorsa = Convert.ToInt32(rRecord["IDCorsa"]);
                        oCredito.Data = Convert.ToString(rRecord["Data"]);
                        oCredito.Cliente = Convert.ToString(rRecord["Cliente"]);
                        oCredito.Importo = Convert.ToDecimal(rRecord["Importo"]);
                        ArrayCrediti.Add(oCredito);
                    }
                }
                TipoCrediti = 1;
                AddCommand(En_Comandi.ShowCrediti);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetRimborsiSedeCreditiNonMaturati
        public void _GetRimborsiSedeCreditiNonMaturati()
        {
            IniOperation("GetRimborsiSedeCreditiNonMaturati");
            talvalixWS.GetRimborsiSedeCreditiNonMaturatiAsync(_dtIDTaxista);
        }
        private void GetRimborsiSedeCreditiNonMaturatiCompleted(object sender, GetRimborsiSedeCreditiNonMaturatiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayCrediti.Clear();
                if (e.Result != null)
                {
                    Credito oCredito;
                    foreach (DataRow rRecord in e.Result.Rows)
                    {
                        oCredito.IDCorsa = Convert.ToInt32(rRecord["IDCorsa"]);
                        oCredito.Data = Convert.ToString(rRecord["Data"]);
                        oCredito.Cliente = Convert.ToString(rRecord["Cliente"]);
                        oCredito.Importo = Convert.ToDecimal(rRecord["Importo"]);
                        ArrayCrediti.Add(oCredito);
                    }
                }
                TipoCrediti = 2;
                AddCommand(En_Comandi.ShowCrediti);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetTCKElenco
        public void _GetTCKElenco()
        {
            IniOperation("GetTCKElenco");
            talvalixWS.GetTCKElencoAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Each row becomes a ticket with a DateTime date and a decimal amount. The list is shown
        /// even when empty, and its ids feed _EliminaTicket.
        /// </summary>
        private void GetTCKElencoCompleted(object sender, GetTCKElencoCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                ArrayTicket.Clear();
                if (e.Result != null)
                {
                    TicketInElenco oTicket;
                    foreach (DataRow rRecord in e.Result.Rows)
                    {
                        oTicket.IDRicezioneTicket = Convert.ToInt32(rRecord["IDRicezioneTicket"]);
                        oTicket.Data = Convert.ToDateTime(rRecord["Data"]);
                        oTicket.Codice = Convert.ToString(rRecord["Codice"]);
                        oTicket.Tipo = Convert.ToString(rRecord["Tipo"]);
                        oTicket.Importo = Convert.ToDecimal(rRecord["Importo"]);
                        ArrayTicket.Add(oTicket);
                    }
                }
                AddCommand(En_Comandi.ShowTCKElenco);
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //VerPassword
        public void _VerPassword()
        {
            IniOperation("VerPassword");
            // Checks the password held in TXString for the current taxi id.
            talvalixWS.VerPasswordAsync(_dtIDTaxista, TXString);
        }
        private void VerPasswordCompleted(object sender, VerPasswordCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        // The first success of the session starts it like Access, without setting
                        // _ccConnesso, the login time or queuing Connetti. The stored shutdown
                        // state is read, written back as "0", and then reported by
                        // LogShutdownStateApp.
                        if (AccessExecuted == false)
                        {
                            LAST_DT_COMUNICATION_SERVER_SUCCESS = DateTime.Now;
                            ULTIMO_MOMENTO_CONNESSIONE_OK = DateTime.Now;
                            AccessExecuted = true;
                            PROGR_WATCH_EVENT = 0;
                            SHUTDOWN_STATEAPP = clsFunz.ReadShutdownStateApp();
                            clsFunz.WriteShutdownStateApp("0");
                            AddCommandIfNotExist(En_Comandi.LogShutdownStateApp);
                            AddCommandIfNotExist(En_Comandi.GetScelteAlPosteggio);
                            AddCommandIfNotExist(En_Comandi.RefreshDataMobileForced);
                            clsDatiDevice.ShowCorsa = false;
                            AddCommandIfNotExist(En_Comandi.GetLastCorsa);
                        }
                        else
                        {
                            // Later successes only reload driver data.
                            AddCommand(En_Comandi.GetDatiTassista);
                        }
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //BasicLogin
        public void _BasicLogin()
        {
            // On "1" Basic_Access is set. No session fields are touched.
            IniOperation("BasicLogin");
            talvalixWS.BasicLoginAsync("", Basic_User, Basic_Password);
        }
        private void BasicLoginCompleted(object sender, BasicLoginCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        Basic_Access = true;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //BasicReg
        public void _BasicReg()
        {
            IniOperation("BasicReg");
            // Registers with the Basic_* fields. Success sets Basic_Access exactly as a login
            // does.
            talvalixWS.BasicRegAsync(Basic_Nome, Basic_Cognome, Basic_Cellulare, Basic_Email, Basic_ComuneLicenza, Basic_NumeroLicenza, Basic_User, Basic_Password);
        }
        private void BasicRegCompleted(object sender, BasicRegCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        Basic_Access = true;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetPassword
        public void _SetPassword()
        {
            IniOperation("SetPassword");
            talvalixWS.SetPasswordAsync(_dtIDTaxista, TXString, TXString1);
        }
        private void SetPasswordCompleted(object sender, SetPasswordCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    // On "1" a fixed success text is posted and GetDatiTassista is stored as the
                    // message command.
                    case "1":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = "Password modificata con successo.";
                        _maComandoSuccessivo = En_Comandi.GetDatiTassista;
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetTurnOffDataMobile
        public void _SetTurnOffDataMobile()
        {
            IniOperation("SetTurnOffDataMobile");
            // Sends _DateTime_TurnOffMobileDate as it is. The reply changes no state unless it is
            // an error.
            talvalixWS.SetTurnOffDataMobileAsync(_dtIDTaxista, _DateTime_TurnOffMobileDate);
        }
        private void SetTurnOffDataMobileCompleted(object sender, SetTurnOffDataMobileCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetMessaggioArchiviato
        public void _SetMessaggioArchiviato()
        {
            IniOperation("SetMessaggioArchiviato");
            // Unboxes every element of ArrayID as Int64. Any element boxed as another type, such
            // as Int32, throws InvalidCastException before the request is sent.
            Int64[] iDIntArray = new Int64[ArrayID.Count];
            for (Int32 i = 0; i < ArrayID.Count; i++)
            {
                iDIntArray[i] = (Int64)ArrayID[i];
            }
            talvalixWS.SetMessaggioArchiviatoAsync(_dtIDTaxista, iDIntArray);
        }
        private void SetMessaggioArchiviatoCompleted(object sender, SetMessaggioArchiviatoCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    // On "1" the message list is reloaded and a refresh is forced, so _msPresenti
                    // follows the archived state.
                    case "1":
                        AddCommand(En_Comandi.GetListMessaggi);
                        AddCommand(En_Comandi.RefreshDataMobileForced);
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetStatoRiagganciata
        public void _SetStatoRiagganciata()
        {
            IniOperation("SetStatoRiagganciata");
            // Sends the ride id linked to the current message, not DATI_CORSA, along with
            // StatoRiagganciata.
            talvalixWS.SetStatoRiagganciataAsync(_dtIDTaxista, DATI_MESSAGGIO.IDCorsa, StatoRiagganciata);
        }
        private void SetStatoRiagganciataCompleted(object sender, SetStatoRiagganciataCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //InviaMessaggio
        public void _InviaMessaggioInCentrale()
        {
            // The text is captured by the call and MSG_LIBERO is emptied right away. The false
            // flag sends it to the centre, and _InviaMessaggioTutti sends it to all with true.
            IniOperation("InviaMessaggioInCentrale");
            talvalixWS.InviaMessaggioAsync(_dtIDTaxista, MSG_LIBERO, false);
            MSG_LIBERO = "";
        }

        public void _InviaMessaggioTutti()
        {
            IniOperation("InviaMessaggioTutti");
            talvalixWS.InviaMessaggioAsync(_dtIDTaxista, MSG_LIBERO, true);
            MSG_LIBERO = "";
        }
        private void InviaMessaggioCompleted(object sender, InviaMessaggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                // During a security alarm the reply is not reported at all, neither as success nor
                // as error.
                if (InAllarmeSicurezza == false)
                {
                    switch (e.Result.Ret)
                    {
                        case "0":
                            _maTipoMessaggio = En_TipoMessaggio.Error;
                            clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                            _maMessaggio = e.Result.TXMessageRet;
                            break;
                        case "1":
                            _maTipoMessaggio = En_TipoMessaggio.Info;
                            clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                            _maMessaggio = "Messaggio inviato in Centrale correttamente.";
                            break;
                    }
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //SetScelteAlPosteggio
        public void _SetScelteAlPosteggio()
        {
            IniOperation("SetScelteAlPosteggio");
            // The three choices go as 1 or 0. On "1" RefreshSOAlPosteggio is set.
            talvalixWS.SetScelteAlPosteggioAsync(_dtIDTaxista, SO_BLPRaggio ? 1 : 0, SO_BLPPost2 ? 1 : 0, SO_BLPPost3 ? 1 : 0);
        }
        private void SetScelteAlPosteggioCompleted(object sender, SetScelteAlPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        RefreshSOAlPosteggio = true;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetScelteAlPosteggio
        public void _GetScelteAlPosteggio()
        {
            IniOperation("GetScelteAlPosteggio");
            talvalixWS.GetScelteAlPosteggioAsync(_dtIDTaxista);
        }
        /// <summary>
        /// Code "1" loads the three parking choices. They are also refreshed by a successful
        /// parking registration.
        /// </summary>
        private void GetScelteAlPosteggioCompleted(object sender, GetScelteAlPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        SO_BLPPost2 = e.Result.BLPPost2;
                        SO_BLPPost3 = e.Result.BLPPost3;
                        SO_BLPRaggio = e.Result.BLPRaggio;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //IsMyCorsa
        public void _IsMyCorsa()
        {
            IniOperation("IsMyCorsa");
            // The ride id is narrowed to Int32. On "1" IsMyCorsa becomes 1 for own rides and 2
            // otherwise, replacing the 1 or -1 set by the ride requests.
            talvalixWS.IsMyCorsaAsync(_dtIDTaxista, Convert.ToInt32(DATI_CORSA.IDCorsa));
        }
        private void IsMyCorsaCompleted(object sender, IsMyCorsaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        IsMyCorsa = e.Result.IsMy ? 1 : 2;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //PartecipaCorseNoTaxi
        public void _PartecipaCorseNoTaxi()
        {
            // -1 minutes is refused locally with an error message. IniOperation is not called, so
            // no operation is marked and the timer does not start.
            if (CorseNoTaxiMinuti == -1)
            {
                _maTipoMessaggio = En_TipoMessaggio.Error;
                clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                _maMessaggio = "Attenzione! Problemi nell'invio della richiesta a partecipare. Si prega di riprovare.";
                return;
            }
            IniOperation("PartecipaCorseNoTaxi");
            // The minutes are saved at send time, so a later change to CorseNoTaxiMinuti does not
            // alter what was sent.
            CorseNoTaxiMinutiPartecipata = CorseNoTaxiMinuti;
            talvalixWS.PartecipaCorseNoTaxiAsync(Convert.ToInt32(_dtIDTaxista), CorsaNoTaxiSelezionata.idCorsa, CorseNoTaxiMinutiPartecipata);
        }

        private void PartecipaCorseNoTaxiCompleted(object sender, PartecipaCorseNoTaxiCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    // Participation is recorded only on "1". Codes "50" and "51" store
                    // GetElencoCorseNoTaxi as the message command so the box list is reloaded.
                    case "1":
                        CorsaNoTaxiPartecipata = CorsaNoTaxiSelezionata;
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.GetElencoCorseNoTaxi;
                        break;
                    case "51":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.GetElencoCorseNoTaxi;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //PartecipaCorseNoTaxiAnnullamento
        public void _PartecipaCorseNoTaxiAnnullamento()
        {
            IniOperation("PartecipaCorseNoTaxiAnnullamento");
            // The minutes are copied here too, though the cancel request does not send them.
            CorseNoTaxiMinutiPartecipata = CorseNoTaxiMinuti;
            talvalixWS.PartecipaCorseNoTaxiAnnullamentoAsync(Convert.ToInt32(_dtIDTaxista), CorsaNoTaxiSelezionata.idCorsa);
        }
        private void PartecipaCorseNoTaxiAnnullamentoCompleted(object sender, PartecipaCorseNoTaxiAnnullamentoCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        // Clearing the participation on "1" matches the clearing done when the
                        // refresh handler reports the ride withdrawn.
                        CorsaNoTaxiPartecipata = null;
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetViewCorsa
        public void _GetViewCorsa()
        {
            IniOperation("GetViewCorsa");
            // The taxi id is converted to UInt32 here, unlike the Int32 used elsewhere. On "1" the
            // whole result becomes CorsaVis and is shown.
            talvalixWS.GetViewCorsaAsync(Convert.ToUInt32(_dtIDTaxista), CorsaNoTaxiSelezionata.idCorsa);
        }
        private void GetViewCorsaCompleted(object sender, GetViewCorsaCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        _maComandoSuccessivo = En_Comandi.ShowMenuCorsaImporto;
                        break;
                    case "1":
                        CorsaVis = e.Result;
                        AddCommand(En_Comandi.ShowCorsaVis);
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //LogShutdownStateApp
        public void _LogShutdownStateApp()
        {
            IniOperation("LogShutdownStateAppAsync");
            talvalixWS.LogShutdownStateAppAsync(_dtIDTaxista, SHUTDOWN_STATEAPP);
        }
        /// <summary>
        /// The reply is not read, so this call always counts as a success.
        /// </summary>
        private void LogShutdownStateAppCompleted(object sender, LogShutdownStateAppCompletedEventArgs e)
        {
            Boolean execResult = true;
            FinOperation(execResult);
        }

        //SetPrioritaAlPosteggio
        public void _SetPrioritaAlPosteggio()
        {
            IniOperation("SetPrioritaAlPosteggio");
            // Requests priority for the current ride. On "1" the priority data is stored, shown
            // and followed by a forced refresh. The refresh handler later compares this idPriorita
            // with the server's.
            talvalixWS.PrioritaAlPosteggioAsync(Convert.ToInt32(_dtIDTaxista), Convert.ToInt32(DATI_CORSA.IDCorsa));
        }
        private void PrioritaAlPosteggioCompleted(object sender, PrioritaAlPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        prioritaPosteggio.idPriorita = e.Result.idPriorita;
                        prioritaPosteggio.nomePosteggio = e.Result.nomePosteggio;
                        prioritaPosteggio.dtInizio = e.Result.dtCreated;
                        prioritaPosteggio.tempoValidita = e.Result.tempoValidita;
                        prioritaPosteggio.numRinnovi = e.Result.NumRinnovi;
                        AddCommand(En_Comandi.ShowPrioritaPosteggio);
                        AddCommand(En_Comandi.RefreshDataMobileForced);
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //GetPrioritaAlPosteggio
        public void _GetPrioritaAlPosteggio()
        {
            IniOperation("GetPrioritaAlPosteggio");
            talvalixWS.GetPrioritaAlPosteggioAsync(Convert.ToInt32(_dtIDTaxista));
        }
        /// <summary>
        /// Same fields as PrioritaAlPosteggioCompleted, but nothing is shown. This is the fetch
        /// queued by the refresh handler when the server's priority id differs.
        /// </summary>
        private void GetPrioritaAlPosteggioCompleted(object sender, GetPrioritaAlPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        prioritaPosteggio.idPriorita = e.Result.idPriorita;
                        prioritaPosteggio.nomePosteggio = e.Result.nomePosteggio;
                        prioritaPosteggio.dtInizio = e.Result.dtCreated;
                        prioritaPosteggio.tempoValidita = e.Result.tempoValidita;
                        prioritaPosteggio.numRinnovi = e.Result.NumRinnovi;
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }

        //AnnullaPrioritaAlPosteggio
        public void AnnullaPrioritaAlPosteggio()
        {
            IniOperation("AnnullaPrioritaAlPosteggio");
            // Cancels the priority currently held. On "1" it is cleared locally and a refresh is
            // forced so the server state is read again.
            talvalixWS.AnnullaPrioritaAlPosteggioAsync(Convert.ToInt32(_dtIDTaxista), Convert.ToInt32(prioritaPosteggio.idPriorita));
        }
        private void AnnullaPrioritaAlPosteggioCompleted(object sender, AnnullaPrioritaAlPosteggioCompletedEventArgs e)
        {
            Boolean execResult = false;
            try
            {
                execResult = true;
                switch (e.Result.Ret)
                {
                    case "0":
                        _maTipoMessaggio = En_TipoMessaggio.Error;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = true;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                    case "1":
                        ZapPriorita();
                        AddCommand(En_Comandi.RefreshDataMobileForced);
                        break;
                    case "50":
                        _maTipoMessaggio = En_TipoMessaggio.Info;
                        clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                        _maMessaggio = e.Result.TXMessageRet;
                        break;
                }
            }
            catch
            {
                execResult = false;
            }
            FinOperation(execResult);
        }
        //WatchEvent
        public void _WatchEvent()
        {
            //non mando il WatchEvent prima di 3 secondi
            if (clsFunz.GetTimeSeconds(Prv_LastTimeSendWatchEvent) < 3) return;
            // The 3-second wait is measured from the last completed watch event, so requests never
            // overlap from this path.
            IniOperation("WatchEvent");

            // Timeout is set on the shared client. Any other call started before
            // WatchEventCompleted restores 30000 also gets 1500.
            talvalixWS.Timeout = 1500;
            talvalixWS.WatchEvent2Async(Convert.ToInt32(_dtIDTaxista));
        }

        //WatchEvent2
        private void WatchEventCompleted(object sender, WatchEvent2CompletedEventArgs e)
        {
            // Restored first so that every later call gets the normal timeout again, whatever the
            // reply.
            talvalixWS.Timeout = 30000;
            Prv_LastTimeSendWatchEvent = DateTime.Now;
            Boolean execResult = false;
            try
            {
                execResult = true;
                // The server can request a full refresh; the other fields update the box, audio
                // and notification indicators.
                if (e.Result.Refresh == En_Refresh.Richiesto) AddCommand(En_Comandi.RefreshDataMobileForced);
                CorseNoTaxiPresenti = e.Result.CorseInBox;
                PresenzaAudioMessaggi = e.Result.PresenzaAudioMessaggi;
                AudioCentraleNotifica_aMe = e.Result.NotificaAudioMessaggi_aMe;
                AudioCentraleNotifica_aTutti = e.Result.NotificaAudioMessaggi_aTutti;
                // An immediate audio message is taken only when none is already pending locally,
                // more than 20 seconds after login, and with neither a ride reception nor the box
                // active. Otherwise it is left to a later watch event.
                if (e.Result.idAudioMessaggioAscoltoImmediato > 0 && idAudioMessaggioAscoltoImmediato == 0)
                {
                    if (clsFunz.GetTimeSeconds(DT_LOGIN) > 20)
                    {
                        if (!clsFunz.InRicezioneCorsa() && !InCorseBOX)
                        {
                            idAudioMessaggioAscoltoImmediato = e.Result.idAudioMessaggioAscoltoImmediato;
                            AddCommandIfNotExist(En_Comandi.NotificaChatRadio);
                            AddCommandIfNotExist(En_Comandi.GetAudioMessaggi);
                            if (!pageAudioOpen) AddCommandIfNotExist(En_Comandi.ShowAudioMessaggi);
                        }
                    }
                }
                PROGR_WATCH_EVENT++;
            }
            catch
            {
                execResult = false;
            }
            // A failed read sets the counter to -100 but still calls FinOperation with true, so a
            // missed watch event neither marks the link down nor shows an error.
            if (execResult == false)
                PROGR_WATCH_EVENT = -100;
            FinOperation(true);
        }
        /// <summary>
        /// Puts a fixed marker in front of the text, for example "x" becomes "********** - x".
        /// </summary>
        private String FL(String Ext_Message)
        {
            return "********** - " + Ext_Message;
        }
    }
}
