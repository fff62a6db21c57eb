/*
 * Shows the device's stored driver record as a single-row list in a full-screen landscape
 * activity. OnCreate inflates the layout, looks up each view, passes it through clsResize, then
 * binds the list to zalnonixDatiTassistaAdapter with a list holding only
 * clsDatiDevice.DATI_TASSISTA. Tapping that row sets the shared clsDatiDevice.ChangePwd flag and
 * starts zalnonixPWD. The close button finishes the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using System;
using System.Collections.Generic;


namespace talvalix
{
    /// <summary>
    /// NoHistory finishes this activity once the user leaves it, so returning from zalnonixPWD does
    /// not come back here.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixDatiTassistaShow : Activity
    {
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel;
        TextView lblSpazio;
        ListView lstDati;

        List<clsDatiDevice.DatiTassista> ListaDati = new List<clsDatiDevice.DatiTassista>();


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.zalnonixDatiTassistaShow);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);
            lstDati = FindViewById<ListView>(Resource.Id.lstDati);

            // Each field is replaced by what clsResize returns, so the click handler and adapter
            // below attach to the returned objects.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblSpazio = clsResize.rTextView(lblSpazio);
            lstDati = clsResize.rListView(lstDati);

            imgClose.Click += imgClose_OnClick;

            // ListaDati starts empty for each instance, so the list shows exactly one row.
            ListaDati.Add(clsDatiDevice.DATI_TASSISTA);

            lstDati.Adapter = new zalnonixDatiTassistaAdapter(this, ListaDati);
            lstDati.ItemClick += OnListItemClick;
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                // Returns false without calling base.OnKeyDown, so the default Back handling there
                // is skipped.
                case Keycode.Back:
                    return false;

                // Breaks after ExitApplication, so base.OnKeyDown still runs for Power.
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            // Keeps the screen on and lets the activity show over the lock screen.
            Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn |
                        WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }


        /// <summary>
        /// A click on the driver's row opens the password screen in change mode.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            clsDatiDevice.ChangePwd = true;
            StartActivity(typeof(zalnonixPWD));
        }

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            Finish();
        }
    }
}
