using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using Android.Media;

namespace talvalix
{
    /// <summary>
    /// System volume and wallpaper of the main screen. The volume is applied at once through the
    /// AudioManager and kept in clsDatiDevice._vlVolume; the wallpaper is the int preference
    /// "WALLPAPER" (1-5, 6 = default) in PackageName + ".PREFS", read by zalnonixMain and
    /// zalnonixPWDAccess when they resume. zalnonixMenu finishes itself when it opens this screen,
    /// so closing returns to the main screen.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixVolume : Activity
    {
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;

        private RelativeLayout rlPanel;
        private TextView lblVolume;
        private Button btnVolumeMeno;
        private TextView txtVolume;
        private Button btnVolumePiu;
        private TextView lblSfondo;
        private TextView txtSfondo;
        private ImageButton imgSfondo01;
        private ImageButton imgSfondo02;
        private ImageButton imgSfondo03;
        private ImageButton imgSfondo04;
        private ImageButton imgSfondo05;
        private ImageButton imgSfondo06;

        private AudioManager Prv_AudioManager;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.zalnonixVolume);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblVolume = FindViewById<TextView>(Resource.Id.lblVolume);
            btnVolumeMeno = FindViewById<Button>(Resource.Id.btnVolumeMeno);
            txtVolume = FindViewById<TextView>(Resource.Id.txtVolume);
            btnVolumePiu = FindViewById<Button>(Resource.Id.btnVolumePiu);
            lblSfondo = FindViewById<TextView>(Resource.Id.lblSfondo);
            txtSfondo = FindViewById<TextView>(Resource.Id.txtSfondo);
            imgSfondo01 = FindViewById<ImageButton>(Resource.Id.imgSfondo01);
            imgSfondo02 = FindViewById<ImageButton>(Resource.Id.imgSfondo02);
            imgSfondo03 = FindViewById<ImageButton>(Resource.Id.imgSfondo03);
            imgSfondo04 = FindViewById<ImageButton>(Resource.Id.imgSfondo04);
            imgSfondo05 = FindViewById<ImageButton>(Resource.Id.imgSfondo05);
            imgSfondo06 = FindViewById<ImageButton>(Resource.Id.imgSfondo06);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblVolume = clsResize.rTextView(lblVolume);
            btnVolumeMeno = clsResize.rButton(btnVolumeMeno);
            txtVolume = clsResize.rTextView(txtVolume);
            btnVolumePiu = clsResize.rButton(btnVolumePiu);
            lblSfondo = clsResize.rTextView(lblSfondo);
            txtSfondo = clsResize.rTextView(txtSfondo);
            imgSfondo01 = clsResize.rImageButton(imgSfondo01);
            imgSfondo02 = clsResize.rImageButton(imgSfondo02);
            imgSfondo03 = clsResize.rImageButton(imgSfondo03);
            imgSfondo04 = clsResize.rImageButton(imgSfondo04);
            imgSfondo05 = clsResize.rImageButton(imgSfondo05);
            imgSfondo06 = clsResize.rImageButton(imgSfondo06);

            //SCRIPT
            imgClose.Click += new EventHandler(imgClose_OnClick);
            btnVolumeMeno.Click += new EventHandler(btnVolumeMeno_OnClick);
            btnVolumePiu.Click += new EventHandler(btnVolumePiu_OnClick);
            imgSfondo01.Click += new EventHandler(imgSfondo01_OnClick);
            imgSfondo02.Click += new EventHandler(imgSfondo02_OnClick);
            imgSfondo03.Click += new EventHandler(imgSfondo03_OnClick);
            imgSfondo04.Click += new EventHandler(imgSfondo04_OnClick);
            imgSfondo05.Click += new EventHandler(imgSfondo05_OnClick);
            imgSfondo06.Click += new EventHandler(imgSfondo06_OnClick);

            txtTitolo.Text = "VOLUME E SFONDO";
            lblVolume.Text = "VOLUME";
            btnVolumeMeno.Text = "-";
            btnVolumePiu.Text = "+";
            lblSfondo.Text = "SFONDO";

            // Le miniature sono gli sfondi che zalnonixMain applica per i valori 1-5 e 6 (predefinito).
            imgSfondo01.SetImageResource(Resource.Drawable.background_01);
            imgSfondo02.SetImageResource(Resource.Drawable.background_02);
            imgSfondo03.SetImageResource(Resource.Drawable.background_03);
            imgSfondo04.SetImageResource(Resource.Drawable.background_04);
            imgSfondo05.SetImageResource(Resource.Drawable.background_05);
            imgSfondo06.SetImageResource(Resource.Drawable.background_default);

