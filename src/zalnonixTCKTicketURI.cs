/*
 * Shows the voucher in clsDatiDevice.TICKET_URI and sends it once an amount, mskPartenza and
 * mskDestinazione are filled in. OnCreate fills the code, message and amount from TICKET_URI;
 * btnInvia_OnClick checks the three fields, writes them into TICKET_URI before asking for
 * confirmation, and queues SetTicketURI with this activity when SI is chosen.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static System.Net.Mime.MediaTypeNames;
using Android.Graphics;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Nosensor)]
    public class zalnonixTCKTicketURI : Activity
    {
        RelativeLayout rlTop = null;
        ImageButton imgClose = null;
        TextView txtTitolo = null;

        RelativeLayout rlPanel = null;
        TextView lblTXID = null;
        TextView txtTXID = null;
        TextView lblDescrizione = null;
        TextView txtDescrizione = null;
        TextView lblImporto = null;
        EditText mskImporto = null;
        EditText mskPartenza = null;
        EditText mskDestinazione = null;
        Button btnInvia = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.obj_Ticket_URI);

            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblTXID = FindViewById<TextView>(Resource.Id.lblTXID);
            txtTXID = FindViewById<TextView>(Resource.Id.txtTXID);
            lblDescrizione = FindViewById<TextView>(Resource.Id.lblDescrizione);
            txtDescrizione = FindViewById<TextView>(Resource.Id.txtDescrizione);
            lblImporto = FindViewById<TextView>(Resource.Id.lblImporto);
            mskImporto = FindViewById<EditText>(Resource.Id.mskImporto);
            mskPartenza = FindViewById<EditText>(Resource.Id.mskPartenza);
            mskDestinazione = FindViewById<EditText>(Resource.Id.mskDestinazione);
            btnInvia = FindViewById<Button>(Resource.Id.btnInvia);

            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);

            rlPanel = clsResize.rPanelChild(rlPanel);
            lblTXID = clsResize.rTextView(lblTXID);
            txtTXID = clsResize.rTextView(txtTXID);
            lblDescrizione = clsResize.rTextView(lblDescrizione);
            txtDescrizione = clsResize.rTextView(txtDescrizione);
            lblImporto = clsResize.rTextView(lblImporto);
            mskImporto = clsResize.rEditText(mskImporto);
            mskPartenza = clsResize.rEditText(mskPartenza);
            mskDestinazione = clsResize.rEditText(mskDestinazione);
            btnInvia = clsResize.rButton(btnInvia);

            txtTXID.Text = clsDatiDevice.TICKET_URI.TXID;
            txtDescrizione.Text = clsDatiDevice.TICKET_URI.TXMessaggio;
            mskImporto.Text = clsDatiDevice.TICKET_URI.MNImporto.ToString();

            // mskImporto.Enabled is read as the layout leaves it, since nothing here changes it;
            // when enabled, a zero amount empties the field so the user types a fresh value.
            if (mskImporto.Enabled && (clsDatiDevice.TICKET_URI.MNImporto == 0))
                mskImporto.Text = "";

            //SECURE CONVERSIONE
            if ((mskImporto.Text.Length >= 6) && (mskImporto.Text.IndexOf(",") != -1))
            {
                // With a comma and at least six characters, the last two characters are dropped:
                // "7,5000" becomes "7,50".
                mskImporto.Text = mskImporto.Text.Substring(0, mskImporto.Text.Length - 2);
            }

            imgClose.Click += imgClose_OnClick;
            btnInvia.Click += btnInvia_OnClick;
        }
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back returns false without calling the base handler, so that key's base handling is
            // skipped; Home calls clsFunz.ExitApplication and then goes on to the base handler.
            switch (keyCode)
            {
                case Keycode.Back:
                    return (false);
                case Keycode.Home:
                    clsFunz.ExitApplication(this);
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }
        public override void OnAttachedToWindow()
        {
            // The window is shown over the lock screen, the keyguard is dismissed, and the screen
            // is turned on and kept on.
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.TurnScreenOn);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnAttachedToWindow();
        }

        //#####BUTTONS#####//
        protected void imgClose_OnClick(object sender, System.EventArgs eventArgs)
        {
            Finish();
        }
        protected void btnInvia_OnClick(object sender, System.EventArgs eventArgs)
        {
            try
            {
                // Each check returns silently: an empty or non-numeric amount throws and is
                // caught, zero or negative stops here, and so does a blank or whitespace-only
                // mskPartenza or mskDestinazione.
                if (Convert.ToDecimal(mskImporto.Text) <= 0)
                    return;
            }
            catch
            {
                return;
            }

            try
            {
                if (mskPartenza.Text.Trim() == "")
                    return;
            }
            catch
            {
                return;
            }

            try
            {
                if (mskDestinazione.Text.Trim() == "")
                    return;
            }
            catch
            {
                return;
            }


            // This parse uses the phone's culture after turning every dot into a comma, not the
            // fixed it-IT culture of the other forms; under it-IT, "12.5" becomes "12,5" and so
            // 12.5.
            clsDatiDevice.TICKET_URI.MNImporto = Convert.ToDecimal(mskImporto.Text.Replace(".", ","));
            // The three values are stored before the dialog opens, so choosing ANNULLA leaves them
            // in TICKET_URI.
            clsDatiDevice.TICKET_URI.TXPartenza = mskPartenza.Text;
            clsDatiDevice.TICKET_URI.TXDestinazione = mskDestinazione.Text;

            AlertDialog alert = new AlertDialog.Builder(this).Create();
            alert.SetTitle("CONFERMA");
            alert.SetMessage("Conferma l'invio?");
            alert.SetCancelable(false);
            alert.SetCanceledOnTouchOutside(false);
            alert.SetButton("SI", (c, ev) =>
            {
                ConfermaInvio();
            });
            alert.SetButton2("ANNULLA", (c, ev) =>
            {

            });
            alert.Show();
        }
        private void ConfermaInvio()
        {
            // Runs only from SI, so TICKET_URI already holds the checked values when SetTicketURI
            // is queued.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetTicketURI, this);
        }
    }
}
