/*
 * Shows a landscape status screen that mirrors the shared static state in clsDatiDevice:
 * connection, network type, server, fleet, counters, launch code, current operation and the queued
 * command list. OnCreate binds the controls from the Gprs layout and passes each one through
 * clsResize. It then wires the click handlers, writes the one-shot fields, resets the live
 * counters, paints the visibility buttons and starts a one-second timer. Each timer tick hops onto
 * the UI thread and calls RefreshUI, which re-reads clsDatiDevice and repaints the live fields.
 * OnResume starts the timer and OnPause stops it. Tapping one of the two visibility labels writes
 * the shared flag, queues a RefreshDataMobile command and closes the screen.
 */
using System;
using System.Timers;
using System.Xml.Serialization;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content.PM;
using Android.Content;
using Android.Net;

namespace talvalix {
    /// <summary>
    /// Landscape only, with no title bar; NoHistory keeps the activity out of the back stack once
    /// the user leaves it, so returning here always goes through OnCreate again.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", ScreenOrientation = ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true)]
    public class zalnonixGprs : Activity {
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so its
        /// handler must marshal before touching any view.
        /// </summary>
        private System.Timers.Timer Prv_oTimerRefreshUI;


        //----Layout
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;
        private RelativeLayout rlPanel;
        //-------------------
        private TextView lblStatoconnessione;
        private TextView txtStatoconnessione;
        //-------------------
        private TextView lblStatoVisibilita;
        private TextView lblVisibile;
        private TextView lblNonVisibile;
        //-------------------
        private TextView lblVersion;
        private TextView txtVersion;
        //-------------------
        private TextView lblServer;
        private TextView txtServer;
        //-------------------
        private TextView lblFlotta;
        private TextView txtFlotta;
        //-------------------
        private TextView lblNumPost;
        private TextView txtNumPost;
        //-------------------
        private TextView lblRicercaAutomatica;
        private TextView txtRicercaAutomatica;
        //----------------
        private TextView lblCodiceLancio;
        private TextView txtCodiceLancio;
        //----------------
        private TextView lblUSER;
        private TextView txtUSER;
        //-------------------
        private TextView txtOperazioneCorrente;
        private TextView lblComandi;
        private ListView lswComandiInCoda;
        //-------------------

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            //Set our view from the "Gprs" layout resource
            SetContentView(Resource.Layout.Gprs);

            //Find our controls
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            lblStatoconnessione = FindViewById<TextView>(Resource.Id.lblStatoconnessione);
            txtStatoconnessione = FindViewById<TextView>(Resource.Id.txtStatoconnessione);

            lblStatoVisibilita = FindViewById<TextView>(Resource.Id.lblStatoVisibilita);
            lblVisibile = FindViewById<TextView>(Resource.Id.lblVisibile);
            lblNonVisibile = FindViewById<TextView>(Resource.Id.lblNonVisibile);

            lblVersion = FindViewById<TextView>(Resource.Id.lblVersion);
            txtVersion = FindViewById<TextView>(Resource.Id.txtVersion);

            lblServer = FindViewById<TextView>(Resource.Id.lblServer);
            txtServer = FindViewById<TextView>(Resource.Id.txtServer);

            lblFlotta = FindViewById<TextView>(Resource.Id.lblFlotta);
            txtFlotta = FindViewById<TextView>(Resource.Id.txtFlotta);

            lblNumPost = FindViewById<TextView>(Resource.Id.lblNumPost);
            txtNumPost = FindViewById<TextView>(Resource.Id.txtNumPost);

            lblRicercaAutomatica = FindViewById<TextView>(Resource.Id.lblRicercaAutomatica);
            txtRicercaAutomatica = FindViewById<TextView>(Resource.Id.txtRicercaAutomatica);

            lblCodiceLancio = FindViewById<TextView>(Resource.Id.lblCodiceLancio);
            txtCodiceLancio = FindViewById<TextView>(Resource.Id.txtCodiceLancio);

            lblUSER = FindViewById<TextView>(Resource.Id.lblUSER);
            txtUSER = FindViewById<TextView>(Resource.Id.txtUSER);

            txtOperazioneCorrente = FindViewById<TextView>(Resource.Id.txtOperazioneCorrente);
            lblComandi = FindViewById<TextView>(Resource.Id.lblComandi);
            lswComandiInCoda = FindViewById<ListView>(Resource.Id.lswComandiInCoda);


