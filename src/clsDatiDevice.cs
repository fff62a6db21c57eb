/*
 * Keeps the app's shared runtime state in static members of one class: session identity, server
 * connection flags, GPS readings, ride, message, ticket and parking data, and a few settings
 * stored in Android shared preferences. Inizializza resets most of this state and ends with
 * InitArray, which rebuilds the lists with fixed numbers of blank entries but leaves the command
 * queue empty until InitCommands gives it MAX_COMMANDS Nessuno slots. Commands enter through
 * AddCommand or AddCommandIfNotExist, which store them via InsertCommand in a circular buffer.
 * They leave through GetCommand, which returns them in insertion order and frees each slot again.
 * Two connection properties clear their own flags after 30 seconds, so a flag that read true can
 * read false later without any caller setting it.
 */
using System;
using System.Text;
using Android.Content;
using System.Collections;
using Android.Graphics;
using Android.Locations;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    /// <summary>
    /// Central store for state shared across the app; every field, property and method here is
    /// static, so callers read and write it through the type name and no instance is ever needed,
    /// even though it derives from Attribute.
    /// </summary>
    public class clsDatiDevice : Attribute 
    {
        public static bool IsCoordPassedToNav = false;
        public static bool FirstConnectionExecuted = false;
        public static bool InitializedDataCompleted = false;
        public static bool AccessExecuted = false;
        public static bool InAccessExecuting = false;
        /// <summary>
        /// Starts as Nessuno, the same value the command queue uses to mark a free slot.
        /// </summary>
        public static En_Comandi NextCommand = En_Comandi.Nessuno;
        public static String TXString = "";
        public static String TXString1 = "";
        public static Boolean SitPostPolling = false;

        /// <summary>
        /// Both timestamps start when the static fields initialize, not at a real server contact,
        /// and no member of this class updates them afterwards.
        /// </summary>
        public static DateTime LAST_DT_COMUNICATION_SERVER_SUCCESS = DateTime.Now;
        public static DateTime ULTIMO_MOMENTO_CONNESSIONE_OK = DateTime.Now;
        /// <summary>
        /// Starts at DateTime.MinValue; no member of this class assigns it.
        /// </summary>
        public static DateTime DT_LOGIN = DateTime.MinValue;


        public static String TXFlotta = "";
        public static String TXNumPost = "";
        public static String TXStepRicercaAttivi = "";

        /// <summary>
        /// Backing fields for the _dt properties below; Inizializza resets Prv_dtIDTaxista and
        /// Prv_dtSiglaEstesa on every call, but clears the token and user only inside its
        /// FIRST_START block.
        /// </summary>
        private static String Prv_dtToken;
        private static String Prv_dtUSER;
        private static String Prv_dtIDTaxista;
        private static String Prv_dtSiglaEstesa;
        public static String Version;

        public static Boolean ShowCorsa;
        public static String GiornoSelezionato;
        public static String TipoGiornoSelezionato;
        public static decimal ImportoCorsa;
        public static long IDPosteggio;
        public static int NumberPointPosteggio;
        public static String CodiceTicket;
        public static Boolean BatteryInCharge;
        public static String _DateTime_TurnOffMobileDate;

        public static byte ICodiceLancio = 1;
        public static int IsMyCorsa = -1;
        /// <summary>
        /// Server endpoint in use; Inizializza points it at IP_PRODUZIONE on every call,
        /// overwriting any earlier choice.
        /// </summary>
        private static String Prv_ccIp;
        private static Boolean Prv_ccConnesso = false;
        private static Boolean Prv_ccVisibile;
        private static Boolean Prv_ccOperazioneInCorso = false;
        private static String Prv_ccOperazioneCorrente;
        private static String Prv_ccErrorMessage;
        /// <summary>
        /// Both timing rules of _ccOperazioneInCorso are measured from this time: the 30-second
        /// expiry and the 100 ms busy tail. If it is not restamped when an operation starts, a flag
        /// set true over an old timestamp is cleared on the very next read.
        /// </summary>
        private static DateTime Prv_ccDTLastOperazione;
        /// <summary>
        /// Time _ccMsgErrToRead_FromWebService was last set true; setting the property false moves
        /// this an hour into the past.
        /// </summary>
        private static DateTime Prv_ccMsgErrToRead_FromWebService_DTLast;
        private static Boolean Prv_ccMsgErrToRead_FromWebService = false;

        /// <summary>
        /// The two endpoint values; Inizializza selects IP_PRODUZIONE, and no member of this class
        /// reads IP_SVILUPPO.
        /// </summary>
        public static String IP_SVILUPPO = "http://sviluppo.example:9080/engine.asmx";
        public static String IP_PRODUZIONE = "http://produzione.example:9080/engine.asmx";
        /// <summary>
        /// Length of the command ring buffer; InitCommands creates exactly this many slots and both
        /// indexes wrap at this value, so changing it after InitCommands would let an index run
        /// past the list.
        /// </summary>
        public static int MAX_COMMANDS = 100;
        /// <summary>
        /// Write and read positions in ArrayCodaComandi; equal values mean no command is pending,
        /// and InitCommands rewinds both to 0.
        /// </summary>
        public static int ArrayCodaComandi_IndexIn = 0;
        public static int ArrayCodaComandi_IndexOut = 0;
        public static Boolean IN_CHIUSURA = false;
        public static String SHUTDOWN_STATEAPP = "";
        public static bool AUTO_CLOSE_PAGES = false;

        public static String OSRelease = "";
        public static long IDAPPSTART = 0;

        public static int BatteryLevel = 0;
        public static int SignalLevel = 0;
        public static bool IsActivityDeRegistrazioneAlPosteggioON = false;
        public static bool IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;

        /// <summary>
        /// Starts at static initialization time, so AddVelocita accepts its first sample only once
        /// more than a second has passed since then.
        /// </summary>
        public static DateTime LAST_DT_ADD_VELOCITA = DateTime.Now;
        public static bool CORSA_IN_ACCETTAZIONE = false;
        public static bool CORSA_IN_ATTESA_ASSEGNAZIONE_VOCALSINT = false;

        //Gestione Parte GPS
        private static double Prv_gpLatitudine = 0;       //meteria prima coordinate
        private static double Prv_gpLongitudine = 0;      //meteria prima coordinate
        private static bool Prv_gpFixed = false;

        public static string _currentLocation_Status = "";
        public static string _currentLocation_Provider = "";
        public static bool _currentLocation_HasAccuracy = false;
        public static float _currentLocation_Accuracy = 0f;
        public static bool _currentLocation_HasAltitude = false;
        public static double _currentLocation_Altitude = 0;
        public static bool _currentLocation_HasBearing = false;
        public static float _currentLocation_Bearing = 0f;
        public static bool _currentLocation_HasSpeed = false;
        public static float _currentLocation_Speed = 0f;

        //Gestione Variabili di Stato
        public static bool _GPS_Attivato = false;
        public static bool _FAKE_GPS_Attivato = false;
        public static bool _InModalitaTest = false;
        public static bool _SettedDateTimeTurnOffMobileDate = false;
        /// <summary>
        /// Starts five minutes before the moment the static fields initialize, not at any received
        /// ride.
        /// </summary>
        public static DateTime DTRicezioneCorsa = DateTime.Now.AddMinutes(-5);
        public static Boolean MessaggioLeggiSubito = false;
        public static bool ChangePwd = false;

        //Parte di valori singoli
        private static Boolean Prv_tlTurnoSelezionato = false;
        private static int Prv_tlTurnoID = 0;

        private static Boolean Prv_atAvvisoSelezionato = false;

        private static Boolean Prv_msPresenti = false;
        /// <summary>
        /// Zero until Inizializza sets it to 10.
        /// </summary>
        private static int Prv_vlVolume;

        private static En_Tassametro Prv_tsTassametro = En_Tassametro.NonCollegato;
        private static En_Tassista Prv_tsTassista = En_Tassista.Libero;

        private static long Prv_prIDPosteggioReg = 0;
        private static int Prv_prIOrdineReg = 0;
        private static int Prv_prITotAutoReg = 0;
        private static String Prv_prDtReg;
        private static Boolean Prv_prPosizioneVerificata = false;

        public static long VS_IDCorsa = 0;
        public static string VS_Testo = "";
        public static string VS_DT = "";
        public static bool VS_Partecipa = false;
        public static bool VS_IsSpeaking = false;
        public static bool VS_StopSpeaking = false;
        public static string VS_Step = "";
        public static bool VS_IsUltimoRaggio = false;
        public static string VS_MinutiInApp = "";

        //Messaggi
        private static En_TipoMessaggio Prv_maTipoMessaggio = En_TipoMessaggio.Nessuno;
        private static String Prv_maMessaggio;
        private static En_Comandi Prv_maComandoSuccessivo = En_Comandi.Nessuno;

        /// <summary>
        /// Speed sample window created by InitArray with five slots, oldest at index 0 and newest
        /// at the last index; it is null until InitArray runs, so the speed methods need
        /// Inizializza first.
        /// </summary>
        public static ArrayList ArrayVelocita;
        /// <summary>
        /// Circular queue of boxed En_Comandi values where Nessuno marks a free slot; InitArray
        /// creates it empty and InitCommands gives it its MAX_COMMANDS slots.
        /// </summary>
        public static ArrayList ArrayCodaComandi;
        public static bool ApplyImageBackground = true;

        public static bool InPrepareAllarmeSicurezza = false;
        public static bool InAllarmeSicurezza = false;

        //Accesso e registrazione Basic
        public static bool Basic_Access = false;
        public static bool Basic_Privacy = false;
        public static String Basic_User = "";
        public static String Basic_Password = "";
        public static String Basic_Nome = "";
        public static String Basic_Cognome = "";
        public static String Basic_Cellulare = "";
        public static String Basic_Email = "";
        public static String Basic_ComuneLicenza = "";
        public static String Basic_NumeroLicenza = "";
        public static bool RefreshSOAlPosteggio = false;
        public static bool RegistrazioneAlPosteggioVerificaUltimaCorsa = true;

        public static bool CorseNoTaxiPresenti = false;
        public static int CorseNoTaxiMinuti = 5;
        public static int CorseNoTaxiMinutiPartecipata = 0;
        public static Ret_CorsaNoTaxi CorsaNoTaxiSelezionata = null;
        public static Ret_CorsaNoTaxi CorsaNoTaxiPartecipata = null;
        public static long IdCorsaNoTaxiRitirata = 0;

        public static Boolean InCorseBOX = false;
        public static Ret_AudioMessaggio AudioMessaggioCentrale = null;
        public static Ret_AudioMessaggio AudioMessaggioSelezionato = null;
        private static long Prv_idFileAudioMessaggio = 0;
        public static int durataAudio = 0;
        public static Boolean AudioInDownload = false;
        public static Boolean PresenzaAudioMessaggi = false;
        public static Boolean AudioCentraleNotifica_aMe = false;
        public static Boolean AudioCentraleNotifica_aTutti = false;
        public static long idAudioMessaggioToSet = 0;
        public static Boolean pageAudioOpen = false;
        public static Boolean elencoCorseBoxRichiestoDaUtente = false;
        public static long idAudioMessaggioAscoltoImmediato = 0;

        public static En_TipoRilancio TipoRilancio = En_TipoRilancio.Rilancio;

        /// <summary>
        /// Created once at static initialization; InitArray does not recreate these two lists, so
        /// their contents survive later Inizializza calls.
        /// </summary>
        public static ArrayList ArrayCorseNoTaxi = new ArrayList();
        public static ArrayList ArrayAudioMessaggi = new ArrayList();

        /// <summary>
        /// Null until InitArray creates them as empty lists.
        /// </summary>
        public static ArrayList ArrayTurni;
        public static ArrayList ArrayPosteggi;
        public static Posteggio POSTEGGIO_TEMP;

        public static int IDPosteggioDestinazione = 0;
        public static bool BLPosteggioVicino = false;
        public static bool InFasciaCollaborazioneMattino = false;
        public static DateTime DTLastMessageToShow = DateTime.Now;
        public static bool IN_VERIFICA_TRUFFA = false;
        public static En_TipoDeregistrazione TipoDeregistrazione = En_TipoDeregistrazione.NonDefinita;

        /// <summary>
        /// InitArray fills this with six zeroed SitPost entries.
        /// </summary>
        public static ArrayList ArraySitPost;
        public static int IDPosteggioSitPost = 0;
        /// <summary>
        /// InitArray fills this with 100 blank TurniPosteggio entries.
        /// </summary>
        public static ArrayList ArrayTurniPosteggio;

        /// <summary>
        /// Most properties from here on only wrap a private field; _ccOperazioneInCorso and
        /// _ccMsgErrToRead_FromWebService are the two with behaviour of their own.
        /// </summary>
        public static String _dtToken
        {
            get { return Prv_dtToken; }
            set { Prv_dtToken = value; }
        }

        public static String _dtUSER
        {
            get { return Prv_dtUSER; }
            set { Prv_dtUSER = value; }
        }

        public static String _dtIDTaxista
        {
            get { return Prv_dtIDTaxista; }
            set { Prv_dtIDTaxista = value; }
        }

        public static String _dtSiglaEstesa
        {
            get { return Prv_dtSiglaEstesa; }
            set { Prv_dtSiglaEstesa = value; }
        }

        public static String _ccIp
        {
            get { return Prv_ccIp; }
            set { Prv_ccIp = value; }
        }

        public static Boolean _ccConnesso
        {
            get { return Prv_ccConnesso; }
            set { Prv_ccConnesso = value; }
        }

        public static Boolean _ccVisibile
        {
            get { return Prv_ccVisibile; }
            set { Prv_ccVisibile = value; }
        }

        /// <summary>
        /// The getter clears the stored flag once clsFunz.GetTimeSeconds on the last-operation time
        /// exceeds 30. With the flag set, it returns true. Otherwise it still returns true while
        /// clsFunz.GetTimeMilliSeconds on that time is under 100. Example: flag true and last
        /// operation 40 s ago gives cleared, then false; flag false and last operation 50 ms ago
        /// gives true. Reading this property can therefore change the stored flag.
        /// </summary>
        public static Boolean _ccOperazioneInCorso
        {
            get
            {
                if (clsFunz.GetTimeSeconds(Prv_ccDTLastOperazione) > 30)
                    Prv_ccOperazioneInCorso = false;
                if (Prv_ccOperazioneInCorso)
                    return true;
                else
                    return clsFunz.GetTimeMilliSeconds(Prv_ccDTLastOperazione) < 100;
            }
            set { Prv_ccOperazioneInCorso = value; }
        }
        /// <summary>
        /// Returns the stored flag without the 30-second expiry or the 100 ms tail; it can still
        /// read false after a read of _ccOperazioneInCorso has cleared the flag.
        /// </summary>
        public static Boolean _ccOperazioneInCorsoReally
        {
            get { return Prv_ccOperazioneInCorso; }
        }

        public static String _ccOperazioneCorrente
        {
            get { return Prv_ccOperazioneCorrente; }
            set { Prv_ccOperazioneCorrente = value; }
        }

        public static String _ccErrorMessage
        {
            get { return Prv_ccErrorMessage; }
            set { Prv_ccErrorMessage = value; }
        }

        public static DateTime _ccDTLastOperazione
        {
            get { return Prv_ccDTLastOperazione; }
            set { Prv_ccDTLastOperazione = value; }
        }

        /// <summary>
        /// The flag expires after 30 seconds: set true at 10:00:00 and read at 10:00:31, it returns
        /// false and stays cleared. A read at 10:00:20 still returns true.
        /// </summary>
        public static Boolean _ccMsgErrToRead_FromWebService
        {
            get
            {
                if (Prv_ccMsgErrToRead_FromWebService)
                {
                    TimeSpan ts = DateTime.Now - Prv_ccMsgErrToRead_FromWebService_DTLast;
                    if (ts.TotalSeconds > 30)
                    {
                        Prv_ccMsgErrToRead_FromWebService = false;
                    }
                }
                return Prv_ccMsgErrToRead_FromWebService;
            }
            set
            {
                // Setting true restarts the 30-second window from now; setting false pushes the
                // timestamp an hour back, far outside the window.
                if (value)
                    Prv_ccMsgErrToRead_FromWebService_DTLast = DateTime.Now;
                else
                    Prv_ccMsgErrToRead_FromWebService_DTLast = DateTime.Now.AddHours(-1);
                Prv_ccMsgErrToRead_FromWebService = value;
            }
        }


        /// <summary>
        /// Inizializza resets latitude and longitude to 0 and clears _gpFixed, so after it these
        /// read 0, 0 and false until something sets them.
        /// </summary>
        public static double _gpLatitudine
        {
            get { return Prv_gpLatitudine; }
            set { Prv_gpLatitudine = value; }
        }

        public static double _gpLongitudine
        {
            get { return Prv_gpLongitudine; }
            set { Prv_gpLongitudine = value; }
        }

        public static Boolean _gpFixed
        {
            get { return Prv_gpFixed; }
            set { Prv_gpFixed = value; }
        }

        public static Boolean _tlTurnoSelezionato
        {
            get { return Prv_tlTurnoSelezionato; }
            set { Prv_tlTurnoSelezionato = value; }
        }

        public static int _tlTurnoID
        {
            get { return Prv_tlTurnoID; }
            set { Prv_tlTurnoID = value; }
        }

        public static Boolean _atAvvisoSelezionato
        {
            get { return Prv_atAvvisoSelezionato; }
            set { Prv_atAvvisoSelezionato = value; }
        }

        public static Boolean _msPresenti
        {
            get { return Prv_msPresenti; }
            set { Prv_msPresenti = value; }
        }

        /// <summary>
        /// Reads 0 before Inizializza runs, then 10 until changed.
        /// </summary>
        public static int _vlVolume
        {
            get { return Prv_vlVolume; }
            set { Prv_vlVolume = value; }
        }

        public static En_Tassametro _tsTassametro
        {
            get { return Prv_tsTassametro; }
            set { Prv_tsTassametro = value; }
        }

        public static En_Tassista _tsTassista
        {
            get { return Prv_tsTassista; }
            set { Prv_tsTassista = value; }
        }

        public static long _prIDPosteggioReg
        {
            get { return Prv_prIDPosteggioReg; }
            set { Prv_prIDPosteggioReg = value; }
        }

        public static int _prIOrdineReg
        {
            get { return Prv_prIOrdineReg; }
            set { Prv_prIOrdineReg = value; }
        }

        public static int _prITotAutoReg
        {
            get { return Prv_prITotAutoReg; }
            set { Prv_prITotAutoReg = value; }
        }

        public static String _prDtReg
        {
            get { return Prv_prDtReg; }
            set { Prv_prDtReg = value; }
        }

        public static Boolean _prPosizioneVerificata
        {
            get { return Prv_prPosizioneVerificata; }
            set { Prv_prPosizioneVerificata = value; }
        }

        public static En_TipoMessaggio _maTipoMessaggio
        {
            get { return Prv_maTipoMessaggio; }
            set { Prv_maTipoMessaggio = value; }
        }

        public static String _maMessaggio
        {
            get { return Prv_maMessaggio; }
            set { Prv_maMessaggio = value; }
        }

        public static En_Comandi _maComandoSuccessivo
        {
            get { return Prv_maComandoSuccessivo; }
            set { Prv_maComandoSuccessivo = value; }
        }

        public static long _idFileAudioMessaggio
        {
            get { return Prv_idFileAudioMessaggio; }
            set { Prv_idFileAudioMessaggio = value; }
        }


        public struct Turno
        {
            public int ICodiceTurnoOperativo;
            public String TXOraIni1;
            public String TXOraFin1;
            public int IMinCollabBefore;
            public int IMinCollabAfter;
        }

        /// <summary>
        /// Value type: when one is stored in an ArrayList it is boxed, so changing an entry means
        /// reading it out, editing the copy and assigning it back to the same index.
        /// </summary>
        public struct TurniPosteggio
        {
            public int IOrdineReg;
            public int ITurno;
            public String TXOraIni1;
            public String TXOraFin1;
            public int PrenotOK;
            public int PrenotKO;
        }

        public struct Posteggio
        {
            public int IDPosteggio;
            public String Descrizione;
            public int Lunghezza;
            public double Latitudine;
            public double Longitudine;
            public double Lat1;
            public double Lon1;
            public double Lat2;
            public double Lon2;
            public double Lat3;
            public double Lon3;
            public double Lat4;
            public double Lon4;
        }

        /// <summary>
        /// Held in the static field prioritaPosteggio, which ZapPriorita blanks member by member.
        /// </summary>
        public struct PrioritaPosteggio
        {
            public long idPriorita;
            public string nomePosteggio;
            public DateTime dtInizio;
            public int tempoValidita;
            public int numRinnovi;
            public Boolean paginaVisualizzata;
        }

        /// <summary>
        /// InitArray preallocates six zeroed entries of this type in ArraySitPost.
        /// </summary>
        public struct SitPost
        {
            public int IDPosteggio;
            public long NTime;
            public int NAuto;
            public int NAutoInC;
            public int NPrenotOK;
            public int NPrenotKO;
        }

        public static En_StateTurno STATE_TURNO = En_StateTurno.NonDefinito;
        public static bool SO_BLPPost2 = false;     //Permetti Post. 2 se Respinto
        public static bool SO_BLPPost3 = false;     //Permetti Post. 3 se Respinto 
        public static bool SO_BLPRaggio = false;    //Permetti ricezione Corsa se non in Coda

        public static int ITempoCorsa;
        /// <summary>
        /// Static struct fields: the string members of DATI_CORSA stay null until InitCorsa sets
        /// them to empty strings.
        /// </summary>
        public static Corsa DATI_CORSA;
        public static Corsa DATI_CORSA_IMPORTO;
        public static Ret_GetCorsa CorsaVis;
        public static Corsa[] ARRAY_DATI_CORSA;
        public static En_ITypeVSRichiesta ITypeVSRichiesta;


        public static ArrayList ArrayCrediti;
        public static int TipoCrediti = 0;

        public static Messaggio DATI_MESSAGGIO;
        public static ArrayList ArrayMessaggi;
        public static ArrayList ArrayMessaggiToShow;
        public static ArrayList ArrayMessaggiPrecompilati;
        public static String MSG_LIBERO;

        public static String TEXT_TTS;


        public static ArrayList ArrayScelteOperative;


        public static ArrayList ArrayTaxistiRegistrati;
        public static ArrayList ArrayTaxistiPriorita;


        public static ArrayList ArrayID;

        public static En_IStatoConfermaTel StatoRiagganciata;


        public static ArrayList ArrayTicket;
        public static long _IDRicezioneTicket;

        public static Ticket8888 TICKET_8888;
        public static TicketURI TICKET_URI;
        public static ArrayList ArrayTicketPROVENIENZE;
        public static TicketALTRI TICKET_ALTRI;
        
        public static DatiTassista DATI_TASSISTA;

        public static Ret_Statistica DATI_STATISTICA;
        public static Ret_DatiFlotta DATI_FLOTTA;

        public static int nuovaPosizioneRiordinaCoda = 0;
        public static bool showCambiaPosizioneCoda = false;

        /// <summary>
        /// A static struct field, so Inizializza can assign its members directly; its string
        /// members stay null until the FIRST_START block sets them.
        /// </summary>
        public static DatiAit DATI_AIT;


        public static bool Messaggio_ModalitaOffLine_InVisualizzazione = false;

        /// <summary>
        /// A field rather than a property, so ZapPriorita's member assignments change the stored
        /// value itself and not a copy.
        /// </summary>
        public static PrioritaPosteggio prioritaPosteggio;

        public struct DatiAit
        {
            public int NImpulsi;
            public String NSerie;
            public String VersionSw;
            public bool DevioLuci;
            public long Odometro;
        }

        public struct TaxistaRegistrato
        {
            public long idTaxista;
            public string Sigla;
            public long Minuti;
            public bool PosizioneVerificata;
            public bool InCollaborazione;
        }

        /// <summary>
        /// Every member has an explicit value, so adding members elsewhere does not renumber
        /// existing ones; Nessuno (0) doubles as the free-slot marker in ArrayCodaComandi and as
        /// the no-command result of GetCommand.
        /// </summary>
        public enum En_Comandi
        {
            Nessuno = 0,
            Access = 1,
            VerToken = 2,
            Connetti = 3,
            Disconnetti = 4,
            GetSetting = 5,
            RefreshDataMobile = 6,
            RefreshDataMobileForced = 7,
            GetListTurni = 8,
            SelezionaTurno = 9,
            GetListPosteggi = 10,
            RegistrazioneAlPosteggio = 11,
            DeRegistrazioneAlPosteggio = 12,
            RiordinaCodaPosteggio = 13,
            GetCorsa = 14,
            GetCorsaByID = 15,
            GetLastCorsa = 16,
            GetViewCorsa = 17,
            SetCorsaRicevutaPerTrasmissione = 18,
            SetCorsaRicevutaPerAssegnazione = 19,
            SetCorsaAccettataInAssegnazione = 20,
            SetCorsaAccettataGiaAssegnata = 21,
            SetCorsaRifiutataTimeOut = 22,
            SetCorsaRifiutataVolontariamente = 23,
            SetCorsaConfermaPrelevamento = 24,
            SetCorsaMancatoPrelevamento = 25,            
            SetCorsaSollecitaCliente = 26,
            SetTurnOffDataMobile = 27,
            SetCorsaRiproponiInAssegnazione = 28,
            GetSituazionePosteggi = 29,
            GetStatistica = 30,
            GetDatiFlotta = 31,
            GetElencoCorse = 32,
            GetElencoCorseNoTaxi = 33,
            GetAudioMessaggi = 34,
            SetAudioMessaggio = 35,
            AddAudioMessaggio = 36,
            ShowAudioMessaggi = 37,
            GetCorsaImporto = 38,
            GetCorsaImportoByID = 39,
            SetCorsaImporto = 40,
            SetCoordPosteggio = 41,
            VerTicket8888 = 42,
            SetTicket8888 = 43,
            VerTicketURI = 44,
            SetTicketURI = 45,
            SetTicketALTRI = 46,
            EliminaTicket = 47,
            GetTCKElenco = 48,
            RefreshLatLon = 49,
            PartecipaVS = 50,
            GetMessaggio = 51,
            GetListMessaggi = 52,
            GetListMessaggiPrecompilati = 53,
            GetScelteOperative = 54,
            SetScelteOperative = 55,
            GetDatiTassista = 56,
            SetScelteAlPosteggio = 57,
            GetScelteAlPosteggio = 58,
            RilanciaCorsa = 59,
            GetListTckProvenienze = 60,
            GetRimborsiSedeCreditiMaturati = 61,
            GetRimborsiSedeCreditiNonMaturati = 62,
            GetListaRegistrati = 63,
            VerPassword = 64,
            SetPassword = 65,
            SetPosizioneVerificata = 66,
            SetMessaggioArchiviato = 67,
            SetStatoRiagganciata = 68,
            InviaMessaggioInCentrale = 69,
            PartecipaCorseNoTaxi = 70,
            PartecipaCorseNoTaxiAnnullamento = 71,
            InviaMessaggioTutti = 72,
            LogShutdownStateApp = 73,
            Ait = 74,
            StoreStatoTassametroForCorsa = 75,
            WatchEvent = 76,
            NotificaGenerica = 77,
            NotificaCorsa = 78,
            NotificaMessaggi = 79,
            NotificaCorseBox = 80,
            NotificaChatRadio = 81,
            NotificaRestart = 82,
            GetListTurniPosteggio = 83,
            SetPrioritaAlPosteggio = 84,
            GetPrioritaAlPosteggio = 85,
            AnnullaPrioritaAlPosteggio = 86,
            IsMyCorsa = 87,
            TTS = 88,
            ShowPrioritaPosteggio = 89,
            ShowCorsa = 90,
            ShowCorsaDisponibile = 91,
            ShowMessaggio = 92,
            ShowMessaggioList = 93,
            ShowScelteOperative = 94,
            ShowListaRegistrati = 95,
            ShowDatiTassista = 96,
            ShowSituazionePosteggi = 97,
            ShowTurniPosteggio = 98,
            StatisticheLancioShow = 99,
            ShowElencoCorse = 100,
            ShowElencoCorseNoTaxi = 101,
            ShowCorsaImporto = 102,
            ShowTicket8888 = 103,
            ShowTicketURI = 104,
            ShowWaitScreen = 105,
            ShowCoordPosteggio = 106,
            NavigatorShow = 107,
            NavigatorStartDrive = 108,
            ShowMenu = 109,
            ShowMenuCorsaImporto = 110,
            ShowCrediti = 111,
            ShowMenuTicket = 112,
            ShowTCKElenco = 113,
            ShowCorsaVis = 114,
            ShowAccess = 115,
            UpgradeApplication = 116,
            RegistrazioneAlPosteggioShow = 117,
            RegistrazioneAlPosteggioSelezionaShow = 118,
            CloseApplication = 119,
            NotificaRilancioImpossibile = 120,
            BasicLogin = 121,
            BasicReg = 122,
            ShowBasicAccess = 123,
            ShowBasicRegistrazione = 124
        }

        public struct Corsa
        {
            public String IDCorsa;
            public String Data;
            public String StepEvasione;
            public String Citta;
            public String Indirizzo;
            public String Cliente;
            public String Opzioni;
            public String Note;
            public String Info;
            public double Latitudine;
            public double Longitudine;
            public En_IStep IStep;
            public int NStep;
            public int ITempo;
            public String NomePrimoPosteggio;
            public decimal Importo;
            public Boolean BLInElenco;
            public int IsUltimoRaggio;
            public Boolean CorsaDaConfermare;
            public Boolean IsClienteAbituale;
        }

        public struct Credito
        {
            public int IDCorsa;
            public String Data;
            public String Cliente;
            public decimal Importo;
        }

        public enum En_StateTurno
        {
            NonDefinito = 0,
            NonSelezionato = 1,
            SelezionatoAttivo = 2,
            SelezionatoNonAttivo = 3,
            SelezionatoInCollaborazione = 4,
            NonSelezionatoInCollaborazioneStraordinaria = 5
        }


        /// <summary>
        /// AddCommand sets Error when it rejects a command for lack of a connection.
        /// </summary>
        public enum En_TipoMessaggio
        {
            Nessuno = 0,
            Info = 1,
            Error = 2,
            Question = 3
        }


        public enum En_Tassametro
        {
            NonCollegato = 0,
            Libero = 1,
            Occupato = 2
        }

        public enum En_Tassista
        {
            Libero = 0,
            Occupato = 1
        }

        public struct Messaggio
        {
            public long IDMessaggio;
            public long IDTaxista;
            public String DTSpedizione;
            public int ITipo;
            public String TXTitolo;
            public String TXTesto;
            public int IStato;
            public long IDCorsa;
            public Boolean Selected;
        }

        public struct SceltaOperativa
        {
            public long IDCaratCorsa;
            public String TXDescrizione;
            public int Selezionata;
        }

        public struct Ticket8888
        {
            public String TXID;
            public String Cliente;
            public byte ITipologia;
            public byte IStato;
            public byte BLAnnullato;
            public decimal MNImporto;
        }

        public struct TicketURI
        {
            public String TXID;
            public String TXMessaggio;
            public decimal MNImporto;
            public String TXPartenza;
            public String TXDestinazione;
        }

        public struct TicketPROVENIENZE
        {
            public long IDProvenienza;
            public String TXDescrizione;
        }

        public struct TicketALTRI
        {
            public String TXID;
            public long IDProvenienza;
            public decimal MNImporto;
        }

        public struct TicketInElenco
        {
            public long IDRicezioneTicket;
            public DateTime Data;
            public String Codice;
            public String Tipo;
            public decimal Importo;
        }

        public struct DatiTassista
        {
            public String TXNumeroCivico;
            public String TXNominativo;
            public String TXTel1;
            public String TXTel2;
            public String NGSMSystem;
            public String TaxiSost;
            public String TelSost1;
            public String TelSost2;
            public String ModelloAuto;
            public String TargaAuto;
            public String CaratteristicheAuto;
            public String CaratteristicheAltre;
        }
        
        /// <summary>
        /// Resets the shared state for a new start: session and device fields only while
        /// FIRST_START is true, then connection, GPS, shift, parking, message, statistics, fleet,
        /// priority and ride data on every call. It ends by rebuilding the lists.
        /// </summary>
        public static void Inizializza()
        {
            // Only inside this block are the token, user, OS release and DATI_AIT cleared;
            // everything after it is reset on every call.
            if (FIRST_START)
            {
                clsDatiDevice._dtToken = "";
                clsDatiDevice._dtUSER = "";
                clsDatiDevice.OSRelease = "";
                clsDatiDevice.DATI_AIT.NImpulsi = 0;
                clsDatiDevice.DATI_AIT.Odometro = 0;
                clsDatiDevice.DATI_AIT.NSerie = "";
                clsDatiDevice.DATI_AIT.VersionSw = "";
                clsDatiDevice.DATI_AIT.DevioLuci = false;
            }

            // IDAPPSTART is the local time as hours and minutes, for example 14:35 becomes 1435,
            // whatever clock the device's culture shows.
            clsDatiDevice.IDAPPSTART = int.Parse(System.DateTime.Now.ToString("HHmm"));


            Prv_dtIDTaxista = "0";
            Prv_dtSiglaEstesa = "";
            InPrepareAllarmeSicurezza = false;
            InAllarmeSicurezza = false;

            Version = "2.3.2";
            Prv_ccIp = IP_PRODUZIONE;
            Prv_ccVisibile = true;
            Prv_ccOperazioneCorrente = "";
            Prv_ccErrorMessage = "";
            Prv_ccOperazioneInCorso = false;
            Prv_ccMsgErrToRead_FromWebService = false;
            // Stamping the operation time now means _ccOperazioneInCorso reads true for about the
            // first 100 ms after this, even though the flag was just cleared.
            Prv_ccDTLastOperazione = DateTime.Now;

            Prv_gpLatitudine = 0;
            Prv_gpLongitudine = 0;
            Prv_gpFixed = false;

            Prv_tlTurnoSelezionato = false;
            Prv_tlTurnoID = 0;


            Prv_atAvvisoSelezionato = false;

            Prv_msPresenti = false;
            Prv_vlVolume = 10;

            Prv_tsTassametro = En_Tassametro.NonCollegato;
            Prv_tsTassista = En_Tassista.Libero;

            Prv_prIDPosteggioReg = 0;
            Prv_prIOrdineReg = 0;
            Prv_prITotAutoReg = 0;
            Prv_prDtReg = "";
            Prv_prPosizioneVerificata = false;

            Prv_maTipoMessaggio = En_TipoMessaggio.Nessuno;
            Prv_maMessaggio = "";
            Prv_maComandoSuccessivo = En_Comandi.Nessuno;

            // Fresh statistics and fleet objects replace any earlier ones, with every counter set
            // to 0 and the date strings set to empty.
            DATI_STATISTICA = new Ret_Statistica();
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

            DATI_FLOTTA = new Ret_DatiFlotta();
            DATI_FLOTTA.Totale = 0;
            DATI_FLOTTA.InPiazza = 0;
            DATI_FLOTTA.AiPosteggi = 0;
            DATI_FLOTTA.MovLiberi = 0;
            DATI_FLOTTA.MovOccupati = 0;

            ApplyImageBackground = clsResize.ApplyImageBackground();

            ZapPriorita();

            InitCorsa();


            // InitArray replaces ArrayCodaComandi with an empty list, so InitCommands has to run
            // after this method before anything is queued; until then InsertCommand's indexing
            // throws, its catch swallows the error and the command is lost.
            InitArray();    //deve essere sempre l'ultima
        }

        /// <summary>
        /// Blanks the current ride in DATI_CORSA: empty strings, zero coordinates, step count, time
        /// and amount, and En_IStep.Nessuno. Because DATI_CORSA is a static struct field, the
        /// members change in place.
        /// </summary>
        public static void InitCorsa()
        {
            DATI_CORSA.IDCorsa = "";
            DATI_CORSA.Data = "";
            DATI_CORSA.StepEvasione = "";
            DATI_CORSA.Citta = "";
            DATI_CORSA.Indirizzo = "";
            DATI_CORSA.Cliente = "";
            DATI_CORSA.Opzioni = "";
            DATI_CORSA.Note = "";
            DATI_CORSA.Latitudine = 0;
            DATI_CORSA.Longitudine = 0;
            DATI_CORSA.IStep = En_IStep.Nessuno;
            DATI_CORSA.NStep = 0;
            DATI_CORSA.ITempo = 0;
            DATI_CORSA.NomePrimoPosteggio = "";
            DATI_CORSA.Importo = 0;
            DATI_CORSA.BLInElenco = false;
            DATI_CORSA.IsUltimoRaggio = 0;
            DATI_CORSA.IsClienteAbituale = false;
        }

        /// <summary>
        /// Rebuilds the queue as MAX_COMMANDS Nessuno slots and rewinds both indexes to 0,
        /// discarding every pending command. Any exception is swallowed, for example a
        /// NullReferenceException from Clear when InitArray has not yet created the list.
        /// </summary>
        public static void InitCommands()
        {
            try
            {
                ArrayCodaComandi.Clear();
                for (int i = 0; i < MAX_COMMANDS; i++)
                {
                    ArrayCodaComandi.Add(En_Comandi.Nessuno);
                }
                ArrayCodaComandi_IndexIn = 0;
                ArrayCodaComandi_IndexOut = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes only into a free slot at the write index, then advances it with wraparound: with
        /// MAX_COMMANDS 100 and IndexIn 99, the command goes to slot 99 and IndexIn becomes 0. An
        /// occupied slot there means the reader is a full lap behind; the whole queue is then reset
        /// and the new command is not stored.
        /// </summary>
        private static void InsertCommand(En_Comandi Ext_Comando)
        {
            try
            {
                if ((En_Comandi)ArrayCodaComandi[ArrayCodaComandi_IndexIn] == En_Comandi.Nessuno)
                {
                    ArrayCodaComandi[ArrayCodaComandi_IndexIn] = Ext_Comando;
                    ArrayCodaComandi_IndexIn++;
                    if (ArrayCodaComandi_IndexIn >= MAX_COMMANDS)
                        ArrayCodaComandi_IndexIn = 0;
                }
                else
                {
                    InitCommands();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns Nessuno when both indexes are equal, meaning nothing is pending. Otherwise it
        /// takes the slot at the read index, writes Nessuno back so InsertCommand can reuse it, and
        /// advances with wraparound. Example: after inserting Access then VerToken from index 0,
        /// two calls return Access and VerToken and both indexes end at 2.
        /// </summary>
        public static En_Comandi GetCommand()
        {
            En_Comandi ret = En_Comandi.Nessuno;
            if (ArrayCodaComandi_IndexIn != ArrayCodaComandi_IndexOut)
            {
                ret = (En_Comandi)ArrayCodaComandi[ArrayCodaComandi_IndexOut];
                ArrayCodaComandi[ArrayCodaComandi_IndexOut] = En_Comandi.Nessuno;
                ArrayCodaComandi_IndexOut++;
                if (ArrayCodaComandi_IndexOut >= MAX_COMMANDS)
                    ArrayCodaComandi_IndexOut = 0;
            }

            return ret;
        }

        /// <summary>
        /// Queues a command for processing, optionally showing the waiting screen first; without a
        /// server connection, it posts an error message to the _ma fields and queues nothing.
        /// </summary>
        public static void AddCommand(En_Comandi Ext_Comando, Android.Content.Context Ext_ContextForWindowWait = null)
        {
            // CloseApplication and ShowCorsa are queued even while disconnected; every other
            // command needs _ccConnesso.
            if (Prv_ccConnesso || Ext_Comando == En_Comandi.CloseApplication || Ext_Comando == En_Comandi.ShowCorsa)
            {
                // The waiting activity is started before the command is queued, and only when a
                // context is passed.
                if (Ext_ContextForWindowWait != null)
                    Ext_ContextForWindowWait.StartActivity(typeof(zalnonixWaiting));
                InsertCommand(Ext_Comando);
            
            }
            else
            {
                _maTipoMessaggio = En_TipoMessaggio.Error;
                // Setting false here also moves the web-service error timestamp an hour back, so
                // this message is not flagged as a web-service error.
                _ccMsgErrToRead_FromWebService = false;
                _maMessaggio = "Impossibile eseguire il comando!\nConnessione in Centrale Assente!\n[" + Ext_Comando.ToString() + "]";
                // Rejecting the acceptance of a ride in assignment adds a hint to contact the
                // dispatch centre and ends ride reception through clsFunz.FineRicezioneCorsa.
                if (Ext_Comando == clsDatiDevice.En_Comandi.SetCorsaAccettataInAssegnazione)
                {
                    _maMessaggio += "\nContattare la Centrale e chiedere informazioni sulla corsa in ricezione!";
                    clsFunz.FineRicezioneCorsa();
                }
            }
        }

        /// <summary>
        /// Queues the command unless an equal value is already in any slot. Consumed slots hold
        /// Nessuno, so in practice only pending commands count. Unlike AddCommand, it skips the
        /// connection check and the waiting screen.
        /// </summary>
        public static void AddCommandIfNotExist(En_Comandi Ext_Comando)
        {
            Boolean trovato = false;
            for (int i = 0; i < ArrayCodaComandi.Count; i++)
            {
                // Enum Equals on the boxed slot compares both type and numeric value, so only the
                // same En_Comandi member matches.
                if (ArrayCodaComandi[i].Equals(Ext_Comando))
                {
                    trovato = true;
                    break;
                }
            }
            if (!trovato)
                InsertCommand(Ext_Comando);
        }

        /// <summary>
        /// Resets the queue when any slot is null or when scanning throws, for example on a null
        /// list. A list with zero slots passes, because the loop has nothing to check.
        /// </summary>
        public static void VerificaBontaArrayComandi()
        {
            Boolean Lresetta = false;
            try
            {
                for (int i = 0; i < ArrayCodaComandi.Count; i++)
                {
                    if (ArrayCodaComandi[i] == null)
                    {
                        Lresetta = true;
                        break;
                    }
                }
            }
            catch
            {
                Lresetta = true;
            }

            if (Lresetta)
                InitCommands();
        }

        /// <summary>
        /// True when a CloseApplication entry is still pending in any slot; consumed slots hold
        /// Nessuno and do not count. Any exception during the scan, such as a null list or a null
        /// slot, yields false.
        /// </summary>
        public static Boolean CloseApplicationRequested()
        {
            Boolean ret = false;
            try
            {
                for (int i = 0; i < ArrayCodaComandi.Count; i++)
                {
                    if (ArrayCodaComandi[i].Equals(En_Comandi.CloseApplication))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, as a double that keeps the sub-millisecond
        /// fraction; local time zone changes do not affect it.
        /// </summary>
        public static double GetCurrentMilliSeconds()
        {
            var span = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (System.DateTime.UtcNow - span).TotalMilliseconds;
        }

        /// <summary>
        /// Creates every list afresh, prefilling four of them with fixed numbers of blank entries
        /// so callers can index them directly: 6 SitPost, 100 TurniPosteggio, 30 Messaggio and 5
        /// speed samples.
        /// </summary>
        public static void InitArray()
        {
            ArrayTurni = new ArrayList();
            ArrayPosteggi = new ArrayList();
            ArrayMessaggiPrecompilati = new ArrayList();
            ArrayMessaggiToShow = new ArrayList();
            ArrayTicketPROVENIENZE = new ArrayList();
            ArrayCrediti = new ArrayList();
            ArrayScelteOperative = new ArrayList();
            ArrayTaxistiRegistrati = new ArrayList();
            ArrayTaxistiPriorita = new ArrayList();
            ArrayID = new ArrayList();
            ArrayTicket = new ArrayList();
            ArraySitPost = new ArrayList();

            int tot = 0;

            tot = 6;
            ArrayTurniPosteggio = new ArrayList();
            int totTurni = 100;

            // SitPost is a struct, so each Add boxes its own copy of data1; the six entries are
            // independent, and the same holds for data and dmsg below.
            SitPost data1;
            data1.IDPosteggio = 0;
            data1.NTime = 0;
            data1.NAuto = 0;
            data1.NAutoInC = 0;
            data1.NPrenotOK = 0;
            data1.NPrenotKO = 0;
            for (int i = 0; i < tot; i++) ArraySitPost.Add(data1);


            TurniPosteggio data;
            data.IOrdineReg = 0;
            data.ITurno = 0;
            data.TXOraIni1 = "";
            data.TXOraFin1 = "";
            data.PrenotOK = 0;
            data.PrenotKO = 0;
            for (int i = 0; i < totTurni; i++) ArrayTurniPosteggio.Add(data);

            ArrayMessaggi = new ArrayList();
            int totmsg = 30;
            Messaggio dmsg;
            dmsg.IDMessaggio = 0;
            dmsg.IDTaxista = 0;
            dmsg.DTSpedizione = "";
            dmsg.TXTitolo = "";
            dmsg.TXTesto = "";
            dmsg.IStato = 0;
            dmsg.IDCorsa = 0;
            dmsg.ITipo = 0;
            dmsg.Selected = false;
            for (int i = 0; i < totmsg; i++) ArrayMessaggi.Add(dmsg);

            ArrayVelocita = new ArrayList();
            tot = 5;
            // The samples are boxed ints; GetVelocita unboxes them with (int), so storing any
            // other numeric type here would make that cast throw.
            for (int i = 0; i < tot; i++) ArrayVelocita.Add(0);

            // Left empty on purpose of this method's order: InitCommands is what gives the queue
            // its slots.
            ArrayCodaComandi = new ArrayList();
        }

        /// <summary>
        /// Zeroes every sample but keeps the slot count, so the window length stays the same.
        /// </summary>
        public static void AzzeraVelocita()
        {
            for (int i = 0; i < ArrayVelocita.Count; i++)
            {
                ArrayVelocita[i] = 0;
            }
        }

        /// <summary>
        /// Accepts a sample only when more than a second has passed since the last accepted one,
        /// then shifts every sample one slot toward index 0, dropping the oldest, and puts the new
        /// one last. Example: [10,20,30,40,50] plus 60 gives [20,30,40,50,60].
        /// </summary>
        public static void AddVelocita(int Ext_Velocita)
        {
            if (clsFunz.GetTimeSeconds(LAST_DT_ADD_VELOCITA) > 1)
            {
                LAST_DT_ADD_VELOCITA = DateTime.Now;

                int MaxI = ArrayVelocita.Count - 1;
                for (int i = 0; i < MaxI; i++)
                {
                    ArrayVelocita[i] = ArrayVelocita[i + 1];
                }
                ArrayVelocita[MaxI] = Ext_Velocita;
            }
        }

        /// <summary>
        /// Integer average of the window, truncated toward zero: [20,30,40,50,60] sums to 200 and
        /// gives 40, while [1,2,2,2,2] gives 9/5 = 1. An empty window returns 0 instead of dividing
        /// by zero.
        /// </summary>
        public static int GetVelocita()
        {
            int somma = 0;
            int ret = 0;
            for (int i = 0; i < ArrayVelocita.Count; i++)
            {
                somma = somma + (int)ArrayVelocita[i];
            }
            if (ArrayVelocita.Count > 0)
                ret = somma / ArrayVelocita.Count;
            return ret;
        }

        /// <summary>
        /// Reads from the private shared-preferences file named after the package plus ".PREFS",
        /// the same file every get and set pair below uses; a missing USER key gives an empty
        /// string.
        /// </summary>
        public static String getUser()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            return prefs.GetString("USER", "");
        }
        /// <summary>
        /// Commit writes synchronously and returns a success flag, which is ignored here.
        /// </summary>
        public static void setUser(String ext_user)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString("USER", ext_user);
            prefEditor.Commit();
        }

        public static String getToken()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            return prefs.GetString("TOKEN", "");
        }
        public static void setToken(String ext_token)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString("TOKEN", ext_token);
            prefEditor.Commit();
        }

        public static String getDateTurnOffMobileData()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            return prefs.GetString("OFFDATAMOBILE", "");
        }
        public static void setDateTurnOffMobileData(String ext_dt)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString("OFFDATAMOBILE", ext_dt);
            prefEditor.Commit();
        }

        /// <summary>
        /// Unlike the other getters, the two audio-notification settings default to "1" when never
        /// saved.
        /// </summary>
        public static String getNotificaAudio_aMe()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            return prefs.GetString("NOTIFICAAUDIO_aME", "1");
        }
        public static void setNotificaAudio_aMe(String ext_dt)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString("NOTIFICAAUDIO_aME", ext_dt);
            prefEditor.Commit();
        }

        public static String getNotificaAudio_aTutti()
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            return prefs.GetString("NOTIFICAAUDIO_aTUTTI", "1");
        }
        public static void setNotificaAudio_aTutti(String ext_dt)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(Android.App.Application.Context.PackageName + ".PREFS", FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString("NOTIFICAAUDIO_aTUTTI", ext_dt);
            prefEditor.Commit();
        }


        /// <summary>
        /// Blanks the parking priority: id, counters and validity go to 0, the start time to
        /// DateTime.MinValue and the page flag to false; nomePosteggio keeps its earlier value.
        /// </summary>
        public static void ZapPriorita()
        {
            prioritaPosteggio.idPriorita = 0;
            prioritaPosteggio.dtInizio = DateTime.MinValue;
            prioritaPosteggio.tempoValidita = 0;
            prioritaPosteggio.numRinnovi = 0;
            prioritaPosteggio.paginaVisualizzata = false;
        }

        public enum En_USBAccessoryState
        {
            InAttesaCollegamento = 0,
            Collegato = 1,
            RichiestaPermessi = 2,
            PermissiOttenuti = 3,
            ConnessioneApp = 4,
            InRicezione = 5,
            DisconnessioneApp = 6,
            Scollegato = 7,
            InErrore = 8
        }

        public static En_USBAccessoryState _USBAccessoryState = En_USBAccessoryState.InAttesaCollegamento;



        public static En_ChatRadioType ChatRadioType = En_ChatRadioType.aMe;
        public static DateTime dtFineTurno = DateTime.MinValue;
        public static bool posteggioConPriorita = false;

        public enum En_ChatRadioType
        {
            aTutti = 0,
            aMe = 1,
        }

        /// <summary>
        /// Starts true and gates the first block of Inizializza; no member of this class assigns it
        /// afterwards.
        /// </summary>
        public static bool FIRST_START = true;

    }
}
