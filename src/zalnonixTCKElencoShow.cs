/*
 * Lists the entries of clsDatiDevice.ArrayTicket with their total and, on close, queues
 * ShowMenuTicket and ends. OnCreate copies every entry into ListaTicket while adding up Importo,
 * writes the sum to txtTotale, and hands the list to a zalnonixTCKElencoCard adapter. The shared
 * array is read only in OnCreate, so entries added to it later do not appear until the screen is
 * opened again.
 */
using System;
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
    /// <summary>
    /// NoHistory keeps the activity out of the back stack once the user leaves it, and Nosensor
    /// makes the orientation ignore the device's sensor.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Nosensor)]
    public class zalnonixTCKElencoShow : Activity
    {
        RelativeLayout rlFill = null;
        RelativeLayout rlTop = null;
        ImageButton imgClose = null;
        TextView txtTitolo = null;
        RelativeLayout rlPanel = null;
        TextView lblData = null;
        TextView lblCodice = null;
        TextView lblTipo = null;
        TextView lblImporto = null;
        ListView lstTicket = null;
        TextView lblTotale = null;
        TextView txtTotale = null;
        /// <summary>
        /// Built only in OnCreate and passed to the adapter as it is.
        /// </summary>
        List<clsDatiDevice.TicketInElenco> ListaTicket = new List<clsDatiDevice.TicketInElenco>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.obj_TicketShow);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblData = FindViewById<TextView>(Resource.Id.lblData);
            lblCodice = FindViewById<TextView>(Resource.Id.lblCodice);
            lblTipo = FindViewById<TextView>(Resource.Id.lblTipo);
            lblImporto = FindViewById<TextView>(Resource.Id.lblImporto);
            lstTicket = FindViewById<ListView>(Resource.Id.lstTicketInfo);
            lblTotale = FindViewById<TextView>(Resource.Id.lblTotale);
            txtTotale = FindViewById<TextView>(Resource.Id.txtTotale);

            // Each clsResize result is stored back into its field, and this sizing runs before any
            // data or handler is attached.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblData = clsResize.rTextView(lblData);
            lblCodice = clsResize.rTextView(lblCodice);
            lblTipo = clsResize.rTextView(lblTipo);
            lblImporto = clsResize.rTextView(lblImporto);
            lstTicket = clsResize.rListView(lstTicket);
            lblTotale = clsResize.rTextView(lblTotale);
            txtTotale = clsResize.rTextView(txtTotale);

            imgClose.Click += imgClose_OnClick;

            decimal dcmTotale = 0;
            // _temp is a value type, since its fields are assigned without construction before it
            // is added, so each Add stores a separate copy and reusing it in later passes does not
            // change earlier rows. Each ArrayTicket element is cast to TicketInElenco, and an
            // element of another type would throw InvalidCastException.
            clsDatiDevice.TicketInElenco _temp;
            int I;
            for (I = 0; I <= (clsDatiDevice.ArrayTicket.Count - 1); I++)
            {
                _temp.IDRicezioneTicket = ((clsDatiDevice.TicketInElenco)clsDatiDevice.ArrayTicket[I]).IDRicezioneTicket;
                _temp.Data = ((clsDatiDevice.TicketInElenco)clsDatiDevice.ArrayTicket[I]).Data;
                _temp.Codice = ((clsDatiDevice.TicketInElenco)clsDatiDevice.ArrayTicket[I]).Codice;
                _temp.Tipo = ((clsDatiDevice.TicketInElenco)clsDatiDevice.ArrayTicket[I]).Tipo;
                _temp.Importo = ((clsDatiDevice.TicketInElenco)clsDatiDevice.ArrayTicket[I]).Importo;
                dcmTotale = dcmTotale + _temp.Importo;

                ListaTicket.Add(_temp);
            }

            // The sum uses the current culture's currency pattern; for entries of 5.00 and 7.50 it
            // shows 12.50 in that pattern, and an empty array shows zero.
            txtTotale.Text = dcmTotale.ToString("C");

            lstTicket = FindViewById<ListView>(Resource.Id.lstTicketInfo);
            lstTicket.Adapter = new zalnonixTCKElencoCard(this, ListaTicket);
            lstTicket.ItemClick += OnListItemClick;
        }
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back returns false before the base handler runs, so the base handling of that key is
            // skipped; Home calls clsFunz.ExitApplication and then still passes the key on to the
            // base handler.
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
            // These flags let the window show over the lock screen, dismiss the keyguard, turn the
            // screen on and keep it on while this activity is shown.
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.TurnScreenOn);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnAttachedToWindow();
        }
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

        }
        protected void imgClose_OnClick(object sender, System.EventArgs eventArgs)
        {
            // ShowMenuTicket is queued with no argument before the activity finishes.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowMenuTicket, null);

            Finish();
        }
    }
}
