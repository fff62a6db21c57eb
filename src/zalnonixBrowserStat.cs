/*
 * Shows a chart page for the day stored in clsDatiDevice.GiornoSelezionato, with zoom enabled. The
 * WebView stays invisible until the nested CustomWebClient reports that a page has finished
 * loading, and its OnPageFinish event then makes it visible. There is no close button, and key
 * presses go straight to the base handler.
 */
using System;
using System.Timers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Webkit;
using Android.Graphics;
using Android.Hardware;
using Android.Hardware.Usb;

using Android.Provider;

using Android.Text;
using Android.Text.Method;
using Android.Support.V4.App;
using Android.Telephony;
using Android.Locations;

using Java.Lang;
using Java.IO;
using Java.Util;

using System.Net.Http;
using System.Net.Http.Headers;


namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixBrowserStat : Activity
    {

        RelativeLayout rlFill;
        WebView oBrowser;
        /// <summary>
        /// Typed as the nested subclass because only that class exposes the OnPageFinish event used
        /// below.
        /// </summary>
        CustomWebClient oWebViewClient;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.browser_grafico);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);

            oBrowser = FindViewById<WebView>(Resource.Id.oBrowser);

            oBrowser.Settings.JavaScriptEnabled = true;

            oWebViewClient = new CustomWebClient();
            oBrowser.SetWebViewClient(oWebViewClient);

            // Wide viewport with overview mode fits the page width to the view. The zoom settings
            // allow pinch zoom and show the on-screen zoom buttons.
            oBrowser.Settings.UseWideViewPort = true;
            oBrowser.Settings.LoadWithOverviewMode = true;
            oBrowser.Settings.SetSupportZoom(true);
            oBrowser.Settings.DisplayZoomControls = true;
            oBrowser.Settings.BuiltInZoomControls = true;
            oBrowser.Settings.LightTouchEnabled = true;
            // Hidden until loading finishes, so a half-rendered page is never seen.
            oBrowser.Visibility = Android.Views.ViewStates.Invisible;

            // The handler is attached before LoadUrl so the first page-finished callback cannot be
            // missed.
            oWebViewClient.OnPageFinish += oWebViewClient_OnPageFinish;

            // The day is appended exactly as GiornoSelezionato's string form gives it, with fleet
            // ID fixed at 1.
            oBrowser.LoadUrl("http://chart.example/wForms/frmGrafico.aspx?giorno=" + clsDatiDevice.GiornoSelezionato + "&idFlotta=1");

        }

        /// <summary>
        /// WebViewClient callbacks arrive on the UI thread, so the view can be shown directly here.
        /// Repeated callbacks just set Visible again.
        /// </summary>
        void oWebViewClient_OnPageFinish(object sender, EventArgs e
        )
        {
            oBrowser.Visibility = Android.Views.ViewStates.Visible;

        }

        /// <summary>
        /// Passing every key through means Back gets the activity's default handling.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            return base.OnKeyDown(keyCode, e);
        }




        public override void OnAttachedToWindow()
        {
            //DISABILITA BARRA ANDROID
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);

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
        /// Raises OnPageFinish after the base callback. The event starts with an empty handler, so
        /// raising it with no subscribers never meets a null delegate.
        /// </summary>
        public class CustomWebClient : WebViewClient
        {
            public event EventHandler OnPageFinish = (e, a) => { };

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                OnPageFinish(this, EventArgs.Empty);
            }
        }

    }
}
