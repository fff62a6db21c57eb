using System;
using System.Timers;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;

namespace talvalix
{
    /// <summary>
    /// Situation of the stands: one table row per filled slot of ArraySitPost. While the screen is
    /// in front SitPostPolling is true and the situation is asked again every 10 seconds; each
    /// answer opens a new instance (ShowSituazionePosteggi), and NoHistory drops the old one.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixSitPostShow : Activity
    {
        #region dichiarazione variabili
        // ArraySitPost is preallocated with 6 slots (InitArray).
        private const int NUM_RIGHE = 6;

        private System.Timers.Timer Prv_oTimer;
        private int Prv_CountTime = 0;

        // dichiaro i controlli che mi serviranno per l'activity
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;

        RelativeLayout rlPanel;

        TableLayout tblSitPost;
        TableRow trIntestazione;
        TextView lblPosteggio;
        TextView lblAuto;
        TextView lblAutoInC;
        TextView lblPrenotOK;
        TextView lblPrenotKO;

        TableRow[] trSitPost = new TableRow[NUM_RIGHE];
        TextView[] txtPosteggio = new TextView[NUM_RIGHE];
        TextView[] txtAuto = new TextView[NUM_RIGHE];
        TextView[] txtAutoInC = new TextView[NUM_RIGHE];
        TextView[] txtPrenotOK = new TextView[NUM_RIGHE];
        TextView[] txtPrenotKO = new TextView[NUM_RIGHE];

        /// <summary>
        /// Stand id shown on each row at the last refresh, so a tap opens the stand the driver saw.
        /// </summary>
        private int[] Prv_IDPosteggioRiga = new int[NUM_RIGHE];
        #endregion

        #region eventi
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // setto il layout per l'activity
            SetContentView(Resource.Layout.zalnonixSitPostShow);

            int[] idRiga = { Resource.Id.trSitPost1, Resource.Id.trSitPost2, Resource.Id.trSitPost3, Resource.Id.trSitPost4, Resource.Id.trSitPost5, Resource.Id.trSitPost6 };
            int[] idPosteggio = { Resource.Id.txtPosteggio1, Resource.Id.txtPosteggio2, Resource.Id.txtPosteggio3, Resource.Id.txtPosteggio4, Resource.Id.txtPosteggio5, Resource.Id.txtPosteggio6 };
            int[] idAuto = { Resource.Id.txtAuto1, Resource.Id.txtAuto2, Resource.Id.txtAuto3, Resource.Id.txtAuto4, Resource.Id.txtAuto5, Resource.Id.txtAuto6 };
            int[] idAutoInC = { Resource.Id.txtAutoInC1, Resource.Id.txtAutoInC2, Resource.Id.txtAutoInC3, Resource.Id.txtAutoInC4, Resource.Id.txtAutoInC5, Resource.Id.txtAutoInC6 };
            int[] idPrenotOK = { Resource.Id.txtPrenotOK1, Resource.Id.txtPrenotOK2, Resource.Id.txtPrenotOK3, Resource.Id.txtPrenotOK4, Resource.Id.txtPrenotOK5, Resource.Id.txtPrenotOK6 };
            int[] idPrenotKO = { Resource.Id.txtPrenotKO1, Resource.Id.txtPrenotKO2, Resource.Id.txtPrenotKO3, Resource.Id.txtPrenotKO4, Resource.Id.txtPrenotKO5, Resource.Id.txtPrenotKO6 };

            // setto i controlli
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            tblSitPost = FindViewById<TableLayout>(Resource.Id.tblSitPost);
            trIntestazione = FindViewById<TableRow>(Resource.Id.trIntestazione);
            lblPosteggio = FindViewById<TextView>(Resource.Id.lblPosteggio);
            lblAuto = FindViewById<TextView>(Resource.Id.lblAuto);
            lblAutoInC = FindViewById<TextView>(Resource.Id.lblAutoInC);
            lblPrenotOK = FindViewById<TextView>(Resource.Id.lblPrenotOK);
            lblPrenotKO = FindViewById<TextView>(Resource.Id.lblPrenotKO);
            for (int i = 0; i < NUM_RIGHE; i++)
            {
                trSitPost[i] = FindViewById<TableRow>(idRiga[i]);
                txtPosteggio[i] = FindViewById<TextView>(idPosteggio[i]);
                txtAuto[i] = FindViewById<TextView>(idAuto[i]);
                txtAutoInC[i] = FindViewById<TextView>(idAutoInC[i]);
                txtPrenotOK[i] = FindViewById<TextView>(idPrenotOK[i]);
                txtPrenotKO[i] = FindViewById<TextView>(idPrenotKO[i]);
            }

            // gestisco il resize dei layout
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            tblSitPost = clsResize.rTableLayout(tblSitPost);
            trIntestazione = clsResize.rTableRow(trIntestazione);
            lblPosteggio = clsResize.rTextViewInTabRow(lblPosteggio);
            lblAuto = clsResize.rTextViewInTabRow(lblAuto);
            lblAutoInC = clsResize.rTextViewInTabRow(lblAutoInC);
            lblPrenotOK = clsResize.rTextViewInTabRow(lblPrenotOK);
            lblPrenotKO = clsResize.rTextViewInTabRow(lblPrenotKO);
            for (int i = 0; i < NUM_RIGHE; i++)
            {
                trSitPost[i] = clsResize.rTableRow(trSitPost[i]);
                txtPosteggio[i] = clsResize.rTextViewInTabRow(txtPosteggio[i]);
                txtAuto[i] = clsResize.rTextViewInTabRow(txtAuto[i]);
                txtAutoInC[i] = clsResize.rTextViewInTabRow(txtAutoInC[i]);
                txtPrenotOK[i] = clsResize.rTextViewInTabRow(txtPrenotOK[i]);
                txtPrenotKO[i] = clsResize.rTextViewInTabRow(txtPrenotKO[i]);
            }

            // setto gli eventi
            imgClose.Click += imgClose_OnClick;
            // A tap on a stand's row asks for that stand's shifts.
            for (int i = 0; i < NUM_RIGHE; i++)
                trSitPost[i].Click += trSitPost_OnClick;

            // setto i testi
            if (clsDatiDevice.BLPosteggioVicino)
                txtTitolo.Text = "SITUAZIONE POSTEGGIO VICINO";
            else
                txtTitolo.Text = "SITUAZIONE POSTEGGI";
            lblPosteggio.Text = "POSTEGGIO";
            lblAuto.Text = "AUTO";
            lblAutoInC.Text = "AUTO IN COLLAB.";
            lblPrenotOK.Text = "PRENOT. OK";
            lblPrenotKO.Text = "PRENOT. KO";

            RefreshUI();

            // One tick per second redraws the table from ArraySitPost; every tenth tick asks for
            // a fresh situation while polling is on.
            Prv_oTimer = new System.Timers.Timer(1000);
            Prv_oTimer.Elapsed += new ElapsedEventHandler(OnTimer);
            Prv_oTimer.AutoReset = true;
            Prv_oTimer.Start();
        }

