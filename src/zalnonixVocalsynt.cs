using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System;
using System.Timers;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    /// <summary>
    /// Voice-broadcast ride (Vocalsynt). The centre offers a ride to the taxis around it with the
    /// TXParamVS record; the main screen opens this screen with the ride sound when clsVocalsynt
    /// sets VS_Partecipa, and the text is spoken right after. The driver can join while the
    /// broadcast time lasts; when it runs out, or on close, the screen goes without an answer.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public class zalnonixVocalsynt : Activity
    {
        RelativeLayout rlFill;
        RelativeLayout rlTop;

        ImageButton imgClose;

        TextView txtTitolo;

        RelativeLayout rlPanel;

        TextView lblTesto;
        TextView txtDatiCorsa;

        ProgressBar pbrTempo;

        Button btnPartecipa;

        /// <summary>
        /// Seconds the broadcast stays open, taken from ITempoCorsa (the Count field of
        /// TXParamVS, already stripped of the +500 morning-collaboration flag). 0 or less means no
        /// time limit: the bar is hidden and the screen waits for the driver.
        /// </summary>
        int Prv_TempoMax = 0;
        DateTime Prv_DTApertura = DateTime.Now;

        private System.Timers.Timer Prv_oTimer;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                SetContentView(Resource.Layout.zalnonixVocalsynt);

                rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
                rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);

                imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);

                txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

                rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

                lblTesto = FindViewById<TextView>(Resource.Id.lblTesto);
                txtDatiCorsa = FindViewById<TextView>(Resource.Id.txtDatiCorsa);

                pbrTempo = FindViewById<ProgressBar>(Resource.Id.pbrTempo);

                btnPartecipa = FindViewById<Button>(Resource.Id.btnPartecipa);

                rlFill = clsResize.rPanelMain(rlFill);
                rlTop = clsResize.rPanelChild(rlTop);

                imgClose = clsResize.rImageButton(imgClose);

                txtTitolo = clsResize.rTextView(txtTitolo);

                rlPanel = clsResize.rPanelChild(rlPanel);

                lblTesto = clsResize.rTextView(lblTesto);
                txtDatiCorsa = clsResize.rTextView(txtDatiCorsa);

                pbrTempo = clsResize.rProgressBar(pbrTempo);

                btnPartecipa = clsResize.rButton(btnPartecipa);

                // **************************************************
                // ** CARICAMENTO DATI
                txtTitolo.Text = "CORSA VOCALE";
                btnPartecipa.Text = "PARTECIPA";

                // VS_Testo is the text that is also spoken; DATI_CORSA holds the same ride, loaded by
                // GetCorsaByID before clsVocalsynt started. City and address are joined as
                // "city, address", as in zalnonixCorsaNoTaxiPartecipazione.
                lblTesto.Text = clsDatiDevice.VS_Testo;
                txtDatiCorsa.Text = clsDatiDevice.DATI_CORSA.Citta.TrimEnd() + ", " + clsDatiDevice.DATI_CORSA.Indirizzo.TrimEnd();

                imgClose.Click += new EventHandler(imgClose_OnClick);
                btnPartecipa.Click += new EventHandler(btnPartecipa_OnClick);

                Prv_DTApertura = DateTime.Now;
                Prv_TempoMax = clsDatiDevice.ITempoCorsa;

                if (Prv_TempoMax > 0)
                {
                    // Filled once before the timer starts, so the bar is full right away.
                    CountDown();

                    // One-second ticks with AutoReset, until the time runs out or OnDestroy.
                    Prv_oTimer = new System.Timers.Timer(1000);
                    Prv_oTimer.Elapsed += new ElapsedEventHandler(OnTimer);
                    Prv_oTimer.AutoReset = true;
                    Prv_oTimer.Start();
                }
                else
                {
                    pbrTempo.Visibility = ViewStates.Invisible;
                }
            }
            catch (Exception ex)
            {
                // As in zalnonixCorsaNoTaxiPartecipazione: a failure during setup is shown as a
                // short toast and the screen stays with what was set up.
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }
        }

        private void OnTimer(object source, ElapsedEventArgs e)
        {
            // Elapsed fires on a thread-pool thread, and views may only be touched on the UI
            // thread.
            RunOnUiThread(() => { CountDown(); });
        }

        /// <summary>
        /// Seconds left to join, clamped at 0. At 0 the broadcast is over and the screen closes
        /// without joining: nothing is sent, as there is no refusal for a voice ride.
        /// </summary>
        private void CountDown()
        {
            int xDiff = Prv_TempoMax - SecondiTrascorsi();
            if (xDiff < 0) xDiff = 0;
            try
            {
                pbrTempo.Min = 0;
                pbrTempo.Max = Prv_TempoMax;
                pbrTempo.Progress = xDiff;
            }
            catch (Exception)
            {
            }
            if (xDiff == 0)
            {
                if (Prv_oTimer != null) Prv_oTimer.Stop();
                Finish();
            }
        }

        private int SecondiTrascorsi()
        {
            return (int)(DateTime.Now - Prv_DTApertura).TotalSeconds;
        }

        public override bool OnKeyDown([Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    {
                        return false;
                    }
                case Keycode.Power:
                    {
                        clsFunz.ExitApplication(this);
                    }
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            // TurnScreenOn as in the other ride offers (zalnonixCorsaDisponibile,
            // zalnonixCorsaNoTaxiPartecipazione), so the offer wakes the tablet.
            this.Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard | WindowManagerFlags.TurnScreenOn);
            base.OnAttachedToWindow();
        }

        protected override void OnDestroy()
        {
            if (Prv_oTimer != null)
            {
                Prv_oTimer.Stop();
                Prv_oTimer.Close();
                Prv_oTimer.Dispose();
                Prv_oTimer = null;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Joins the broadcast. ITempoCorsa, which held the broadcast time, now carries the
        /// seconds the driver took to answer, as in the SetCorsaAnswerTime answers; the request
        /// type is the only one the code has (Nessuna). The main screen stops the spoken offer when
        /// VS_StopSpeaking is set.
        /// </summary>
        protected void btnPartecipa_OnClick(object sender, EventArgs eventArgs)
        {
            if (Prv_oTimer != null)
            {
                Prv_oTimer.Stop();
            }

            clsDatiDevice.ITempoCorsa = SecondiTrascorsi();
            clsDatiDevice.ITypeVSRichiesta = En_ITypeVSRichiesta.Nessuna;
            clsDatiDevice.CORSA_IN_ATTESA_ASSEGNAZIONE_VOCALSINT = true;
            clsDatiDevice.VS_StopSpeaking = true;

            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.PartecipaVS, this);
            Finish();
        }

        /// <summary>
        /// Closing does not join and sends nothing; the spoken offer is stopped.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            clsDatiDevice.VS_StopSpeaking = true;
            Finish();
        }
    }
}
