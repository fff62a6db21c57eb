/*
 * Main menu screen with eight image buttons, each leading to another screen or, for the fourth, to
 * an exit prompt. The first and seventh buttons store today's date and a report type in
 * clsDatiDevice and open zalnonixSelGiorno with FROM_MENU set, so they differ only in the type
 * string. OnCreate looks up the views, passes them through clsResize and attaches the click
 * handlers. Back presses are swallowed, and Power exits the application.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Views;
using Android.Content;
using Android.Graphics;
using System.IO;
using Android.Content.PM;
using Java.IO;
using Android.Runtime;
using Java.Text;
using Java.Lang;

namespace talvalix
{
    /// <summary>
    /// NoHistory: every screen opened from the menu replaces it; going back needs a new start of
    /// zalnonixMenu.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixMenu : Activity
    {

        /// <summary>
        /// Full-screen container and top bar with the close button and title.
        /// </summary>
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;

        private RelativeLayout rlPanel;
        /// <summary>
        /// Eight image-button and caption pairs; only the buttons get click handlers, and the
        /// captions are only resized.
        /// </summary>
        private ImageButton imgMenu01;
        private TextView txtMenu01;
        private ImageButton imgMenu02;
        private TextView txtMenu02;
        private ImageButton imgMenu03;
        private TextView txtMenu03;
        private ImageButton imgMenu04;
        private TextView txtMenu04;
        private ImageButton imgMenu05;
        private TextView txtMenu05;
        private ImageButton imgMenu06;
        private TextView txtMenu06;
        private ImageButton imgMenu07;
        private TextView txtMenu07;
        private ImageButton imgMenu08;
        private TextView txtMenu08;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.zalnonixMenu);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo_info);

            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            imgMenu01 = FindViewById<ImageButton>(Resource.Id.imgMenu01);
            txtMenu01 = FindViewById<TextView>(Resource.Id.txtTitolo_menu01);
            imgMenu02 = FindViewById<ImageButton>(Resource.Id.imgMenu02);
            txtMenu02 = FindViewById<TextView>(Resource.Id.txtTitolo_menu02);
            imgMenu03 = FindViewById<ImageButton>(Resource.Id.imgMenu03);
            txtMenu03 = FindViewById<TextView>(Resource.Id.txtTitolo_menu03);
            imgMenu04 = FindViewById<ImageButton>(Resource.Id.imgMenu04);
            txtMenu04 = FindViewById<TextView>(Resource.Id.txtTitolo_menu04);
            imgMenu05 = FindViewById<ImageButton>(Resource.Id.imgMenu05);
            txtMenu05 = FindViewById<TextView>(Resource.Id.txtTitolo_menu05);
            imgMenu06 = FindViewById<ImageButton>(Resource.Id.imgMenu06);
            txtMenu06 = FindViewById<TextView>(Resource.Id.txtTitolo_menu06);
            imgMenu07 = FindViewById<ImageButton>(Resource.Id.imgMenu07);
            txtMenu07 = FindViewById<TextView>(Resource.Id.txtTitolo_menu07);
            imgMenu08 = FindViewById<ImageButton>(Resource.Id.imgMenu08);
            txtMenu08 = FindViewById<TextView>(Resource.Id.txtTitolo_menu08);


            // Each clsResize helper returns a view that replaces the field.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            imgMenu01 = clsResize.rImageButton(imgMenu01);
            txtMenu01 = clsResize.rTextView(txtMenu01);
            imgMenu02 = clsResize.rImageButton(imgMenu02);
            txtMenu02 = clsResize.rTextView(txtMenu02);
            imgMenu03 = clsResize.rImageButton(imgMenu03);
            txtMenu03 = clsResize.rTextView(txtMenu03);
            imgMenu04 = clsResize.rImageButton(imgMenu04);
            txtMenu04 = clsResize.rTextView(txtMenu04);
            imgMenu05 = clsResize.rImageButton(imgMenu05);
            txtMenu05 = clsResize.rTextView(txtMenu05);
            imgMenu06 = clsResize.rImageButton(imgMenu06);
            txtMenu06 = clsResize.rTextView(txtMenu06);
            imgMenu07 = clsResize.rImageButton(imgMenu07);
            txtMenu07 = clsResize.rTextView(txtMenu07);
            imgMenu08 = clsResize.rImageButton(imgMenu08);
            txtMenu08 = clsResize.rTextView(txtMenu08);


            //SCRIPT
            imgClose.Click += new EventHandler(imgClose_OnClick);

            // Handlers are attached after resizing, so they bind to the views returned by
            // clsResize.
            imgMenu01.Click += new EventHandler(imgMenu01_OnClick);
            imgMenu02.Click += new EventHandler(imgMenu02_OnClick);
            imgMenu03.Click += new EventHandler(imgMenu03_OnClick);
            imgMenu04.Click += new EventHandler(imgMenu04_OnClick);
            imgMenu05.Click += new EventHandler(imgMenu05_OnClick);
            imgMenu06.Click += new EventHandler(imgMenu06_OnClick);
            imgMenu07.Click += new EventHandler(imgMenu07_OnClick);
            imgMenu08.Click += new EventHandler(imgMenu08_OnClick);

        }



        protected void imgMenu01_OnClick(object sender, EventArgs eventArgs)
        {
            // The selected day is passed through shared state as the current short date string,
            // and TipoGiornoSelezionato tells zalnonixSelGiorno which report to open.
            clsDatiDevice.GiornoSelezionato = System.DateTime.Now.ToShortDateString();
            clsDatiDevice.TipoGiornoSelezionato = "ElencoCorse";

            Intent myIntent = new Intent(this, typeof(zalnonixSelGiorno));
            // FROM_MENU tells zalnonixSelGiorno that it was opened from this menu.
            myIntent.PutExtra("FROM_MENU", true);
            this.StartActivity(myIntent);

        }

        /// <summary>
        /// With NoHistory, the menu drops out of the back stack once the started screen covers it.
        /// </summary>
        protected void imgMenu02_OnClick(object sender, EventArgs eventArgs)
        {

            this.StartActivity(typeof(zalnonixTCKSelTipo));

        }

        protected void imgMenu03_OnClick(object sender, EventArgs eventArgs)
        {

            this.StartActivity(typeof(zalnonixCorsaImportoMenu));

        }


        /// <summary>
        /// Exit asks for confirmation in a dialog that neither back nor an outside touch can close.
        /// Only SI reaches ConfermaExit, and ANNULLA closes the dialog with nothing else done.
        /// </summary>
        protected void imgMenu04_OnClick(object sender, EventArgs eventArgs)
        {

            AlertDialog alert = new AlertDialog.Builder(this).Create();
            alert.SetTitle("TALVALIX");
            alert.SetMessage("Uscire da TalvaLix?");
            alert.SetCancelable(false);
            alert.SetCanceledOnTouchOutside(false);
            alert.SetButton("SI", (s, ev) => { ConfermaExit(); });
            alert.SetButton2("ANNULLA", (s, ev) => { });
            alert.Show();


        }

        protected void imgMenu05_OnClick(object sender, EventArgs eventArgs)
        {
            this.StartActivity(typeof(zalnonixBrowser));
        }

        /// <summary>
        /// This item calls Finish right after starting zalnonixVolume, closing the menu at once
        /// instead of waiting for NoHistory to act when it leaves the foreground.
        /// </summary>
        protected void imgMenu06_OnClick(object sender, EventArgs eventArgs)
        {
            this.StartActivity(typeof(zalnonixVolume));
            Finish();
        }


        protected void imgMenu07_OnClick(object sender, EventArgs eventArgs)
        {
            // Same path as the first item, but with Statistica instead of ElencoCorse, so
            // zalnonixSelGiorno gets the same date and FROM_MENU flag with a different report
            // type.
            clsDatiDevice.GiornoSelezionato = System.DateTime.Now.ToShortDateString();
            clsDatiDevice.TipoGiornoSelezionato = "Statistica";

            Intent myIntent = new Intent(this, typeof(zalnonixSelGiorno));
            myIntent.PutExtra("FROM_MENU", true);
            this.StartActivity(myIntent);

        }
        protected void imgMenu08_OnClick(object sender, EventArgs eventArgs)
        {
            // Opens zalnonixBrowser2, a different screen from the one the fifth item starts.
            this.StartActivity(typeof(zalnonixBrowser2));
        }

        /// <summary>
        /// Reached only through the SI button of the exit dialog, with this activity passed to
        /// clsFunz.ExitApplication.
        /// </summary>
        private void ConfermaExit()
        {

            clsFunz.ExitApplication(this);
        }


        /// <summary>
        /// Close only finishes this screen; unlike the fourth item and the Power key, it does not
        /// exit the application.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {

            Finish();

        }

        private void UninstallPrevVersion()
        {

            try
            {
                Android.Net.Uri uPackage = Android.Net.Uri.Parse("package:" + "talvalix.talvalix");
                Intent uninstallIntent = new Intent(Intent.ActionDelete, uPackage);
                this.StartActivity(uninstallIntent);


            }
            catch { }



        }



        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back returns false without calling the base handler, so the system back action never
            // runs. Power calls clsFunz.ExitApplication and then falls through to the base call.
            switch (keyCode)
            {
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
            // The flags keep the screen on and let the menu appear over the lock screen; they are
            // set when the window attaches, before the base call.
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            this.Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            this.Window.AddFlags(WindowManagerFlags.DismissKeyguard);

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

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }




    }



}
