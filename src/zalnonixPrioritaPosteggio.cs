/*
 * Shows a countdown for the current parking priority held in clsDatiDevice.prioritaPosteggio and
 * lets the driver renew or cancel it once it runs out. OnCreate marks the page as shown, sizes the
 * progress bar to the validity in seconds and starts a one-second timer. Each tick is posted to
 * the UI thread and redraws the bar from dtInizio and the current time. At expiry the close button
 * and bar are hidden and Renew is shown while numRinnovi is below 3; otherwise, or when no
 * priority is active, the page finishes. OnDestroy releases the timer and clears the shown flag.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Net.Sockets;
using System.Timers;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixPrioritaPosteggio : Activity
    {
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private RelativeLayout rlPanel;
        private RelativeLayout rlBottom;
        private ImageButton imgClose;
        private TextView txtTitolo;
        private ImageView imgTipo;
        private Button btnRinnova;
        private Button btnAnnulla;
        private TextView txtMessaggio;
        private TextView txtPosteggio;

        private ProgressBar pbrTempo;

        private System.Timers.Timer Prv_oTimer;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layForm15);

            // Set here and cleared at the end of OnDestroy, so the flag is true from creation
            // until destruction of this activity.
            clsDatiDevice.prioritaPosteggio.paginaVisualizzata = true;

            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            rlBottom = FindViewById<RelativeLayout>(Resource.Id.rlBottom);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            imgTipo = FindViewById<ImageView>(Resource.Id.imgTipo);
            txtMessaggio = FindViewById<TextView>(Resource.Id.txtMessaggio);
            txtPosteggio = FindViewById<TextView>(Resource.Id.txtPosteggio);
            btnRinnova = FindViewById<Button>(Resource.Id.btnRinnova);
            btnAnnulla = FindViewById<Button>(Resource.Id.btnAnnulla);
            pbrTempo = FindViewById<ProgressBar>(Resource.Id.pbrTempo);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            rlPanel = clsResize.rPanelChild(rlPanel);
            rlBottom = clsResize.rPanelChild(rlBottom);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            imgTipo = clsResize.rImageView(imgTipo);
            btnRinnova = clsResize.rButton(btnRinnova);
            btnAnnulla = clsResize.rButton(btnAnnulla);
            txtMessaggio = clsResize.rTextView(txtMessaggio);
            txtPosteggio = clsResize.rTextView(txtPosteggio);
            pbrTempo = clsResize.rProgressBar(pbrTempo);


            imgClose.Click += imgClose_OnClick;
            btnRinnova.Click += btnRinnova_OnClick;
            btnAnnulla.Click += btnAnnulla_OnClick;

            // Both start hidden; the first timer tick, about one second later, decides which one
            // shows.
            btnRinnova.Visibility = ViewStates.Invisible;
            pbrTempo.Visibility = ViewStates.Invisible;

            DateTime dtInizio = clsDatiDevice.prioritaPosteggio.dtInizio;
            // Max is the validity in seconds. Convert.ToInt16 rounds and throws OverflowException
            // above 32767 seconds, and here that is outside any try.
            DateTime dtScaduta = clsDatiDevice.prioritaPosteggio.dtInizio.AddSeconds(clsDatiDevice.prioritaPosteggio.tempoValidita);

            pbrTempo.Max = Convert.ToInt16((dtScaduta - dtInizio).TotalSeconds);
            pbrTempo.Progress = 0;

            imgTipo.SetImageResource(Resource.Drawable.ddm5);
            txtPosteggio.Text = clsDatiDevice.prioritaPosteggio.nomePosteggio;

            // Elapsed fires on a thread-pool thread every 1000 ms until the timer is stopped in
            // OnDestroy.
            Prv_oTimer = new System.Timers.Timer(1000);
            Prv_oTimer.Elapsed += OnTimer;
            Prv_oTimer.AutoReset = true;
            Prv_oTimer.Start();
        }

        protected void imgClose_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            this.Finish();
        }


        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    // Returning false without calling base keeps Back from finishing the page.
                    return false;             //false lo ignoro il pulsante BACK
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Besides the flags the other screens set, this one also turns the screen on, so the page
        /// lights up when it opens over a locked device.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            //Impedisco alla status bar di apparire
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            //Mantiene lo schermo sempre acceso
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            //Mostra la finestra anche con lo schermo bloccato
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            //Sblocca il blocco schermo
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            //Accende lo schermo
            Window.AddFlags(WindowManagerFlags.TurnScreenOn);
            //Chiamato quando la view è attaccata alla window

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

            // The flag is reset last, after the timer is already released.
            base.OnDestroy();

            clsDatiDevice.prioritaPosteggio.paginaVisualizzata = false;
        }


        /// <summary>
        /// Renew queues SetPrioritaAlPosteggio, the same command the ride menu uses for a new
        /// priority, and Cancel queues AnnullaPrioritaAlPosteggio. Both pass this activity and
        /// close the page immediately.
        /// </summary>
        protected void btnRinnova_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetPrioritaAlPosteggio, this);
            this.Finish();
        }

        protected void btnAnnulla_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.AnnullaPrioritaAlPosteggio, this);
            this.Finish();
        }

        private void OnTimer(Object source, ElapsedEventArgs e)
        {
            // Elapsed runs off the UI thread, so the view updates are posted to it.
            RunOnUiThread(() =>
            {
                drawProgresBar();
            });
        }

        private void drawProgresBar()
        {
            // Any exception during a tick, Int16 overflow included, is swallowed, and the next
            // tick tries again.
            try
            {
                // An idPriorita that is not positive means no active priority, so the page closes.
                if (clsDatiDevice.prioritaPosteggio.idPriorita > 0)
                {
                    DateTime dtInizio = clsDatiDevice.prioritaPosteggio.dtInizio;
                    DateTime dtScaduta = clsDatiDevice.prioritaPosteggio.dtInizio.AddSeconds(clsDatiDevice.prioritaPosteggio.tempoValidita);
                    // Remaining seconds are computed against the Max set before this tick. With
                    // validity 300 and 120 s elapsed, rv is 180 and the bar shows 180 of 300,
                    // shrinking toward empty. Once the elapsed time passes the validity, rv is
                    // clamped to 0.
                    int rv = pbrTempo.Max - Convert.ToInt16((DateTime.Now - dtInizio).TotalSeconds);
                    if (rv < 0) rv = 0;
                    
                    // Max is recomputed after rv, so a changed tempoValidita affects rv only from
                    // the next tick.
                    pbrTempo.Max = Convert.ToInt16((dtScaduta - dtInizio).TotalSeconds);

                    pbrTempo.Progress = rv;

                    if (rv > 0)
                    {
                        btnRinnova.Visibility = ViewStates.Invisible;
                        pbrTempo.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        // While numRinnovi is below 3 the close button is hidden, so the driver
                        // must choose Renew or Cancel. From 3 on, the page just closes at expiry.
                        if (clsDatiDevice.prioritaPosteggio.numRinnovi < 3)
                        {
                            imgClose.Visibility = ViewStates.Invisible;
                            pbrTempo.Visibility = ViewStates.Invisible;
                            btnRinnova.Visibility = ViewStates.Visible;
                        }
                        else
                            this.Finish();
                    }
                }
                else
                    this.Finish();
            }
            catch
            {
            }
        }
    }
}
