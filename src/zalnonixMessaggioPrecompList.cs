/*
 * Shows the predefined messages from clsDatiDevice.ArrayMessaggiPrecompilati in a list. OnCreate
 * copies each entry as a string into a local list and binds that list to a
 * zalnonixMessaggiPrecompCard adapter. Closing the screen opens zalnonixMessaggioInvia and
 * finishes this one. The Back key is swallowed, the Power key calls clsFunz.ExitApplication, and
 * window flags keep the screen on and let it show over the lock screen.
 */
using System;
using System.Collections.Generic;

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
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", NoHistory = true, Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixMessaggioPrecompList : Activity
    {
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel;
        ListView lstMessaggi;
        /// <summary>
        /// Filled once in OnCreate; the adapter is given this same list instance.
        /// </summary>
        List<string> Lista = new List<string>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Precomp_List);

            this.rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            this.rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            this.imgClose = FindViewById<ImageButton>(Resource.Id.imgClose); ;
            this.txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            this.rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            this.lstMessaggi = FindViewById<ListView>(Resource.Id.lstMessaggi);


            // Each clsResize helper returns the view it was given, and the result is stored back
            // into the field.
            this.rlFill = clsResize.rPanelMain(rlFill);
            this.rlTop = clsResize.rPanelChild(rlTop); ;
            this.imgClose = clsResize.rImageButton(imgClose);
            this.txtTitolo = clsResize.rTextView(txtTitolo);
            this.rlPanel = clsResize.rPanelChild(rlPanel);
            this.lstMessaggi = clsResize.rListView(lstMessaggi);

            imgClose.Click += new EventHandler(imgClose_OnClick);
            // Each element is cast to string, so an entry of another type would throw
            // InvalidCastException here.
            for (int i = 0; i < clsDatiDevice.ArrayMessaggiPrecompilati.Count; i++)
            {
                Lista.Add((string)clsDatiDevice.ArrayMessaggiPrecompilati[i]);
            }

            lstMessaggi.Adapter = new zalnonixMessaggiPrecompCard(this, Lista);

        }
        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
        }
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                // Returning false without calling the base handler skips the default Back
                // handling, so Back doesn't leave the screen.
                case Keycode.Back:
                    return false;
                // After ExitApplication the switch breaks, so the key still reaches the base
                // handler.
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }

            return base.OnKeyDown(keyCode, e);
        }
        public override void OnAttachedToWindow()
        {
            // These flags are added each time the window is attached, so the screen stays on, is
            // full screen and can appear over the keyguard.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.TurnScreenOn);
            Window.AddFlags(WindowManagerFlags.Fullscreen);

            base.OnAttachedToWindow();
        }

        //*** Eventi ***//

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // The compose screen is started before Finish; because of NoHistory this list is not
            // kept on the back stack anyway.
            StartActivity(typeof(zalnonixMessaggioInvia));
            Finish();
        }
    }
}
