using System.Timers;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    /// <summary>
    /// Waiting screen, opened over the current screen while a command is carried out. It stays
    /// while an operation is in progress or a ride is being received, then finishes itself.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape, NoHistory = true)]

    public class zalnonixWaiting : Activity
    {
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

            // The first check comes after the kernel has had time to start the queued command.
            Prv_oTimer = new System.Timers.Timer(500);
            Prv_oTimer.Elapsed += new ElapsedEventHandler(OnTimer);
            Prv_oTimer.AutoReset = true;
            Prv_oTimer.Start();
        }

        void OnTimer(object source, System.Timers.ElapsedEventArgs e)
        {
            if (clsDatiDevice._ccOperazioneInCorso || clsFunz.InRicezioneCorsa()) return;

            Prv_oTimer.Stop();
            this.Finish();
        }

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

        public override void OnAttachedToWindow()
        {
            //DISABILITA BARRA ANDROID
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnAttachedToWindow();
        }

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
