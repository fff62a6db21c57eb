/*
 * Confirmation screen for cancelling the registration at a parking spot. It raises
 * clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioON while it exists and shows the description
 * of the spot whose ID is in _prIDPosteggioReg. When
 * IsActivityDeRegistrazioneAlPosteggioAUTOMATICA is set it shows an automatic-request title;
 * otherwise it sets TipoDeregistrazione to Manuale. Confirm queues DeRegistrazioneAlPosteggio and
 * finishes. Close and Cancel queue nothing; in automatic mode they also clear the automatic flag
 * and call AzzeraVelocita.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixRegPostCanc : Activity
    {
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel;
        TextView lblSpazio;
        TextView lblNomePosteggio;
        TextView lblPosVer;
        TextView lblSpazio2;
        Button btnConferma;
        Button btnAnnulla;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The flag is raised before the layout is loaded and cleared again in OnDestroy, Close
            // and Cancel.
            clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioON = true;
            // The RegPosteggio layout is reused; the red header, the title and the button text
            // below turn it into the cancellation screen.
            SetContentView(Resource.Layout.RegPosteggio);

            this.rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            this.rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            this.imgClose = FindViewById<ImageButton>(Resource.Id.imgClose); ;
            this.txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            this.rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);
            lblNomePosteggio = FindViewById<TextView>(Resource.Id.lblNomePosteggio);
            lblPosVer = FindViewById<TextView>(Resource.Id.lblPosVer);
            lblSpazio2 = FindViewById<TextView>(Resource.Id.lblSpazio2);
            this.btnConferma = FindViewById<Button>(Resource.Id.btnConferma);
            this.btnAnnulla = FindViewById<Button>(Resource.Id.btnAnnulla);

            this.rlFill = clsResize.rPanelMain(rlFill);
            this.rlTop = clsResize.rPanelChild(rlTop); ;
            this.imgClose = clsResize.rImageButton(imgClose);
            this.txtTitolo = clsResize.rTextView(txtTitolo);
            this.rlPanel = clsResize.rPanelChild(rlPanel);
            lblSpazio = clsResize.rTextView(lblSpazio);
            lblNomePosteggio = clsResize.rTextView(lblNomePosteggio);
            lblPosVer = clsResize.rTextView(lblPosVer);
            lblSpazio2 = clsResize.rTextView(lblSpazio2);
            this.btnConferma = clsResize.rButton(btnConferma);
            this.btnAnnulla = clsResize.rButton(btnAnnulla);

            // Header and close button get the same red, so the button blends into the bar.
            rlTop.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B32821"));
            imgClose.SetBackgroundColor(Android.Graphics.Color.ParseColor("#B32821"));
            txtTitolo.Text = "CANCELLAZIONE MANUALE AL POSTEGGIO";


            imgClose.Click += new EventHandler(imgClose_OnClick);
            btnConferma.Click += new EventHandler(btnConferma_OnClick);
            btnConferma.Text = "CONFERMA CANCELLAZIONE";
            btnAnnulla.Click += new EventHandler(btnAnnulla_OnClick);

            // The spot's description comes from clsFunz.GetPosteggioByID, so _prIDPosteggioReg has
            // to be set before this screen starts.
            lblNomePosteggio.Text = clsFunz.GetPosteggioByID(clsDatiDevice._prIDPosteggioReg).Descrizione;
            // Invisible rather than Gone, so the label keeps its place in the layout.
            lblPosVer.Visibility = ViewStates.Invisible;

            //*** Automatico ***//
            if (clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA)
            {
                // In automatic mode TipoDeregistrazione is not written here and keeps its earlier
                // value.
                txtTitolo.Text = "RICHIESTA AUTOMATICA DI CANCELLAZIONE";
            }
            else
            {
                //*** Manuale ***//
                clsDatiDevice.TipoDeregistrazione = TalvaLix.WebService.En_TipoDeregistrazione.Manuale;
            }

        }
        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {

            switch (keyCode)
            {

                // Back is consumed without calling the base handler, so the user must choose
                // Close, Cancel or Confirm.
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
            // Besides keeping the screen on and showing over the lock screen, TurnScreenOn wakes
            // the display when this screen appears.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.TurnScreenOn);
            Window.AddFlags(WindowManagerFlags.Fullscreen);

            base.OnAttachedToWindow();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Clearing the flag here also covers the case where the activity ends without any
            // button being pressed.
            clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioON = false;
        }

        //*** Eventi ***//

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // Leaving an automatic request clears the automatic flag and calls AzzeraVelocita
            // before finishing.
            if (clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA)
            {
                clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                clsDatiDevice.AzzeraVelocita();
            }
            clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioON = false;
            Finish();
        }
        protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
        {
            // Confirm does not clear the automatic flag or call AzzeraVelocita; the ON flag is
            // cleared later by OnDestroy.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.DeRegistrazioneAlPosteggio, this);
            Finish();
        }
        protected void btnAnnulla_OnClick(object sender, EventArgs eventArgs)
        {
            // Same steps as the close button: an automatic request is dropped and AzzeraVelocita
            // is called before finishing.
            if (clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA)
            {
                clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioAUTOMATICA = false;
                clsDatiDevice.AzzeraVelocita();
            }
            clsDatiDevice.IsActivityDeRegistrazioneAlPosteggioON = false;
            Finish();
        }
    }

}
