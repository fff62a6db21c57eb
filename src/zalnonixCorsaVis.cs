/*
 * Shows the details of a ride, read once from clsDatiDevice.CorsaVis.DatiCorsa, and keeps the
 * screen open until clsDatiDevice.CorsaNoTaxiSelezionata becomes null. OnCreate fills the five
 * value fields, then starts a one-second repeating timer whose handler checks that field and
 * finishes the activity when it is null. The texts are not refreshed afterwards, so changes to the
 * ride data show only when the screen is created again. OnDestroy stops and releases the timer,
 * and the close button finishes the activity without queuing any command.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Net.Sockets;
using System.Timers;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixCorsaVis : Activity
    {
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;
        private RelativeLayout rlPanel;
        private TextView lblIndirizzo;
        private TextView lblPrimoPosteggio;
        private TextView txtPrimoPosteggio;
        private TextView txtIndirizzo;
        private TextView lblCliente;
        private TextView txtCliente;
        private TextView lblOpzioni;
        private TextView txtOpzioni;
        private TextView lblNote;
        private TextView txtNote;

        /// <summary>
        /// Repeating one-second poll, started in OnCreate and released and set to null in
        /// OnDestroy.
        /// </summary>
        private System.Timers.Timer Prv_oTimer;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layForm04);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            lblIndirizzo = FindViewById<TextView>(Resource.Id.lblIndirizzo);
            lblPrimoPosteggio = FindViewById<TextView>(Resource.Id.lblPrimoPosteggio);
            txtPrimoPosteggio = FindViewById<TextView>(Resource.Id.txtPrimoPosteggio);
            txtIndirizzo = FindViewById<TextView>(Resource.Id.txtIndirizzo);
            lblCliente = FindViewById<TextView>(Resource.Id.lblCliente);
            txtCliente = FindViewById<TextView>(Resource.Id.txtCliente);
            lblOpzioni = FindViewById<TextView>(Resource.Id.lblOpzioni);
            txtOpzioni = FindViewById<TextView>(Resource.Id.txtOpzioni);
            lblNote = FindViewById<TextView>(Resource.Id.lblNote);
            txtNote = FindViewById<TextView>(Resource.Id.txtNote);

            // clsResize returns the view to keep, so each field is replaced by its result before
            // any text is set.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);

            lblIndirizzo = clsResize.rTextView(lblIndirizzo);
            lblPrimoPosteggio = clsResize.rTextView(lblPrimoPosteggio);
            txtPrimoPosteggio = clsResize.rTextView(txtPrimoPosteggio);
            txtIndirizzo = clsResize.rTextView(txtIndirizzo);
            lblCliente = clsResize.rTextView(lblCliente);
            txtCliente = clsResize.rTextView(txtCliente);
            lblOpzioni = clsResize.rTextView(lblOpzioni);
            txtOpzioni = clsResize.rTextView(txtOpzioni);
            lblNote = clsResize.rTextView(lblNote);
            txtNote = clsResize.rTextView(txtNote);


            // The values are copied once here; later changes to CorsaVis do not reach these views.
            txtPrimoPosteggio.Text = clsDatiDevice.CorsaVis.DatiCorsa.NomePrimoPosteggio;
            txtIndirizzo.Text = clsDatiDevice.CorsaVis.DatiCorsa.Indirizzo;
            txtCliente.Text = clsDatiDevice.CorsaVis.DatiCorsa.Cliente;
            txtOpzioni.Text = clsDatiDevice.CorsaVis.DatiCorsa.Opzioni;
            txtNote.Text = clsDatiDevice.CorsaVis.DatiCorsa.Note;

            imgClose.Click += imgClose_OnClick;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            // AutoReset keeps it firing every 1000 ms until it is stopped.
            Prv_oTimer = new System.Timers.Timer(1000);
            Prv_oTimer.Elapsed += OnTimer;
            Prv_oTimer.AutoReset = true;
            Prv_oTimer.Start();
        }

        private void OnTimer(Object source, ElapsedEventArgs e)
        {
            // A null selected ride closes the screen; while the ride stays set, each tick does
            // nothing.
            if (clsDatiDevice.CorsaNoTaxiSelezionata == null)
            {
                this.Finish();
            }
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    // Returning false without calling base keeps Back from finishing the activity.
                    return false;             //false lo ignoro il pulsante BACK
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            //Impedisco alla status bar di apparire
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            //Mantiene lo schermo sempre acceso
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            //Mostra la finestra anche con lo schermo bloccato
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            //Sblocca il blocco schermo
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            //Chiamato quando la view è attaccata alla window

            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Stop prevents new ticks, then the timer is closed, disposed and set to null, so a second
        /// call skips the block.
        /// </summary>
        protected override void OnDestroy()
        {
            if (Prv_oTimer != null)
            {
                Prv_oTimer.Stop();
                Prv_oTimer.Close();
                Prv_oTimer.Dispose();
                Prv_oTimer = null;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Closing only finishes; nothing is queued, unlike the ride menu's close button.
        /// </summary>
        protected void imgClose_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            this.Finish();
        }
    }
}
