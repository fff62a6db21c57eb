/*
 * Shows the device's current location data on a fullscreen landscape screen and refreshes it once
 * per second. OnCreate binds each view from the vw_gps layout, passes it through clsResize and
 * keeps the returned instance. It then starts a one-second timer and fills the screen once. Each
 * timer tick moves onto the UI thread and calls RefreshUI, which reads the static values held by
 * clsDatiDevice and writes none of them. OnPause stops the timer and OnResume starts it again, so
 * refreshes run only while the activity is in the foreground.
 */
using Android.OS;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Provider;
using Android.Content.PM;
using System.Timers;

namespace talvalix
{
    /// <summary>
    /// NoHistory keeps this activity out of the back stack once the user leaves it, so coming back
    /// means creating it again through OnCreate. The sensor landscape orientation lets either
    /// landscape side be used.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixGps : Activity
    {
        // ----------------------------------------------------------------
        // oggetti
        // ----------------------------------------------------------------

        // grafica
        private System.Timers.Timer Prv_oTimer;

        /// <summary>
        /// OnCreate assigns every view field before RefreshUI first runs, and RefreshUI uses them
        /// without null checks, so that order must be kept.
        /// </summary>
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;

        private RelativeLayout rlPanel;
        private TextView txtStatus;
        /// <summary>
        /// Each lbl/txt pair forms one row. RefreshUI writes only the txt half, so the lbl half
        /// keeps whatever text the layout gives it.
        /// </summary>
        private TextView lblLatitude, txtLatitude;
        private TextView lblLongitude, txtLongitude;
        private TextView lblProvider, txtProvider;
        private TextView lblAccuracy, txtAccuracy;
        private TextView lblAltitude, txtAltitude;
        private TextView lblBearing, txtBearing;
        private TextView lblSpeed, txtSpeed;

        

        // ----------------------------------------------------------------
        // metodi
        // ----------------------------------------------------------------

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // set grafica
            SetContentView(Resource.Layout.vw_gps);

            #region " set Grafica "

            // oggetti grafica value
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            txtStatus = FindViewById<TextView>(Resource.Id.txtStatus);

            lblLatitude = FindViewById<TextView>(Resource.Id.lblLatitude);
            txtLatitude = FindViewById<TextView>(Resource.Id.txtLatitude);

            lblLongitude = FindViewById<TextView>(Resource.Id.lblLongitude);
            txtLongitude = FindViewById<TextView>(Resource.Id.txtLongitude);

            lblProvider = FindViewById<TextView>(Resource.Id.lblProvider);
            txtProvider = FindViewById<TextView>(Resource.Id.txtProvider);

            lblAccuracy = FindViewById<TextView>(Resource.Id.lblAccuracy);
            txtAccuracy = FindViewById<TextView>(Resource.Id.txtAccuracy);

            lblAltitude = FindViewById<TextView>(Resource.Id.lblAltitude);
            txtAltitude = FindViewById<TextView>(Resource.Id.txtAltitude);

            lblBearing = FindViewById<TextView>(Resource.Id.lblBearing);
            txtBearing = FindViewById<TextView>(Resource.Id.txtBearing);

            lblSpeed = FindViewById<TextView>(Resource.Id.lblSpeed);
            txtSpeed = FindViewById<TextView>(Resource.Id.txtSpeed);

            // resize controlli
            // panels
            rlFill = clsResize.rPanelMain(rlFill);
            // Each field is reassigned from the value that the clsResize call returns, so the view
            // RefreshUI later updates is the instance clsResize hands back.
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);

            rlPanel = clsResize.rPanelChild(rlPanel);
            txtStatus = clsResize.rTextView(txtStatus);

            lblLatitude = clsResize.rTextViewInTabRow(lblLatitude);
            txtLatitude = clsResize.rTextViewInTabRow(txtLatitude);

            lblLongitude = clsResize.rTextViewInTabRow(lblLongitude);
            txtLongitude = clsResize.rTextViewInTabRow(txtLongitude);

            lblProvider = clsResize.rTextViewInTabRow(lblProvider);
            txtProvider = clsResize.rTextViewInTabRow(txtProvider);

            lblAccuracy = clsResize.rTextViewInTabRow(lblAccuracy);
            txtAccuracy = clsResize.rTextViewInTabRow(txtAccuracy);

            lblAltitude = clsResize.rTextViewInTabRow(lblAltitude);
            txtAltitude = clsResize.rTextViewInTabRow(txtAltitude);

            lblBearing = clsResize.rTextViewInTabRow(lblBearing);
            txtBearing = clsResize.rTextViewInTabRow(txtBearing);

            lblSpeed = clsResize.rTextViewInTabRow(lblSpeed);
            txtSpeed = clsResize.rTextViewInTabRow(txtSpeed);

            // event handler
            imgClose.Click += new System.EventHandler(imgClose_OnClick);

            #endregion

            // leggo ogni secondo
            Prv_oTimer = new System.Timers.Timer(1000);
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, which
            // is why OnTimeEvent has to pass the refresh over to the UI thread.
            Prv_oTimer.Elapsed += OnTimeEvent;
            Prv_oTimer.Start();

