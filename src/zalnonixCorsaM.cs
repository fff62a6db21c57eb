/*
 * Shows the action menu for the current ride and turns each button press into a command queued
 * through clsDatiDevice.AddCommand, closing the screen right after. OnCreate looks up the views,
 * passes each through clsResize and keeps the returned view, wires the click handlers, and hides
 * the parking-priority button when clsDatiDevice._prIDPosteggioReg is nonzero. The handlers keep
 * no state of their own; what they do depends on the static clsDatiDevice fields read at click
 * time. The Back key is swallowed and Power exits the app, so the screen is left only through one
 * of its buttons.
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
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    /// <summary>
    /// NoHistory drops the activity from the back stack once the user navigates away, so it is not
    /// returned to after another screen opens; every handler also calls Finish itself.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixCorsaM : Activity
    {
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;
        private RelativeLayout rlPanel;
        private TextView lblSpazio;

        private Button btnConfermaPrelevamento;
        private Button btnMancatoPrelevamento;
        private Button btnSollecitaCliente;
        private Button btnPrioritaPosteggio;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layForm02);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);

            btnConfermaPrelevamento = FindViewById<Button>(Resource.Id.btnConfermaPrelevamento);
            btnMancatoPrelevamento = FindViewById<Button>(Resource.Id.btnMancatoPrelevamento);
            btnSollecitaCliente = FindViewById<Button>(Resource.Id.btnSollecitaCliente);
            btnPrioritaPosteggio = FindViewById<Button>(Resource.Id.btnPrioritaPosteggio);

            // clsResize returns the view to keep, so each field is reassigned before the events
            // are wired, and the handlers attach to the returned objects.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblSpazio = clsResize.rTextView(lblSpazio);

            btnConfermaPrelevamento = clsResize.rButton(btnConfermaPrelevamento);
            btnMancatoPrelevamento = clsResize.rButton(btnMancatoPrelevamento);
            btnSollecitaCliente = clsResize.rButton(btnSollecitaCliente);
            btnPrioritaPosteggio = clsResize.rButton(btnPrioritaPosteggio);


            imgClose.Click += imgClose_OnClick;
            btnConfermaPrelevamento.Click += btnConfermaPrelevamento_OnClick;
            btnMancatoPrelevamento.Click += btnMancatoPrelevamento_OnClick;
            btnSollecitaCliente.Click += btnSollecitaCliente_OnClick;
            btnPrioritaPosteggio.Click += BtnPrioritaPosteggio_Click;

            // Invisible rather than Gone keeps the button's space in the layout. The click handler
            // repeats the same check, so a nonzero _prIDPosteggioReg never queues a priority
            // command.
            if (clsDatiDevice._prIDPosteggioReg != 0)
            {
                btnPrioritaPosteggio.Visibility = ViewStates.Invisible;
            }

            // Keeps the soft keyboard hidden whenever this window gets focus.
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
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
        /// Closing without choosing an action queues ShowCorsa, so the ride screen is requested
        /// again as this menu goes away.
        /// </summary>
        protected void imgClose_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowCorsa);
            this.Finish();
        }
        /// <summary>
        /// The three ride actions pass this activity along with the command, unlike the close
        /// button. They then finish at once without waiting for the command's result.
        /// </summary>
        protected void btnConfermaPrelevamento_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaConfermaPrelevamento, this);
            this.Finish();
        }

        protected void btnMancatoPrelevamento_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaMancatoPrelevamento, this);
            this.Finish();
        }

        protected void btnSollecitaCliente_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaSollecitaCliente, this);
            this.Finish();
        }
        private void BtnPrioritaPosteggio_Click(object sender, EventArgs e)
        {
            // Acts only when no parking registration is recorded; otherwise the click just closes
            // the screen.
            if (clsDatiDevice._prIDPosteggioReg == 0)
            {
                if (clsDatiDevice.prioritaPosteggio.idPriorita > 0) {
                    
                    // Remaining priority time in seconds. With dtInizio 10:00:00 and tempoValidita
                    // 300 the priority expires at 10:05:00. At 10:03:20 rv is 100 and the priority
                    // screen is shown; at 10:05:10 rv is -10 and a new priority is requested.
                    DateTime dtScaduta = clsDatiDevice.prioritaPosteggio.dtInizio.AddSeconds(clsDatiDevice.prioritaPosteggio.tempoValidita);
                    int rv = Convert.ToInt32((dtScaduta - DateTime.Now).TotalSeconds);
                    // An rv of exactly 0 counts as expired. When idPriorita is not positive there
                    // is no active priority, and a new one is requested directly.
                    if (rv <= 0)
                    {
                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetPrioritaAlPosteggio, this);
                    }
                    else
                    {
                        clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowPrioritaPosteggio);
                    }
                }else
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetPrioritaAlPosteggio, this);
            }

            this.Finish();
        }
    }
}