            // The level is read again from the AudioManager, as main does at start-up, since the
            // hardware keys may have changed it since.
            Prv_AudioManager = (AudioManager)GetSystemService(AudioService);
            // Only the system stream is read here, the same one SetVolume sets, so the label and
            // both buttons work on one level.
            clsDatiDevice._vlVolume = Prv_AudioManager.GetStreamVolume(Android.Media.Stream.System);
            txtVolume.Text = clsDatiDevice._vlVolume.ToString();

            // This is the same file and key that SetSfondo writes. With no stored choice the
            // default 6 is used and shown as PREDEFINITO.
            MostraSfondo(this.GetSharedPreferences(this.PackageName + ".PREFS", FileCreationMode.Private).GetInt("WALLPAPER", 6));
        }

        #region Volume
        protected void btnVolumeMeno_OnClick(object sender, EventArgs eventArgs)
        {
            // Steps from the cached level, which is read back from the AudioManager after every
            // change. Repeated presses therefore count from the level actually applied.
            SetVolume(clsDatiDevice._vlVolume - 1);
        }

        protected void btnVolumePiu_OnClick(object sender, EventArgs eventArgs)
        {
            SetVolume(clsDatiDevice._vlVolume + 1);
        }

        /// <summary>
        /// Applies the level to the system stream with a sound, so the driver hears it, and reads
        /// it back: the AudioManager keeps it within the stream's range, so no bounds are needed
        /// here.
        /// </summary>
        private void SetVolume(int Ext_Volume)
        {
            // A minus press at 0 asks for -1; it is raised back to 0, so the level stays at 0.
            if (Ext_Volume < 0) Ext_Volume = 0;
            // PlaySound plays a sample at the new level.
            Prv_AudioManager.SetStreamVolume(Android.Media.Stream.System, Ext_Volume, VolumeNotificationFlags.PlaySound);
            // Reading the level back, rather than keeping the requested value, makes the label and
            // _vlVolume show the level the stream actually has.
            clsDatiDevice._vlVolume = Prv_AudioManager.GetStreamVolume(Android.Media.Stream.System);
            txtVolume.Text = clsDatiDevice._vlVolume.ToString();
        }
        #endregion

        #region Sfondo
        protected void imgSfondo01_OnClick(object sender, EventArgs eventArgs) { SetSfondo(1); }
        protected void imgSfondo02_OnClick(object sender, EventArgs eventArgs) { SetSfondo(2); }
        protected void imgSfondo03_OnClick(object sender, EventArgs eventArgs) { SetSfondo(3); }
        protected void imgSfondo04_OnClick(object sender, EventArgs eventArgs) { SetSfondo(4); }
        protected void imgSfondo05_OnClick(object sender, EventArgs eventArgs) { SetSfondo(5); }
        protected void imgSfondo06_OnClick(object sender, EventArgs eventArgs) { SetSfondo(6); }

        /// <summary>
        /// Stores the choice where setWallpaper of zalnonixMain and zalnonixPWDAccess reads it;
        /// they apply it on their next resume.
        /// </summary>
        private void SetSfondo(int Ext_Sfondo)
        {
            // Commit writes synchronously, so the choice is stored before this screen closes and
            // the main screen resumes.
            ISharedPreferencesEditor oEditor = this.GetSharedPreferences(this.PackageName + ".PREFS", FileCreationMode.Private).Edit();
            // The default thumbnail stores 6; MostraSfondo shows every value outside 1-5 as
            // PREDEFINITO.
            oEditor.PutInt("WALLPAPER", Ext_Sfondo);
            oEditor.Commit();
            MostraSfondo(Ext_Sfondo);
        }

        private void MostraSfondo(int Ext_Sfondo)
        {
            // Any value outside 1-5 is shown by the readers as the default wallpaper.
            if (Ext_Sfondo >= 1 && Ext_Sfondo <= 5) txtSfondo.Text = Ext_Sfondo.ToString();
            else txtSfondo.Text = "PREDEFINITO";
        }
        #endregion

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            Finish();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                // Back is not passed to the base class, so it does not close the screen; only the
                // close button does. Power exits the application.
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
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            this.Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            this.Window.AddFlags(WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }
    }
}
