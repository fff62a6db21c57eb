/*
 * Login screen: when created it sets clsDatiDevice.InAccessExecuting, fills the user field from
 * clsDatiDevice.getUser() and may apply a wallpaper chosen in shared preferences. Login copies
 * user and password into clsDatiDevice and queues an Access command, but does not close the screen
 * itself. A 100 ms repeating timer polls clsDatiDevice.AccessExecuted and, once it is set, clears
 * InAccessExecuting, stops the timer and finishes. The same timer expires a tap window on the
 * image; ten taps, each within about two seconds of the previous one, switch on test mode.
 * OnDestroy stops and releases the timer.
 */
using System;
using System.Threading;
using System.Web;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Timers;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;

namespace talvalix
{
    //*** Activity PasswordAccess ***//

    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixPWDAccess : Activity
    {

        //*** Variabili TImer ***//

        private int nTouch = 0;
        /// <summary>
        /// 0 means no tap sequence is running; each tap sets it to 1 and each timer tick adds 1. At
        /// 20 both counters reset, so after 19 ticks (about 1.9 s) with no tap the count starts
        /// over.
        /// </summary>
        private int StartTouch = 0;

        //*** Variabili Controlli ***//

        RelativeLayout rlFill;
        RelativeLayout rlAppName;
        RelativeLayout rlAccess;
        ImageView Img;
        TextView txtAppName;
        TextView txtDriver;
        TextView lblUser;
        EditText txtUser;
        TextView lblPassword;
        EditText txtPassword;
        Button btnAccedi;
        /// <summary>
        /// Created in OnCreate and released in OnDestroy, where the field is set to null.
        /// </summary>
        System.Timers.Timer Prv_oTimerClose;

        //*** Oncreate Activity ***//

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.PasswordAccess_v2);

            //*** Controllo accesso ***//
            clsDatiDevice.InAccessExecuting = true;
            //*** Caricamento controlli di testo ***//

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlAppName = FindViewById<RelativeLayout>(Resource.Id.rlAppName);
            rlAccess = FindViewById<RelativeLayout>(Resource.Id.rlAccess);
            txtAppName = FindViewById<TextView>(Resource.Id.txtAppName);
            txtDriver = FindViewById<TextView>(Resource.Id.txtDriver);
            Img = FindViewById<ImageView>(Resource.Id.Img);
            lblUser = FindViewById<TextView>(Resource.Id.lblUser);
            txtUser = FindViewById<EditText>(Resource.Id.txtUser);
            lblPassword = FindViewById<TextView>(Resource.Id.lblPassword);
            txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            btnAccedi = FindViewById<Button>(Resource.Id.btnAccedi);

            rlFill = clsResize.rPanelMain(rlFill);
            rlAppName = clsResize.rPanelChild(rlAppName);
            rlAccess = clsResize.rPanelChild(rlAccess);

            txtAppName = clsResize.rTextView(txtAppName);
            txtDriver = clsResize.rTextView(txtDriver);
            Img = clsResize.rImageView(Img);
            lblUser = clsResize.rTextView(lblUser);
            txtUser = clsResize.rEditText(txtUser);
            lblPassword = clsResize.rTextView(lblPassword);
            txtPassword = clsResize.rEditText(txtPassword);
            btnAccedi = clsResize.rButton(btnAccedi);

            // The wallpaper is applied only when ApplyImageBackground is set; otherwise the
            // layout's own background stays.
            if (clsDatiDevice.ApplyImageBackground)
                setWallpaper();


            // The user field is pre-filled; the password field is left empty.
            this.txtUser.Text = clsDatiDevice.getUser();

            btnAccedi.Click += new EventHandler(btnAccedi_OnClick);

            Img.Click += new EventHandler(Img_Touch);
            // Test mode is cleared every time this screen is created, so it has to be enabled
            // again with the taps on each login.
            clsDatiDevice._InModalitaTest = false;

