using System;
using System.Timers;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content.PM;
using Android.Content;

namespace talvalix {
    /// <summary>
    /// Taximeter USB log: the accessory state, the meter state, the meter data (DATI_AIT) and the
    /// last entries of clsUSBTassametro._ArrayLog, refreshed every second. NoHistory keeps this
    /// screen off the back stack.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", ScreenOrientation = ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true)]
    public class zalnonixUSBLog : Activity {
        private System.Timers.Timer Prv_oTimerRefreshUI;


        //----Layout
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;
        private RelativeLayout rlPanel;
        //-------------------
        private TextView lblStatoUSB;
        private TextView txtStatoUSB;
        //-------------------
        private TextView lblTassametro;
        private TextView txtTassametro;
        //-------------------
        private TextView lblNSerie;
        private TextView txtNSerie;
        //-------------------
        private TextView lblVersionSw;
        private TextView txtVersionSw;
        //-------------------
        private TextView lblNImpulsi;
        private TextView txtNImpulsi;
        //-------------------
        private TextView lblOdometro;
        private TextView txtOdometro;
        //-------------------
        private TextView lblDevioLuci;
        private TextView txtDevioLuci;
        //-------------------
        private TextView lblLog;
        private ListView lswLog;
        //-------------------

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            //Set our view from the "zalnonixUSBLog" layout resource
            SetContentView(Resource.Layout.zalnonixUSBLog);

            //Find our controls
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            lblStatoUSB = FindViewById<TextView>(Resource.Id.lblStatoUSB);
            txtStatoUSB = FindViewById<TextView>(Resource.Id.txtStatoUSB);
            lblTassametro = FindViewById<TextView>(Resource.Id.lblTassametro);
            txtTassametro = FindViewById<TextView>(Resource.Id.txtTassametro);
            lblNSerie = FindViewById<TextView>(Resource.Id.lblNSerie);
            txtNSerie = FindViewById<TextView>(Resource.Id.txtNSerie);
            lblVersionSw = FindViewById<TextView>(Resource.Id.lblVersionSw);
            txtVersionSw = FindViewById<TextView>(Resource.Id.txtVersionSw);
            lblNImpulsi = FindViewById<TextView>(Resource.Id.lblNImpulsi);
            txtNImpulsi = FindViewById<TextView>(Resource.Id.txtNImpulsi);
            lblOdometro = FindViewById<TextView>(Resource.Id.lblOdometro);
            txtOdometro = FindViewById<TextView>(Resource.Id.txtOdometro);
            lblDevioLuci = FindViewById<TextView>(Resource.Id.lblDevioLuci);
            txtDevioLuci = FindViewById<TextView>(Resource.Id.txtDevioLuci);
            lblLog = FindViewById<TextView>(Resource.Id.lblLog);
            lswLog = FindViewById<ListView>(Resource.Id.lswLog);


            //Apply controls resizing
            rlFill = clsResize.rPanelMain(rlFill);   //--Finestra di sfondo
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            //-------------------
            lblStatoUSB = clsResize.rTextView(lblStatoUSB);
            txtStatoUSB = clsResize.rTextView(txtStatoUSB);
            lblTassametro = clsResize.rTextView(lblTassametro);
            txtTassametro = clsResize.rTextView(txtTassametro);
            lblNSerie = clsResize.rTextView(lblNSerie);
            txtNSerie = clsResize.rTextView(txtNSerie);
            lblVersionSw = clsResize.rTextView(lblVersionSw);
            txtVersionSw = clsResize.rTextView(txtVersionSw);
            lblNImpulsi = clsResize.rTextView(lblNImpulsi);
            txtNImpulsi = clsResize.rTextView(txtNImpulsi);
            lblOdometro = clsResize.rTextView(lblOdometro);
            txtOdometro = clsResize.rTextView(txtOdometro);
            lblDevioLuci = clsResize.rTextView(lblDevioLuci);
            txtDevioLuci = clsResize.rTextView(txtDevioLuci);
            lblLog = clsResize.rTextView(lblLog);
            lswLog = clsResize.rListView(lswLog);

            //Set events handler
            imgClose.Click += new EventHandler(imgClose_OnClick);

