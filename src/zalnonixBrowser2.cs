/*
 * Shows one web page in a WebView under a title bar and close button. The request carries the
 * current driver ID and clsDatiDevice.DATI_TASSISTA.TXNumeroCivico as URL-encoded query values.
 * OnCreate inflates and resizes the views, enables scripts, attaches a plain WebViewClient and
 * loads the page. Back moves through the WebView's history, and the close button blanks the page,
 * disposes the client and finishes the activity.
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
    /// <summary>
    /// NoHistory drops this activity from the back stack when it is left, and the screen follows
    /// the sensor between the two landscape directions.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixBrowser2 : Activity
    {

        RelativeLayout rlFill;

        RelativeLayout rlTop;
        RelativeLayout rlCenter;

        TextView txtTitolo;
        ImageButton imgClose;

        WebView oBrowser;

        WebViewClient oWebViewClient;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // This activity uses the browser2 layout, which has no statistics panel, so only the
            // title, close button and WebView are bound.
            SetContentView(Resource.Layout.browser2);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);

            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            rlCenter = FindViewById<RelativeLayout>(Resource.Id.rlCenter);
  
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);

            oBrowser = FindViewById<WebView>(Resource.Id.oBrowser);

            rlCenter = FindViewById<RelativeLayout>(Resource.Id.rlCenter);


            // Each field takes the reference returned by its resize helper, and later code uses
            // that reference.
            rlFill = clsResize.rPanelMain(rlFill);

            rlTop = clsResize.rPanelChild(rlTop);
            rlCenter = clsResize.rPanelChild(rlCenter);

            oBrowser = clsResize.rWebView(oBrowser);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
           
            oBrowser.Settings.JavaScriptEnabled = true;

            // A plain WebViewClient keeps followed links inside this WebView. It is held in a
            // field so the close handler can dispose it.
            oWebViewClient = new WebViewClient();
            oBrowser.SetWebViewClient(oWebViewClient);


            // Uri.Encode percent-escapes each value, so an ID of "A 1" becomes "A%201", and spaces
            // or ampersands cannot split the query string.
            oBrowser.LoadUrl("https://www.portal.example/8888/pagamenti.php?id=" + Android.Net.Uri.Encode(clsDatiDevice._dtIDTaxista) + "&cp=" + Android.Net.Uri.Encode(clsDatiDevice.DATI_TASSISTA.TXNumeroCivico));


            imgClose.Click += new EventHandler(imgClose_OnClick);

        }

        private void OnTimeEvent(object source, ElapsedEventArgs e)
        {
           
        }

        /// <summary>
        /// The page is blanked before its client is disposed and both fields are cleared. The empty
        /// catch lets Finish run even if a step throws.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                oBrowser.LoadUrl("about:blank");
                oWebViewClient.Dispose();

                oWebViewClient = null;
                oBrowser = null;
                System.GC.Collect();

            }
            catch { }

            Finish();
        }


        /// <summary>
        /// Back returns false whether or not the WebView had history to go back to, so
        /// base.OnKeyDown never sees it. Power runs the app's exit helper and then reaches the base
        /// handler.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:

                    if (oBrowser.CanGoBack())
                    {
                        oBrowser.GoBack();
                    }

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
            // Fullscreen, keep-screen-on, show-when-locked and dismiss-keyguard are added before
            // the base call.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }

        /// <summary>
        /// There is no timer or other resource here, so the lifecycle overrides only call the base.
        /// </summary>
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
