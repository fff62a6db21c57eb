using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    /// <summary>
    /// Upgrade notice. The centre has answered the connection with Ret "2": this version
    /// (clsDatiDevice.Version) must be updated. The only way on is the close button, which closes
    /// the application the same way the Power key does.
    /// Opened by the main screen's UpgradeApplication command, with the main screen still running
    /// below, or by ConfermaUpgradeApplication, which finishes the main screen right after.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixUpdateVersion : Activity
    {
        RelativeLayout rlFill;

        ImageView imgLogo;

        TextView txtAppName;

        TextView txtMessaggio;

        Button btnChiudi;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.zalnonixUpdateVersion);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);

            imgLogo = FindViewById<ImageView>(Resource.Id.imgLogo);

            txtAppName = FindViewById<TextView>(Resource.Id.txtAppName);

            txtMessaggio = FindViewById<TextView>(Resource.Id.txtMessaggio);

            btnChiudi = FindViewById<Button>(Resource.Id.btnChiudi);

            rlFill = clsResize.rPanelMain(rlFill);

            imgLogo = clsResize.rImageView(imgLogo);

            txtAppName = clsResize.rTextView(txtAppName);

            txtMessaggio = clsResize.rTextView(txtMessaggio);

            btnChiudi = clsResize.rButton(btnChiudi);

            // **************************************************
            // ** CARICAMENTO DATI
            txtAppName.Text = "TALVALIX " + clsDatiDevice.Version;
            txtMessaggio.Text = "La versione " + clsDatiDevice.Version + " di TALVALIX non e' piu' valida e deve essere aggiornata.\nL'applicazione verra' chiusa.";
            btnChiudi.Text = "CHIUDI";

            btnChiudi.Click += new System.EventHandler(btnChiudi_OnClick);
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                // Back does not close the notice: the version must be updated.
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
            this.Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// ExitApplication queues Disconnetti (connected) or CloseApplication (not connected); the
        /// main screen then opens zalnonixCloseApplication. The notice finishes itself as well,
        /// because after ConfermaUpgradeApplication no main screen is left to run the queue, and
        /// this is then the last screen of the application.
        /// </summary>
        protected void btnChiudi_OnClick(object sender, EventArgs eventArgs)
        {
            clsFunz.ExitApplication(this);
            Finish();
        }
    }
}
