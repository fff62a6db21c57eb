/*
 * Shows the registered drivers of a stand and, when there are any, a separate priority list. Both
 * are copied once at creation from the shared arrays in clsDatiDevice into local lists that are
 * bound to card adapters. A 100 ms timer polls clsDatiDevice.showCambiaPosizioneCoda; when the
 * flag is set, it loads the driver's current order into nuovaPosizione and opens the
 * position-change panel on the UI thread. The up and down buttons step that number through
 * selezionePosizione, and confirming stores it in clsDatiDevice.nuovaPosizioneRiordinaCoda, adds
 * the RiordinaCodaPosteggio command and closes the screen.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Views;
using Android.Content;
using Android.Graphics;
using System.Collections.Generic;
using Android.Content.PM;

namespace talvalix
{
    /// <summary>
    /// NoHistory drops the screen from the back stack once it leaves the foreground, and the screen
    /// stays in landscape while following the sensor.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixListaRegistratiShow : Activity
    {
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;

        private RelativeLayout rlPanel;

        private ListView lstRegistrati;
        private ListView lstPriorita;

        private TextView lblPosteggio;
        private TextView lblSigla;
        private TextView lblAttesa;
        /// <summary>
        /// Local copies that the card adapters read; they are filled once in OnCreate, and this
        /// class does not refresh them afterwards.
        /// </summary>
        List<clsDatiDevice.TaxistaRegistrato> ListaTaxistiRegistrati = new List<clsDatiDevice.TaxistaRegistrato>();
        List<clsDatiDevice.TaxistaRegistrato> ListaTaxistiPriorita = new List<clsDatiDevice.TaxistaRegistrato>();


        //CAMBIAPOSIZIONE
        private RelativeLayout rlCP;
        private TextView lblCPTitolo;
        private Button btnCPGiu;
        private TextView lblCPNuovaPosizione;
        private Button btnCPSu;
        private Button btnCPConferma;
        private Button btnCPAnnulla;
        /// <summary>
        /// Position number being chosen in the panel; selezionePosizione keeps it between 1 and the
        /// registered count, and it ends at 0 when that list is empty.
        /// </summary>
        int nuovaPosizione;


        //TIMER
        private System.Timers.Timer Prv_oTimer;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.zalnonixListaRegistrati);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo_info);

            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            lstRegistrati = FindViewById<ListView>(Resource.Id.lstRegistrati);
            lstPriorita = FindViewById<ListView>(Resource.Id.lstPriorita);

            lblPosteggio = FindViewById<TextView>(Resource.Id.lblPosteggio);
            lblSigla = FindViewById<TextView>(Resource.Id.lblSinteticaSigla);
            lblAttesa = FindViewById<TextView>(Resource.Id.lblSinteticaAttesa);


            rlCP = FindViewById<RelativeLayout>(Resource.Id.rlCP);
            lblCPTitolo = FindViewById<TextView>(Resource.Id.lblCPTitolo);
            btnCPGiu = FindViewById<Button>(Resource.Id.btnCPGiu);
            lblCPNuovaPosizione = FindViewById<TextView>(Resource.Id.lblCPNuovaPosizione);
            btnCPSu = FindViewById<Button>(Resource.Id.btnCPSu);
            btnCPConferma = FindViewById<Button>(Resource.Id.btnCPConferma);
            btnCPAnnulla = FindViewById<Button>(Resource.Id.btnCPAnnulla);



            // Each view passes once through the matching clsResize helper, and the returned view
            // replaces the field, so the handlers attached below bind to the returned views.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lstRegistrati = clsResize.rListView(lstRegistrati);
            lblSigla = clsResize.rTextView(lblSigla);
            lblAttesa = clsResize.rTextView(lblAttesa);

            rlCP = clsResize.rPanelChild(rlCP);
            lblCPTitolo = clsResize.rTextView(lblCPTitolo);
            btnCPSu = clsResize.rButton(btnCPSu);
            lblCPNuovaPosizione = clsResize.rTextView(lblCPNuovaPosizione);
            btnCPGiu = clsResize.rButton(btnCPGiu);
            btnCPConferma = clsResize.rButton(btnCPConferma);
            btnCPAnnulla = clsResize.rButton(btnCPAnnulla);

            lstPriorita = clsResize.rListView(lstPriorita);

            lblPosteggio = clsResize.rTextView(lblPosteggio);

            //BUTTON PER LORO
            imgClose.Click += new EventHandler(imgClose_OnClick);

            //ARRAYTAXISTIPRIORITA
            if (clsDatiDevice.ArrayTaxistiPriorita.Count > 0)
            {
                // Each shared-array element is cast to TaxistaRegistrato and copied field by field
                // into a local struct value. Declaring the local without new is legal only because
                // every field is assigned before Add.
                for (int i = 0; i < clsDatiDevice.ArrayTaxistiPriorita.Count; i++)
                {
                    clsDatiDevice.TaxistaRegistrato Taxista_priorita_in_elenco;

                    Taxista_priorita_in_elenco.idTaxista = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiPriorita[i]).idTaxista;
                    Taxista_priorita_in_elenco.Sigla = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiPriorita[i]).Sigla;
                    Taxista_priorita_in_elenco.Minuti = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiPriorita[i]).Minuti;
                    Taxista_priorita_in_elenco.PosizioneVerificata = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiPriorita[i]).PosizioneVerificata;
                    Taxista_priorita_in_elenco.InCollaborazione = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiPriorita[i]).InCollaborazione;

                    ListaTaxistiPriorita.Add(Taxista_priorita_in_elenco);

                }

                // The adapter is set only when the priority array has entries; otherwise the list
                // view is hidden and gets no adapter.
                lstPriorita.Adapter = new zalnonixListaPrioritaCardAdapter(this, ListaTaxistiPriorita);
            }
            else lstPriorita.Visibility = ViewStates.Invisible;



            // The registered list is copied the same way but without a count check, so an empty
            // array still binds the adapter below to an empty list.
            for (int i = 0; i < clsDatiDevice.ArrayTaxistiRegistrati.Count; i++)
            {
                clsDatiDevice.TaxistaRegistrato Taxista_registrato_in_elenco;

                Taxista_registrato_in_elenco.idTaxista = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiRegistrati[i]).idTaxista;
                Taxista_registrato_in_elenco.Sigla = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiRegistrati[i]).Sigla;
                Taxista_registrato_in_elenco.Minuti = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiRegistrati[i]).Minuti;
                Taxista_registrato_in_elenco.PosizioneVerificata = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiRegistrati[i]).PosizioneVerificata;
                Taxista_registrato_in_elenco.InCollaborazione = ((clsDatiDevice.TaxistaRegistrato)clsDatiDevice.ArrayTaxistiRegistrati[i]).InCollaborazione;

                ListaTaxistiRegistrati.Add(Taxista_registrato_in_elenco);
            }
            // The stand label shows the description of the stand whose ID is
            // clsDatiDevice._prIDPosteggioReg.
            lblPosteggio.Text = clsFunz.GetPosteggioByID(clsDatiDevice._prIDPosteggioReg).Descrizione;

            lstRegistrati.Adapter = new zalnonixListaRegistratiCardAdapter(this, ListaTaxistiRegistrati);
            lstRegistrati.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);


            // The position-change panel starts hidden, and only OnTimer makes it visible.
            rlCP.Visibility = ViewStates.Invisible;
            btnCPGiu.Click += new EventHandler(BtnCPGiu_Click);
            btnCPSu.Click += new EventHandler(BtnCPSu_Click);
            btnCPAnnulla.Click += new EventHandler(BtnCPAnnulla_Click);
            btnCPConferma.Click += new EventHandler(BtnCPConferma_Click);


            //TIMER PER AGGIORNAMENTO LISTA
            Prv_oTimer = new System.Timers.Timer();
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so OnTimer reaches views
            // only through RunOnUiThread. With AutoReset, it fires every 100 ms until
            // imgClose_OnClick or OnDestroy stops it.
            Prv_oTimer.Interval = 100;
            Prv_oTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
            Prv_oTimer.AutoReset = true;
            Prv_oTimer.Start();
        }


        private void OnTimer(Object source, System.Timers.ElapsedEventArgs e)
        {
            //Messaggio di cambiaposizienoecoda
            if (clsDatiDevice.showCambiaPosizioneCoda)
            {
                // The flag is cleared first, so one request opens the panel once instead of on
                // every tick.
                clsDatiDevice.showCambiaPosizioneCoda = false;
                // Starting from the current order and passing 0 to selezionePosizione only clamps
                // the value. For example, order 3 of 5 shows 3 with no confirm button, while order
                // 7 of 5 is clamped to 5 and shows confirm because 5 differs from 7.
                nuovaPosizione = clsDatiDevice._prIOrdineReg;
                // This call sets the label text and button visibility, so it runs on the UI thread.
                RunOnUiThread(() => { selezionePosizione(0); });

                // A second posted action shows the panel after the label and confirm button have
                // been set.
                RunOnUiThread(() => { rlCP.Visibility = ViewStates.Visible; });
            }
        }

        public override Boolean OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back returns false without reaching the base call, so the default back handling
            // never runs. Power exits through clsFunz and then still falls through to the base
            // handler.
            switch (keyCode)
            {
                case Keycode.Back:
                    return (false);
                case Keycode.Power:
                    clsFunz.ExitApplication(this);

                    break;

            }
            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            // Full screen, screen kept on, shown over the lock screen with the keyguard dismissed;
            // the flags are added before the base call.
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            this.Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            this.Window.AddFlags(WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }
        protected override void OnResume()
        {
            base.OnResume();


        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            // Stopping and disposing the timer ends the polling that drives OnTimer, and the field
            // is cleared afterwards.
            Prv_oTimer.Stop();
            Prv_oTimer.Close();
            Prv_oTimer.Dispose();
            Prv_oTimer = null;

            base.OnDestroy();
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {


        }

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // Stopping here ends the polling as soon as close is pressed; OnDestroy later stops
            // the timer again and disposes it.
            Prv_oTimer.Stop();
     
            Finish();
        }


        private void BtnCPConferma_Click(object sender, EventArgs e)
        {

            // The dialog cannot be cancelled by back or an outside touch, so only SI or ANNULLA
            // closes it; ANNULLA leaves the panel open with the chosen number.
            AlertDialog alert = new AlertDialog.Builder(this).Create();
            alert.SetTitle("TALVALIX");
            alert.SetMessage("Siete sicuri?");
            alert.SetCancelable(false);
            alert.SetCanceledOnTouchOutside(false);
            alert.SetButton("SI", (s, ev) =>
            {
                // The number is stored in shared state before AddCommand, so it is already set
                // when RiordinaCodaPosteggio is added; the screen then closes.
                clsDatiDevice.nuovaPosizioneRiordinaCoda = nuovaPosizione;
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RiordinaCodaPosteggio, this);
                this.Finish();
            });
            alert.SetButton2("ANNULLA", (s, a) => { });
            alert.Show();

        }



        private void BtnCPAnnulla_Click(object sender, EventArgs e)
        {
            // Cancelling resets the choice to the current order, so selezionePosizione(0) normally
            // hides the confirm button again before the panel is hidden.
            nuovaPosizione = clsDatiDevice._prIOrdineReg;
            selezionePosizione(0);
            rlCP.Visibility = ViewStates.Invisible;


        }

        private void BtnCPSu_Click(object sender, EventArgs e)
        {
            selezionePosizione(1);
        }
        private void BtnCPGiu_Click(object sender, EventArgs e)
        {
            selezionePosizione(-1);
        }

        /// <summary>
        /// Applies step n, clamps to 1 and then to ArrayTaxistiRegistrati.Count read at each call,
        /// shows the value and toggles confirm. Because the lower clamp runs first, an empty list
        /// ends at 0. For example, order 2 of 4 with Su pressed twice gives 3 then 4, both with
        /// confirm shown; a third press stays at 4.
        /// </summary>
        private void selezionePosizione(Int32 n)
        {
            nuovaPosizione += n; ;
            if (nuovaPosizione < 1) nuovaPosizione = 1;
            if (nuovaPosizione > clsDatiDevice.ArrayTaxistiRegistrati.Count) nuovaPosizione = clsDatiDevice.ArrayTaxistiRegistrati.Count;
            lblCPNuovaPosizione.Text = nuovaPosizione.ToString();
            if (nuovaPosizione != clsDatiDevice._prIOrdineReg)
            {
                btnCPConferma.Visibility = ViewStates.Visible;
            }
            else
            {
                btnCPConferma.Visibility = ViewStates.Invisible;

            }
        }

    }

}