            //Apply controls resizing
            rlFill = clsResize.rPanelMain(rlFill);   //--Finestra di sfondo
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            //-------------------
            lblStatoconnessione = clsResize.rTextView(lblStatoconnessione);
            txtStatoconnessione = clsResize.rTextView(txtStatoconnessione);
            //-------------------
            lblStatoVisibilita = clsResize.rTextView(lblStatoVisibilita);
            lblVisibile = clsResize.rTextView(lblVisibile);
            lblNonVisibile = clsResize.rTextView(lblNonVisibile);
            //-------------------
            lblVersion = clsResize.rTextView(lblVersion);
            txtVersion = clsResize.rTextView(txtVersion);
            //-------------------
            lblServer = clsResize.rTextView(lblServer);
            txtServer = clsResize.rTextView(txtServer);
            //-------------------
            lblFlotta = clsResize.rTextView(lblFlotta);
            txtFlotta = clsResize.rTextView(txtFlotta);
            //-------------------
            lblNumPost = clsResize.rTextView(lblNumPost);
            txtNumPost = clsResize.rTextView(txtNumPost);
            //-------------------
            lblRicercaAutomatica = clsResize.rTextView(lblRicercaAutomatica);
            txtRicercaAutomatica = clsResize.rTextView(txtRicercaAutomatica);
            //---------------------
            lblCodiceLancio = clsResize.rTextView(lblCodiceLancio);
            txtCodiceLancio = clsResize.rTextView(txtCodiceLancio);
            //---------------------
            lblUSER = clsResize.rTextView(lblUSER);
            txtUSER = clsResize.rTextView(txtUSER);
            //---------------------
            txtOperazioneCorrente = clsResize.rTextView(txtOperazioneCorrente);
            lblComandi = clsResize.rTextView(lblComandi);
            lswComandiInCoda = clsResize.rListView(lswComandiInCoda);


            //Set events handler
            imgClose.Click += new EventHandler(imgClose_OnClick);
            lblVisibile.Click += new EventHandler(lblVisibile_OnClick);
            lblNonVisibile.Click += new EventHandler(lblNonVisibile_OnClick);
            


            //Inizializzo
            txtUSER.Text = clsDatiDevice._dtUSER;
            txtVersion.Text = clsDatiDevice.Version;
            // The server label is set only when the IP equals one of the two constants; any other
            // IP leaves whatever text the layout defines.
            if (clsDatiDevice._ccIp == clsDatiDevice.IP_SVILUPPO) txtServer.Text = "SVILUPPO";
            if (clsDatiDevice._ccIp == clsDatiDevice.IP_PRODUZIONE) txtServer.Text = "TALVALIX";
            txtFlotta.Text = clsDatiDevice.TXFlotta;

            // Resets the shared values RefreshUI reads, so the screen shows dashes until new data
            // arrives. Code 0 matches no case in the RefreshUI switch, so the launch-code text is
            // left as it was.
            clsDatiDevice.TXNumPost = "- - -";
            clsDatiDevice.TXStepRicercaAttivi = "- - -";
            clsDatiDevice.ICodiceLancio = 0;

            
            // Settings are requested only when already connected; when offline nothing is queued
            // and the dashes stay.
            if (clsDatiDevice._ccConnesso) clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetSetting, null);
            // The selected choice gets a green or red background with white text, and the other is
            // greyed out. This is painted only once, because tapping either label finishes the
            // activity.
            if (clsDatiDevice._ccVisibile) {
                lblVisibile.SetBackgroundColor(Color.ParseColor("#4C9141"));
                lblVisibile.SetTextColor(Color.White);
                lblNonVisibile.SetBackgroundColor(Color.DarkGray);
                lblNonVisibile.SetTextColor(Color.Gray);
            } else {
                lblNonVisibile.SetBackgroundColor(Color.ParseColor("#B32821"));
                lblNonVisibile.SetTextColor(Color.White);
                lblVisibile.SetBackgroundColor(Color.DarkGray);
                lblVisibile.SetTextColor(Color.Gray);
            }


            // AutoReset true makes the timer fire every 1000 ms until stopped. OnResume calls
            // Start again right after OnCreate, which only re-enables the running timer.
            Prv_oTimerRefreshUI = new System.Timers.Timer(1000); //1000ms = 1sec
            Prv_oTimerRefreshUI.Elapsed += new ElapsedEventHandler(OnTimerRefreshUIEvent);
            Prv_oTimerRefreshUI.AutoReset = true;
            Prv_oTimerRefreshUI.Start();


