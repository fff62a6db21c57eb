/*
 * Ticket-type choice screen: the user enters a code in txtCodice and presses one of four buttons.
 * Two buttons store the trimmed code in clsDatiDevice.CodiceTicket and queue a verification
 * command, VerTicket8888 or VerTicketURI, passing this activity. The third button stores the code
 * in TICKET_ALTRI.TXID, resets the related fields and opens zalnonixTCKTicketALTRI. The fourth
 * queues GetTCKElenco and closes. NoHistory keeps the screen out of the back stack once it is
 * left.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Java.Net;
using Android.Content.PM;
using Android.Telephony;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixTCKSelTipo : Activity
    {
        #region dichiarazione variabili
        // dichiaro i controlli che mi serviranno per l'activity
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;

        RelativeLayout rlPanel;

        /// <summary>
        /// lblSpazio and lblDes are only looked up and resized; no code here sets their text.
        /// </summary>
        TextView lblSpazio;
        Button btnTicket8888;
        Button btnTicketALTRI;
        Button btnTicketURI;
        Button btnVerificaTicket;

        TextView lblDes;
        TextView txtCodice;
        #endregion
        #region eventi
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // setto il layout per l'activity
            SetContentView(Resource.Layout.zalnonixTCKSelTipo);

            // setto i controlli
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);
            btnTicket8888 = FindViewById<Button>(Resource.Id.btnTicket8888);
            btnTicketURI = FindViewById<Button>(Resource.Id.btnTicketURI);
            btnTicketALTRI = FindViewById<Button>(Resource.Id.btnTicketALTRI);
            btnVerificaTicket = FindViewById<Button>(Resource.Id.btnVerificaTicket);
            lblDes = FindViewById<TextView>(Resource.Id.lblDes);
            txtCodice = FindViewById<TextView>(Resource.Id.txtCodice);

            // gestisco il resize dei layout
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblSpazio = clsResize.rTextView(lblSpazio);
            btnTicket8888 = clsResize.rButton(btnTicket8888);
            btnTicketURI = clsResize.rButton(btnTicketURI);
            btnTicketALTRI = clsResize.rButton(btnTicketALTRI);
            btnVerificaTicket = clsResize.rButton(btnVerificaTicket);
            lblDes = clsResize.rTextView(lblDes);
            txtCodice = clsResize.rTextView(txtCodice);

            // setto gli eventi
            imgClose.Click += imgClose_OnClick;

            btnTicket8888.Click += btnTicket8888_OnClick;
            btnTicketURI.Click += btnTicketURI_OnClick;
            btnTicketALTRI.Click += btnTicketALTRI_OnClick;
            btnVerificaTicket.Click += btnVerificaTicket_OnClick;
            // Keeps the soft keyboard hidden when the screen opens, even though txtCodice takes
            // input.
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
        }

        #region override
        /// <summary>
        /// Back is swallowed by returning false without calling the base handler; Power exits the
        /// application before the base handler runs.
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

        /// <summary>Override on attached ti window</summary>
        public override void OnAttachedToWindow()
        {
            // Runs the screen full-screen, keeps it on, and shows it over the lock screen while
            // dismissing the keyguard.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }
        #endregion

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // chiudo
            Finish();
        }

        protected void btnTicket8888_OnClick(object sender, EventArgs eventArgs)
        {
            // The reception ID is reset to 0 before each verification attempt, even when the code
            // turns out to be blank.
            clsDatiDevice._IDRicezioneTicket = 0;
            clsDatiDevice.CodiceTicket = txtCodice.Text.Trim();
            // A code that is empty or only whitespace queues nothing and gives no feedback. The
            // screen stays open while the command is pending.
            if (clsDatiDevice.CodiceTicket.Trim() != "")
            {
                // vado a verifcare il ticket
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.VerTicket8888, this);
            }

        }

        protected void btnTicketURI_OnClick(object sender, EventArgs eventArgs)
        {
            // Same flow as the other verification button; it differs only in the command it
            // queues.
            clsDatiDevice._IDRicezioneTicket = 0;
            clsDatiDevice.CodiceTicket = txtCodice.Text.Trim();
            if (clsDatiDevice.CodiceTicket.Trim() != "")
            {
                // vado a verifcare il ticket
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.VerTicketURI, this);
            }
        }

        protected void btnTicketALTRI_OnClick(object sender, EventArgs eventArgs)
        {
            // pulisco
            clsDatiDevice._IDRicezioneTicket = 0;

            // TXID receives the trimmed code; a blank code leaves the screen unchanged.
            clsDatiDevice.TICKET_ALTRI.TXID = txtCodice.Text.Trim();
            if (clsDatiDevice.TICKET_ALTRI.TXID.Trim() != "")
            {
                // chimo l'activity per gestire i ticket ALTRI e la relativa interfaccia
                clsDatiDevice.TICKET_ALTRI.IDProvenienza = 0;
                clsDatiDevice.TICKET_ALTRI.MNImporto = 0;
                clsDatiDevice.TXString = "";

                // The next screen is started before this one finishes, so the user moves straight
                // to it.
                this.StartActivity(typeof(zalnonixTCKTicketALTRI));
                Finish();
            }
        }

        protected void btnVerificaTicket_OnClick(object sender, EventArgs eventArgs)
        {
            // chiamo l'elenco dei ticket
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetTCKElenco, this);
            Finish();
        }
        #endregion


    }
}
