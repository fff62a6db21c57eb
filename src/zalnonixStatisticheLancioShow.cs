/*
 * Shows a full-screen landscape page with the day's launch statistics held in
 * clsDatiDevice.DATI_STATISTICA. OnCreate binds and resizes every widget and builds the title from
 * the statistic's date, adding its update time when one is present. It then copies the posteggio
 * records into ListaPosteggi, hands that list to a zalnonixStatisticheLancioCard adapter, and
 * fills the five totals. DATI_STATISTICA is read once during OnCreate, so it must be filled before
 * this activity starts, and the page shows that snapshot. The close button finishes the activity,
 * Back skips the base key handling, and Power is passed to clsFunz.ExitApplication.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    /// <summary>
    /// NoHistory keeps the activity out of the back stack once the user leaves it, and
    /// SensorLandscape holds it in landscape in either direction.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Theme = "@android:style/Theme.NoTitleBar", Icon = "@drawable/Icon", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape)]
    public class zalnonixStatisticheLancioShow: Activity
    {
        //Campi Grafici
        RelativeLayout rlFill;
        /// <summary>
        /// These are the page header widgets; rlFill is resized as the main panel, and rlTop and
        /// rlPanel as child panels.
        /// </summary>
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel;

        /// <summary>
        /// These labels come from the activity's own layout and share their ids with the list row
        /// layout; this class resizes them but sets no text on them.
        /// </summary>
        TextView lblPosteggio;
        TextView lblOra00;
        TextView lblOra01;
        TextView lblOra02;
        TextView lblOra03;
        TextView lblOra04;
        TextView lblOra05;
        TextView lblOra06;
        TextView lblOra07;
        TextView lblOra08;
        TextView lblOra09;
        TextView lblOra10;
        TextView lblOra11;
        TextView lblOra12;
        TextView lblOra13;
        TextView lblOra14;
        TextView lblOra15;
        TextView lblOra16;
        TextView lblOra17;
        TextView lblOra18;
        TextView lblOra19;
        TextView lblOra20;
        TextView lblOra21;
        TextView lblOra22;
        TextView lblOra23;

        /// <summary>
        /// Each total has a caption label and a value label ending in V, and only the V labels
        /// receive numbers.
        /// </summary>
        TextView lblTotale;
        TextView lblTotaleV;

        TextView lblTotaleEvase;
        TextView lblTotaleEvaseV;

        TextView lblTotAutomatico;
        TextView lblTotAutomaticoV;

        TextView lblTotManuale;
        TextView lblTotManualeV;

        TextView lblTotInevase;
        TextView lblTotInevaseV;

        ListView lstPosteggi;

        /// <summary>
        /// Filled once in OnCreate and then read by the adapter through the same reference.
        /// </summary>
        List<Ret_StatisticaPosteggio> ListaPosteggi = new List<Ret_StatisticaPosteggio>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // The layout must be set before any FindViewById call, since the lookups search the
            // content view.
            SetContentView(Resource.Layout.SchermataStatisticaLancio);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            // The close button is the view with id imgBack.
            imgClose = FindViewById<ImageButton>(Resource.Id.imgBack);
            txtTitolo = FindViewById<TextView>(Resource.Id.textViewTitle);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            lstPosteggi = FindViewById<ListView>(Resource.Id.listViewPosteggio);

            lblPosteggio = FindViewById<TextView>(Resource.Id.lblPosteggio);
            lblOra00 = FindViewById<TextView>(Resource.Id.lblOra00);
            lblOra01 = FindViewById<TextView>(Resource.Id.lblOra01);
            lblOra02 = FindViewById<TextView>(Resource.Id.lblOra02);
            lblOra03 = FindViewById<TextView>(Resource.Id.lblOra03);
            lblOra04 = FindViewById<TextView>(Resource.Id.lblOra04);
            lblOra05 = FindViewById<TextView>(Resource.Id.lblOra05);
            lblOra06 = FindViewById<TextView>(Resource.Id.lblOra06);
            lblOra07 = FindViewById<TextView>(Resource.Id.lblOra07);
            lblOra08 = FindViewById<TextView>(Resource.Id.lblOra08);
            lblOra09 = FindViewById<TextView>(Resource.Id.lblOra09);
            lblOra10 = FindViewById<TextView>(Resource.Id.lblOra10);
            lblOra11 = FindViewById<TextView>(Resource.Id.lblOra11);
            lblOra12 = FindViewById<TextView>(Resource.Id.lblOra12);
            lblOra13 = FindViewById<TextView>(Resource.Id.lblOra13);
            lblOra14 = FindViewById<TextView>(Resource.Id.lblOra14);
            lblOra15 = FindViewById<TextView>(Resource.Id.lblOra15);
            lblOra16 = FindViewById<TextView>(Resource.Id.lblOra16);
            lblOra17 = FindViewById<TextView>(Resource.Id.lblOra17);
            lblOra18 = FindViewById<TextView>(Resource.Id.lblOra18);
            lblOra19 = FindViewById<TextView>(Resource.Id.lblOra19);
            lblOra20 = FindViewById<TextView>(Resource.Id.lblOra20);
            lblOra21 = FindViewById<TextView>(Resource.Id.lblOra21);
            lblOra22 = FindViewById<TextView>(Resource.Id.lblOra22);
            lblOra23 = FindViewById<TextView>(Resource.Id.lblOra23);

            lblTotale = FindViewById<TextView>(Resource.Id.lblTotale);
            lblTotaleV = FindViewById<TextView>(Resource.Id.lblTotaleV);

            lblTotaleEvase = FindViewById<TextView>(Resource.Id.lblTotaleEvase);
            lblTotaleEvaseV = FindViewById<TextView>(Resource.Id.lblTotaleEvaseV);

            lblTotAutomatico = FindViewById<TextView>(Resource.Id.lblTotAutomatico);
            lblTotAutomaticoV = FindViewById<TextView>(Resource.Id.lblTotAutomaticoV);

            lblTotManuale = FindViewById<TextView>(Resource.Id.lblTotManuale);
            lblTotManualeV = FindViewById<TextView>(Resource.Id.lblTotManualeV);

            lblTotInevase = FindViewById<TextView>(Resource.Id.lblTotInevase);
            lblTotInevaseV = FindViewById<TextView>(Resource.Id.lblTotInevaseV);

            // Resizing runs once here, after all lookups, and the value each clsResize call
            // returns replaces its field.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);

            lblPosteggio = clsResize.rTextView(lblPosteggio);
            lblOra00 = clsResize.rTextView(lblOra00);
            lblOra01 = clsResize.rTextView(lblOra01);
            lblOra02 = clsResize.rTextView(lblOra02);
            lblOra03 = clsResize.rTextView(lblOra03);
            lblOra04 = clsResize.rTextView(lblOra04);
            lblOra05 = clsResize.rTextView(lblOra05);
            lblOra06 = clsResize.rTextView(lblOra06);
            lblOra07 = clsResize.rTextView(lblOra07);
            lblOra08 = clsResize.rTextView(lblOra08);
            lblOra09 = clsResize.rTextView(lblOra09);
            lblOra10 = clsResize.rTextView(lblOra10);
            lblOra11 = clsResize.rTextView(lblOra11);
            lblOra12 = clsResize.rTextView(lblOra12);
            lblOra13 = clsResize.rTextView(lblOra13);
            lblOra14 = clsResize.rTextView(lblOra14);
            lblOra15 = clsResize.rTextView(lblOra15);
            lblOra16 = clsResize.rTextView(lblOra16);
            lblOra17 = clsResize.rTextView(lblOra17);
            lblOra18 = clsResize.rTextView(lblOra18);
            lblOra19 = clsResize.rTextView(lblOra19);
            lblOra20 = clsResize.rTextView(lblOra20);
            lblOra21 = clsResize.rTextView(lblOra21);
            lblOra22 = clsResize.rTextView(lblOra22);
            lblOra23 = clsResize.rTextView(lblOra23);

            lblTotale = clsResize.rTextView(lblTotale);
            lblTotaleV = clsResize.rTextView(lblTotaleV);

            lblTotaleEvase = clsResize.rTextView(lblTotaleEvase);
            lblTotaleEvaseV = clsResize.rTextView(lblTotaleEvaseV);

            lblTotAutomatico = clsResize.rTextView(lblTotAutomatico);
            lblTotAutomaticoV = clsResize.rTextView(lblTotAutomaticoV);

            lblTotManuale = clsResize.rTextView(lblTotManuale);
            lblTotManualeV = clsResize.rTextView(lblTotManualeV);

            lblTotInevase = clsResize.rTextView(lblTotInevase);
            lblTotInevaseV = clsResize.rTextView(lblTotInevaseV);

            lstPosteggi = clsResize.rListView(lstPosteggi);

            imgClose.Click += imgClose_OnClick;

            // Example: with Data D and DataAggiornamento T the title reads "STATISTICA DI LANCIO
            // DEL GIORNO D / AGGIORNATA ALLE: T"; when DataAggiornamento is empty the suffix is
            // left off.
            txtTitolo.Text = "STATISTICA DI LANCIO DEL GIORNO " + clsDatiDevice.DATI_STATISTICA.Data;
            if (clsDatiDevice.DATI_STATISTICA.DataAggiornamento != "") txtTitolo.Text += " / AGGIORNATA ALLE: " + clsDatiDevice.DATI_STATISTICA.DataAggiornamento;

            //Lista Posteggi
            Ret_StatisticaPosteggio item;
            // TotArrayPosteggi, not the array's own length, sets how many records are copied, so
            // it must not exceed the size of ArrayPosteggi; entries beyond it are ignored.
            for (int cnt = 0; cnt < clsDatiDevice.DATI_STATISTICA.TotArrayPosteggi; cnt++)
            {
                item = clsDatiDevice.DATI_STATISTICA.ArrayPosteggi[cnt];
                ListaPosteggi.Add(item);
            }

            // The list view is looked up again here, and this reference, not the one returned by
            // rListView, receives the adapter and the click handler.
            lstPosteggi = FindViewById<ListView>(Resource.Id.listViewPosteggio);

            lstPosteggi.Adapter = new zalnonixStatisticheLancioCard(this, ListaPosteggi);
            // Rows respond to taps, but the handler has an empty body, so tapping a row changes
            // nothing.
            lstPosteggi.ItemClick += OnListItemClick;

            //Valori
            lblTotaleV.Text = clsDatiDevice.DATI_STATISTICA.Totale.ToString();
            // Totals are shown with plain ToString, with no formatting or label text added.
            lblTotaleEvaseV.Text = clsDatiDevice.DATI_STATISTICA.TotaleEvase.ToString();
            lblTotAutomaticoV.Text = clsDatiDevice.DATI_STATISTICA.TotAutomatico.ToString();
            lblTotManualeV.Text = clsDatiDevice.DATI_STATISTICA.TotManuale.ToString();
            lblTotInevaseV.Text = clsDatiDevice.DATI_STATISTICA.TotaleInevase.ToString();

        }

        /// <summary>
        /// Click Tasto Back
        /// </summary>
        /// <param name="keyCode"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // For Back the method returns false without calling the base method, so the base
            // activity's handling of that key does not run from here.
            switch (keyCode)
            {
                case Keycode.Back:
                    //Disabilitato
                    return false;
                // After clsFunz.ExitApplication the switch breaks and the Power event still goes
                // on to the base handler.
                case Keycode.Power:
                    //Apertura dialog per spegnere app
                    clsFunz.ExitApplication(this);
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Ridimensionamento finestra
        /// </summary>
        public override void OnAttachedToWindow()
        {
            //Dimensiona la pagina alla grandezza dello schermo
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            // Together with Fullscreen, these flags keep the screen on while the page is shown,
            // let it appear over the lock screen, and ask to dismiss a non-secure keyguard; all
            // are added before the base call.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        //Evento Null solo perchè serve per la connect
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Bound to imgClose in OnCreate; Finish ends the activity, and because of NoHistory it is
        /// not kept to return to.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            //Esce
            Finish();
        }
    }
}
