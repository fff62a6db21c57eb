/*
 * Runs the main landscape screen of the taxi terminal: it binds and resizes the dashboard views,
 * listens to GPS, GSM signal, text-to-speech and the USB meter, and drives the screen from two
 * System.Timers timers. The 100 ms kernel timer runs EseguiCodaComandi. That method watches
 * connection state and takes at most one queued command per tick from clsDatiDevice, passing it to
 * clsWebService, a sound or a new activity. The 1 s UI timer runs DoCommandCicle, which queues
 * periodic and missing-data commands and checks rank registration. It then runs RefreshUI on the
 * UI thread, which repaints only what changed since its cached Prv_*_ChangeState values. Click
 * handlers mostly set clsDatiDevice state and queue commands instead of calling the server
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Media;

using talvalix.TalvaLix;
using WebService = talvalix.TalvaLix.WebService;
using Android.Webkit;
using Android.Graphics;
using Android.Locations;
using Android.Telecom;
using System.Timers;
using static Android.Provider.MediaStore;
using static Java.Util.Jar.Attributes;
using Android.Service.Voice;
using Java.Security;
using System.Net.NetworkInformation;
using Android.Provider;
using Android.Net.Wifi;
using Android.Net;
using static Android.Net.ConnectivityManager;
using Android.Speech.Tts;
using Android.Telephony;

using Uri = Android.Net.Uri;


namespace talvalix
{
    /// <summary>
    /// Landscape only and with no title bar; the other window flags (full screen, screen kept on,
    /// shown over the lock screen) are added later in OnAttachedToWindow.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon",
              Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public class zalnonixMain : Activity, TextToSpeech.IOnInitListener, ILocationListener
    {
        #region "--- Oggetti di interfaccia ---"
        /// <summary>
        /// Assigned in OnCreate by a second FindViewById on the rlFill id; setWallpaper paints its
        /// background, so it must be set before the first setWallpaper call.
        /// </summary>
        RelativeLayout panelMain;

        /// <summary>
        /// Status icons of the top row: connection, GPS fix, meter, driver availability and shift;
        /// RefreshUI swaps their images when the matching clsDatiDevice value changes.
        /// </summary>
        ImageButton imgGprs;
        ImageButton imgGps;
        ImageButton imgTassametro;
        ImageButton imgDisponibilita;
        ImageButton imgTurno;

        /// <summary>
        /// Action buttons; imgPosteggio also shows, by its image, whether the taxi is registered at
        /// a rank.
        /// </summary>
        ImageButton imgNavigatore;
        ImageButton imgPosteggio;
        ImageButton imgAvvisoTelefonico;

        /// <summary>
        /// Bottom row; imgMessaggiRicevuti and imgNoteVocali change image in RefreshUI when new
        /// messages or voice notes are flagged.
        /// </summary>
        ImageButton imgUltimaCorsa;
        ImageButton imgSituazionePosteggi;
        ImageButton imgMessaggiRicevuti;
        ImageButton imgMessaggiInviati;
        ImageButton imgNoteVocali;

        /// <summary>
        /// Tap opens the menu, a long press toggles screen brightness, and its alpha is lowered
        /// while in test mode.
        /// </summary>
        ImageView imgMenu;
        ImageView imgBattery;
        ImageView imgSignal;
        /// <summary>
        /// Shows clsDatiDevice._dtSiglaEstesa and also acts as the security alarm control: while
        /// the alarm is armed a tap sends it, and while it is active the view blinks.
        /// </summary>
        public TextView txtSiglaTaxi;
        /// <summary>
        /// Labels and values of the registration panel rlPrenotazione; RefreshUI reuses these same
        /// views for the destination-rank view, changing the label texts.
        /// </summary>
        TextView lblPrenotazionePosteggio;
        TextView txtPrenotazionePosteggio;
        TextView lblPrenotazionePosizione;
        TextView txtPrenotazionePosizione;
        /// <summary>
        /// Registration time, written with ToShortTimeString.
        /// </summary>
        TextView txtDtReg;
        /// <summary>
        /// Clock text, rewritten on every 100 ms kernel tick; a tap shows the full date as an info
        /// message.
        /// </summary>
        TextView dgtClock;
        /// <summary>
        /// Visible only while clsDatiDevice.posteggioConPriorita is set.
        /// </summary>
        ImageView imgPrioritaPosteggio;
        /// <summary>
        /// Its background colour serves as a status light for the command queue: EseguiCodaComandi
        /// sets one colour while an operation is in progress, one while a server error waits to be
        /// read, one when idle and one after a command is dispatched.
        /// </summary>
        TextView txtDebug1;

        RelativeLayout rlPrenotazione;
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        RelativeLayout rlBottom;

        /// <summary>
        /// The three labels inside get a lit or unlit background from SO_BLPPost2, SO_BLPPost3 and
        /// SO_BLPRaggio when the registration is repainted; a tap on the panel opens
        /// zalnonixSOAlPosteggioShow.
        /// </summary>
        RelativeLayout rlSOAlPosteggio;
        TextView lblSO2P;
        TextView lblSO3P;
        TextView lblSOR;
        #endregion

        #region "--- Variabili di stato dell'interfaccia ---"
        /// <summary>
        /// Each Prv_*_ChangeState keeps the value RefreshUI last painted, and the matching view is
        /// repainted only when clsDatiDevice differs from it. The start values decide what the
        /// first tick repaints: "." differs from an ordinary code text, so the code is written on
        /// the first pass.
        /// </summary>
        string Prv_dtSiglaEstesa_ChangeState = ".";
        bool Prv_ccConnesso_ChangeState = false;
        bool Prv_atAvvisoSelezionato_ChangeState = true;
        bool Prv_msPresenti_ChangeState = false;
        /// <summary>
        /// -1 differs both from 0 (not registered) and from any rank ID, so the registration panel
        /// is painted on the first tick once ArrayPosteggi has items.
        /// </summary>
        Int64 Prv_prIDPosteggioReg_ChangeState = -1;
        Int64 Prv_IDPosteggioDestinazione_ChangeState = -1;
        int Prv_prIOrdineReg_ChangeState = -1;
        int Prv_prITotAutoReg_ChangeState = -1;
        DateTime Prv_LastVerFocus = DateTime.Now;
        /// <summary>
        /// Time of the last airplane-mode check; EseguiCodaComandi repeats it at most every 10 s
        /// while disconnected.
        /// </summary>
        DateTime Prv_LastVerAirplaneModeOn = DateTime.Now;
        /// <summary>
        /// Time of the last mobile-data check in RefreshUI: every 10 s while disconnected, every 30
        /// s while connected.
        /// </summary>
        DateTime Prv_LastVerDataMobileOn = DateTime.Now;
        /// <summary>
        /// Limits the priority-expiry check in DoCommandCicle to one run every 5 s.
        /// </summary>
        DateTime Prv_LastVerPriorita = DateTime.Now;
        bool Prv_gpFixed_ChangeState = true;
        bool Prv_CorseNoTaxiPresenti_ChangeState = true;
        bool Prv_PresenzaAudioMessaggi_ChangeState = false;
        bool Prv_AudioCentraleNotifica_aMe_ChangeState = false;
        bool Prv_AudioCentraleNotifica_aTutti_ChangeState = false;
        clsDatiDevice.En_Tassametro Prv_tsTassametro_ChangeState = clsDatiDevice.En_Tassametro.NonCollegato;
        clsDatiDevice.En_Tassista Prv_tsTassista_ChangeState = clsDatiDevice.En_Tassista.Occupato;
        /// <summary>
        /// Time of the last low-battery check; RefreshUI repeats it only after more than 2 minutes.
        /// </summary>
        DateTime Prv_DTLastTimeBattery = DateTime.Now;
        /// <summary>
        /// Reference time for the alarm timers. It starts one minute in the past so the first blink
        /// in EseguiCodaComandi happens at once; _AllarmOnLongClick and AllarmeSicurezza reset it,
        /// which starts the armed window or the blink period.
        /// </summary>
        DateTime Prv_DTLastAllarme = DateTime.Now.AddMinutes(-1);
        #endregion


        #region "--- Oggetti Media/Notifica ---"
        /// <summary>
        /// One player per sound, created once in OnCreate; the Notifica* commands only call Start
        /// on them and play nothing when a player is null.
        /// </summary>
        MediaPlayer _playerNotificaGenerica;
        MediaPlayer _playerNotificaCorsaInviata;
        MediaPlayer _playerNotificaMessaggi;
        MediaPlayer _playerNotificaCorseBox;
        MediaPlayer _playerNotificaChatRadio;
        MediaPlayer _playerNotificaRilancioImpossibile;
        MediaPlayer _playerNotificaRestart;
        /// <summary>
        /// Used by Vibrazione for a 2000 ms vibration after most notification sounds.
        /// </summary>
        Vibrator _Vibrator;
        #endregion

        #region "--- Oggetti specifici di TalvaLix ---"
        /// <summary>
        /// Single web service client for the whole screen; every server command dispatched by
        /// EseguiCodaComandi goes through it, and OnCreate hands it the meter object.
        /// </summary>
        clsWebService Prv_oWebService = new clsWebService();
        /// <summary>
        /// Fires every 100 ms on a thread-pool thread and runs DoKernel, so any work on views has
        /// to go through RunOnUiThread.
        /// </summary>
        System.Timers.Timer Prv_oTimerKernel;
        /// <summary>
        /// Fires every second and runs DoCommandCicle, then RefreshUI on the UI thread.
        /// </summary>
        System.Timers.Timer Prv_oTimerUI;
        /// <summary>
        /// Meter connection: reports serial number and software version through its DatiAit event
        /// and supplies the distance counted by MetriPercorsi once StartCounting has been called.
        /// </summary>
        clsUSBTassametro _oUSBTassametro;
        #endregion


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            #region " *** Inizializzo gli aggetti di interfaccia ***"

            // The layout must be set before any FindViewById, which would otherwise find no views.
            SetContentView(Resource.Layout.Activity_Main);

            // Every view field is bound by its resource id here; the fields are reassigned below
            // with the return value of the resize helpers, and later code uses those references.
            imgGprs = FindViewById<ImageButton>(Resource.Id.imgGprs);
            imgGps = FindViewById<ImageButton>(Resource.Id.imgGps);
            imgTassametro = FindViewById<ImageButton>(Resource.Id.imgTassametro);
            imgDisponibilita = FindViewById<ImageButton>(Resource.Id.imgDisponibilita);
            imgTurno = FindViewById<ImageButton>(Resource.Id.imgTurno);

            imgNavigatore = FindViewById<ImageButton>(Resource.Id.imgNavigatore);
            imgPosteggio = FindViewById<ImageButton>(Resource.Id.imgPosteggio);
            imgAvvisoTelefonico = FindViewById<ImageButton>(Resource.Id.imgAvvisoTelefonico);

            imgUltimaCorsa = FindViewById<ImageButton>(Resource.Id.imgUltimaCorsa);
            imgSituazionePosteggi = FindViewById<ImageButton>(Resource.Id.imgSituazionePosteggi);
            imgMessaggiRicevuti = FindViewById<ImageButton>(Resource.Id.imgMessaggiRicevuti);
            imgMessaggiInviati = FindViewById<ImageButton>(Resource.Id.imgMessaggiInviati);
            imgNoteVocali = FindViewById<ImageButton>(Resource.Id.imgNoteVocali);

            imgMenu = FindViewById<ImageView>(Resource.Id.imgMenu);
            dgtClock = FindViewById<TextView>(Resource.Id.dgtClock);
            txtDebug1 = FindViewById<TextView>(Resource.Id.txtDebug1);

            txtSiglaTaxi = FindViewById<TextView>(Resource.Id.txtSiglaTaxi);
            lblPrenotazionePosteggio = FindViewById<TextView>(Resource.Id.lblPrenotazionePosteggio);
            txtPrenotazionePosteggio = FindViewById<TextView>(Resource.Id.txtPrenotazionePosteggio);
            lblPrenotazionePosizione = FindViewById<TextView>(Resource.Id.lblPrenotazionePosizione);
            txtPrenotazionePosizione = FindViewById<TextView>(Resource.Id.txtPrenotazionePosizione);

            imgPrioritaPosteggio = FindViewById<ImageView>(Resource.Id.imgPrioritaPosteggio);

            txtDtReg = FindViewById<TextView>(Resource.Id.txtDtReg);

            rlPrenotazione = (RelativeLayout)FindViewById(Resource.Id.rlPrenotazione);
            rlFill = (RelativeLayout)FindViewById(Resource.Id.rlFill);
            rlTop = (RelativeLayout)FindViewById(Resource.Id.rlTop);
            rlBottom = (RelativeLayout)FindViewById(Resource.Id.rlBottom);
            imgSignal = (ImageView)FindViewById(Resource.Id.imgSignal);
            imgBattery = (ImageView)FindViewById(Resource.Id.imgBattery);



            rlSOAlPosteggio = (RelativeLayout)FindViewById(Resource.Id.rlSOAlPosteggio);
            lblSO2P = FindViewById<TextView>(Resource.Id.lblSO2P);
            lblSO3P = FindViewById<TextView>(Resource.Id.lblSO3P);
            lblSOR = FindViewById<TextView>(Resource.Id.lblSOR);
            #endregion

            #region " *** Resize di tutti i componenti di tipo Widget ***"
            // The clsResize helpers take a view and return one that is stored back in the same
            // field; panels, image buttons, image views and text views go through different
            // helpers.
            rlFill = clsResize.rPanelMain(rlFill);
            rlPrenotazione = clsResize.rPanelChild(rlPrenotazione);
            rlSOAlPosteggio = clsResize.rPanelChild(rlSOAlPosteggio);
            rlTop = clsResize.rPanelChild(rlTop);
            rlBottom = clsResize.rPanelChild(rlBottom);

            imgGprs = clsResize.rImageButton(imgGprs);
            imgGps = clsResize.rImageButton(imgGps);
            imgTassametro = clsResize.rImageButton(imgTassametro);
            imgDisponibilita = clsResize.rImageButton(imgDisponibilita);
            imgTurno = clsResize.rImageButton(imgTurno);

            imgNavigatore = clsResize.rImageButton(imgNavigatore);
            imgPosteggio = clsResize.rImageButton(imgPosteggio);
            imgAvvisoTelefonico = clsResize.rImageButton(imgAvvisoTelefonico);

            imgUltimaCorsa = clsResize.rImageButton(imgUltimaCorsa);
            imgSituazionePosteggi = clsResize.rImageButton(imgSituazionePosteggi);
            imgMessaggiRicevuti = clsResize.rImageButton(imgMessaggiRicevuti);
            imgMessaggiInviati = clsResize.rImageButton(imgMessaggiInviati);
            imgNoteVocali = clsResize.rImageButton(imgNoteVocali);

            imgMenu = clsResize.rImageView(imgMenu);
            imgPrioritaPosteggio = clsResize.rImageView(imgPrioritaPosteggio);
            txtSiglaTaxi = clsResize.rTextView(txtSiglaTaxi);
            lblPrenotazionePosteggio = clsResize.rTextView(lblPrenotazionePosteggio);
            txtPrenotazionePosteggio = clsResize.rTextView(txtPrenotazionePosteggio);
            lblPrenotazionePosizione = clsResize.rTextView(lblPrenotazionePosizione);
            txtPrenotazionePosizione = clsResize.rTextView(txtPrenotazionePosizione);
            txtDtReg = clsResize.rTextView(txtDtReg);
            dgtClock = clsResize.rTextView(dgtClock);
            txtDebug1 = clsResize.rTextView(txtDebug1);

            lblSO2P = clsResize.rTextView(lblSO2P);
            lblSO3P = clsResize.rTextView(lblSO3P);
            lblSOR = clsResize.rTextView(lblSOR);

            imgSignal = clsResize.rImageView(imgSignal);
            imgBattery = clsResize.rImageView(imgBattery);
            #endregion

            // panelMain is looked up by the rlFill id, so the wallpaper lands on the full-screen
            // panel; here it is painted only when ApplyImageBackground is set, while OnResume
            // paints it in any case.
            panelMain = (RelativeLayout)FindViewById(Resource.Id.rlFill);
            if (clsDatiDevice.ApplyImageBackground)
                setWallpaper();

            // The registration panel starts hidden and the rank button shows the unregistered
            // image; RefreshUI shows them once a registration and the rank list are present.
            rlPrenotazione.Visibility = ViewStates.Invisible;
            imgPosteggio.SetImageResource(Resource.Drawable.imgPosteggioBL);


            // The current volume of the system stream is stored in clsDatiDevice._vlVolume at
            // start.
            AudioManager audioManager = (AudioManager)GetSystemService(AudioService);
            clsDatiDevice._vlVolume = audioManager.GetStreamVolume(Android.Media.Stream.System);

            // Handlers are attached once here; most of them first call FunzEnable and refuse to
            // act while a ride is being received.
            imgGprs.Click += imgGprs_OnClick;
            imgGps.Click += imgGps_OnClick;
            imgNavigatore.Click += imgNavigatore_OnClick;
            imgDisponibilita.Click += imgDisponibilita_OnClick;
            imgTassametro.LongClick += imgTassametro_OnLongClick;
            imgTassametro.Click += imgTassametro_OnClick;
            imgTurno.Click += imgTurno_OnClick;
            imgPosteggio.Click += imgPosteggio_OnClick;
            imgAvvisoTelefonico.Click += imgAvvisoTelefonico_OnClick;
            imgUltimaCorsa.Click += imgUltimaCorsa_OnClick;
            imgMessaggiInviati.Click += imgMessaggiInviati_OnClick;
            imgNoteVocali.Click += imgNoteVocali_OnClick;
            imgSituazionePosteggi.Click += imgSituazionePosteggi_OnClick;
            imgMessaggiRicevuti.Click += imgMessaggiRicevuti_OnClick;
            imgMenu.Click += imgMenu_OnClick;
            dgtClock.Click += dgtClock_OnClick;
            txtSiglaTaxi.Click += txtSiglaTaxi_Click;
            imgBattery.Click += imgBattery_Click;
            imgSignal.Click += imgSignal_Click;

            // The whole registration panel and each of its text views share ListaPrenotati_Click,
            // which lists the registered taxis or clears the destination rank.
            rlPrenotazione.Click += ListaPrenotati_Click;
            lblPrenotazionePosteggio.Click += ListaPrenotati_Click;
            txtPrenotazionePosteggio.Click += ListaPrenotati_Click;
            lblPrenotazionePosizione.Click += ListaPrenotati_Click;
            txtPrenotazionePosizione.Click += ListaPrenotati_Click;
            txtDtReg.Click += ListaPrenotati_Click;

            // Long clicks are enabled on the background and on the registration views so that
            // _AllarmOnLongClick reaches them; imgMenu gets its own long-click handler below.
            rlFill.LongClickable = true;
            rlPrenotazione.LongClickable = true;
            lblPrenotazionePosteggio.LongClickable = true;
            txtPrenotazionePosteggio.LongClickable = true;
            lblPrenotazionePosizione.LongClickable = true;
            txtPrenotazionePosizione.LongClickable = true;
            txtDtReg.LongClickable = true;
            imgMenu.LongClickable = true;
            rlFill.LongClick += _AllarmOnLongClick;

            rlSOAlPosteggio.Click += rlSOAlPosteggio_Click;

            rlPrenotazione.LongClick += _AllarmOnLongClick;
            lblPrenotazionePosteggio.LongClick += _AllarmOnLongClick;
            txtPrenotazionePosteggio.LongClick += _AllarmOnLongClick;
            lblPrenotazionePosizione.LongClick += _AllarmOnLongClick;
            txtPrenotazionePosizione.LongClick += _AllarmOnLongClick;
            txtDtReg.LongClick += _AllarmOnLongClick;

            imgMenu.LongClick += imgMenu_LongClick;


            // MediaPlayer.Create returns null when a player cannot be prepared; the matching
            // Notifica command then skips the sound and the vibration.
            _playerNotificaGenerica = MediaPlayer.Create(this, Resource.Raw.NotificaGenerica);
            _playerNotificaCorsaInviata = MediaPlayer.Create(this, Resource.Raw.NotificaCorsaInviata);
            _playerNotificaMessaggi = MediaPlayer.Create(this, Resource.Raw.NotificaMessaggi);
            _playerNotificaCorseBox = MediaPlayer.Create(this, Resource.Raw.NotificaCorseBox);
            _playerNotificaChatRadio = MediaPlayer.Create(this, Resource.Raw.NotificaChatRadio);
            _playerNotificaRilancioImpossibile = MediaPlayer.Create(this, Resource.Raw.NotificaRilancioImpossibile);
            _playerNotificaRestart = MediaPlayer.Create(this, Resource.Raw.NotificaRestart);
            _Vibrator = (Vibrator)GetSystemService(VibratorService);


            // AutoReset keeps the timer firing; overlapping ticks are dropped by the Prv_InKernel
            // check in DoKernel, not by stopping the timer.
            Prv_oTimerKernel = new System.Timers.Timer(100); // 100 millisecondi
            Prv_oTimerKernel.Elapsed += OnTimerKernel;
            Prv_oTimerKernel.AutoReset = true;
            Prv_oTimerKernel.Start();

            // One-second cycle; a tick that overlaps the previous one is dropped by Prv_InTimerUI.
            Prv_oTimerUI = new System.Timers.Timer(1 * 1000); // 1 SECONDO
            Prv_oTimerUI.Elapsed += OnTimerUI;
            Prv_oTimerUI.AutoReset = true;
            Prv_oTimerUI.Start();


            // The Android release string is kept in clsDatiDevice.OSRelease.
            clsDatiDevice.OSRelease = Build.VERSION.Release;

            // The waiting screen is pushed over this activity at once, while the listeners below
            // are started behind it.
            StartActivity(typeof(zalnonixWaiting));
            StartListenerSignalStrength();
            StartGPS();
            StartTTS();
            // DatiAit is subscribed before _Start, so the first serial and version report from the
            // meter reaches DatiAitHandler.
            _oUSBTassametro = new clsUSBTassametro();
            _oUSBTassametro.DatiAit += DatiAitHandler;
            _oUSBTassametro._Start(this);

            // The web service client gets the same meter instance as this activity.
            Prv_oWebService._oUSBTassametro = _oUSBTassametro;

            // Marks that the first run of OnCreate has completed.
            clsDatiDevice.FIRST_START = false;
        }

        private void setWallpaper()
        {
            // Index read from the private preferences file named after the package plus ".PREFS",
            // key "WALLPAPER". Values 1 to 5 select background_01 to background_05; the default 6
            // and any other value fall to background_default. Example: 3 selects background_03.
            int INDEX = this.GetSharedPreferences(this.PackageName + ".PREFS", FileCreationMode.Private).GetInt("WALLPAPER", 6);
            switch (INDEX)
            {
                case 1:
                    panelMain.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_01));
                    break;
                case 2:
                    panelMain.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_02));
                    break;
                case 3:
                    panelMain.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_03));
                    break;
                case 4:
                    panelMain.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_04));
                    break;
                case 5:
                    panelMain.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_05));
                    break;
                default:
                    panelMain.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_default));
                    break;
            }
        }

        private void rlSOAlPosteggio_Click(object sender, EventArgs e)
        {
            // Opens the rank options screen unless a ride is being received.
            if (!FunzEnable())
                return;

            StartActivity(typeof(zalnonixSOAlPosteggioShow));
        }

        #region "--- Gestione USB Tassametro ---"
        /// <summary>
        /// Copies the serial number and software version reported by the meter into
        /// clsDatiDevice.DATI_AIT. DoCommandCicle queues the Ait command while NImpulsi is 0 and
        /// both strings are non-empty, so these values decide when that command is sent.
        /// </summary>
        private void DatiAitHandler(string Ext_NSerie, string Ext_VersionSw)
        {
            clsDatiDevice.DATI_AIT.NSerie = Ext_NSerie;
            clsDatiDevice.DATI_AIT.VersionSw = Ext_VersionSw;

            // Both strings empty means no meter is reported: impulses, odometer and the lights
            // flag are reset so old meter readings are not kept.
            if ((Ext_NSerie == "") && (Ext_VersionSw == "")) 
            {
                clsDatiDevice.DATI_AIT.NImpulsi = 0;
                clsDatiDevice.DATI_AIT.Odometro = 0;
                clsDatiDevice.DATI_AIT.DevioLuci = false;
            }
        }
        #endregion
        #region "--- Gestione TTS ---"
        /// <summary>
        /// Created by StartTTS; EseguiCodaComandi and RefreshUI call Speak, IsSpeaking and Stop on
        /// it.
        /// </summary>
        TextToSpeech textToSpeech;
        private void StartTTS()
        {
            try
            {
                // VS_StopSpeaking is cleared first so RefreshUI does not stop speech right after
                // start.
                clsDatiDevice.VS_StopSpeaking = false;
                // Requests the engine package com.google.android.tts with this activity as the
                // init listener; any exception is swallowed and leaves textToSpeech null.
                textToSpeech = new TextToSpeech(this, this, "com.google.android.tts");
            }
            catch { }
        }
        #endregion

        #region "--- Gestione GPS ---"
        /// <summary>
        /// Kept as a field so the location updates requested in StartGPS stay bound to this
        /// activity for its lifetime.
        /// </summary>
        private LocationManager _locationManager;

        /// <summary>
        /// Asks the GPS for a position every second. The listener keeps the GPS data of
        /// clsDatiDevice up to date; the speed window is fed in km/h.
        /// </summary>
        private void StartGPS()
        {
            _locationManager = (LocationManager)GetSystemService(LocationService);
            // _GPS_Attivato reflects only whether the GPS provider is enabled, not whether a fix
            // exists; _gpFixed becomes true only in OnLocationChanged.
            clsDatiDevice._GPS_Attivato = _locationManager.IsProviderEnabled(LocationManager.GpsProvider);
            clsDatiDevice._currentLocation_Status = clsDatiDevice._GPS_Attivato ? "IN ATTESA DEL SEGNALE GPS" : "GPS NON ATTIVO";
            // Minimum interval 1000 ms and minimum distance 0, so updates arrive by time even when
            // the car is standing still.
            _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 0, this);
        }

        public void OnLocationChanged(Location location)
        {
            // Each new location sets the fix and marks GPS active; IsFromMockProvider goes into
            // _FAKE_GPS_Attivato, which makes the rank code refuse registration and deregister an
            // existing one.
            clsDatiDevice._gpLatitudine = location.Latitude;
            clsDatiDevice._gpLongitudine = location.Longitude;
            clsDatiDevice._gpFixed = true;
            clsDatiDevice._GPS_Attivato = true;
            clsDatiDevice._FAKE_GPS_Attivato = location.IsFromMockProvider;

            clsDatiDevice._currentLocation_Status = "GPS ATTIVO";
            clsDatiDevice._currentLocation_Provider = location.Provider;
            clsDatiDevice._currentLocation_HasAccuracy = location.HasAccuracy;
            clsDatiDevice._currentLocation_Accuracy = location.Accuracy;
            clsDatiDevice._currentLocation_HasAltitude = location.HasAltitude;
            clsDatiDevice._currentLocation_Altitude = location.Altitude;
            clsDatiDevice._currentLocation_HasBearing = location.HasBearing;
            clsDatiDevice._currentLocation_Bearing = location.Bearing;
            clsDatiDevice._currentLocation_HasSpeed = location.HasSpeed;
            // The raw speed in m/s is stored here; the window below receives km/h truncated by the
            // int cast, for example 12.9 m/s gives 46.44 and then 46.
            clsDatiDevice._currentLocation_Speed = location.Speed;

            // m/s -> km/h
            clsDatiDevice.AddVelocita((int)(location.Speed * 3.6));
        }

        /// <summary>
        /// Turning the provider off clears both the active flag and the fix; a registered taxi is
        /// then deregistered as Manuale by CancellazioneAutomaticaPrenotazionePosteggio.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
            clsDatiDevice._GPS_Attivato = false;
            clsDatiDevice._gpFixed = false;
            clsDatiDevice._currentLocation_Status = "GPS NON ATTIVO";
        }

        /// <summary>
        /// Enabling the provider only marks GPS active; the fix waits for the next
        /// OnLocationChanged.
        /// </summary>
        public void OnProviderEnabled(string provider)
        {
            clsDatiDevice._GPS_Attivato = true;
            clsDatiDevice._currentLocation_Status = "IN ATTESA DEL SEGNALE GPS";
        }

        /// <summary>
        /// Any status other than Available drops the fix; a later location sets it again.
        /// </summary>
        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
            if (status != Availability.Available)
            {
                clsDatiDevice._gpFixed = false;
                clsDatiDevice._currentLocation_Status = "SEGNALE GPS ASSENTE";
            }
        }
        #endregion

        #region "--- GSM Signal Strenght ---"

        /// <summary>
        /// Fields keep the telephony manager and the listener alive for the lifetime of the
        /// activity.
        /// </summary>
        private TelephonyManager _telephonyManager;
        private GsmSignalStrengthListener _signalStrengthListener;

        private void StartListenerSignalStrength()
        {
            
            _telephonyManager = (TelephonyManager)GetSystemService(TelephonyService);
            _signalStrengthListener = new GsmSignalStrengthListener();
            // Only signal-strength changes are requested; the handler is attached right after
            // Listen.
            _telephonyManager.Listen(_signalStrengthListener, PhoneStateListenerFlags.SignalStrengths);
            _signalStrengthListener.SignalStrengthChanged += HandleSignalStrengthChanged;
        }

        /// <summary>
        /// The value 99 is turned into 0 before use; the result sets the image level of imgSignal
        /// and clsDatiDevice.SignalLevel, which imgSignal_Click turns into a percentage.
        /// </summary>
        void HandleSignalStrengthChanged(int strength)
        {
            if (strength == 99)
                strength = 0;

            imgSignal.SetImageLevel(strength);

            clsDatiDevice.SignalLevel = strength;
        }
        #endregion

        #region "--- Battery ---"
        /// <summary>
        /// Reads the sticky battery-changed intent by registering a null receiver, which returns
        /// the last broadcast without subscribing. Ext_InCharge is true for any plugged value above
        /// 0. The result is level * 100 / scale in integer arithmetic: level 45 with scale 100
        /// gives 45, level 7 with scale 15 gives 700 / 15 = 46.
        /// </summary>
        private int GetBatteryLevel(ref bool Ext_InCharge)
        {
            IntentFilter ifilter = new IntentFilter(Intent.ActionBatteryChanged);
            Intent batteryStatus = this.RegisterReceiver(null, ifilter);

            // How are we charging?
            int chargePlug = batteryStatus.GetIntExtra("plugged", -1);
            bool usbCharge = chargePlug == (int)BatteryPlugged.Usb;
            bool acCharge = chargePlug == (int)BatteryPlugged.Ac;

            Ext_InCharge = (chargePlug > 0);

            int level = batteryStatus.GetIntExtra("level", -1);
            int scale = batteryStatus.GetIntExtra("scale", -1);
            int batteryPct = level * 100 / scale;

            return batteryPct;
        }
        #endregion

        #region "--- Gestione WIFI e DATI MOBILI ---"

        /// <summary>
        /// Uses the application context, so it works without an activity; a missing service or any
        /// exception leaves Wi-Fi as it was, with no report.
        /// </summary>
        private static void EnableWifi(bool enabled)
        {
            try
            {
                var wifiService = Android.App.Application.Context.GetSystemService(Context.WifiService) as WifiManager;
                if (wifiService != null)
                {
                    wifiService.SetWifiEnabled(enabled);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Calls the getDataEnabled method of TelephonyManager by reflection. An exception,
        /// including the method not being found, returns true, so a state that cannot be read
        /// counts as enabled; false comes from the method reporting false or from a null method
        /// handle.
        /// </summary>
        private bool IsDataMobileEnabled()
        {
            try
            {
                TelephonyManager telephonyManager = (TelephonyManager)ApplicationContext.GetSystemService(Context.TelephonyService);
                Java.Lang.Reflect.Method getMobileDataEnabledMethod = telephonyManager.Class.GetDeclaredMethod("getDataEnabled");

                if (getMobileDataEnabledMethod != null)
                {
                    bool mobileDataEnabled = (bool)getMobileDataEnabledMethod.Invoke(telephonyManager);
                    return mobileDataEnabled;
                }
            }
            catch (System.Exception)
            {
                // The state cannot be read: it is not taken for mobile data turned off.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Calls setDataEnabled(boolean) on TelephonyManager by reflection; any failure is
        /// swallowed, so the caller gets no sign of whether the state changed.
        /// </summary>
        public void setMobileDataState(bool mobileDataEnabled)
        {
            try
            {
                TelephonyManager telephonyManager = (TelephonyManager)ApplicationContext.GetSystemService(Context.TelephonyService);
                Java.Lang.Reflect.Method setMobileDataEnabledMethod = telephonyManager.Class.GetDeclaredMethod("setDataEnabled", Java.Lang.Boolean.Type);

                if (setMobileDataEnabledMethod != null)
                {
                    setMobileDataEnabledMethod.Invoke(telephonyManager, mobileDataEnabled);
                }
            }
            catch (System.Exception ex)
            {
                string X = ex.Message;
                X = "";
            }
        }

        /// <summary>
        /// Reaches the private mService field of ConnectivityManager by reflection and invokes
        /// setMobileDataEnabled on that object. Each Java handle sits in a using block so its
        /// reference is released. Only the method lookup and call are inside the try; a failure to
        /// find mService or its class throws to the caller.
        /// </summary>
        private void EnableMobileData(Context context, bool enabled)
        {
            using (var connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService))
            {
                using (var connectivityManagerJniClass = Java.Lang.Class.ForName(connectivityManager.Class.Name))
                {
                    using (var serviceField = connectivityManagerJniClass.GetDeclaredField("mService"))
                    {
                        // Accessible must be set before Get, since mService is not public.
                        serviceField.Accessible = true;
                        using (var serviceInstance = serviceField.Get(connectivityManager))
                        using (var serviceJniClass = Java.Lang.Class.ForName(serviceInstance.Class.Name))
                        {
                            try
                            {
                                using (var method = serviceJniClass.GetDeclaredMethod("setMobileDataEnabled", Java.Lang.Boolean.Type))
                                {
                                    method.Accessible = true;
                                    using (method.Invoke(serviceInstance, enabled))
                                    {
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                string X = ex.Message;
                                X = "";
                            }

                        }
                    }
                }
            }
        }

        #endregion

        #region "--- Eventi di interfaccia ---"
        /// <summary>
        /// Back returns false without calling base.OnKeyDown, so this method reports the key as not
        /// handled and the base Back handling is not reached from here. Power exits through
        /// clsFunz.ExitApplication and then continues to the base handler.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    return false;
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// The flags are added once the window exists: full screen, screen kept on, shown over the
        /// lock screen and keyguard dismissed.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// The wallpaper is reapplied on each return to the screen, so a choice made in another
        /// activity takes effect; unlike OnCreate this does not check ApplyImageBackground.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            setWallpaper();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        #endregion

        #region "--- Gestione Code Comandi ---"

        /// <summary>
        /// Kernel tick, every 100 ms on a pool thread.
        /// </summary>
        private void OnTimerKernel(object source, ElapsedEventArgs e)
        {
            DoKernel();
        }

        /// <summary>
        /// Runs DoCommandCicle on the timer thread and then posts RefreshUI to the UI thread;
        /// Prv_InTimerUI drops a tick that arrives during the previous DoCommandCicle. The flag is
        /// cleared once RefreshUI has been posted, not when it ends, so RefreshUI carries its own
        /// guard.
        /// </summary>
        private void OnTimerUI(object source, ElapsedEventArgs e)
        {
            if (Prv_InTimerUI) return;
            Prv_InTimerUI = true;

            try
            {
                DoCommandCicle();

                RunOnUiThread(() =>
                {
                    RefreshUI();
                });
            }
            catch { }

            Prv_InTimerUI = false;
        }

        /// <summary>
        /// Prv_InKernel skips a tick while the previous EseguiCodaComandi is still running, for
        /// example during a slow web call; exceptions are swallowed so the flag is reset
        /// afterwards.
        /// </summary>
        private void DoKernel()
        {
            if (Prv_InKernel) return;
            Prv_InKernel = true;


            try
            {
                EseguiCodaComandi();
            }
            catch
            { }

            Prv_InKernel = false;

        }

        /// <summary>
        /// Reentrancy flag for DoKernel, set and cleared around EseguiCodaComandi.
        /// </summary>
        private bool Prv_InKernel = false;

        /// <summary>
        /// Runs once a second from OnTimerUI and only queues work: periodic commands are added with
        /// AddCommandIfNotExist, so one still waiting in the queue is not added twice, and missing
        /// base data are requested. Nothing happens until the connection is up and access has been
        /// executed.
        /// </summary>
        private void DoCommandCicle()
        {
            if (Prv_InAddCommandCicle) return;
            Prv_InAddCommandCicle = true;

            try {
                if (clsDatiDevice._ccConnesso)
                {
                    if (clsDatiDevice.AccessExecuted)
                    {
                        // WatchEvent, VerToken and RefreshDataMobile are polled this way; the
                        // kernel then takes them one per 100 ms tick.
                        clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.WatchEvent);

                        clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.VerToken);

                        clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.RefreshDataMobile);

                        // Initial data count as complete only when the rank, shift, ticket origin
                        // and preset message lists all have items and the driver ID is not 0.
                        // Example: with ranks and shifts loaded but no preset messages, only
                        // GetListMessaggiPrecompilati is queued below, and the same request
                        // repeats on later cycles until the list arrives.
                        clsDatiDevice.InitializedDataCompleted = (clsDatiDevice.ArrayPosteggi.Count > 0)
                                                    && (clsDatiDevice.ArrayTurni.Count > 0)
                     && (clsDatiDevice.ArrayTicketPROVENIENZE.Count > 0)
                     && (clsDatiDevice.ArrayMessaggiPrecompilati.Count > 0)
                                                    && (Convert.ToInt32(clsDatiDevice._dtIDTaxista) != 0);

                        if (!clsDatiDevice.InitializedDataCompleted) 
                        {
                            if ((clsDatiDevice.ArrayPosteggi.Count == 0))
                                clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.GetListPosteggi);

                            if ((clsDatiDevice.ArrayTurni.Count == 0))
                                clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.GetListTurni);

                            if ((clsDatiDevice.ArrayTicketPROVENIENZE.Count == 0))
                                clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.GetListTckProvenienze);

                            if ((clsDatiDevice.ArrayMessaggiPrecompilati.Count == 0))
                                clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.GetListMessaggiPrecompilati);
                        }

                        // The Ait command is queued while the meter has reported its serial number
                        // and software version but no impulse count is known yet.
                        if ((clsDatiDevice.DATI_AIT.NImpulsi == 0) && (clsDatiDevice.DATI_AIT.NSerie != "") && (clsDatiDevice.DATI_AIT.VersionSw != ""))
                            clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.Ait);

                        // The position check runs before the automatic cancellation, so a
                        // registration verified here is already treated as verified by the
                        // cancellation in the same cycle, which then uses the narrower tolerance.
                        RegistrazioneAlPosteggioVerificaPosizione();

                        // Without an active GPS provider, a held rank priority is cancelled on the
                        // server.
                        if (!clsDatiDevice._GPS_Attivato)
                        {
                            if (clsDatiDevice.prioritaPosteggio.idPriorita > 0)
                            {
                                clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.AnnullaPrioritaAlPosteggio);
                            }
                        }

                        CancellazioneAutomaticaPrenotazionePosteggio();

                        VerificaTruffa();

                        VocalStartTurno();

                        // Priority expiry is checked every 5 s. It ends at dtInizio plus
                        // tempoValidita seconds, for example 10:00:00 plus 120 gives 10:02:00.
                        // From then, while the priority page has not been shown, each check queues
                        // ShowPrioritaPosteggio if numRinnovi is below 3; with 3 or more renewals
                        // the priority is cleared locally instead.
                        if (clsFunz.GetTimeSeconds(Prv_LastVerPriorita) > 5)
                        {
                            Prv_LastVerPriorita = DateTime.Now;

                            if (clsDatiDevice.prioritaPosteggio.idPriorita > 0) 
                            {
                                if (!clsDatiDevice.prioritaPosteggio.paginaVisualizzata)
                                {
                                    DateTime fineValiditaPrioritaPosteggio = clsDatiDevice.prioritaPosteggio.dtInizio;
                                    fineValiditaPrioritaPosteggio = fineValiditaPrioritaPosteggio.AddSeconds(clsDatiDevice.prioritaPosteggio.tempoValidita);
                                    if (Convert.ToInt16((fineValiditaPrioritaPosteggio - DateTime.Now).TotalSeconds) <= 0) 
                                    {
                                        if (clsDatiDevice.prioritaPosteggio.numRinnovi < 3)
                                            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowPrioritaPosteggio);
                                        else 
                                        {
                                            // Every priority field returns to its empty value;
                                            // idPriorita 0 stops both this check and the GPS-off
                                            // cancellation above.
                                            clsDatiDevice.prioritaPosteggio.idPriorita = 0;
                                            clsDatiDevice.prioritaPosteggio.dtInizio = DateTime.MinValue;
                                            clsDatiDevice.prioritaPosteggio.tempoValidita = 0;
                                            clsDatiDevice.prioritaPosteggio.numRinnovi = 0;
                                            clsDatiDevice.prioritaPosteggio.paginaVisualizzata = false;
                                        }
                                    }
                                }

                            }

                        }
                    }
                }
            }
            catch { }

            // Cleared after the catch, so an exception in any step still lets the next cycle run.
            Prv_InAddCommandCicle = false;
        }

        /// <summary>
        /// Counts kernel ticks spent waiting on a busy or error state; reset to 0 whenever a tick
        /// gets past that gate.
        /// </summary>
        private long Prv_CountForUnlock_CodaComandi = 0;

        /// <summary>
        /// Reentrancy flags for DoCommandCicle, RefreshUI and OnTimerUI.
        /// </summary>
        private bool Prv_InAddCommandCicle = false;
        private bool Prv_InRefreshUI = false;
        private bool Prv_InTimerUI = false;

        /// <summary>
        /// Kernel step, every 100 ms: it checks the command array, waits while an operation runs or
        /// a server error is unread, handles a close request, airplane mode, server silence and
        /// queued messages, updates clock and alarm display, and finally dispatches at most one
        /// command. When not connected with a driver ID and not receiving a ride, it instead clears
        /// the queue and asks for access or reconnects.
        /// </summary>
        private void EseguiCodaComandi() {

            clsDatiDevice.VerificaBontaArrayComandi();



            // The counter caps the wait: while _ccOperazioneInCorso or an unread server error
            // holds the gate, each tick returns early and adds 1. At 600 ticks, about 60 s at 100
            // ms, the connection is marked down, the operation flag is cleared and the pending
            // message type is reset, so the loop can go on.
            Prv_CountForUnlock_CodaComandi += 1;



            if (Prv_CountForUnlock_CodaComandi < 600)
            {
                if (clsDatiDevice._ccOperazioneInCorso)
                {
                    RunOnUiThread(() =>
                    {
                        txtDebug1.SetBackgroundColor(Color.ParseColor("#FFA420"));
                    });

                    return;
                }

                RunOnUiThread(() =>
                {
                    txtDebug1.SetBackgroundColor(Color.ParseColor("#18171C"));
                });

                // An unread error from the web service holds the queue in the same way until it is
                // read.
                if (clsDatiDevice._ccMsgErrToRead_FromWebService)
                {
                    RunOnUiThread(() =>
                    {
                        txtDebug1.SetBackgroundColor(Color.ParseColor("#3B83BD"));
                    });

                    return;
                }

                RunOnUiThread(() =>
                {
                    txtDebug1.SetBackgroundColor(Color.ParseColor("#18171C"));
                });

            }
            else
            {
                clsDatiDevice._ccConnesso = false;
                clsDatiDevice._ccOperazioneInCorso = false;
                clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Nessuno;
            }



            // Reached only when the gate is open, or after the forced reset above.
            Prv_CountForUnlock_CodaComandi = 0;



            // On a close request the queue is emptied first so no further command runs,
            // IN_CHIUSURA stops the reconnect branch at the end of this method, and the closing
            // screen is started.
            if (clsDatiDevice.CloseApplicationRequested())
            {
                clsDatiDevice.InitCommands();
                clsDatiDevice.IN_CHIUSURA = true;
                StartActivity(typeof(zalnonixCloseApplication));
            }






            // While disconnected, airplane mode is checked at most every 10 s; the warning is set
            // only once, guarded by Messaggio_ModalitaOffLine_InVisualizzazione, and RefreshUI
            // shows it through zalnonixMsgApp.
            if (!clsDatiDevice._ccConnesso)
            {
                if (clsFunz.GetTimeSeconds(Prv_LastVerAirplaneModeOn) > 10)
                {
                    Prv_LastVerAirplaneModeOn = DateTime.Now;

                    // Reads the airplane-mode setting through Settings.System with the Global key
                    // name; 1 means on, and a missing value gives 0.
                    bool Ext_AirplaneModeEnabled = Android.Provider.Settings.System.GetInt(this.ContentResolver, Android.Provider.Settings.Global.AirplaneModeOn, 0) == 1;
                    if (Ext_AirplaneModeEnabled)
                    {
                        if (!clsDatiDevice.Messaggio_ModalitaOffLine_InVisualizzazione)
                        {
                            clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Error;
                            clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                            clsDatiDevice._maMessaggio = "ATTENZIONE! DISATTIVARE LA MODALITA' OFFLINE.";
                            clsDatiDevice.Messaggio_ModalitaOffLine_InVisualizzazione = true;
                        }
                    }
                }
            }

            // After access, more than one minute since the last successful server exchange marks
            // the connection down. The timestamp is then moved to now, so the toast repeats about
            // once a minute instead of on every tick; the spoken warning plays once and is
            // re-armed when a command is dispatched again.
            if (clsDatiDevice.AccessExecuted)
            {
                if (clsFunz.GetTimeMinutes(clsDatiDevice.LAST_DT_COMUNICATION_SERVER_SUCCESS) > 1)
                {
                    clsDatiDevice._ccConnesso = false;

                    if (!clsDatiDevice.IN_CHIUSURA)
                    {
                        clsDatiDevice.LAST_DT_COMUNICATION_SERVER_SUCCESS = DateTime.Now;
                        string L_Messaggio = "CONNESSIONE DATI ASSENTE.";
                        RunOnUiThread(() =>
                        {
                            Toast.MakeText(this, L_Messaggio, ToastLength.Long).Show();
                        });

                        if (Prv_SpeakMessageMancanzaConnessione)
                        {
                            Prv_SpeakMessageMancanzaConnessione = false;
                            // Apostrophes are removed before speaking, as in the TTS command.
                            L_Messaggio = L_Messaggio.Replace("'", "");
                            textToSpeech.Speak(L_Messaggio, QueueMode.Flush, null);
                            
                        }
                    }

                }


                // Queued messages are taken one at a time from the front, and only while the
                // engine is silent, so each is spoken after the previous one ends. Messages titled
                // as a cancelled, refused or reattached ride are spoken with their title and also
                // opened with ShowMessaggio; others speak only the text. Each one then queues TTS
                // and a forced mobile data refresh.
                if (clsDatiDevice.ArrayMessaggiToShow.Count > 0)
                {
                    if (!textToSpeech.IsSpeaking)
                    {
                        clsDatiDevice.DTLastMessageToShow = DateTime.Now;

                        // DATI_MESSAGGIO holds the dequeued message when ShowMessaggio and TTS are
                        // queued.
                        clsDatiDevice.DATI_MESSAGGIO = (clsDatiDevice.Messaggio)(clsDatiDevice.ArrayMessaggiToShow[0]);
                        clsDatiDevice.ArrayMessaggiToShow.RemoveAt(0);

                        if ((clsDatiDevice.DATI_MESSAGGIO.TXTitolo == "CORSA ANNULLATA") || (clsDatiDevice.DATI_MESSAGGIO.TXTitolo == "CORSA RINUNCIATA") || (clsDatiDevice.DATI_MESSAGGIO.TXTitolo == "CORSA RIAGGANCIATA"))
                        {
                            clsDatiDevice.TEXT_TTS = clsDatiDevice.DATI_MESSAGGIO.TXTitolo + ": " + clsDatiDevice.DATI_MESSAGGIO.TXTesto + ".";
                            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowMessaggio);
                        }
                        else
                            clsDatiDevice.TEXT_TTS = clsDatiDevice.DATI_MESSAGGIO.TXTesto + ".";

                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.TTS);

                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobileForced);

                    }
                }
            }




            if (clsDatiDevice._InModalitaTest)
            {
                // The menu icon is dimmed in test mode (alpha 150 of 255). The check avoids setting
                // the same alpha again on every tick.
                RunOnUiThread(() =>
                {
                    if (imgMenu.Alpha != 150f / 255)
                    {
                        imgMenu.Alpha = 150f / 255;
                    }
                });
            }

            // Runs on every tick: the clock text is rewritten and the alarm display updated.
            RunOnUiThread(() =>
            {
                dgtClock.Text = DateTime.Now.ToLocalTime().ToLongTimeString();

                // While the alarm is active, txtSiglaTaxi toggles visibility at most once a
                // second. Otherwise, unless the alarm is armed, it is made visible and its normal
                // text colour is restored, which also undoes the alarm colour.
                if (clsDatiDevice.InAllarmeSicurezza)
                {
                    if (clsFunz.GetTimeSeconds(Prv_DTLastAllarme) > 1)
                    {
                        Prv_DTLastAllarme = DateTime.Now;
                        if (txtSiglaTaxi.Visibility == ViewStates.Visible)
                            txtSiglaTaxi.Visibility = ViewStates.Invisible;
                        else
                            txtSiglaTaxi.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    if (!clsDatiDevice.InPrepareAllarmeSicurezza)
                    {
                        txtSiglaTaxi.Visibility = ViewStates.Visible;
                        txtSiglaTaxi.SetTextColor(Color.ParseColor("#FFFFFF"));
                    }
                }

            });

            // The alarm stays armed for 15 s after it is armed (see _AllarmOnLongClick and
            // zalnonixSfondo). After that the red colour is reset and a tap on the code no longer sends
            // the alarm.
            if (clsDatiDevice.InPrepareAllarmeSicurezza)
            {
                if (clsFunz.GetTimeSeconds(Prv_DTLastAllarme) > 15)
                {
                    clsDatiDevice.InPrepareAllarmeSicurezza = false;
                    RunOnUiThread(() => txtSiglaTaxi.SetTextColor(Color.ParseColor("#FFFFFF")));
                }
            }



                // Dispatch gate: commands run only when connected with a driver ID other than 0,
                // or while a ride is being received. The value -1 passes this test, which is why
                // the access branch at the end sets it.
                if ((clsDatiDevice._ccConnesso && (Convert.ToInt32(clsDatiDevice._dtIDTaxista) != 0)) || clsFunz.InRicezioneCorsa())
            {
                // A pass through the gate re-arms the spoken no-connection warning.
                Prv_SpeakMessageMancanzaConnessione = true;

                // One command per tick is taken from the clsDatiDevice queue; Nessuno means the
                // queue is empty and nothing is dispatched.
                clsDatiDevice.En_Comandi Ext_Command = clsDatiDevice.GetCommand();
                if (Ext_Command != clsDatiDevice.En_Comandi.Nessuno)
                {
                switch (Ext_Command)
                {

               
                    #region "-- Comandi Operativi --"

                    // Most cases call one clsWebService method; the others start an activity, play
                    // a sound or hand over to clsNavigator.
                    case clsDatiDevice.En_Comandi.Access:
                        Prv_oWebService._Access();
                        break;

                    case clsDatiDevice.En_Comandi.VerToken:
                        Prv_oWebService._VerToken();
                        break;

                    case clsDatiDevice.En_Comandi.Connetti:
                        Prv_oWebService._ConnettiNew();
                        break;

                    case clsDatiDevice.En_Comandi.Disconnetti:
                        Prv_oWebService._Disconnetti();
                        break;

                    case clsDatiDevice.En_Comandi.GetSetting:
                        Prv_oWebService._GetSetting();
                        break;

                    // The same refresh, with the forced flag false here and true in the next case.
                    case clsDatiDevice.En_Comandi.RefreshDataMobile:
                        Prv_oWebService._RefreshDataMobile(false);
                        break;

                    case clsDatiDevice.En_Comandi.RefreshDataMobileForced:
                        Prv_oWebService._RefreshDataMobile(true);
                        break;

                    case clsDatiDevice.En_Comandi.GetListTurni:
                        Prv_oWebService._GetListTurni();
                        break;

                    case clsDatiDevice.En_Comandi.SelezionaTurno:
                        Prv_oWebService._SelezionaTurno();
                        break;

                    case clsDatiDevice.En_Comandi.Ait:
                        Prv_oWebService._Ait();
                        break;

                    case clsDatiDevice.En_Comandi.StoreStatoTassametroForCorsa:
                        Prv_oWebService._StoreStatoTassametroForCorsa();
                        break;

                    case clsDatiDevice.En_Comandi.GetListPosteggi:
                        Prv_oWebService._GetListPosteggi();
                        break;

                    case clsDatiDevice.En_Comandi.GetListTurniPosteggio:
                        // The rank is taken from clsDatiDevice.IDPosteggio, which must be set
                        // before the command is queued.
                        Prv_oWebService._GetListTurniPosteggio(clsDatiDevice.IDPosteggio);
                        break;

                    case clsDatiDevice.En_Comandi.RegistrazioneAlPosteggio:
                        Prv_oWebService._RegistrazioneAlPosteggio();
                        break;

                    case clsDatiDevice.En_Comandi.RiordinaCodaPosteggio:
                        Prv_oWebService._RiordinaCodaPosteggio();
                        break;

                    case clsDatiDevice.En_Comandi.SetPosizioneVerificata:
                        Prv_oWebService._SetPosizioneVerificata();
                        break;

                    case clsDatiDevice.En_Comandi.DeRegistrazioneAlPosteggio:
                        // The deregistration type is read at dispatch time from
                        // TipoDeregistrazione, set by whoever queued the command, for example
                        // CancellazioneAutomaticaPrenotazionePosteggio.
                        Prv_oWebService._DeRegistrazioneAlPosteggio(clsDatiDevice.TipoDeregistrazione);
                        break;

                    case clsDatiDevice.En_Comandi.GetCorsa:
                        Prv_oWebService._GetCorsa();
                        // After the ride is fetched, NotificaCorsa is queued, so the sound plays
                        // on a later tick.
                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NotificaCorsa);
                        break;

                    case clsDatiDevice.En_Comandi.GetCorsaByID:
                        // MoveToFront brings this app's task forward first if it is in the
                        // background, so the result is visible; ShowCorsa, ShowMessaggio and
                        // ShowAccess do the same.
                        MoveToFront();
                        // The ride ID is read from VS_IDCorsa.
                        Prv_oWebService._GetCorsaByID(clsDatiDevice.VS_IDCorsa);
                        break;

                    case clsDatiDevice.En_Comandi.IsMyCorsa:
                        Prv_oWebService._IsMyCorsa();
                        break;

                    case clsDatiDevice.En_Comandi.GetLastCorsa:
                        Prv_oWebService._GetLastCorsa();
                        break;

                    case clsDatiDevice.En_Comandi.GetViewCorsa:
                        Prv_oWebService._GetViewCorsa();
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaRicevutaPerTrasmissione:
                        // Each ride answer command maps one to one onto an En_ICorsaAnswer value
                        // passed to _SetCorsaAnswer.
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.RicevutaPerTrasmissione);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaRicevutaPerAssegnazione:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.RicevutaPerAssegnazione);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaAccettataGiaAssegnata:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.AccettataGiaAssegnata);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaAccettataInAssegnazione:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.AccettataInAssegnazione);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaRifiutataTimeOut:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.RifiutataTimeOut);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaRifiutataVolontariamente:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.RifiutataVolontariamente);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaConfermaPrelevamento:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.PrelevamentoSuccess);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaMancatoPrelevamento:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.PrelevamentoFailed);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaSollecitaCliente:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.SollecitoCliente);
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaRiproponiInAssegnazione:
                        Prv_oWebService._SetCorsaAnswer(WebService.En_ICorsaAnswer.Riproponi);
                        break;

                    case clsDatiDevice.En_Comandi.ShowCorsa:
                        // IsCoordPassedToNav is reset before a ride is shown; an empty IDCorsa
                        // gives an info message instead of the ride screen.
                        clsDatiDevice.IsCoordPassedToNav = false;
                        MoveToFront();
                        if (clsDatiDevice.DATI_CORSA.IDCorsa == "")
                        {
                            clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Info;
                            clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                            clsDatiDevice._maMessaggio = "Nessuna corsa presente!";
                        }
                        else
                            StartActivity(typeof(zalnonixCorsaShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowCorsaDisponibile:
                        StartActivity(typeof(zalnonixCorsaDisponibile));
                        break;

                    case clsDatiDevice.En_Comandi.GetDatiTassista:
                        Prv_oWebService._GetDatiTassista();
                        break;

                    case clsDatiDevice.En_Comandi.SetScelteAlPosteggio:
                        Prv_oWebService._SetScelteAlPosteggio();
                        break;

                    case clsDatiDevice.En_Comandi.GetScelteAlPosteggio:
                        Prv_oWebService._GetScelteAlPosteggio();
                        break;

                    case clsDatiDevice.En_Comandi.ShowMessaggioList:
                        StartActivity(typeof(zalnonixMessaggioListShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowMessaggio:
                        MoveToFront();
                        StartActivity(typeof(zalnonixMessaggioShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowDatiTassista:
                        StartActivity(typeof(zalnonixDatiTassistaShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowCorsaVis:
                        StartActivity(typeof(zalnonixCorsaVis));
                        break;

                    case clsDatiDevice.En_Comandi.GetSituazionePosteggi:
                        Prv_oWebService._GetSituazionePosteggi();
                        break;

                    case clsDatiDevice.En_Comandi.GetStatistica:
                        Prv_oWebService._GetStatistica();
                        break;

                    case clsDatiDevice.En_Comandi.GetDatiFlotta:
                        Prv_oWebService._GetDatiFlotta();
                        break;

                    case clsDatiDevice.En_Comandi.ShowSituazionePosteggi:
                        StartActivity(typeof(zalnonixSitPostShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowTurniPosteggio:
                        StartActivity(typeof(zalnonixTurniPosteggioShow));
                        break;

                    case clsDatiDevice.En_Comandi.StatisticheLancioShow:
                        StartActivity(typeof(zalnonixBrowserStat));
                        break;

                    case clsDatiDevice.En_Comandi.GetElencoCorse:
                        Prv_oWebService._GetElencoCorse();
                        break;

                    case clsDatiDevice.En_Comandi.GetElencoCorseNoTaxi:
                        Prv_oWebService._GetElencoCorseNoTaxi();
                        break;

                    case clsDatiDevice.En_Comandi.GetAudioMessaggi:
                        Prv_oWebService._GetAudioMessaggi();
                        break;

                    case clsDatiDevice.En_Comandi.SetAudioMessaggio:
                        Prv_oWebService._SetAudioMessaggio();
                        break;

                    case clsDatiDevice.En_Comandi.AddAudioMessaggio:
                        Prv_oWebService._AddAudioMessaggio();
                        break;

                    case clsDatiDevice.En_Comandi.ShowAudioMessaggi:
                        StartActivity(typeof(zalnonixRadioWeb));
                        break;

                    case clsDatiDevice.En_Comandi.PartecipaCorseNoTaxi:
                        Prv_oWebService._PartecipaCorseNoTaxi();
                        break;
                    case clsDatiDevice.En_Comandi.PartecipaCorseNoTaxiAnnullamento:
                        Prv_oWebService._PartecipaCorseNoTaxiAnnullamento();
                        break;
                    case clsDatiDevice.En_Comandi.ShowElencoCorse:
                        StartActivity(typeof(zalnonixCorsaElencoShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowElencoCorseNoTaxi:
                        StartActivity(typeof(zalnonixCorsaNoTaxiElenco));
                        break;

                    case clsDatiDevice.En_Comandi.GetCorsaImporto:
                        Prv_oWebService._GetCorsaImporto();
                        break;

                    case clsDatiDevice.En_Comandi.GetCorsaImportoByID:
                        Prv_oWebService._GetCorsaImportoByID();
                        break;

                    case clsDatiDevice.En_Comandi.GetMessaggio:
                        Prv_oWebService._GetMessaggio();
                        break;

                    case clsDatiDevice.En_Comandi.GetListMessaggi:
                        Prv_oWebService._GetListMessaggi();
                        break;

                    case clsDatiDevice.En_Comandi.GetListMessaggiPrecompilati:
                        Prv_oWebService._GetListMessaggiPrecompilati();
                        break;

                    case clsDatiDevice.En_Comandi.GetScelteOperative:
                        Prv_oWebService._GetScelteOperative();
                        break;

                    case clsDatiDevice.En_Comandi.GetListaRegistrati:
                        Prv_oWebService._GetListaRegistrati();
                        break;

                    case clsDatiDevice.En_Comandi.SetScelteOperative:
                        Prv_oWebService._SetScelteOperative();
                        break;

                    case clsDatiDevice.En_Comandi.ShowScelteOperative:
                        StartActivity(typeof(zalnonixScelteOperativeShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowListaRegistrati:
                        StartActivity(typeof(zalnonixListaRegistratiShow));
                        break;

                    case clsDatiDevice.En_Comandi.SetCorsaImporto:
                        Prv_oWebService._SetCorsaImporto();
                        break;

                    case clsDatiDevice.En_Comandi.ShowCorsaImporto:
                        StartActivity(typeof(zalnonixCorsaImportoShow));
                        break;

                    case clsDatiDevice.En_Comandi.SetCoordPosteggio:
                        Prv_oWebService._SetCoordPosteggio();
                        break;

                    case clsDatiDevice.En_Comandi.VerTicket8888:
                        Prv_oWebService._VerTicket8888();
                        break;

                    case clsDatiDevice.En_Comandi.ShowTicket8888:
                        StartActivity(typeof(zalnonixTCKTicket8888));
                        break;

                    case clsDatiDevice.En_Comandi.SetTicket8888:
                        Prv_oWebService._SetTicket8888();
                        break;

                    case clsDatiDevice.En_Comandi.VerTicketURI:
                        Prv_oWebService._VerTicketURI();
                        break;

                    case clsDatiDevice.En_Comandi.ShowTicketURI:
                        StartActivity(typeof(zalnonixTCKTicketURI));
                        break;

                    case clsDatiDevice.En_Comandi.SetTicketURI:
                        Prv_oWebService._SetTicketURI();
                        break;

                    case clsDatiDevice.En_Comandi.SetTicketALTRI:
                        Prv_oWebService._SetTicketALTRI();
                        break;

                    case clsDatiDevice.En_Comandi.EliminaTicket:
                        Prv_oWebService._EliminaTicket();
                        break;

                    case clsDatiDevice.En_Comandi.RefreshLatLon:
                        Prv_oWebService._RefreshLatLon();
                        break;

                    case clsDatiDevice.En_Comandi.PartecipaVS:
                        Prv_oWebService._PartecipaVS();
                        break;

                    case clsDatiDevice.En_Comandi.ShowCoordPosteggio:
                        StartActivity(typeof(zalnonixCoordPost));
                        break;

                    case clsDatiDevice.En_Comandi.ShowMenu:
                        StartActivity(typeof(zalnonixMenu));
                        break;

                    case clsDatiDevice.En_Comandi.ShowMenuCorsaImporto:
                        StartActivity(typeof(zalnonixCorsaImportoMenu));
                        break;

                    case clsDatiDevice.En_Comandi.ShowMenuTicket:
                        StartActivity(typeof(zalnonixTCKSelTipo));
                        break;

                    case clsDatiDevice.En_Comandi.ShowAccess:
                        MoveToFront();
                        StartActivity(typeof(zalnonixPWDAccess));
                        break;

                    case clsDatiDevice.En_Comandi.BasicLogin:
                        Prv_oWebService._BasicLogin();
                        break;

                    case clsDatiDevice.En_Comandi.BasicReg:
                        Prv_oWebService._BasicReg();
                        break;

                    case clsDatiDevice.En_Comandi.ShowBasicAccess:
                        StartActivity(typeof(zalnonixBasicAccess));
                        break;

                    case clsDatiDevice.En_Comandi.ShowBasicRegistrazione:
                        StartActivity(typeof(zalnonixBasicRegistrazione));
                        break;

                    case clsDatiDevice.En_Comandi.ShowCrediti:
                        StartActivity(typeof(zalnonixCreditiShow));
                        break;

                    case clsDatiDevice.En_Comandi.ShowTCKElenco:
                        StartActivity(typeof(zalnonixTCKElencoShow));
                        break;

                    case clsDatiDevice.En_Comandi.NavigatorShow:
                        // Navigator commands are handed to clsNavigator with this activity as the
                        // context.
                        clsNavigator.NavShow(this);
                        break;

                    case clsDatiDevice.En_Comandi.ShowWaitScreen:
                        StartActivity(typeof(zalnonixWaiting));
                        break;

                    case clsDatiDevice.En_Comandi.NavigatorStartDrive:
                        clsNavigator.NavStartDrive(this);
                        break;

                    case clsDatiDevice.En_Comandi.VerPassword:
                        Prv_oWebService._VerPassword();
                        break;

                    case clsDatiDevice.En_Comandi.SetPassword:
                        Prv_oWebService._SetPassword();
                        break;

                    case clsDatiDevice.En_Comandi.SetTurnOffDataMobile:
                        Prv_oWebService._SetTurnOffDataMobile();
                        break;

                    case clsDatiDevice.En_Comandi.SetMessaggioArchiviato:
                        Prv_oWebService._SetMessaggioArchiviato();
                        break;

                    #endregion
                    #region "-- Comandi von-tone --"
                    case clsDatiDevice.En_Comandi.SetStatoRiagganciata:
                        Prv_oWebService._SetStatoRiagganciata();
                        break;

                    case clsDatiDevice.En_Comandi.InviaMessaggioInCentrale:
                        Prv_oWebService._InviaMessaggioInCentrale();
                        break;

                    case clsDatiDevice.En_Comandi.InviaMessaggioTutti:
                        Prv_oWebService._InviaMessaggioTutti();
                        break;

                    case clsDatiDevice.En_Comandi.LogShutdownStateApp:
                        Prv_oWebService._LogShutdownStateApp();
                        break;

                    case clsDatiDevice.En_Comandi.UpgradeApplication:
                        // Opens the update screen; unlike UpgradeApplication below, this activity
                        // is not finished.
                        StartActivity(typeof(zalnonixUpdateVersion));
                        break;

                    case clsDatiDevice.En_Comandi.RilanciaCorsa:
                        Prv_oWebService._RilanciaCorsa();
                        break;

                    case clsDatiDevice.En_Comandi.GetListTckProvenienze:
                        Prv_oWebService._GetListTckProvenienze();
                        break;

                    case clsDatiDevice.En_Comandi.GetRimborsiSedeCreditiMaturati:
                        Prv_oWebService._GetRimborsiSedeCreditiMaturati();
                        break;

                    case clsDatiDevice.En_Comandi.GetRimborsiSedeCreditiNonMaturati:
                        Prv_oWebService._GetRimborsiSedeCreditiNonMaturati();
                        break;

                    case clsDatiDevice.En_Comandi.GetTCKElenco:
                        Prv_oWebService._GetTCKElenco();
                        break;

                    case clsDatiDevice.En_Comandi.RegistrazioneAlPosteggioShow:
                        StartActivity(typeof(zalnonixRegPost));
                        break;

                    case clsDatiDevice.En_Comandi.RegistrazioneAlPosteggioSelezionaShow:
                        StartActivity(typeof(zalnonixRegPostSel));
                        break;



                    case clsDatiDevice.En_Comandi.NotificaGenerica:
                        // Sound commands play only when their player exists; the generic, ride,
                        // message, failed-relaunch and restart sounds also vibrate, while the
                        // ride-box and radio-chat sounds do not.
                        if (_playerNotificaGenerica != null)
                        {
                            _playerNotificaGenerica.Start();
                            Vibrazione();
                        }
                        break;

                    case clsDatiDevice.En_Comandi.NotificaCorsa:
                        if (_playerNotificaCorsaInviata != null)
                        {
                            _playerNotificaCorsaInviata.Start();
                            Vibrazione();

                            // VS_Partecipa is consumed here: it is cleared and zalnonixVocalsynt
                            // is opened once, after the ride sound.
                            if (clsDatiDevice.VS_Partecipa)
                            {
                                clsDatiDevice.VS_Partecipa = false;
                                StartActivity(typeof(zalnonixVocalsynt));
                            }

                        }
                        break;

                    case clsDatiDevice.En_Comandi.NotificaMessaggi:
                        if (_playerNotificaMessaggi != null)
                        {
                            _playerNotificaMessaggi.Start();
                            Vibrazione();
                        }
                        break;

                    case clsDatiDevice.En_Comandi.NotificaCorseBox:
                        if (_playerNotificaCorseBox != null)
                        {
                            _playerNotificaCorseBox.Start();
                        }
                        break;

                    case clsDatiDevice.En_Comandi.NotificaChatRadio:
                        if (_playerNotificaChatRadio != null)
                        {
                            _playerNotificaChatRadio.Start();
                        }
                        break;

                    case clsDatiDevice.En_Comandi.NotificaRilancioImpossibile:
                        if (_playerNotificaRilancioImpossibile != null)
                        {
                            _playerNotificaRilancioImpossibile.Start();
                            Vibrazione();
                        }
                        break;

                    case clsDatiDevice.En_Comandi.NotificaRestart:
                        if (_playerNotificaRestart != null)
                        {
                            _playerNotificaRestart.Start();
                            Vibrazione();
                        }
                        break;



                    case clsDatiDevice.En_Comandi.SetPrioritaAlPosteggio:
                        // Set and get talk to the server, ShowPrioritaPosteggio opens the page
                        // that DoCommandCicle queues on expiry, and AnnullaPrioritaAlPosteggio
                        // cancels on the server.
                        Prv_oWebService._SetPrioritaAlPosteggio();
                        break;



                    case clsDatiDevice.En_Comandi.GetPrioritaAlPosteggio:
                        Prv_oWebService._GetPrioritaAlPosteggio();
                        break;

                    case clsDatiDevice.En_Comandi.ShowPrioritaPosteggio:
                        StartActivity(typeof(zalnonixPrioritaPosteggio));
                        break;

                    case clsDatiDevice.En_Comandi.AnnullaPrioritaAlPosteggio:
                        Prv_oWebService.AnnullaPrioritaAlPosteggio();
                        break;



                    case clsDatiDevice.En_Comandi.WatchEvent:
                        // The periodic poll that DoCommandCicle keeps in the queue once a second.
                        Prv_oWebService._WatchEvent();
                        break;

                    case clsDatiDevice.En_Comandi.TTS:
                        // Speaks TEXT_TTS with apostrophes removed, flushing anything still being
                        // spoken, then clears it so a second TTS command stays silent. An empty
                        // text is skipped, and exceptions such as a null engine are swallowed.
                        try
                        {
                            if (clsDatiDevice.TEXT_TTS != "")
                            {
                                string Ext_stringMessage = clsDatiDevice.TEXT_TTS;
                                Ext_stringMessage = Ext_stringMessage.Replace("'", "");
                                textToSpeech.Speak(Ext_stringMessage, QueueMode.Flush, null);

                                clsDatiDevice.TEXT_TTS = "";
                            }
                        }
                        catch { }
                        break;

                    #endregion
        
                }

                // Marks on txtDebug1 that a command was dispatched on this tick.
                RunOnUiThread(() =>
                {
                    txtDebug1.SetBackgroundColor(Color.ParseColor("#57A639"));
                });
                }


            }
            else {
                // Outside the gate, and unless closing: the queue is emptied unless a ride is
                // being received. A driver ID of 0 or -1 with no access running sets connected and
                // -1, which opens the gate on the next tick so ShowAccess can run; a known driver
                // ID reconnects directly through _ConnettiNew on this thread.
                if (!clsDatiDevice.IN_CHIUSURA)
                {
                    if (!clsFunz.InRicezioneCorsa())
                        clsDatiDevice.InitCommands();

                    if ((Convert.ToInt32(clsDatiDevice._dtIDTaxista) == 0 || Convert.ToInt32(clsDatiDevice._dtIDTaxista) == -1))
                    {
                        if (!clsDatiDevice.InAccessExecuting)
                        {
                            clsDatiDevice._ccConnesso = true;
                            clsDatiDevice._dtIDTaxista = "-1";

                            clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.ShowAccess);
                        }
                    }
                    else
                        Prv_oWebService._ConnettiNew();
                }
            }
        }


        /// <summary>
        /// True when the no-connection message may be spoken; cleared once it is spoken, set again
        /// when a command passes the dispatch gate.
        /// </summary>
        private bool Prv_SpeakMessageMancanzaConnessione = true;
        #endregion

        #region "--- Codice di supporto alla gestione ---"
        /// <summary>
        /// Deregisters a registered taxi when the rank conditions no longer hold, queuing
        /// NotificaCorsa for the sound and DeRegistrazioneAlPosteggio with its type in
        /// TipoDeregistrazione. It runs only after access, while connected and not during ride
        /// reception. Order of checks: GPS off or a mock position give Manuale; a busy meter that
        /// has counted 5 or more gives Occupato; a fix in another rank gives FuoriPosteggio.
        /// </summary>
        private void CancellazioneAutomaticaPrenotazionePosteggio()
        {
            if (!clsDatiDevice.AccessExecuted) return;
            if (clsDatiDevice._prIDPosteggioReg > 0)
            {
                if (!clsDatiDevice._ccConnesso) return;
                if (clsFunz.InRicezioneCorsa()) return;

                if (!clsDatiDevice._GPS_Attivato)
                {
                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.NotificaCorsa);
                    clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                    clsDatiDevice.TipoDeregistrazione = WebService.En_TipoDeregistrazione.Manuale;
                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.DeRegistrazioneAlPosteggio);
                }
                else if (clsDatiDevice._FAKE_GPS_Attivato)
                {
                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.NotificaCorsa);
                    clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                    clsDatiDevice.TipoDeregistrazione = WebService.En_TipoDeregistrazione.Manuale;
                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.DeRegistrazioneAlPosteggio);

                }
                else
                {

                    // With the meter Occupato, a MetriPercorsi count of 5 or more deregisters as
                    // Occupato and ends the check, before the position is looked at.
                    if (clsDatiDevice._tsTassametro == clsDatiDevice.En_Tassametro.Occupato)
                    {
                        if (_oUSBTassametro.MetriPercorsi() >= 5)
                        {
                            clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.NotificaCorsa);
                            clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                            clsDatiDevice.TipoDeregistrazione = WebService.En_TipoDeregistrazione.Occupato;
                            clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.DeRegistrazioneAlPosteggio);
                            return;
                        }
                    }

                    // The position test needs a fix and both coordinates above 0; zero
                    // coordinates, and negative ones, skip it.
                    if (clsDatiDevice._gpFixed)
                    {
                        if ((clsDatiDevice._gpLatitudine > 0) && (clsDatiDevice._gpLongitudine > 0))
                        {
                            double Ext_distanceError = 0f;
                            string Ext_zonaPosteggio = "";
                            clsDatiDevice.Posteggio Ext_PosteggioOnDevice = clsFunz.GetPosteggioByID(clsDatiDevice._prIDPosteggioReg);
                            // The tolerance depends on whether the registration position was
                            // verified: unverified uses the wider
                            // DeRegistrazioneAlPosteggio_NoPosVer case (capped at 50), verified
                            // uses the same formula as registration (capped at 25).
                            clsDatiDevice.Posteggio Ext_Posteggio = !clsDatiDevice._prPosizioneVerificata ?
                                                                   clsFunz.GetPosteggioByGpsQuadrilatero(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, GetTolleranza(En_TipoTolleranza.DeRegistrazioneAlPosteggio_NoPosVer), out Ext_distanceError, out Ext_zonaPosteggio) :
                                                                   clsFunz.GetPosteggioByGpsQuadrilatero(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, GetTolleranza(En_TipoTolleranza.DeRegistrazioneAlPosteggio_PosVer), out Ext_distanceError, out Ext_zonaPosteggio);

                            // Only a rank other than the registered one counts. A distance error
                            // of 100 or more, or a zone text other than the registered rank's
                            // Descrizione, deregisters at once as FuoriPosteggio; otherwise a free
                            // meter that has counted 30 or more does so. Example: another rank,
                            // distance error 40, same zone, free meter at 20 keeps the
                            // registration; at 30 it ends.
                            if (Ext_PosteggioOnDevice.IDPosteggio != Ext_Posteggio.IDPosteggio)
                            {

                                if ((Ext_distanceError >= 100) || (Ext_zonaPosteggio != Ext_PosteggioOnDevice.Descrizione))
                                {
                                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.NotificaCorsa);
                                    clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                                    clsDatiDevice.TipoDeregistrazione = WebService.En_TipoDeregistrazione.FuoriPosteggio;
                                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.DeRegistrazioneAlPosteggio);
                                    return;
                                }

                                if (clsDatiDevice._tsTassametro == clsDatiDevice.En_Tassametro.Libero)
                                {
                                    if (_oUSBTassametro.MetriPercorsi() >= 30)
                                    {
                                        clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.NotificaCorsa);
                                        clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                                        clsDatiDevice.TipoDeregistrazione = WebService.En_TipoDeregistrazione.FuoriPosteggio;
                                        clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.DeRegistrazioneAlPosteggio);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per armed check: while IN_VERIFICA_TRUFFA is set and the meter has counted 10
        /// or more, the meter state is stored for the ride if it is Occupato or NonCollegato, and
        /// the flag is cleared in either case so the check does not repeat.
        /// </summary>
        private void VerificaTruffa() {
            if (!clsDatiDevice.AccessExecuted) return;
            if (!clsDatiDevice._ccConnesso) return;
            if (!clsDatiDevice.IN_VERIFICA_TRUFFA) return;






            if (_oUSBTassametro.MetriPercorsi() >= 10)
            {
                if ((clsDatiDevice._tsTassametro == clsDatiDevice.En_Tassametro.Occupato) || (clsDatiDevice._tsTassametro == clsDatiDevice.En_Tassametro.NonCollegato))
                {
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.StoreStatoTassametroForCorsa);
                }

                clsDatiDevice.IN_VERIFICA_TRUFFA = false;

            }


        }


        /// <summary>
        /// Starts five minutes in the past so the first shift announcement is not held back by the
        /// one-minute gap.
        /// </summary>
        private System.DateTime Prv_LastSpeechStartTurno = System.DateTime.Now.AddMinutes(-5);

        /// <summary>
        /// Latch against repeating the announcement within the matching minute; a shift whose start
        /// time does not match the current time sets it back to true.
        /// </summary>
        private bool Prv_SpeechStartTurno = true;
        /// <summary>
        /// Announces a shift start by speech: when the current short time string equals a shift's
        /// TXOraIni1, the latch is open and more than a minute has passed since the last
        /// announcement, the text goes into TEXT_TTS and one TTS command is queued. The plain
        /// string equality matches only when TXOraIni1 uses the same format as ToShortTimeString in
        /// the current culture.
        /// </summary>
        private void VocalStartTurno()
        {
            if (!clsDatiDevice.AccessExecuted) return;

            foreach (clsDatiDevice.Turno t in clsDatiDevice.ArrayTurni)
            {
                if (DateTime.Now.ToShortTimeString() == t.TXOraIni1)
                {
                    if (Prv_SpeechStartTurno)
                    {
                        if (clsFunz.GetTimeMinutes(Prv_LastSpeechStartTurno) > 1)
                        {
                            Prv_SpeechStartTurno = false;

                            Prv_LastSpeechStartTurno = System.DateTime.Now;

                            // Example: TXOraIni1 "07:00" gives "SONO LE ORE 07:00, RIPETO SONO LE
                            // ORE 07:00.".
                            clsDatiDevice.TEXT_TTS = "SONO LE ORE " + t.TXOraIni1 + ", RIPETO SONO LE ORE " + t.TXOraIni1 + ".";
                            clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.TTS);

                            break;
                        }
                    }
                }
                else
                    Prv_SpeechStartTurno = true;
            }
        }

        /// <summary>
        /// Last resource id set on imgTurno, so the SelezionatoAttivo check in RefreshUI can
        /// repaint when the icon differs.
        /// </summary>
        private int Prv_imgTurnoImageId = 0;


        /// <summary>
        /// Runs on the UI thread once a second. It opens zalnonixMsgApp while a message type is
        /// pending; after access it mirrors the TTS state, records mobile data outages, checks the
        /// battery and repaints each indicator whose clsDatiDevice value differs from its cached
        /// copy. Exceptions are swallowed, so a failing step ends that tick only.
        /// </summary>
        private void RefreshUI()
        {
            if (Prv_InRefreshUI) return;
            Prv_InRefreshUI = true;

            try
            {
                // Called on each tick while _maTipoMessaggio is set, so the message screen is
                // started again until the type goes back to Nessuno.
                if (clsDatiDevice._maTipoMessaggio != clsDatiDevice.En_TipoMessaggio.Nessuno)
                    StartActivity(typeof(zalnonixMsgApp));

                if (clsDatiDevice.AccessExecuted)
                {


                    {
                        // VS_IsSpeaking exposes the engine state to other screens, and
                        // VS_StopSpeaking lets them ask for a stop, which is served here and
                        // cleared.
                        if (textToSpeech != null)
                            clsDatiDevice.VS_IsSpeaking = textToSpeech.IsSpeaking;

                        if (textToSpeech != null)
                            if (clsDatiDevice.VS_StopSpeaking)
                            {
                                clsDatiDevice.VS_StopSpeaking = false;
                                textToSpeech.Stop();
                            }

                        // Outside test mode: while disconnected, every 10 s, a turned-off data
                        // setting stores the current time once as "dd/MM/yyyy HH:mm"; once
                        // connected, every 30 s, a stored time is sent with SetTurnOffDataMobile
                        // and cleared, so the next outage can be recorded.
                        if (!clsDatiDevice._InModalitaTest)
                        {
                            if (!clsDatiDevice._ccConnesso)
                            {
                                if (clsFunz.GetTimeSeconds(Prv_LastVerDataMobileOn) > 10)
                                {
                                    Prv_LastVerDataMobileOn = DateTime.Now;

                                    if (!IsDataMobileEnabled())
                                    {

                                        if (!clsDatiDevice._SettedDateTimeTurnOffMobileDate)
                                        {
                                            clsDatiDevice._SettedDateTimeTurnOffMobileDate = true;
                                            clsDatiDevice.setDateTurnOffMobileData(DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                                        }

                                    }



                                }
                            }
                            else
                            {
                                if (clsFunz.GetTimeSeconds(Prv_LastVerDataMobileOn) > 30)
                                {
                                    Prv_LastVerDataMobileOn = DateTime.Now;

                                    clsDatiDevice._DateTime_TurnOffMobileDate = clsDatiDevice.getDateTurnOffMobileData();
                                    if (clsDatiDevice._DateTime_TurnOffMobileDate != "")
                                    {
                                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetTurnOffDataMobile);
                                        clsDatiDevice.setDateTurnOffMobileData("");
                                        clsDatiDevice._SettedDateTimeTurnOffMobileDate = false;
                                    }

                                }
                            }
                        }

                        // The battery is read every second; while charging the image level is -1,
                        // otherwise the percentage.
                        bool Ext_InCharge = false;
                        clsDatiDevice.BatteryLevel = GetBatteryLevel(ref Ext_InCharge);
                        clsDatiDevice.BatteryInCharge = Ext_InCharge;

                        if (!Ext_InCharge)
                            imgBattery.SetImageLevel(clsDatiDevice.BatteryLevel);
                        else
                            imgBattery.SetImageLevel(-1);

                        // Every 2 minutes or more, when not charging: 6 to 15 percent queues a
                        // notice and shows a warning toast; 5 or less queues it and exits the
                        // application. Example: 12 warns, 5 exits, 16 does nothing.
                        if (clsFunz.GetTimeMinutes(Prv_DTLastTimeBattery) > 2)
                        {
                            int Ext_BatteryLevelLow = 5;
                            int Ext_BatteryLevelHight = 15;

                            if (!Ext_InCharge)
                            {
                                if ((clsDatiDevice.BatteryLevel > Ext_BatteryLevelLow) && (clsDatiDevice.BatteryLevel <= Ext_BatteryLevelHight))
                                {
                                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NotificaMessaggi);
                                    Toast.MakeText(this, "Attenzione livello di batteria troppo basso, collegare il caricabatteria.\nSi ricorda che sotto il 5% di carica della batteria l'applicazione si chiuderà automaticamente!", ToastLength.Long).Show();
                                }

                                if (clsDatiDevice.BatteryLevel <= Ext_BatteryLevelLow)
                                {
                                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NotificaMessaggi);
                                    clsFunz.ExitApplication(this);
                                }
                            }

                            Prv_DTLastTimeBattery = System.DateTime.Now;
                        }

                        if (Prv_dtSiglaEstesa_ChangeState != clsDatiDevice._dtSiglaEstesa)
                        {
                            Prv_dtSiglaEstesa_ChangeState = clsDatiDevice._dtSiglaEstesa;
                            txtSiglaTaxi.Text = Prv_dtSiglaEstesa_ChangeState;
                        }



                        // The connection icon waits until the initial data are complete. A drop
                        // within one minute of ULTIMO_MOMENTO_CONNESSIONE_OK is not shown yet; the
                        // cached value stays, so the change is tried again on the next tick.
                        if (Prv_ccConnesso_ChangeState != clsDatiDevice._ccConnesso)
                        {
                            if (clsDatiDevice.InitializedDataCompleted)
                            {

                                bool Ext_ApplyChange = true;
                                if ((!clsDatiDevice._ccConnesso) && (clsFunz.GetTimeMinutes(clsDatiDevice.ULTIMO_MOMENTO_CONNESSIONE_OK) < 1))
                                {
                                    Ext_ApplyChange = false;
                                }

                                if (Ext_ApplyChange)
                                {

                                    Prv_ccConnesso_ChangeState = clsDatiDevice._ccConnesso;
                                    imgGprs.SetImageResource(Prv_ccConnesso_ChangeState ? Resource.Drawable.imgGprsOk : Resource.Drawable.imgGprsKo);
                                }
                            }

                        }



                        // VerificaStatoTurno runs once for the comparison and again for the stored
                        // value; the switch picks the shift icon and reapplies the wallpaper when
                        // ApplyImageBackground is set.
                        if (clsDatiDevice.STATE_TURNO != VerificaStatoTurno())
                        {
                            clsDatiDevice.STATE_TURNO = VerificaStatoTurno();
                            switch (clsDatiDevice.STATE_TURNO)
                            {
                                case clsDatiDevice.En_StateTurno.NonSelezionato:
                                    imgTurno.SetImageResource(Resource.Drawable.imgTurnoBL);
                                    Prv_imgTurnoImageId = Resource.Drawable.imgTurnoBL;
                                    if (clsDatiDevice.ApplyImageBackground)
                                        setWallpaper();

                                    break;

                                case clsDatiDevice.En_StateTurno.SelezionatoAttivo:
                                    imgTurno.SetImageResource(Resource.Drawable.imgTurnoBLOK);
                                    Prv_imgTurnoImageId = Resource.Drawable.imgTurnoBLOK;
                                    if (clsDatiDevice.ApplyImageBackground)
                                        setWallpaper();

                                    break;

                                case clsDatiDevice.En_StateTurno.SelezionatoNonAttivo:
                                    imgTurno.SetImageResource(Resource.Drawable.imgTurnoBL);
                                    Prv_imgTurnoImageId = Resource.Drawable.imgTurnoBL;
                                    if (clsDatiDevice.ApplyImageBackground)
                                        setWallpaper();

                                    break;

                                case clsDatiDevice.En_StateTurno.SelezionatoInCollaborazione:
                                    imgTurno.SetImageResource(Resource.Drawable.imgTurnoYBL);
                                    Prv_imgTurnoImageId = Resource.Drawable.imgTurnoYBL;
                                    if (clsDatiDevice.ApplyImageBackground)
                                        setWallpaper();

                                    break;

                                case clsDatiDevice.En_StateTurno.NonSelezionatoInCollaborazioneStraordinaria:
                                    imgTurno.SetImageResource(Resource.Drawable.imgTurnoRBL);
                                    Prv_imgTurnoImageId = Resource.Drawable.imgTurnoRBL;
                                    if (clsDatiDevice.ApplyImageBackground)
                                        setWallpaper();

                                    break;
                            }

                        }

                        // STATE_TURNO lives in clsDatiDevice and can already be SelezionatoAttivo
                        // before this screen has painted it (Prv_imgTurnoImageId starts at 0);
                        // this repaints the active icon in that case.
                        if (clsDatiDevice.STATE_TURNO == clsDatiDevice.En_StateTurno.SelezionatoAttivo)
                        {
                            if (Prv_imgTurnoImageId != Resource.Drawable.imgTurnoBLOK)
                            {
                                imgTurno.SetImageResource(Resource.Drawable.imgTurnoBLOK);
                                if (clsDatiDevice.ApplyImageBackground)
                                    setWallpaper();
                                Prv_imgTurnoImageId = Resource.Drawable.imgTurnoBLOK;
                            }
                        }

                        // Set on every tick, with no cached state.
                        imgAvvisoTelefonico.SetImageResource(Resource.Drawable.imgAvvisoTelefonico);

                        // New messages queue NotificaMessaggi and switch the icon; the change is
                        // applied only after access.
                        if (Prv_msPresenti_ChangeState != clsDatiDevice._msPresenti)
                        {
                            if (clsDatiDevice.AccessExecuted)
                            {
                                Prv_msPresenti_ChangeState = clsDatiDevice._msPresenti;
                                if (Prv_msPresenti_ChangeState)
                                {
                                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NotificaMessaggi);
                                    imgMessaggiRicevuti.SetImageResource(Resource.Drawable.imgMessaggiRicevutiR);
                                }
                                else
                                {
                                    imgMessaggiRicevuti.SetImageResource(Resource.Drawable.imgMessaggiRicevutiN);
                                }
                            }
                        }



                        // GPS icon follows _gpFixed, not whether the provider is enabled.
                        if (Prv_gpFixed_ChangeState != clsDatiDevice._gpFixed)
                        {
                            Prv_gpFixed_ChangeState = clsDatiDevice._gpFixed;
                            imgGps.SetImageResource(Prv_gpFixed_ChangeState ? Resource.Drawable.imgGpsOk : Resource.Drawable.imgGpsKo);
                        }



                        // When ride-box entries appear, their list is requested and the box sound
                        // queued; the navigator icon follows the flag.
                        if (Prv_CorseNoTaxiPresenti_ChangeState != clsDatiDevice.CorseNoTaxiPresenti)
                        {
                            Prv_CorseNoTaxiPresenti_ChangeState = clsDatiDevice.CorseNoTaxiPresenti;
                            if (Prv_CorseNoTaxiPresenti_ChangeState)
                            {
                                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetElencoCorseNoTaxi);
                                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NotificaCorseBox);
                                imgNavigatore.SetImageResource(Resource.Drawable.imgNavigatoreO);
                            }
                            else
                                imgNavigatore.SetImageResource(Resource.Drawable.imgNavigatoreN);
                        }



                        if (Prv_PresenzaAudioMessaggi_ChangeState != clsDatiDevice.PresenzaAudioMessaggi)
                        {
                            Prv_PresenzaAudioMessaggi_ChangeState = clsDatiDevice.PresenzaAudioMessaggi;
                            if (Prv_PresenzaAudioMessaggi_ChangeState)
                                imgNoteVocali.SetImageResource(Resource.Drawable.imgNoteVocaliO);
                            else
                                imgNoteVocali.SetImageResource(Resource.Drawable.imgNoteVocaliN);
                        }

                        // The chat radio sound is queued when the flag turns on, and only if the
                        // stored preference returns "1"; the all-drivers flag below works the same
                        // way.
                        if (Prv_AudioCentraleNotifica_aMe_ChangeState != clsDatiDevice.AudioCentraleNotifica_aMe)
                        {
                            Prv_AudioCentraleNotifica_aMe_ChangeState = clsDatiDevice.AudioCentraleNotifica_aMe;
                            if (Prv_AudioCentraleNotifica_aMe_ChangeState)
                            {
                                if (clsDatiDevice.getNotificaAudio_aMe() == "1")
                                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.NotificaChatRadio);
                            }
                        }

                        if (Prv_AudioCentraleNotifica_aTutti_ChangeState != clsDatiDevice.AudioCentraleNotifica_aTutti)
                        {
                            Prv_AudioCentraleNotifica_aTutti_ChangeState = clsDatiDevice.AudioCentraleNotifica_aTutti;
                            if (Prv_AudioCentraleNotifica_aTutti_ChangeState)
                            {
                                if (clsDatiDevice.getNotificaAudio_aTutti() == "1")
                                    clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.NotificaChatRadio);
                            }
                        }


                        // A meter change repaints its icon. Becoming Libero also clears a
                        // destination rank and forces a data refresh; any change then queues a
                        // normal refresh when connected after access.
                        if (Prv_tsTassametro_ChangeState != clsDatiDevice._tsTassametro)
                        {
                            Prv_tsTassametro_ChangeState = clsDatiDevice._tsTassametro;
                            switch (Prv_tsTassametro_ChangeState)
                            {
                                case clsDatiDevice.En_Tassametro.NonCollegato: imgTassametro.SetImageResource(Resource.Drawable.imgTassametroBL); break;
                                case clsDatiDevice.En_Tassametro.Libero: imgTassametro.SetImageResource(Resource.Drawable.imgTassametroBW);
                                    if (clsDatiDevice.IDPosteggioDestinazione > 0)
                                    {
                                        clsDatiDevice.IDPosteggioDestinazione = 0;
                                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobileForced, this);

                                    }
                                    break;
                                case clsDatiDevice.En_Tassametro.Occupato: imgTassametro.SetImageResource(Resource.Drawable.imgTassametroWR);
                                    break;
                            }
                            if (clsDatiDevice._ccConnesso)
                                if (clsDatiDevice.AccessExecuted)
                                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobile);
                        }




                        if (Prv_tsTassista_ChangeState != clsDatiDevice._tsTassista)
                        {
                            Prv_tsTassista_ChangeState = clsDatiDevice._tsTassista;
                            if (Prv_tsTassista_ChangeState == clsDatiDevice.En_Tassista.Libero)
                                imgDisponibilita.SetImageResource(Resource.Drawable.imgDisponibilitaO);
                            else
                                imgDisponibilita.SetImageResource(Resource.Drawable.imgDisponibilitaN);
                        }





                        // The registration repaint runs when the rank, queue position or total
                        // changes, or when RefreshSOAlPosteggio is set. It waits for the rank
                        // list, since the description comes from it, and leaves the cache
                        // untouched meanwhile so the repaint is retried.
                        if ((Prv_prIDPosteggioReg_ChangeState != clsDatiDevice._prIDPosteggioReg) ||
                            (Prv_prIOrdineReg_ChangeState != clsDatiDevice._prIOrdineReg) ||
                            (Prv_prITotAutoReg_ChangeState != clsDatiDevice._prITotAutoReg) ||
                            clsDatiDevice.RefreshSOAlPosteggio)
                        {
                            if (clsDatiDevice.ArrayPosteggi.Count > 0)
                            {
                                Prv_prIDPosteggioReg_ChangeState = clsDatiDevice._prIDPosteggioReg;
                                Prv_prIOrdineReg_ChangeState = clsDatiDevice._prIOrdineReg;
                                Prv_prITotAutoReg_ChangeState = clsDatiDevice._prITotAutoReg;
                                clsDatiDevice.RefreshSOAlPosteggio = false;

                                if (Prv_prIDPosteggioReg_ChangeState != 0)
                                {
                                    lblPrenotazionePosteggio.Text = "Registrazione al posteggio:";
                                    lblPrenotazionePosizione.Text = "Posizione in coda al posteggio:";
                                    rlPrenotazione.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.PanelNoteA));
                                    rlPrenotazione.Visibility = ViewStates.Visible;
                                    imgPosteggio.SetImageResource(Resource.Drawable.imgPosteggioBLOK);
                                    txtPrenotazionePosteggio.Text = clsFunz.GetPosteggioByID(clsDatiDevice._prIDPosteggioReg).Descrizione;
                                    // Position text: order 3 with 7 cars gives "3° di 7".
                                    txtPrenotazionePosizione.Text = Convert.ToString(clsDatiDevice._prIOrdineReg) + "° di " + Convert.ToString(clsDatiDevice._prITotAutoReg);
                                    txtDtReg.Text = Convert.ToDateTime(clsDatiDevice._prDtReg).ToShortTimeString();

                                    if (clsDatiDevice.SO_BLPPost2)
                                        lblSO2P.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.lbl_IlluminatoA));
                                    else
                                        lblSO2P.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.lbl_IlluminatoD));

                                    if (clsDatiDevice.SO_BLPPost3)
                                        lblSO3P.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.lbl_IlluminatoA));
                                    else
                                        lblSO3P.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.lbl_IlluminatoD));

                                    if (clsDatiDevice.SO_BLPRaggio)
                                        lblSOR.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.lbl_IlluminatoA));
                                    else
                                        lblSOR.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.lbl_IlluminatoD));

                                    // Distance counting on the meter starts when the registration
                                    // is shown; CancellazioneAutomaticaPrenotazionePosteggio then
                                    // reads MetriPercorsi.
                                    _oUSBTassametro.StartCounting();

                                    // A registration at a rank clears any destination rank and
                                    // forces a refresh.
                                    if (clsDatiDevice.IDPosteggioDestinazione > 0)
                                    {
                                        clsDatiDevice.IDPosteggioDestinazione = 0;
                                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobileForced);
                                    }
                                }
                                else
                                {
                                    rlPrenotazione.Visibility = ViewStates.Invisible;

                                    imgPosteggio.SetImageResource(Resource.Drawable.imgPosteggioBL);
                                }
                            }

                        }

                        // Rank text colour: a verified and an unverified position each map the
                        // shift state to their own colours, with SelezionatoAttivo different from
                        // the other selected states; NonSelezionato leaves the colour as it was.
                        if (clsDatiDevice._prIDPosteggioReg != 0)
                        {
                            if (clsDatiDevice._prPosizioneVerificata)
                            {
                                switch (clsDatiDevice.STATE_TURNO)
                                {
                                    case clsDatiDevice.En_StateTurno.NonSelezionato:
                                        break;
                                    case clsDatiDevice.En_StateTurno.SelezionatoAttivo:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#F5F5F5"));
                                        break;
                                    case clsDatiDevice.En_StateTurno.SelezionatoNonAttivo:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#FFFF00"));
                                        break;
                                    case clsDatiDevice.En_StateTurno.SelezionatoInCollaborazione:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#FFFF00"));
                                        break;
                                    case clsDatiDevice.En_StateTurno.NonSelezionatoInCollaborazioneStraordinaria:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#FFFF00"));
                                        break;
                                }
                            }
                            else
                            {
                                switch (clsDatiDevice.STATE_TURNO)
                                {
                                    case clsDatiDevice.En_StateTurno.NonSelezionato:
                                        break;
                                    case clsDatiDevice.En_StateTurno.SelezionatoAttivo:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#F80000"));
                                        break;
                                    case clsDatiDevice.En_StateTurno.SelezionatoNonAttivo:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#F39F18"));
                                        break;
                                    case clsDatiDevice.En_StateTurno.SelezionatoInCollaborazione:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#F39F18"));
                                        break;
                                    case clsDatiDevice.En_StateTurno.NonSelezionatoInCollaborazioneStraordinaria:
                                        txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#F39F18"));
                                        break;
                                }
                            }

                        }

                        if (clsDatiDevice.posteggioConPriorita)
                            imgPrioritaPosteggio.Visibility = ViewStates.Visible;
                        else
                            imgPrioritaPosteggio.Visibility = ViewStates.Invisible;

                        // Destination rank: runs after the registration block, so on the same tick
                        // its labels and texts replace the registration ones. Clearing it hides
                        // the panel only when not registered. Like the registration block, it
                        // waits for the rank list.
                        if ((Prv_IDPosteggioDestinazione_ChangeState != clsDatiDevice.IDPosteggioDestinazione))
                        {
                            if (clsDatiDevice.ArrayPosteggi.Count > 0)
                            {
                                Prv_IDPosteggioDestinazione_ChangeState = clsDatiDevice.IDPosteggioDestinazione;
                                if (Prv_IDPosteggioDestinazione_ChangeState != 0)
                                {
                                    txtPrenotazionePosteggio.SetTextColor(Color.ParseColor("#FFFF00"));
                                    lblPrenotazionePosteggio.Text = "Posteggio della zona di termine corsa:";
                                    lblPrenotazionePosizione.Text = "";
                                    rlPrenotazione.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.PanelNote));
                                    rlPrenotazione.Visibility = ViewStates.Visible;
                                    txtPrenotazionePosteggio.Text = clsFunz.GetPosteggioByID(clsDatiDevice.IDPosteggioDestinazione).Descrizione;
                                    txtPrenotazionePosizione.Text = "";
                                    txtDtReg.Text = "";
                                }
                                else
                                {
                                    if (clsDatiDevice._prIDPosteggioReg == 0)
                                        rlPrenotazione.Visibility = ViewStates.Invisible;
                                }

                            }

                        }
                    }
                }


            }
            catch { }

            Prv_InRefreshUI = false;

        }

        /// <summary>
        /// Guard used by most click handlers: during ride reception it shows a toast and returns
        /// false.
        /// </summary>
        private bool FunzEnable()
        {
            if (clsFunz.InRicezioneCorsa()) {
                Toast.MakeText(this, "Funzione momentaneamente non disponibile! RICEZIONE CORSA in corso ...", ToastLength.Long).Show();
                return false;
            }

            return true;
        }
        #endregion


        #region "--- Eventi di interfaccia ---"

        protected void imgGps_OnClick(object sender, EventArgs eventArgs)
        {
            // Opens the GPS details screen, without the FunzEnable check.
            StartActivity(typeof(zalnonixGps));
        }

        protected void imgGprs_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            StartActivity(typeof(zalnonixGprs));
        }

        protected void imgNavigatore_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            // Marks the request as made by the user before the ride-box list is queued.
            clsDatiDevice.elencoCorseBoxRichiestoDaUtente = true;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetElencoCorseNoTaxi, this);
        }

        /// <summary>
        /// Going from available to unavailable needs confirmation in a dialog that cannot be
        /// cancelled by touching outside; going back to available is immediate. Either way a mobile
        /// data refresh reports the new state.
        /// </summary>
        protected void imgDisponibilita_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            if (clsDatiDevice._tsTassista == clsDatiDevice.En_Tassista.Libero)
            {
                AlertDialog alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle("TALVALIX");
                alert.SetMessage("Siete sicuri di rendervi NON DISPONIBILE?");
                alert.SetCancelable(false);
                alert.SetCanceledOnTouchOutside(false);
                alert.SetButton("SI", delegate
                {
                    clsDatiDevice._tsTassista = clsDatiDevice.En_Tassista.Occupato;
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobile, this);
                });
                alert.SetButton2("ANNULLA", delegate
                {

                });
                alert.Show();
            }
            else
            {
                clsDatiDevice._tsTassista = clsDatiDevice.En_Tassista.Libero;
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobile, this);
            }
        }

        protected void imgTassametro_OnLongClick(object sender, EventArgs eventArgs)
        {
            // A long press opens the USB meter log, without the FunzEnable check.
            StartActivity(typeof(zalnonixUSBLog));
        }

        /// <summary>
        /// Acts only when the meter is Occupato: an unregistered taxi chooses a destination rank, a
        /// registered one gets an info message. Other meter states do nothing.
        /// </summary>
        protected void imgTassametro_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            if (clsDatiDevice._tsTassametro == clsDatiDevice.En_Tassametro.Occupato)
                if (clsDatiDevice._prIDPosteggioReg == 0)
                    StartActivity(typeof(zalnonixSelPostDest));
                else
                {
                    clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Info;
                    clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                    clsDatiDevice._maMessaggio = "E' possibile indicare il \nPOSTEGGGIO di DESTINAZIONE \nsolo se non registrati al posteggio.";
                }
        }

        protected void imgTurno_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            StartActivity(typeof(zalnonixTurni));
        }

        /// <summary>
        /// Unregistered: the first failing condition, in the order meter not connected, meter busy,
        /// driver unavailable, GPS off, mock location, sets an error message. With a fix the
        /// position is matched with the registration tolerance: a rank found marks the position
        /// verified and opens the confirmation; none found, or no fix, marks it unverified and
        /// opens manual selection. Registered: opens cancellation for the current rank.
        /// </summary>
        protected void imgPosteggio_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            clsDatiDevice.Posteggio Ext_Posteggio;

            if (clsDatiDevice._prIDPosteggioReg == 0)
            {
                if (clsDatiDevice._tsTassametro == clsDatiDevice.En_Tassametro.NonCollegato)
                {
                    clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Error;
                    clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                    clsDatiDevice._maMessaggio = "Registrazione al posteggio non possibile.\nStato Tassametro NON COLLEGATO.";
                }
                else if (clsDatiDevice._tsTassametro == clsDatiDevice.En_Tassametro.Occupato)
                {
                    clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Error;
                    clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                    clsDatiDevice._maMessaggio = "Registrazione al posteggio non possibile.\nStato Tassametro OCCUPATO.";
                }
                else if (clsDatiDevice._tsTassista == clsDatiDevice.En_Tassista.Occupato)
                {
                    clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Error;
                    clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                    clsDatiDevice._maMessaggio = "Registrazione al posteggio non possibile.\nStato Tassista NON DISPONIBILE.";
                }
                else if (!clsDatiDevice._GPS_Attivato)
                {
                    clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Error;
                    clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                    clsDatiDevice._maMessaggio = "Registrazione al posteggio non possibile.\nGeolocalizzazione non attiva.";
                }
                else if (clsDatiDevice._FAKE_GPS_Attivato)
                {
                    clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Error;
                    clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                    clsDatiDevice._maMessaggio = "Registrazione al posteggio non possibile.\nPosizioni fittizie non ammesse!";
                }
                else if (clsDatiDevice._gpFixed)
                {
                    double Ext_distanceError = 0f;
                    string Ext_zonaPosteggio = "";
                    Ext_Posteggio = clsFunz.GetPosteggioByGpsQuadrilatero(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, GetTolleranza(En_TipoTolleranza.RegistrazioneAlPosteggio), out Ext_distanceError, out Ext_zonaPosteggio);
                    if (Ext_Posteggio.IDPosteggio != 0)
                    {
                        // The found rank is stored in POSTEGGIO_TEMP before the registration
                        // screen is queued.
                        clsDatiDevice._prPosizioneVerificata = true;
                        clsDatiDevice.POSTEGGIO_TEMP = Ext_Posteggio;
                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RegistrazioneAlPosteggioShow);
                    } else {
                        clsDatiDevice._prPosizioneVerificata = false;

                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RegistrazioneAlPosteggioSelezionaShow);
                    }
                }
                else
                {
                    clsDatiDevice._prPosizioneVerificata = false;
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RegistrazioneAlPosteggioSelezionaShow);
                }
            }
            else
            {
                Ext_Posteggio = clsFunz.GetPosteggioByID(clsDatiDevice._prIDPosteggioReg);
                clsDatiDevice.POSTEGGIO_TEMP = Ext_Posteggio;

                StartActivity(typeof(zalnonixRegPostCanc));
            }

        }

        protected void imgAvvisoTelefonico_OnClick(object sender, EventArgs eventArgs)
        {
            // Opens the ticket type selection, without the FunzEnable check.
            StartActivity(typeof(zalnonixTCKSelTipo));
        }

        /// <summary>
        /// Called every second while connected; skipped, without a notice, while a ride is being
        /// received. If the taxi is registered with an unverified
        /// position and the fix now falls inside that same rank, it marks the position verified and
        /// tells the server.
        /// </summary>
        protected void RegistrazioneAlPosteggioVerificaPosizione() 
        {
            if (clsFunz.InRicezioneCorsa())
                return;

            if ((clsDatiDevice._prIDPosteggioReg != 0) && (!clsDatiDevice._prPosizioneVerificata)) {
                clsDatiDevice.Posteggio Ext_Posteggio;
                double Ext_distanceError = 0f;
                string Ext_zonaPosteggio = "";
                // Uses the stored coordinates even without a current fix; an IDPosteggio of 0 in
                // the result means no rank was found.
                Ext_Posteggio = clsFunz.GetPosteggioByGpsQuadrilatero(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, GetTolleranza(En_TipoTolleranza.RegistrazioneAlPosteggio), out Ext_distanceError, out Ext_zonaPosteggio);
                if (Ext_Posteggio.IDPosteggio != 0) {
                    // Only a match with the registered rank verifies it; a position in another
                    // rank or in none leaves it unverified, and the server is told only while
                    // connected.
                    if (Ext_Posteggio.IDPosteggio == clsDatiDevice._prIDPosteggioReg) {
                        clsDatiDevice._prPosizioneVerificata = true;
                        clsDatiDevice.POSTEGGIO_TEMP = Ext_Posteggio;
                        if (clsDatiDevice._ccConnesso)
                            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetPosizioneVerificata);
                    }
                }
            }
        
        }

        protected void imgUltimaCorsa_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            // Sets clsDatiDevice.ShowCorsa before the fetch is queued; no screen is opened here.
            clsDatiDevice.ShowCorsa = true;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetLastCorsa, this);
        }

        protected void imgSituazionePosteggi_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            StartActivity(typeof(zalnonixSitPostSelPost));
        }

        protected void imgMessaggiRicevuti_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetListMessaggi, this);
        }

        protected void imgMessaggiInviati_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            StartActivity(typeof(zalnonixMessaggioInvia));
        }

        protected void imgNoteVocali_OnClick(object sender, EventArgs eventArgs) {
            if (!FunzEnable())
                return;

            // The voice notes screen and the audio message fetch are queued in that order; with
            // one command per kernel tick the screen starts before the fetch is sent.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowAudioMessaggi, this);
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetAudioMessaggi, this);
        }

        protected void imgStatistiche_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            // Opens the day picker preset to today with type "Statistica" and FROM_MENU false.
            clsDatiDevice.GiornoSelezionato = DateTime.Now.ToShortDateString();
            clsDatiDevice.TipoGiornoSelezionato = "Statistica";
            Intent intent = new Intent(this, typeof(zalnonixSelGiorno));
            intent.PutExtra("FROM_MENU", false);
            StartActivity(intent);
        }

        protected void imgMenu_OnClick(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            StartActivity(typeof(zalnonixMenu));
        }

        protected void imgMenu_LongClick(object sender, EventArgs eventArgs) {
            // Toggles this window's brightness: 0 becomes 0.5, and any other value, including the
            // default -1 of an unset override, becomes 0. The attributes are copied, changed and
            // assigned back, since they take effect only on assignment.
            Android.Views.WindowManagerLayoutParams wmlp = new Android.Views.WindowManagerLayoutParams();
            wmlp.CopyFrom(Window.Attributes);
            if (wmlp.ScreenBrightness == 0)
                wmlp.ScreenBrightness = 0.5f;
            else
                wmlp.ScreenBrightness = 0;

            Window.Attributes = wmlp;
        
        }

        protected void txtSiglaTaxi_Click(object sender, EventArgs eventArgs)
        {
            // While the alarm is armed a tap sends it, with no FunzEnable check so it works during
            // ride reception; otherwise the tap opens the password screen.
            if (clsDatiDevice.InPrepareAllarmeSicurezza)
            {
                AllarmeSicurezza();
            }
            else
            {
                if (!FunzEnable())
                    return;
                StartActivity(typeof(zalnonixPWD));
            }

        }

        protected void ListaPrenotati_Click(object sender, EventArgs eventArgs)
        {
            if (!FunzEnable())
                return;

            // Registered: requests the list of registered taxis. Otherwise a destination rank is
            // cleared with a forced refresh; with neither, nothing happens.
            if (clsDatiDevice._prIDPosteggioReg > 0)
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetListaRegistrati, this);
            else
                if (clsDatiDevice.IDPosteggioDestinazione > 0)
                {
                    clsDatiDevice.IDPosteggioDestinazione = 0;
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobileForced, this);
                }
        }

        protected void dgtClock_OnClick(object sender, EventArgs eventArgs) {
            // The date and time message is displayed through zalnonixMsgApp when RefreshUI sees
            // the pending type.
            clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Info;
            clsDatiDevice._ccMsgErrToRead_FromWebService = false;
            clsDatiDevice._maMessaggio = DateTime.Now.ToLocalTime().ToLongDateString().ToUpper() + " ORE " + DateTime.Now.ToLocalTime().ToShortTimeString();
        }

        protected void imgBattery_Click(object sender, EventArgs eventArgs) {
            Toast.MakeText(this, "Livello batteria " + Convert.ToString(clsDatiDevice.BatteryLevel) + "%.", ToastLength.Long).Show();
        }

        protected void imgSignal_Click(object sender, EventArgs eventArgs) {
            // Percentage from the stored level times 100 over 33 in integer arithmetic: level 20
            // gives 2000 / 33 = 60, level 31 gives 93.
            int SL = (clsDatiDevice.SignalLevel * 100) / 33;
            Toast.MakeText(this, "Livello segnale " + Convert.ToString(SL) + "%.", ToastLength.Long).Show();
        }
        #endregion

        #region " --- Operazioni con il Navigatore ---"
        /// <summary>
        /// Returns true if any running task has a top activity in the package given by
        /// clsNavigator.NavPackageName.
        /// </summary>
        public static bool IsNavOn(Context _Context)
        {
            ActivityManager activityManager = (ActivityManager)_Context.ApplicationContext.GetSystemService(ActivityService);
            IList<ActivityManager.RunningTaskInfo> runningTasks = activityManager.GetRunningTasks(int.MaxValue);

            foreach (ActivityManager.RunningTaskInfo taskInfo in runningTasks)
            {
                ComponentName runningTopActivity = taskInfo.TopActivity;
                string runningPackageName = runningTopActivity.PackageName;
                string runningActivityName = runningTopActivity.ClassName;

                if (runningPackageName == clsNavigator.NavPackageName())
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// True when the navigator package or the Google search app package has a process at
        /// Foreground importance.
        /// </summary>
        public static bool IsNavOnAndFocus(Context _Context) {
            bool X = false;

            if (AppInForeground(clsNavigator.NavPackageName()))
                X = true;

            if (AppInForeground("com.google.android.googlequicksearchbox"))
                X = true;

            return X; 
        }

        /// <summary>
        /// Stops at the first task whose top activity is in the navigator package and calls
        /// Process.KillProcess with that task's Id; exceptions are swallowed.
        /// </summary>
        public static void KillNav(Context _Context) {
            try
            {

                ActivityManager activityManager = (ActivityManager)_Context.ApplicationContext.GetSystemService(ActivityService);
                IList<ActivityManager.RunningTaskInfo> runningTasks = activityManager.GetRunningTasks(int.MaxValue);

                foreach (ActivityManager.RunningTaskInfo taskInfo in runningTasks)
                {
                    ComponentName runningTopActivity = taskInfo.TopActivity;
                    string runningPackageName = runningTopActivity.PackageName;
                    string runningActivityName = runningTopActivity.ClassName;

                    if (runningPackageName == clsNavigator.NavPackageName())
                    {
                        Android.OS.Process.KillProcess(taskInfo.Id);
                        break;
                    }
                }
            }
            catch { }
        
        }

        /// <summary>
        /// Only when this app's process is at Background importance: finds the first running task
        /// whose top activity is in this package and moves it to the front.
        /// </summary>
        protected void MoveToFront()
        {
            if (AppInBackground(Android.App.Application.Context.PackageName))
            {
                ActivityManager activityManager = (ActivityManager)this.ApplicationContext.GetSystemService(Activity.ActivityService);
                IList<ActivityManager.RunningTaskInfo> runningTasks = activityManager.GetRunningTasks(int.MaxValue);
                foreach (ActivityManager.RunningTaskInfo taskInfo in runningTasks)
                {
                    ComponentName runningTopActivity = taskInfo.TopActivity;
                    string runningPackageName = runningTopActivity.PackageName;
                    string runningActivityName = runningTopActivity.ClassName;

                    if (runningPackageName == Android.App.Application.Context.PackageName)
                    {
                        activityManager.MoveTaskToFront(taskInfo.Id, 0);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches the process name exactly to the package name at Background importance; a null
        /// process list gives false.
        /// </summary>
        public static bool AppInBackground(string Ext_PackageName)
        {
            Context Ext_Context = Android.App.Application.Context;
            ActivityManager activityManager = (ActivityManager)Ext_Context.GetSystemService(Context.ActivityService);
            IList<ActivityManager.RunningAppProcessInfo> runningProcesses = activityManager.RunningAppProcesses;
            if (runningProcesses == null)
            {
                return false;
            }
            foreach (ActivityManager.RunningAppProcessInfo processInfo in runningProcesses)
            {
                if (processInfo.Importance == Importance.Background && processInfo.ProcessName == Ext_PackageName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check as AppInBackground at Foreground importance.
        /// </summary>
        public static bool AppInForeground(string Ext_PackageName)
        {
            Context Ext_Context = Android.App.Application.Context;
            ActivityManager activityManager = (ActivityManager)Ext_Context.GetSystemService(Context.ActivityService);
            IList<ActivityManager.RunningAppProcessInfo> runningProcesses = activityManager.RunningAppProcesses;
            if (runningProcesses == null)
            {
                return false;
            }
            foreach (ActivityManager.RunningAppProcessInfo processInfo in runningProcesses)
            {
                if (processInfo.Importance == Importance.Foreground && processInfo.ProcessName == Ext_PackageName)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion


        protected void Vibrazione() {
            // Vibrates for 2000 ms.
            _Vibrator.Vibrate(2000);
        }

        #region "--- Gestione Upgrade Applicazione ---"
        protected void UpgradeApplication()
        {
            // Starts the update screen and finishes this activity.
            ConfermaUpgradeApplication();
        }

        private void ConfermaUpgradeApplication()
        {
            StartActivity(typeof(zalnonixUpdateVersion));
            Finish();
        }
        #endregion




        #region "--- Stato Turno ---"
        /// <summary>
        /// Gives the shift state for the icon. With a selected shift and loaded shifts it finds the
        /// selected code and returns SelezionatoInCollaborazione inside IMinCollabBefore minutes
        /// before the start or IMinCollabAfter minutes after the end; otherwise
        /// clsFunz.IsTurnoAttivo decides on the last match, or on the zeroed Turno if none matches.
        /// Without a selected shift, up to 60 minutes after dtFineTurno give the extraordinary
        /// state, else NonSelezionato.
        /// </summary>
        private clsDatiDevice.En_StateTurno VerificaStatoTurno()
        {
            clsDatiDevice.Turno Ext_Turno;
            try
            {
                if ((clsDatiDevice._tlTurnoSelezionato) && (clsDatiDevice.ArrayTurni.Count > 0))
                {
                    Ext_Turno.ICodiceTurnoOperativo = 0;
                    Ext_Turno.TXOraIni1 = "";
                    Ext_Turno.TXOraFin1 = "";
                    Ext_Turno.IMinCollabBefore = 0;
                    Ext_Turno.IMinCollabAfter = 0;

                    for (int i = 0; i < clsDatiDevice.ArrayTurni.Count; i++)
                    {
                        clsDatiDevice.Turno t = (clsDatiDevice.Turno)clsDatiDevice.ArrayTurni[i];
                        if (t.ICodiceTurnoOperativo == clsDatiDevice._tlTurnoID)
                        {
                            Ext_Turno = t;

                            // Start and end come from parsing today's short date plus the stored
                            // time text in the current culture; a time that does not parse throws,
                            // and the outer catch returns NonSelezionato.
                            DateTime Ext_DT_TurnoIni = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + t.TXOraIni1);
                            DateTime Ext_DT_TurnoFin = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + t.TXOraFin1);

                            // Example: start 08:00 with 15 minutes before gives
                            // SelezionatoInCollaborazione from 07:45 up to, but not including,
                            // 08:00.
                            if ((DateTime.Now >= Ext_DT_TurnoIni.AddMinutes(-Ext_Turno.IMinCollabBefore)) && (DateTime.Now < Ext_DT_TurnoIni))
                            {
                                return clsDatiDevice.En_StateTurno.SelezionatoInCollaborazione;
                            }

                            // When the after-window crosses midnight, zero-padded "HH:mm" strings
                            // are compared, which sort like times. Example: end 23:50 with 20
                            // minutes gives 23:50 to 24:00 and 00:00 to 00:10, so 23:55 and 00:05
                            // both fall inside. In a custom format ":" is the culture's time
                            // separator, hence "." is replaced by ":".
                            if (Ext_DT_TurnoFin.Day != Ext_DT_TurnoFin.AddMinutes(Ext_Turno.IMinCollabAfter).Day)
                            {
                                string fine_sessione = Ext_DT_TurnoFin.ToString("HH:mm").Replace(".", ":");
                                string start_sessione = "24:00";
                                string end_sessione = "00:00";
                                string start_sessione2 = Ext_DT_TurnoFin.AddMinutes(Ext_Turno.IMinCollabAfter).ToString("HH:mm").Replace(".", ":");
                                // Do formatting the number to replace separator, from . to :
                                string hour = DateTime.Now.ToString("HH:mm").Replace(".", ":");
                                if (((hour.CompareTo(fine_sessione) >= 0) && (hour.CompareTo(start_sessione) <= 0)) ||
                                    ((hour.CompareTo(end_sessione) >= 0) && (hour.CompareTo(start_sessione2) <= 0)))
                                {
                                    return clsDatiDevice.En_StateTurno.SelezionatoInCollaborazione;
                                }
                            }
                            else
                            {
                                // Same day: strictly after the end and up to end plus
                                // IMinCollabAfter; end 14:00 with 30 minutes excludes 14:00 and
                                // includes 14:30.
                                if ((DateTime.Now > Ext_DT_TurnoFin) && (DateTime.Now <= Ext_DT_TurnoFin.AddMinutes(Ext_Turno.IMinCollabAfter)))
                                {
                                    return clsDatiDevice.En_StateTurno.SelezionatoInCollaborazione;
                                }
                            }
                        }
                    }
                    if (clsFunz.IsTurnoAttivo(Ext_Turno))
                        return clsDatiDevice.En_StateTurno.SelezionatoAttivo;
                    else
                        return clsDatiDevice.En_StateTurno.SelezionatoNonAttivo;
                }

                try
                {
                    DateTime Ext_DTFinTurno = clsDatiDevice.dtFineTurno;
                    // Example: dtFineTurno 18:00 gives the extraordinary state from 18:00 to 19:00
                    // inclusive.
                    if ((DateTime.Now >= Ext_DTFinTurno) && (DateTime.Now <= Ext_DTFinTurno.AddMinutes(60)))
                        return clsDatiDevice.En_StateTurno.NonSelezionatoInCollaborazioneStraordinaria;
                }
                catch { }

                return clsDatiDevice.En_StateTurno.NonSelezionato;
            }
            catch
            {

            }

            return clsDatiDevice.En_StateTurno.NonSelezionato;
        }

        /// <summary>
        /// Chooses the formula in GetTolleranza.
        /// </summary>
        private enum En_TipoTolleranza {
            RegistrazioneAlPosteggio = 0,
            DeRegistrazioneAlPosteggio_PosVer = 1,
            DeRegistrazioneAlPosteggio_NoPosVer = 2
        
        }
        /// <summary>
        /// Tolerance from GPS accuracy: 25 when accuracy is 0 or not positive, for every type.
        /// Otherwise 25 / accuracy * 10 truncated and capped at 25 for registration and verified
        /// deregistration, or 50 / accuracy * 10 capped at 50 when unverified. Example: accuracy 5
        /// gives 50, capped to 25; accuracy 20 gives 12 (25 unverified); accuracy 100 gives 2 (5
        /// unverified). Worse accuracy narrows the tolerance.
        /// </summary>
        private int GetTolleranza(En_TipoTolleranza Ext_Tipo) {
            int X = 25;
            if (clsDatiDevice._currentLocation_Accuracy > 0)
            {
                switch (Ext_Tipo)
                {
                    case En_TipoTolleranza.RegistrazioneAlPosteggio:
                        X = (int)((25f / clsDatiDevice._currentLocation_Accuracy) * 10);
                        if (X > 25)
                            X = 25;
                        break;
                    case En_TipoTolleranza.DeRegistrazioneAlPosteggio_PosVer:
                        X = (int)((25f / clsDatiDevice._currentLocation_Accuracy) * 10);
                        if (X > 25)
                            X = 25;
                        break;
                    case En_TipoTolleranza.DeRegistrazioneAlPosteggio_NoPosVer:
                        X = (int)((50f / clsDatiDevice._currentLocation_Accuracy) * 10);
                        if (X > 50)
                            X = 50;
                        break;
                }


            }

            return X;
        }
        #endregion


        #region "--- TextToSpeech ---"
        void TextToSpeech.IOnInitListener.OnInit([GeneratedEnum] OperationResult status)
        {
            // On Error the engine gets the device default locale; on Success it is set to Italian
            // with pitch and rate at 1.
            if (status == OperationResult.Error)
                textToSpeech.SetLanguage(Java.Util.Locale.Default);
            if (status == OperationResult.Success)
            {
                textToSpeech.SetLanguage(Java.Util.Locale.Italian);
                textToSpeech.SetPitch(1);
                textToSpeech.SetSpeechRate(1);
            }
        }
        #endregion

        protected void _AllarmOnLongClick(object sender, EventArgs eventArgs)
        {
            // The timestamp recorded here is what the armed window and the blink period in
            // EseguiCodaComandi measure from.
            Prv_DTLastAllarme = DateTime.Now;
            StartActivity(new Intent(this, typeof(zalnonixSfondo)));
        }

        /// <summary>
        /// Activates the alarm: the flag makes the kernel blink txtSiglaTaxi, the code text gets
        /// the alarm colour and MSG_LIBERO gets the help text. With both coordinates non-zero one
        /// reverse-geocoded address is tried; a lookup error, no result or an address containing
        /// "?" leaves the message without a place. InviaMessaggioInCentrale is then queued.
        /// </summary>
        private void AllarmeSicurezza()
        {
            try
            {
                clsDatiDevice.InAllarmeSicurezza = true;
                Prv_DTLastAllarme = DateTime.Now;


                txtSiglaTaxi.SetTextColor(Color.ParseColor("#FF2301"));

                string ADDRESSLINE1 = "";
                clsDatiDevice.MSG_LIBERO = "Situazione di pericolo. Richiesta d'aiuto!";
                if (clsDatiDevice._gpLatitudine != 0 && clsDatiDevice._gpLongitudine != 0) {
                    Geocoder geocoder = new Geocoder(this, Java.Util.Locale.Italian);
                    // Without network the address lookup throws: the alarm then goes without it.
                    IList<Address> addresses = null;
                    try { addresses = geocoder.GetFromLocation(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, 1); }
                    catch { }

                    if (addresses != null)
                    {
                        try
                        {
                            // The first address line and the locality are joined with a space; an
                            // empty result list throws on index 0 and is swallowed.
                            ADDRESSLINE1 = addresses[0].GetAddressLine(0) + " " + addresses[0].Locality;
                        }
                        catch { }
                    }

                    if (ADDRESSLINE1 != "")
                        if (ADDRESSLINE1.IndexOf('?') == -1)
                            clsDatiDevice.MSG_LIBERO = clsDatiDevice.MSG_LIBERO + "\nMi trovo in: " + ADDRESSLINE1;
                }

                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.InviaMessaggioInCentrale);

            }
            catch { }

        }
    }
}