            // The first fill runs right away, so the screen does not show the layout's default
            // text during the second before the timer first fires.
            RefreshUI();

        }

        // gestione key di sistema
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                // Returning false without calling the base means this activity does not handle the
                // Back key itself, and the base class's back handling is not started from this key
                // press.
                case Keycode.Back:
                    return false;

                // Power calls clsFunz.ExitApplication with this activity, then control falls
                // through to the base handler.
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;

                default:
                    break;
            
            }
            return base.OnKeyDown(keyCode, e);
        }

        // blocca schermo
        public override void OnAttachedToWindow()
        {
            // The window is made fullscreen and kept awake while visible. It is also shown above
            // the lock screen with the keyguard dismissed, so the location readout stays visible
            // without unlocking.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }

        // activity start
        protected override void OnStart()
        {
            base.OnStart(); //Always call the superclass first
        }

        // activity resume
        protected override void OnResume()
        {
            base.OnResume();
            // This restarts the timer that OnPause stopped. On first launch OnCreate has already
            // started it, so this Start runs on a timer that is already running.
            Prv_oTimer.Start();
        }

        // activity pause
        protected override void OnPause()
        {
            base.OnPause();
            // Stopping the timer here keeps new ticks from posting RefreshUI while the activity is
            // not in the foreground.
            Prv_oTimer.Stop();
        }

        //Called when you are no longer visible to the user. 
        protected override void OnStop()
        {
            base.OnStop();
        }

        // destroy 
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        //Called after your activity has been stopped, prior to it being started again.
        protected override void OnRestart()
        {
            base.OnRestart();
        }

        // Refresh UI
        public void RefreshUI()
        {
            // Without a fix every value shows the "- - -" placeholder. Only the status text comes
            // from clsDatiDevice, and the header and close button get the no-fix color.
            if (clsDatiDevice._gpFixed == false)
            {
                txtStatus.Text = clsDatiDevice._currentLocation_Status;
                txtLatitude.Text = "- - -";
                txtLongitude.Text = "- - -";
                txtProvider.Text = "- - -";
                txtAccuracy.Text = "- - -";
                txtAltitude.Text = "- - -";
                txtBearing.Text = "- - -";
                txtSpeed.Text = "- - -";

                // set panels color
                rlTop.SetBackgroundColor(Color.ParseColor("#B32821"));
                imgClose.SetBackgroundColor(Color.ParseColor("#B32821"));
            }
            else
            {
                // With a fix, latitude and longitude are always shown, while accuracy, altitude,
                // bearing and speed each show a value only when their Has flag is set. ToString on
                // numbers uses the current culture, so the decimal separator follows the device
                // locale; for example, 45.5 may appear as 45,5.
                txtStatus.Text = clsDatiDevice._currentLocation_Status;
                txtLatitude.Text = clsDatiDevice._gpLatitudine.ToString();
                txtLongitude.Text = clsDatiDevice._gpLongitudine.ToString();
                txtProvider.Text = clsDatiDevice._currentLocation_Provider;

                if (clsDatiDevice._currentLocation_HasAccuracy)
                {
                    txtAccuracy.Text = clsDatiDevice._currentLocation_Accuracy.ToString();
                }
                else
                {
                    txtAccuracy.Text = "- - -";
                }

                if (clsDatiDevice._currentLocation_HasAltitude)
                    txtAltitude.Text = clsDatiDevice._currentLocation_Altitude.ToString();
                else
                    txtAltitude.Text = "- - -";

                if (clsDatiDevice._currentLocation_HasBearing)
                    txtBearing.Text = clsDatiDevice._currentLocation_Bearing.ToString();
                else
                    txtBearing.Text = "- - -";

                // Speed comes from GetVelocita() rather than from a stored field, so its unit and
                // rounding are whatever that method returns.
                if (clsDatiDevice._currentLocation_HasSpeed)
                    txtSpeed.Text = clsDatiDevice.GetVelocita().ToString();
                else
                    txtSpeed.Text = "- - -";

                // set panels color
                rlTop.SetBackgroundColor(Color.ParseColor("#4C9141"));
                // The header panel and the close button always get the same color, and that color
                // switches each time the fix state changes between ticks.
                imgClose.SetBackgroundColor(Color.ParseColor("#4C9141"));
            }


        }

        // ----------------------------------------------------------------
        // eventi
        // ----------------------------------------------------------------
        
        // timer elapsed event
        private void OnTimeEvent(object source, ElapsedEventArgs e)
        {
            // Views may only be changed on the UI thread, so the refresh is posted there. The
            // lambda runs later on that thread, not inside the timer callback.
            this.RunOnUiThread(() => { RefreshUI(); });
        }

        // close button click
        protected void imgClose_OnClick(object sender, System.EventArgs eventArgs)
        {
            // Finish closes the activity. Because of NoHistory, nothing of it is kept to return
            // to.
            Finish();
        }
    }
}