        /// <summary>
        /// Polling is on while this screen is in front. The new instance opened by the next answer
        /// resumes after this one has paused, so the flag stays on across the refreshes.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            clsDatiDevice.SitPostPolling = true;
        }

        protected override void OnPause()
        {
            clsDatiDevice.SitPostPolling = false;
            base.OnPause();
        }

        /// <summary>
        /// Runs on a timer thread: views are changed only through RunOnUiThread. SitPostPolling is
        /// also cleared by the ride reception (RefreshDataMobileCompleted) and by the stand
        /// registration choice; then no further request is queued.
        /// </summary>
        private void OnTimer(object source, ElapsedEventArgs e)
        {
            this.RunOnUiThread(() =>
            {
                RefreshUI();
            });

            Prv_CountTime++;
            if (Prv_CountTime >= 10)
            {
                Prv_CountTime = 0;

                //cmd per aggiornare la situazione posteggi
                if (clsDatiDevice.SitPostPolling && clsDatiDevice._ccConnesso)
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetSituazionePosteggi, null);
            }
        }

        /// <summary>Override on back key</summary>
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

        /// <summary>Override on attached to window</summary>
        public override void OnAttachedToWindow()
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        protected override void OnDestroy()
        {
            // The timer is stopped before the activity goes away, so no tick queues a request
            // or redraws a destroyed screen.
            if (Prv_oTimer != null)
            {
                Prv_oTimer.Stop();
                Prv_oTimer.Close();
                Prv_oTimer.Dispose();
                Prv_oTimer = null;
            }

            base.OnDestroy();
        }

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // fine polling e chiudo
            clsDatiDevice.SitPostPolling = false;
            Finish();
        }

        /// <summary>
        /// The dispatcher sends clsDatiDevice.IDPosteggio with GetListTurniPosteggio; its answer
        /// opens the shifts screen. Empty rows are hidden, so a tap always has a stand.
        /// </summary>
        protected void trSitPost_OnClick(object sender, EventArgs eventArgs)
        {
            int riga = Array.IndexOf(trSitPost, sender as TableRow);
            if (riga < 0 || Prv_IDPosteggioRiga[riga] == 0)
                return;

            clsDatiDevice.SitPostPolling = false;
            clsDatiDevice.IDPosteggio = Prv_IDPosteggioRiga[riga];

            // lancio comando per i turni del posteggio
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetListTurniPosteggio, this);
            Finish();
        }
        #endregion

        #region funzioni
        /// <summary>
        /// Slots with IDPosteggio 0 are empty and their rows are hidden; the others show the stand
        /// name, the cars, the cars in collaboration and the bookings confirmed / refused.
        /// </summary>
        private void RefreshUI()
        {
            for (int i = 0; i < NUM_RIGHE; i++)
            {
                clsDatiDevice.SitPost oSitPost = new clsDatiDevice.SitPost();
                if (i < clsDatiDevice.ArraySitPost.Count)
                    oSitPost = (clsDatiDevice.SitPost)clsDatiDevice.ArraySitPost[i];

                Prv_IDPosteggioRiga[i] = oSitPost.IDPosteggio;

                if (oSitPost.IDPosteggio == 0)
                {
                    trSitPost[i].Visibility = ViewStates.Gone;
                    continue;
                }

                txtPosteggio[i].Text = clsFunz.GetPosteggioByID(oSitPost.IDPosteggio).Descrizione;
                txtAuto[i].Text = oSitPost.NAuto.ToString();
                txtAutoInC[i].Text = oSitPost.NAutoInC.ToString();
                txtPrenotOK[i].Text = oSitPost.NPrenotOK.ToString();
                txtPrenotKO[i].Text = oSitPost.NPrenotKO.ToString();
                trSitPost[i].Visibility = ViewStates.Visible;
            }
        }
        #endregion
    }
}