            // Keeps the soft keyboard closed when the window first gains focus.
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            // Interval 100 ms with AutoReset true, so Elapsed fires repeatedly until Stop is
            // called.
            Prv_oTimerClose = new System.Timers.Timer(100);
            this.Prv_oTimerClose.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerClose);
            this.Prv_oTimerClose.AutoReset = true;
            this.Prv_oTimerClose.Start();

        }
        private void setWallpaper()
        {
            // Preferences are read from a private file named after the package plus ".PREFS"; when
            // WALLPAPER is missing the value defaults to 6.
            ISharedPreferences Prefs = this.GetSharedPreferences(this.PackageName + ".PREFS", Android.Content.FileCreationMode.Private);
            int nImage = Prefs.GetInt("WALLPAPER", 6);
            switch (nImage)
            {
                case 1:
                    rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_image_1));
                    break;
                case 2:
                    rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_image_2));
                    break;
                case 3:
                    rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_image_3));
                    break;
                case 4:
                    rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_image_4));
                    break;
                case 5:
                    rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_image_5));
                    break;
                case 6:
                    rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_image_6));
                    break;
                // Any value other than 1 to 5 falls back to background image 6, the same as case
                // 6.
                default:
                    rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.background_image_6));
                    break; 
            }
           }
        //*** Gestione Timer ***//

        private void OnTimerClose(object source, ElapsedEventArgs e)
        {
            // The tap window is counted on the UI thread, where Img_Touch updates it too.
            RunOnUiThread(() =>
            {
                // A value of 0 means no tap sequence is running, so nothing is counted until the
                // first tap.
                if (StartTouch > 0)
                {
                    StartTouch++;
                    if (StartTouch >= 20)
                    {
                        nTouch = 0;
                        StartTouch = 0;
                    }
                }
            });

            // This check runs on the timer's thread on every tick, outside the UI block above.
            if (clsDatiDevice.AccessExecuted)
            {
                clsDatiDevice.InAccessExecuting = false;
                // The null-conditional call covers a tick that arrives after OnDestroy has set the
                // field to null.
                this.Prv_oTimerClose?.Stop();
                Finish();
            }

        }

        //*** Eventi ***//

        protected void Img_Touch(object sender, EventArgs eventArgs)
        {
            // Once test mode is on, further taps are ignored and the counters are left as they
            // are.
            if (clsDatiDevice._InModalitaTest)
                return;

            // Each tap restarts the expiry window by setting StartTouch back to 1.
            StartTouch = 1;
            nTouch++;
            // Taps 1 to 5 are silent. Tap 6 reports 4 taps left, tap 9 reports 1, and on tap 10
            // the remaining count 10 - 10 = 0 enables test mode.
            if (nTouch > 5)
            {
                if (10 - nTouch <= 0)
                {
                    Toast.MakeText(this, "Modalità test impostata.", ToastLength.Long).Show();
                    clsDatiDevice._InModalitaTest = true;
                    // The image is dimmed to alpha 150 as the visible sign that test mode is on.
                    Img.SetAlpha(150);
                }
                else
                    Toast.MakeText(this, "Ancora " + (10 - nTouch).ToString() + " tap per passare alla modalità test.", ToastLength.Long).Show();
            }
            else
                return;

        }
        protected void btnAccedi_OnClick(object sender, EventArgs eventArgs)
        {
            // _ccConnesso, the user and the password are stored before the Access command is
            // queued; the screen stays open until the timer sees AccessExecuted.
            clsDatiDevice._ccConnesso = true;
            clsDatiDevice._dtUSER = txtUser.Text;
            clsDatiDevice.TXString = txtPassword.Text;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.Access, this);
        }

        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {

            switch (keyCode)
            {

                // Back is consumed without calling the base handler, so the screen can't be left
                // with Back.
                case Keycode.Back:
                    return false;
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }
        public override void OnAttachedToWindow()
        {
            // The screen is kept on, full screen and shown over the lock screen.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.Fullscreen);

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
        /// <summary>
        /// Stops and disposes the timer so no new tick fires Finish on a destroyed activity.
        /// </summary>
        protected override void OnDestroy()
        {
            Prv_oTimerClose.Stop();
            Prv_oTimerClose.Close();
            Prv_oTimerClose.Dispose();
            // Setting the field to null lets the null-conditional Stop in OnTimerClose skip a tick
            // that is already running.
            Prv_oTimerClose = null;
            base.OnDestroy();
        }

    }
}