            //Inizializzo
            txtTitolo.Text = "LOG TASSAMETRO USB";
            lblStatoUSB.Text = "STATO USB";
            lblTassametro.Text = "TASSAMETRO";
            lblNSerie.Text = "N. SERIE";
            lblVersionSw.Text = "VERSIONE SW";
            lblNImpulsi.Text = "N. IMPULSI";
            lblOdometro.Text = "ODOMETRO";
            lblDevioLuci.Text = "DEVIO LUCI";
            lblLog.Text = "LOG";

            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so
            // every tick is marshalled through RunOnUiThread before touching any view.
            Prv_oTimerRefreshUI = new System.Timers.Timer(1000); //1000ms = 1sec
            Prv_oTimerRefreshUI.Elapsed += new ElapsedEventHandler(OnTimerRefreshUIEvent);
            Prv_oTimerRefreshUI.AutoReset = true;
            Prv_oTimerRefreshUI.Start();

            // The adapter starts from an empty list; RefreshUI casts it back to
            // zalnonixComandiAdapter on every tick and fills it with the USB log.
            List<string> lstLog = new List<string>();
            lswLog.Adapter = new zalnonixComandiAdapter(this, lstLog);
            // First refresh runs immediately so the screen is filled without waiting one second.
            RefreshUI();
        }
        public override bool OnKeyDown([GeneratedEnum] Android.Views.Keycode keyCode, KeyEvent e) {
            //Disabilito il Tasto BACK
            switch (keyCode) {
                case Keycode.Back:
                    return false;
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }
        public override void OnAttachedToWindow() {
            //Applico flags per schermo intero, schermo sempre acceso e visualizzazione sopra il blocco schermo
            Window.AddFlags(WindowManagerFlags.DismissKeyguard | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.Fullscreen);
            base.OnAttachedToWindow();
        }
        protected override void OnResume() {
            base.OnResume();
            if (Prv_oTimerRefreshUI != null) Prv_oTimerRefreshUI.Start();
        }
        /// <summary>
        /// Stopping on pause keeps the timer from refreshing views while the screen is not visible.
        /// </summary>
        protected override void OnPause() {
            base.OnPause();
            if (Prv_oTimerRefreshUI != null) Prv_oTimerRefreshUI.Stop();
        }
        protected override void OnDestroy() {
            if (Prv_oTimerRefreshUI != null) {
                Prv_oTimerRefreshUI.Stop();
                Prv_oTimerRefreshUI.Close();
                Prv_oTimerRefreshUI.Dispose();
                Prv_oTimerRefreshUI = null;
            }
            base.OnDestroy();
        }
        private void OnTimerRefreshUIEvent(Object source, ElapsedEventArgs e) {
            //Refresh UI
            RunOnUiThread(() => {
                // A tick can still arrive after OnDestroy; by then the timer is gone.
                if (Prv_oTimerRefreshUI == null) return;
                RefreshUI();
            });
        }
        private void RefreshUI() {
            // Green once the meter is streaming data, red in every other accessory state.
            if (clsDatiDevice._USBAccessoryState == clsDatiDevice.En_USBAccessoryState.InRicezione) {
                rlTop.SetBackgroundColor(Color.ParseColor("#4C9141"));
                imgClose.SetBackgroundColor(Color.ParseColor("#4C9141"));
            } else {
                rlTop.SetBackgroundColor(Color.ParseColor("#B32821"));
                imgClose.SetBackgroundColor(Color.ParseColor("#B32821"));
            }
            // Same upper-case names that clsUSBTassametro writes into the log on each change.
            txtStatoUSB.Text = clsDatiDevice._USBAccessoryState.ToString().ToUpper();
            txtTassametro.Text = clsDatiDevice._tsTassametro.ToString().ToUpper();

            txtNSerie.Text = clsDatiDevice.DATI_AIT.NSerie;
            txtVersionSw.Text = clsDatiDevice.DATI_AIT.VersionSw;
            txtNImpulsi.Text = clsDatiDevice.DATI_AIT.NImpulsi.ToString();
            txtOdometro.Text = clsDatiDevice.DATI_AIT.Odometro.ToString();
            txtDevioLuci.Text = clsDatiDevice.DATI_AIT.DevioLuci ? "SI" : "NO";

            ((zalnonixComandiAdapter)lswLog.Adapter).RefreshListUSBLOG();
        }
        /// <summary>
        /// The timer is stopped before Finish so no further refresh is queued for a closing
        /// activity.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs) {
            Prv_oTimerRefreshUI.Stop();
            this.Finish();
        }
    }
}
