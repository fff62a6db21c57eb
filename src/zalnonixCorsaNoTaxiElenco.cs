/*
 * Full-screen landscape screen that lists active non-taxi rides. OnCreate builds the adapter from
 * rides that still have time left, then starts a one-second System.Timers.Timer. Each tick
 * marshals RefreshUI onto the UI thread, which makes the adapter refilter the shared ride array
 * and shows the resulting count; every tenth tick also queues a GetElencoCorseNoTaxi command.
 * Tapping a row stores that ride in clsDatiDevice.CorsaNoTaxiSelezionata and opens
 * zalnonixCorsaNoTaxiPartecipazione. clsDatiDevice.InCorseBOX is set true in OnCreate and false in
 * OnDestroy.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Java.Net;
using Android.Content.PM;
using Android.Telephony;
using System.Timers;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = false, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixCorsaNoTaxiElenco : Activity, AdapterView.IOnItemClickListener
    {
        #region dichiarazione variabili
        /// <summary>
        /// Counts timer ticks since the last list command; it resets at 10, so with the 1000 ms
        /// interval the command is queued about every ten seconds.
        /// </summary>
        private int Prv_CountTime = 0;
        /// <summary>
        /// Elapsed runs on a thread-pool thread rather than the UI thread, which is why each tick
        /// goes through RunOnUiThread.
        /// </summary>
        System.Timers.Timer Prv_oTimer;
        // dichiaro i controlli che mi serviranno per l'activity
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;

        TextView txtNCorse;
        RelativeLayout rlPanel;
        ListView lswCorse;

        /// <summary>
        /// Holds -1 until a row is tapped.
        /// </summary>
        private int Prv_ItemSelectedPosition = -1;

        #endregion

        #region eventi
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            clsDatiDevice.InCorseBOX = true;
            // setto il layout per l'activity
            SetContentView(Resource.Layout.zalnonixCorsaNoTaxiElenco);

            // setto i controlli
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            txtNCorse = FindViewById<TextView>(Resource.Id.txtNCorse);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lswCorse = FindViewById<ListView>(Resource.Id.lswCorse);

            // gestisco il resize dei layout
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            txtNCorse = clsResize.rTextView(txtNCorse);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lswCorse = clsResize.rListView(lswCorse);

            // setto gli eventi
            imgClose.Click += imgClose_OnClick;
            lswCorse.OnItemClickListener = this;

            //setto elenco
            List<TalvaLix.WebService.Ret_CorsaNoTaxi> ElN = new List<TalvaLix.WebService.Ret_CorsaNoTaxi>();
            foreach (TalvaLix.WebService.Ret_CorsaNoTaxi rCNT in clsDatiDevice.ArrayCorseNoTaxi)
            {
                int ElapsedSeconds = (int)(DateTime.Now - rCNT.Dt).TotalSeconds;
                ElapsedSeconds = rCNT.TempoMax - ElapsedSeconds;
                // This first filter checks only the remaining time. The RefreshUI call queued at
                // the end of OnCreate runs RefreshList, which also drops the ride matching
                // IdCorsaNoTaxiRitirata.
                if (ElapsedSeconds > 0) ElN.Add(rCNT);
            }
            lswCorse.Adapter = new zalnonixCorsaNoTaxiAdapter(this, ElN);

            Prv_oTimer = new System.Timers.Timer(1000);
            Prv_oTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
            // AutoReset makes the timer fire every second until OnDestroy stops it, instead of
            // firing only once.
            Prv_oTimer.AutoReset = true;
            Prv_oTimer.Start();

            // Refreshes at once so the count appears before the first timer tick.
            this.RunOnUiThread(() =>
            {
                RefreshUI();
            });
        }

        private void OnTimer(object source, ElapsedEventArgs e)
        {
            // Android views may only be changed on the UI thread, so the refresh is posted there
            // from the timer thread.
            this.RunOnUiThread(() =>
            {
                RefreshUI();
            });

            Prv_CountTime++;
            if (Prv_CountTime >= 10)
            {
                //cmd per aggiornare delle corse
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetElencoCorseNoTaxi, null);

                Prv_CountTime = 0;
            }
        }

        private void RefreshUI()
        {
            // The cast assumes the adapter assigned in OnCreate; the returned count of surviving
            // rides is shown as text.
            txtNCorse.Text = ((zalnonixCorsaNoTaxiAdapter) lswCorse.Adapter).RefreshList().ToString();
        }

        /// <summary>Override on back key</summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Returning false for Back skips the base handler, so the default back navigation does
            // not run and imgClose is the way to leave. Power exits the application and then still
            // reaches the base handler.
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

        protected override void OnDestroy()
        {
            clsDatiDevice.InCorseBOX = false;

            // Stopping and disposing the timer ends the ticks, so no more refreshes or list
            // commands are posted for a destroyed activity.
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
            Finish();
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            try
            {
                Prv_ItemSelectedPosition = position;
                // The position is looked up in the adapter's current list, which is the result of
                // the latest RefreshList.
                clsDatiDevice.CorsaNoTaxiSelezionata = ((zalnonixCorsaNoTaxiAdapter)lswCorse.Adapter).FindPosition(Prv_ItemSelectedPosition);
                this.StartActivity(typeof(zalnonixCorsaNoTaxiPartecipazione));

            }
            catch
            {

            }
        }
        #endregion
    }
}
