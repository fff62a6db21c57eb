/*
 * Asks for a password in one of two modes, chosen by the static clsDatiDevice.ChangePwd when the
 * activity is created. In change mode the first field is labelled as the old password and a second
 * field for the new one is shown. In verify mode only the first field is used. Confirm copies the
 * typed text into clsDatiDevice.TXString (and TXString1 in change mode), queues SetPassword or
 * VerPassword with AddCommand and finishes without waiting for an outcome. Cancel clears ChangePwd
 * and finishes; ChangePwd therefore has to be set before this activity is started.
 */
using System;
using System.Web;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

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
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixPWD : Activity
    {
        //*** Variabili Controlli ***//
      
        RelativeLayout rlFill;
        TextView txtAppName;
        ImageView ImgPwd;
        TextView lblPassword;
        EditText edtPassword;
        TextView lblPasswordNew;
        EditText edtPasswordNew;
        Button btnConferma;
        Button btnAnnulla;


        //*** Oncreate Activity ***//

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            SetContentView(Resource.Layout.PasswordAccess);

            //*** Caricamento controlli di testo ***//

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            txtAppName = FindViewById<TextView>(Resource.Id.txtAppName);
            ImgPwd = FindViewById<ImageView>(Resource.Id.ImgPwd);
            lblPassword = FindViewById<TextView>(Resource.Id.lblPassword);
            edtPassword = FindViewById<EditText>(Resource.Id.edtPassword);
            lblPasswordNew = FindViewById<TextView>(Resource.Id.lblPasswordNew);
            edtPasswordNew = FindViewById<EditText>(Resource.Id.edtPasswordNew);
            btnConferma = FindViewById<Button>(Resource.Id.btnConferma);
            btnAnnulla = FindViewById<Button>(Resource.Id.btnAnnulla);

            rlFill = clsResize.rPanelMain(rlFill);
            txtAppName = clsResize.rTextView(txtAppName);
            ImgPwd = clsResize.rImageView(ImgPwd);
            lblPassword = clsResize.rTextView(lblPassword);
            edtPassword = clsResize.rEditText(edtPassword);
            lblPasswordNew = clsResize.rTextView(lblPasswordNew);
            edtPasswordNew = clsResize.rEditText(edtPasswordNew);

            btnConferma = clsResize.rButton(btnConferma);
            btnAnnulla = clsResize.rButton(btnAnnulla);

            // The handlers are attached after the clsResize calls, on the views those calls
            // returned.
            btnConferma.Click += new EventHandler(btnConferma_OnClick);
            btnAnnulla.Click += new EventHandler(btnAnnulla_OnClick);

            // ChangePwd is read only here to shape the screen; changing it later does not reshape
            // the screen until the activity is created again.
            if (clsDatiDevice.ChangePwd)
            {
                lblPassword.Text = "Vecchia Password";
                lblPasswordNew.Visibility = Android.Views.ViewStates.Visible;
                edtPasswordNew.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                lblPassword.Text = "Password";
                // Invisible rather than Gone, so the hidden label and field still take up their
                // space in the layout.
                lblPasswordNew.Visibility = Android.Views.ViewStates.Invisible;
                edtPasswordNew.Visibility = Android.Views.ViewStates.Invisible;
            }

            // StateAlwaysHidden keeps the soft keyboard closed when the window gains focus; the
            // user has to tap a field to open it.
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
        }

        //*** Activity Events ***//

        protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
        {

            // ChangePwd is read again at click time, so the queued command matches the current
            // flag value.
            if (clsDatiDevice.ChangePwd)
            {
                // Both texts go into static fields before AddCommand is called; no check is made,
                // so an empty field is stored as an empty string.
                clsDatiDevice.TXString = edtPassword.Text;
                clsDatiDevice.TXString1 = edtPasswordNew.Text;
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetPassword, this);
                // Clearing the flag makes the next opening of this screen start in verify mode.
                clsDatiDevice.ChangePwd = false;
                Finish();
            }
            else
            {
                //*** Se non è richiesta la modifica della password ***//
                clsDatiDevice.TXString = edtPassword.Text;
                // Only TXString is written here; TXString1 keeps whatever value it had before.
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.VerPassword, this);
                Finish();
            }

        }
        /// <summary>
        /// Cancel queues no command, but it still clears ChangePwd, so the next opening starts in
        /// verify mode.
        /// </summary>
        protected void btnAnnulla_OnClick(object sender, EventArgs eventArgs)
        {
            clsDatiDevice.ChangePwd = false;
            Finish();
        }
      
        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {

            switch (keyCode)
            {

                // Back is consumed without calling the base handler, so the only ways out are
                // Confirm and Cancel.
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
            // The screen is kept on, full screen and shown over the lock screen while this window
            // is attached.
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



    }
}
