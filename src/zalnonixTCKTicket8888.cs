/*
 * Shows the voucher held in clsDatiDevice.TICKET_8888 and lets the user send an amount for it or
 * delete it. OnCreate fills the labels, then three switches on ITipologia, IStato and BLAnnullato
 * set the status text, whether the amount field is editable and whether the send button shows; a
 * later switch can override an earlier one, so their order decides the result. Sending parses the
 * amount, asks for confirmation, writes it into TICKET_8888 and queues SetTicket8888 with this
 * activity, while deleting is offered only when clsDatiDevice._IDRicezioneTicket is above zero and
 * queues EliminaTicket after its own confirmation.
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
using Android.Provider;
using Android.Net;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Nosensor)]
    public class zalnonixTCKTicket8888 : Activity
    {
        RelativeLayout rlTop = null;
        ImageButton imgClose = null;
        TextView txtTitolo = null;

        RelativeLayout rlPanel = null;
        TextView lblTXID = null;
        TextView txtTXID = null;
        TextView lblCliente = null;
        TextView txtCliente = null;
        TextView lblTipologiaStato = null;
        TextView txtTipologiaStato = null;
        TextView txtAnnullato = null;
        TextView lblImporto = null;
        EditText mskImporto = null;
        Button btnInvia = null;
        Button btnElimina = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.obj_Ticket_8888);

            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblTXID = FindViewById<TextView>(Resource.Id.lblTXID);
            txtTXID = FindViewById<TextView>(Resource.Id.txtTXID);
            lblCliente = FindViewById<TextView>(Resource.Id.lblCliente);
            txtCliente = FindViewById<TextView>(Resource.Id.txtCliente);
            lblTipologiaStato = FindViewById<TextView>(Resource.Id.lblTipologiaStato);
            txtTipologiaStato = FindViewById<TextView>(Resource.Id.txtTipologiaStato);
            txtAnnullato = FindViewById<TextView>(Resource.Id.txtAnnullato);
            lblImporto = FindViewById<TextView>(Resource.Id.lblImporto);
            mskImporto = FindViewById<EditText>(Resource.Id.mskImporto);
            btnInvia = FindViewById<Button>(Resource.Id.btnInvia);
            btnElimina = FindViewById<Button>(Resource.Id.btnElimina);

            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);

            rlPanel = clsResize.rPanelChild(rlPanel);
            lblTXID = clsResize.rTextView(lblTXID);
            txtTXID = clsResize.rTextView(txtTXID);
            lblCliente = clsResize.rTextView(lblCliente);
            txtCliente = clsResize.rTextView(txtCliente);
            lblTipologiaStato = clsResize.rTextView(lblTipologiaStato);
            txtTipologiaStato = clsResize.rTextView(txtTipologiaStato);
            txtAnnullato = clsResize.rTextView(txtAnnullato);
            lblImporto = clsResize.rTextView(lblImporto);
            mskImporto = clsResize.rEditText(mskImporto);
            btnInvia = clsResize.rButton(btnInvia);
            btnElimina = clsResize.rButton(btnElimina);

            txtTXID.Text = clsDatiDevice.TICKET_8888.TXID;
            txtCliente.Text = clsDatiDevice.TICKET_8888.Cliente;
            txtTipologiaStato.Text = "";

            // Delete shows only for a voucher whose _IDRicezioneTicket is above zero; zero or a
            // negative value hides the button but keeps its layout space.
            if (clsDatiDevice._IDRicezioneTicket > 0)
                btnElimina.Visibility = ViewStates.Visible;
            else
                btnElimina.Visibility = ViewStates.Invisible;

            // Each listed case ends its text with " / " so the IStato text can be appended; a
            // value not listed leaves the text empty and the field and button as the layout sets
            // them.
            switch (clsDatiDevice.TICKET_8888.ITipologia)
            {
                case 0:     //NON DEFINITA
                    txtTipologiaStato.Text = "NON DEFINITA / ";
                    mskImporto.Enabled = false;
                    btnInvia.Visibility = ViewStates.Invisible;
                    break;
                case 1:     //AL CONSUMO
                    txtTipologiaStato.Text = "AL CONSUMO / ";
                    mskImporto.Enabled = true;
                    btnInvia.Visibility = ViewStates.Visible;
                    break;
                case 3:     //PREPAGATO
                    txtTipologiaStato.Text = "PREPAGATO / ";
                    mskImporto.Enabled = false;
                    btnInvia.Visibility = ViewStates.Visible;
                    break;
            }

            // Worked case: ITipologia 1 with IStato 3 gives "AL CONSUMO / RIENTRATO IN CENTRALE"
            // with a locked field and no send button, while ITipologia 3 with IStato 4 re-enables
            // the field that the first switch had locked.
            switch (clsDatiDevice.TICKET_8888.IStato)
            {
                case 1: //NON ANCORA ASSEGNATO A CLIENTE
                    txtTipologiaStato.Text += "NON ANCORA ASSEGNATO A CLIENTE";
                    break;
                case 2: //IN CIRCOLO
                    txtTipologiaStato.Text += "IN CIRCOLO";
                    break;
                case 3: //RIENTRATO IN CENTRALE
                    txtTipologiaStato.Text += "RIENTRATO IN CENTRALE";
                    mskImporto.Enabled = false;
                    btnInvia.Visibility = ViewStates.Invisible;
                    break;
                case 4: //GIA' COMUNICATO
                    txtTipologiaStato.Text += "GIA' COMUNICATO";
                    mskImporto.Enabled = true;
                    btnInvia.Visibility = ViewStates.Visible;
                    break;
            }

            // This switch runs last, so a value of 1 locks the field and hides send whatever the
            // two earlier switches chose.
            switch (clsDatiDevice.TICKET_8888.BLAnnullato)
            {
                case 0: //VALIDO
                    txtAnnullato.Text = "";
                    break;
                case 1: //ANNULLATO
                    txtAnnullato.Text = "*** TICKET ANNULLATO ***";
                    mskImporto.Enabled = false;
                    btnInvia.Visibility = ViewStates.Invisible;
                    break;
            }

            // With the field locked, the soft keyboard is kept hidden so it does not open for a
            // field that cannot be edited.
            if (mskImporto.Enabled == false)
                this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            // MNImporto is written with the current culture; an editable field with a zero amount
            // is emptied so the user types a fresh value.
            mskImporto.Text = clsDatiDevice.TICKET_8888.MNImporto.ToString();
            if (mskImporto.Enabled && (clsDatiDevice.TICKET_8888.MNImporto == 0))
                mskImporto.Text = "";

            //SECURE CONVERSIONE
            if ((mskImporto.Text.Length >= 6) && (mskImporto.Text.IndexOf(",") != -1))
            {
                // When the text has a comma and at least six characters, the last two characters
                // are dropped: "12,3400" becomes "12,34", while "12,50" stays as it is because it
                // has only five.
                mskImporto.Text = mskImporto.Text.Substring(0, mskImporto.Text.Length - 2);
            }

            imgClose.Click += imgClose_OnClick;
            btnInvia.Click += btnInvia_OnClick;
            btnElimina.Click += btnElimina_OnClick;
        }
        /// <summary>
        /// Back returns false without reaching the base handler, so that key's base handling does
        /// not run; Home calls clsFunz.ExitApplication and then falls through to the base handler.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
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
            decimal ldImporto;
            try
            {
                // This first check parses with the phone's culture; text that does not parse,
                // including an empty field, throws and is caught below, and zero or negative
                // values also end the click with no message.
                if (Convert.ToDecimal(mskImporto.Text) <= 0)
                    return;

                // A dot is read as the decimal comma, or as a thousands mark when the text has a
                // comma ("1.234,50"); the comma is the decimal mark whatever the phone's language.
                ldImporto = Convert.ToDecimal(mskImporto.Text.Replace(".", mskImporto.Text.Contains(",") ? "" : ","), new System.Globalization.CultureInfo("it-IT"));
            } catch
            {
                return;
            }

            // The amount is written to TICKET_8888 only on SI, so choosing ANNULLA leaves the
            // shared voucher data as it was.
            AlertDialog alert = new AlertDialog.Builder(this).Create();
            alert.SetTitle("CONFERMA");
            alert.SetMessage("Conferma l'invio?");
            alert.SetCancelable(false);
            alert.SetCanceledOnTouchOutside(false);
            alert.SetButton("SI", (c, ev) =>
            {
                clsDatiDevice.TICKET_8888.MNImporto = ldImporto;
                ConfermaInvio();
            });
            alert.SetButton2("ANNULLA", (c, ev) =>
            {

            });
            alert.Show();
        }
        private void ConfermaInvio()
        {
            // Called from the SI handler just after MNImporto is stored, so TICKET_8888 already
            // holds the new amount when SetTicket8888 is queued with this activity.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetTicket8888, this);
        }

        protected void btnElimina_OnClick(object sender, System.EventArgs eventArgs)
        {
            // Delete uses the same non-cancellable confirmation as send: back presses and touches
            // outside do not close it, so SI or ANNULLA must be chosen.
            AlertDialog alert = new AlertDialog.Builder(this).Create();
            alert.SetTitle("CONFERMA");
            alert.SetMessage("Conferma la cancellazione del Ticket?");
            alert.SetCancelable(false);
            alert.SetCanceledOnTouchOutside(false);
            alert.SetButton("SI", (c, ev) =>
            {
                ConfermaCancellazione();
            });
            alert.SetButton2("ANNULLA", (c, ev) =>
            {

            });
            alert.Show();
        }
        private void ConfermaCancellazione()
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.EliminaTicket, this);
        }
    }
}
