/*
 * Shows a shutdown screen with the logo, app name and a toast, and resets the session state in
 * clsDatiDevice. OnCreate clears the connection, driver, notice, message, parking and shift fields
 * at once, and starts a 3-second timer. When the timer fires, it clears the closing, access and
 * first-connection flags, calls clsDatiDevice.Inizializza and finishes the activity. OnPause
 * clears the same three flags, and OnDestroy disposes the timer and sets it to null.
 */
using System.Timers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Graphics;

using Android.Hardware.Usb;

using Android.Provider;

using Java.Lang;
using Java.IO;
using Java.Util;

using Org.Json;

using System.Threading;

using Android.Hardware;


namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape, NoHistory = true)]

    public class zalnonixCloseApplication : Activity
    {
        /// <summary>
        /// Created in OnCreate, disposed and set to null in OnDestroy.
        /// </summary>
        private System.Timers.Timer Prv_oTimer;

        RelativeLayout rlFill;

        ImageView imgLogo;

        TextView txtAppName;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.close);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);

            imgLogo = FindViewById<ImageView>(Resource.Id.imgLogo);

            txtAppName = FindViewById<TextView>(Resource.Id.txtAppName);

            rlFill = clsResize.rPanelMain(rlFill);

            imgLogo = clsResize.rImageView(imgLogo);

            txtAppName = clsResize.rTextView(txtAppName);


            // The screen stays up about 3 s. AutoReset is true, but OnTimer stops the timer on its
            // first tick.
            Prv_oTimer = new System.Timers.Timer(3000);
            Prv_oTimer.Elapsed += new ElapsedEventHandler(OnTimer);
            Prv_oTimer.AutoReset = true;
            Prv_oTimer.Start();


            // These reset values take effect as soon as the screen opens, before the timer fires.
            // The driver ID goes back to the string "0", not to an empty string.
            clsDatiDevice._ccConnesso = false;

            clsDatiDevice._dtIDTaxista = "0";
            clsDatiDevice._dtSiglaEstesa = "";

            clsDatiDevice._atAvvisoSelezionato = false;

            clsDatiDevice._ccVisibile = false;
            clsDatiDevice._msPresenti = false;

            clsDatiDevice._prIDPosteggioReg = 0;
            clsDatiDevice._prIOrdineReg = 0;
            clsDatiDevice._prITotAutoReg = 0;
            clsDatiDevice._prDtReg = "";

            clsDatiDevice._prPosizioneVerificata = false;

            clsDatiDevice._tlTurnoID = 0;
            clsDatiDevice._tlTurnoSelezionato = false;


            Android.Widget.Toast.MakeText(this, "Uscita da TALVALIX in corso ...", Android.Widget.ToastLength.Long).Show();


        }

        /// <summary>
        /// Runs on a thread-pool thread, so it reaches Finish without passing through the UI
        /// thread.
        /// </summary>
        void OnTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            // Stop first, so that a slow tick cannot run a second time; after OnDestroy the
            // field is null.
            Prv_oTimer?.Stop();

            // The three flags are cleared before Inizializza runs.
            clsDatiDevice.IN_CHIUSURA = false;

            clsDatiDevice.AccessExecuted = false;
            clsDatiDevice.FirstConnectionExecuted = false;

            clsDatiDevice.Inizializza();

            this.Finish();
        }




        public override void OnAttachedToWindow()
        {
            //DISABILITA BARRA ANDROID
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnAttachedToWindow();

        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Clearing the same flags here resets them even if the activity is paused before the timer
        /// fires.
        /// </summary>
        protected override void OnPause()
        {
            clsDatiDevice.IN_CHIUSURA = false;

            clsDatiDevice.AccessExecuted = false;
            clsDatiDevice.FirstConnectionExecuted = false;

            base.OnPause();

        }

        /// <summary>
        /// Assumes OnCreate created the timer. After the field is set to null, a late tick's
        /// null-conditional Stop does nothing.
        /// </summary>
        protected override void OnDestroy()
        {
            Prv_oTimer.Stop();
            Prv_oTimer.Close();
            Prv_oTimer.Dispose();
            Prv_oTimer = null;
            base.OnDestroy();
        }


    }
}