            // The adapter starts from an empty list; RefreshUI casts the adapter back to
            // zalnonixComandiAdapter on every tick, so it must stay that type or the cast throws.
            List<string> lstComandi = new List<string>();
            lswComandiInCoda.Adapter = new zalnonixComandiAdapter(this, lstComandi);
            // Fills the screen immediately instead of waiting a second for the first tick; it must
            // follow the adapter assignment because RefreshUI casts the adapter.
            RefreshUI();
        }
        /// <summary>
        /// Returning false for Back reports the key as unhandled and skips the base call, so the
        /// default back handling that would finish the activity never runs.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Android.Views.Keycode keyCode, KeyEvent e) {
            //Disabilito il Tasto BACK
            switch (keyCode) {
                case Keycode.Back:
                    return false;
                // Power calls clsFunz.ExitApplication and then still falls through to the base
                // handler.
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }
        /// <summary>
        /// The flags are added once the window exists: dismiss the keyguard, keep the screen on,
        /// show over the lock screen and hide the status bar.
        /// </summary>
        public override void OnAttachedToWindow() {
            //Applico flags per schermo intero, schermo sempre acceso e visualizzazione sopra il blocco schermo
            Window.AddFlags(WindowManagerFlags.DismissKeyguard | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.Fullscreen);
            base.OnAttachedToWindow();
        }
        protected override void OnResume() {
            base.OnResume();
            Prv_oTimerRefreshUI.Start();
        }
        /// <summary>
        /// Stopping here means no RefreshUI calls are posted while the activity is in the
        /// background or finishing.
        /// </summary>
        protected override void OnPause() {
            base.OnPause();
            Prv_oTimerRefreshUI.Stop();
        }
        /// <summary>
        /// Runs on a thread-pool thread; RunOnUiThread posts RefreshUI to the main thread, where
        /// Android views may be changed.
        /// </summary>
        private void OnTimerRefreshUIEvent(Object source, ElapsedEventArgs e) {
            //Refresh UI
            RunOnUiThread(() => {
                RefreshUI();
            });
        }
        private void RefreshUI() {
            // Green requires both conditions. For example, connected but with
            // InitializedDataCompleted still false paints red and reads NON CONNESSO. The network
            // type from GetRete is appended in both branches.
            if (clsDatiDevice._ccConnesso && clsDatiDevice.InitializedDataCompleted) {
                rlTop.SetBackgroundColor(Color.ParseColor("#4C9141"));
                imgClose.SetBackgroundColor(Color.ParseColor("#4C9141"));
                txtStatoconnessione.Text = "CONNESSO\n" + GetRete();
            } else {
                rlTop.SetBackgroundColor(Color.ParseColor("#B32821"));
                imgClose.SetBackgroundColor(Color.ParseColor("#B32821"));
                txtStatoconnessione.Text = "NON CONNESSO\n" + GetRete();
            }

            txtNumPost.Text = clsDatiDevice.TXNumPost;
            txtRicercaAutomatica.Text = clsDatiDevice.TXStepRicercaAttivi;
            // Codes 1 to 4 set both the text and the color. Any other value, including the 0 set
            // in OnCreate, leaves the previous text and color in place.
            switch (clsDatiDevice.ICodiceLancio) {
                case 1:
                    txtCodiceLancio.Text = "VERDE";
                    txtCodiceLancio.SetTextColor(Color.ParseColor("#00FF00"));
                    break;
                case 2:
                    txtCodiceLancio.Text = "GIALLO";
                    txtCodiceLancio.SetTextColor(Color.ParseColor("#FFFF00"));
                    break;
                case 3:
                    txtCodiceLancio.Text = "ROSSO";
                    txtCodiceLancio.SetTextColor(Color.ParseColor("#FF0000"));
                    break;
                case 4:
                    txtCodiceLancio.Text = "BLU";
                    txtCodiceLancio.SetTextColor(Color.ParseColor("#0000CC"));
                    break;
            }
            // The current operation and the last error message are shown on two lines; either may
            // be empty.
            txtOperazioneCorrente.Text = clsDatiDevice._ccOperazioneCorrente + "\r\n" + clsDatiDevice._ccErrorMessage;
            ((zalnonixComandiAdapter)lswComandiInCoda.Adapter).RefreshListComandiInCoda();
        }
        /// <summary>
        /// Queries the system connectivity service on every call, once per second through
        /// RefreshUI, and returns one of three fixed strings.
        /// </summary>
        protected string GetRete() {
            //Controllo la rete
            ConnectivityManager oConnectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            // ActiveNetworkInfo is null when there is no default network, which takes the RETE
            // ASSENTE branch.
            NetworkInfo oNetworkInfo = oConnectivityManager.ActiveNetworkInfo;
            if (oNetworkInfo != null && oNetworkInfo.IsConnected) {
                // The active network is connected here, so if the mobile network is not in the
                // Connected state (or the device has none) the code assumes the active one is WiFi;
                // any other transport such as ethernet or VPN is also reported as WiFi.
                NetworkInfo.State oNetworkInfoState = oConnectivityManager.GetNetworkInfo(ConnectivityType.Mobile)?.GetState();
                if (oNetworkInfoState == NetworkInfo.State.Connected) {
                    return "RETE MOBILE";
                } else {
                    return "RETE WIFI";
                }
            } else {
                return "RETE ASSENTE";
            }
        }
        /// <summary>
        /// Stops the timer before finishing, so no further ticks are posted against the closing
        /// activity.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs) {
            Prv_oTimerRefreshUI.Stop();
            this.Finish();
        }
        /// <summary>
        /// Sets the shared flag before queuing the command and passes this activity as its second
        /// argument. Finish then triggers OnPause, which stops the timer.
        /// </summary>
        protected void lblVisibile_OnClick(object sender, EventArgs eventArgs) {
            clsDatiDevice._ccVisibile = true;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobile, this);
            this.Finish();
        }
        /// <summary>
        /// Mirrors lblVisibile_OnClick with the flag set to false; the same RefreshDataMobile
        /// command is queued in both cases.
        /// </summary>
        protected void lblNonVisibile_OnClick(object sender, EventArgs eventArgs) {
            clsDatiDevice._ccVisibile = false;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobile , this);
            this.Finish();
        }

    }
}
