/*
 * Lets the user pick an origin for the voucher in clsDatiDevice.TICKET_ALTRI, enter an amount and
 * send it, or delete a received voucher. OnCreate lists the descriptions of
 * clsDatiDevice.ArrayTicketPROVENIENZE in array order, so a row position is also an index into
 * that array; OnItemClick records the position in Prv_ItemSelectedPosition and enables confirm.
 * btnConferma_OnClick uses that index to store IDProvenienza, parses and stores the amount, then
 * asks for confirmation before queuing SetTicketALTRI.
 */
using System;
using System.IO;
using System.Collections.Generic;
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
    public class zalnonixTCKTicketALTRI : Activity, AdapterView.IOnItemClickListener
    {
        RelativeLayout rlFill = null;
        RelativeLayout rlTop = null;
        ImageButton imgClose = null;
        TextView txtTitolo = null;

        RelativeLayout rlPanel = null;
        TextView lblCodice = null;
        TextView txtCodice = null;
        ListView lswProvenienze = null;
        TextView lblImporto = null;
        EditText mskImporto = null;
        Button btnConferma = null;
        Button btnElimina = null;

        /// <summary>
        /// Stays -1 until a row is picked; confirm is enabled only in the two places that also set
        /// this to a row index, so btnConferma_OnClick never sees -1.
        /// </summary>
        private int Prv_ItemSelectedPosition = -1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.obj_Ticket_ALTRI);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblCodice = FindViewById<TextView>(Resource.Id.lblCodice);
            txtCodice = FindViewById<TextView>(Resource.Id.txtCodice);
            lswProvenienze = FindViewById<ListView>(Resource.Id.lswProvenienze);
            lblImporto = FindViewById<TextView>(Resource.Id.lblImporto);
            mskImporto = FindViewById<EditText>(Resource.Id.mskImporto);
            btnConferma = FindViewById<Button>(Resource.Id.btnConferma);
            btnElimina = FindViewById<Button>(Resource.Id.btnElimina);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblCodice = clsResize.rTextView(lblCodice);
            txtCodice = clsResize.rTextView(txtCodice);
            lswProvenienze = clsResize.rListView(lswProvenienze);
            lblImporto = clsResize.rTextView(lblImporto);
            mskImporto = clsResize.rEditText(mskImporto);
            btnConferma = clsResize.rButton(btnConferma);
            btnElimina = clsResize.rButton(btnElimina);

            imgClose.Click += imgClose_OnClick;
            btnConferma.Click += btnConferma_OnClick;
            // Confirm stays disabled until an origin is chosen: a row is clicked, or a received
            // voucher's saved origin is restored below.
            btnConferma.Enabled = false;

            lswProvenienze.OnItemClickListener = this;

            if (clsDatiDevice._IDRicezioneTicket > 0)
                btnElimina.Visibility = ViewStates.Visible;
            else
                btnElimina.Visibility = ViewStates.Invisible;

            // SelectedIndex ends as the position of the last description equal to
            // clsDatiDevice.TXString, or -1 if none matches; for descriptions A, B, A and TXString
            // A it is 2.
            int ITEM_N = 0;
            int SelectedIndex = -1;
            List<string> prvNames = new List<string>();
            foreach (clsDatiDevice.TicketPROVENIENZE _item in clsDatiDevice.ArrayTicketPROVENIENZE)
            {
                prvNames.Add(string.Format("{0}", _item.TXDescrizione));
                
                if (_item.TXDescrizione == clsDatiDevice.TXString)
                    SelectedIndex = ITEM_N;

                ITEM_N++;
            }
            lswProvenienze.Adapter = new zalnonixProvenienzeAdapter(this, prvNames);

            txtCodice.Text = clsDatiDevice.TICKET_ALTRI.TXID;
            // The amount is formatted as currency in the current culture, then the euro sign and
            // surrounding spaces are removed; under it-IT, 1234.5 becomes "1.234,50 €" and then
            // "1.234,50".
            mskImporto.Text = clsDatiDevice.TICKET_ALTRI.MNImporto.ToString("C").Replace("€", "").Trim();

            // For an already received voucher, the saved origin is checked, added to the code
            // label, and the list is hidden so the origin cannot be changed; confirm is enabled
            // so the voucher can be sent again.
            if (clsDatiDevice._IDRicezioneTicket > 0)
            {
                RunOnUiThread(() =>
                {
                    // If TXString matches no description, nothing is restored: the list stays
                    // visible and confirm stays disabled until a row is clicked.
                    if (SelectedIndex > -1)
                    {
                        lswProvenienze.SetItemChecked(SelectedIndex, true);
                        Prv_ItemSelectedPosition = SelectedIndex;
                        txtCodice.Text = clsDatiDevice.TICKET_ALTRI.TXID + " - " + clsDatiDevice.TXString;
                        lswProvenienze.Visibility = ViewStates.Invisible;
                        btnConferma.Enabled = true;
                    }
                });
            }

            btnElimina.Click += btnElimina_OnClick;
        }
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back returns false before the base handler runs, so its base handling is skipped;
            // Home calls clsFunz.ExitApplication and the key still reaches the base handler
            // afterward.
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
            // These flags let the window appear over the lock screen with the screen turned on and
            // kept on.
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
        /// <summary>
        /// Called by the list for each row click because this activity is set as its
        /// OnItemClickListener; clicking another row replaces the stored position.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            Prv_ItemSelectedPosition = position;
            btnConferma.Enabled = true;
        }

        protected void btnConferma_OnClick(object sender, System.EventArgs eventArgs)
        {
            // The origin is stored before the amount is checked, so a rejected or unparseable
            // amount still leaves the new IDProvenienza in TICKET_ALTRI.
            clsDatiDevice.TICKET_ALTRI.IDProvenienza = ((clsDatiDevice.TicketPROVENIENZE)clsDatiDevice.ArrayTicketPROVENIENZE[Prv_ItemSelectedPosition]).IDProvenienza;

            try
            {
                // This check parses with the phone's culture; an empty or non-numeric field throws
                // and is caught below, and zero or negative values end the click silently.
                if (Convert.ToDecimal(mskImporto.Text) <= 0)
                    return;

                // A dot is read as the decimal comma, or as a thousands mark when the text has a
                // comma ("1.234,50", as a received voucher's amount is shown); the comma is the
                // decimal mark whatever the phone's language, matching the other voucher forms.
                clsDatiDevice.TICKET_ALTRI.MNImporto = Convert.ToDecimal(mskImporto.Text.Replace(".", mskImporto.Text.Contains(",") ? "" : ","), new System.Globalization.CultureInfo("it-IT"));
            }
            catch
            {
                return;
            }

            // Unlike the 8888 form, both values are already in TICKET_ALTRI when this dialog
            // opens, so ANNULLA does not undo them.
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
            // Queued only from the SI button, once TICKET_ALTRI holds both the origin and the
            // amount.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetTicketALTRI, this);
        }

        protected void btnElimina_OnClick(object sender, System.EventArgs eventArgs)
        {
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
            // Reached only from SI in the delete dialog, whose button is shown only when
            // _IDRicezioneTicket is above zero.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.EliminaTicket, this);
        }
    }
}
