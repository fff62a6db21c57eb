using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    /// <summary>
    /// Lists the credits held in clsDatiDevice.ArrayCrediti with their summed amount. TipoCrediti
    /// tells which list it is: 1 accrued, 2 not yet accrued (both fill the same array). With
    /// NoHistory the screen is dropped as soon as the user leaves it.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.Landscape)]
    public class zalnonixCreditiShow : Activity
    {
        RelativeLayout rlFill = null;
        RelativeLayout rlTop = null;
        ImageButton imgClose = null;
        TextView txtTitolo = null;
        RelativeLayout rlPanel = null;
        TextView lblData = null;
        TextView lblIDCorsa = null;
        TextView lblCliente = null;
        TextView lblImporto = null;
        ListView lstCrediti = null;
        TextView lblTotale = null;
        TextView txtTotale = null;
        /// <summary>
        /// The adapter gets this list, filled once in OnCreate. Later changes to ArrayCrediti do
        /// not alter which rows are shown.
        /// </summary>
        List<clsDatiDevice.Credito> ListaCrediti = new List<clsDatiDevice.Credito>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.zalnonixCreditiShow);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblData = FindViewById<TextView>(Resource.Id.lblData);
            lblIDCorsa = FindViewById<TextView>(Resource.Id.lblIDCorsa);
            lblCliente = FindViewById<TextView>(Resource.Id.lblCliente);
            lblImporto = FindViewById<TextView>(Resource.Id.lblImporto);
            lstCrediti = FindViewById<ListView>(Resource.Id.lstCrediti);
            lblTotale = FindViewById<TextView>(Resource.Id.lblTotale);
            txtTotale = FindViewById<TextView>(Resource.Id.txtTotale);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblData = clsResize.rTextView(lblData);
            lblIDCorsa = clsResize.rTextView(lblIDCorsa);
            lblCliente = clsResize.rTextView(lblCliente);
            lblImporto = clsResize.rTextView(lblImporto);
            lstCrediti = clsResize.rListView(lstCrediti);
            lblTotale = clsResize.rTextView(lblTotale);
            txtTotale = clsResize.rTextView(txtTotale);

            imgClose.Click += imgClose_OnClick;

            // ** Intestazioni
            switch (clsDatiDevice.TipoCrediti)
            {
                // Any other TipoCrediti leaves the title text as the layout sets it.
                case 1:
                    txtTitolo.Text = "CREDITI MATURATI";
                    break;
                case 2:
                    txtTitolo.Text = "CREDITI NON MATURATI";
                    break;
            }
            // These are the column headers of the screen's own layout. The cards reuse the same
            // ids inside their separate card layout.
            lblData.Text = "DATA";
            lblIDCorsa.Text = "CORSA";
            lblCliente.Text = "CLIENTE";
            lblImporto.Text = "IMPORTO";
            lblTotale.Text = "TOTALE";

            // ** Caricamento dati
            // The total starts at zero, so an empty ArrayCrediti shows a zero amount in the
            // current culture's currency format.
            decimal dcmTotale = 0;
            // (l'array esiste solo dopo clsDatiDevice.Inizializza)
            if (clsDatiDevice.ArrayCrediti != null)
            {
                foreach (clsDatiDevice.Credito c in clsDatiDevice.ArrayCrediti)
                {
                    // Summed as decimal, so amounts add exactly: 12.50 + 7.25 gives 19.75 with no
                    // binary rounding error.
                    dcmTotale = dcmTotale + c.Importo;
                    ListaCrediti.Add(c);
                }
            }
            // Only this text is rounded to the culture's currency digits. dcmTotale itself stays
            // as summed.
            txtTotale.Text = dcmTotale.ToString("C");

            lstCrediti.Adapter = new zalnonixCreditiCard(this, ListaCrediti);
            lstCrediti.ItemClick += OnListItemClick;
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    // Back is refused because it would leave without the ShowMenuCorsaImporto that
                    // the close button queues.
                    return (false);
                case Keycode.Power:
                    // Power closes the whole application, then continues to the base handler.
                    clsFunz.ExitApplication(this);
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            this.Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Closing returns to the fare menu the credits were asked from, as zalnonixCorsaImportoShow
        /// does.
        /// </summary>
        protected void imgClose_OnClick(object sender, System.EventArgs eventArgs)
        {
            // Queued before Finish. The menu is opened by whatever runs the queue, not by this
            // screen.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowMenuCorsaImporto, null);
            Finish();
        }
    }
}
