/*
 * Shows a web page inside a WebView under a title bar, next to a panel of five fleet counters read
 * from the shared clsDatiDevice.DATI_FLOTTA. OnCreate binds and resizes the views, loads the page,
 * wires the close and refresh handlers, and starts a one-second timer. Each tick hands RefreshUI
 * to the UI thread, so the counters follow whatever values DATI_FLOTTA holds at that moment.
 * Tapping txtAggiorna zeroes the counters and queues a GetDatiFlotta command. The timer is stopped
 * in OnPause, restarted in OnResume, and stopped for good by the close button before the activity
 * finishes.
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

using Android.Text;

using Java.Lang;

namespace talvalix
{
    /// <summary>
    /// NoHistory keeps this activity off the back stack once the user leaves it, and
    /// SensorLandscape locks it to either landscape direction.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape, NoHistory = true)]

    public class zalnonixBrowser : Activity
    {

        RelativeLayout rlFill;

        RelativeLayout rlTop;
        RelativeLayout rlCenter;

        RelativeLayout rlStat;

        TextView txtTitolo;
        ImageButton imgClose;

        WebView oBrowser;
        WebViewClient oWebViewClient;


        TextView lblTotFlotta;
        TextView txtTotFlotta;
        TextView lblInPiazza;
        TextView txtInPiazza;
        TextView lblPosteggi;
        TextView txtPosteggi;
        TextView lblLiberi;
        TextView txtLiberi;
        TextView lblOccupati;
        TextView txtOccupati;

        TextView txtAggiorna;

        /// <summary>
        /// Elapsed fires on a thread-pool thread rather than the UI thread, so its handler must not
        /// touch views directly.
        /// </summary>
        System.Timers.Timer Prv_oTimer;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout must be inflated before any FindViewById call, otherwise every lookup
            // below returns null.
            SetContentView(Resource.Layout.browser);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);

            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            rlCenter = FindViewById<RelativeLayout>(Resource.Id.rlCenter);

            rlStat = FindViewById<RelativeLayout>(Resource.Id.rlStat);

            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);

            oBrowser = FindViewById<WebView>(Resource.Id.oBrowser);

            rlCenter = FindViewById<RelativeLayout>(Resource.Id.rlCenter);

            rlStat = FindViewById<RelativeLayout>(Resource.Id.rlStat);

            lblTotFlotta = FindViewById<TextView>(Resource.Id.lblTotFlotta);
            txtTotFlotta = FindViewById<TextView>(Resource.Id.txtTotFlotta);
            lblInPiazza = FindViewById<TextView>(Resource.Id.lblInPiazza);
            txtInPiazza = FindViewById<TextView>(Resource.Id.txtInPiazza);
            lblPosteggi = FindViewById<TextView>(Resource.Id.lblPosteggi);
            txtPosteggi = FindViewById<TextView>(Resource.Id.txtPosteggi);
            lblLiberi = FindViewById<TextView>(Resource.Id.lblLiberi);
            txtLiberi = FindViewById<TextView>(Resource.Id.txtLiberi);
            lblOccupati = FindViewById<TextView>(Resource.Id.lblOccupati);
            txtOccupati = FindViewById<TextView>(Resource.Id.txtOccupati);

            txtAggiorna = FindViewById<TextView>(Resource.Id.txtAggiorna);

            // Each field is replaced with the reference the resize helper returns, so all later
            // code works on that returned object.
            rlFill = clsResize.rPanelMain(rlFill);

            rlTop = clsResize.rPanelChild(rlTop);
            rlCenter = clsResize.rPanelChild(rlCenter);
            rlStat = clsResize.rPanelChild(rlStat);

            oBrowser = clsResize.rWebView(oBrowser);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);

            lblTotFlotta = clsResize.rTextView(lblTotFlotta);
            txtTotFlotta = clsResize.rTextView(txtTotFlotta);
            lblInPiazza = clsResize.rTextView(lblInPiazza);
            txtInPiazza = clsResize.rTextView(txtInPiazza);
            lblPosteggi = clsResize.rTextView(lblPosteggi);
            txtPosteggi = clsResize.rTextView(txtPosteggi);
            lblLiberi = clsResize.rTextView(lblLiberi);
            txtLiberi = clsResize.rTextView(txtLiberi);
            lblOccupati = clsResize.rTextView(lblOccupati);
            txtOccupati = clsResize.rTextView(txtOccupati);

            txtAggiorna = clsResize.rTextView(txtAggiorna);

            // Scripts on the loaded page run only because this flag is set; WebView leaves
            // JavaScript off by default.
            oBrowser.Settings.JavaScriptEnabled = true;

            // Setting any WebViewClient keeps link navigation inside this WebView instead of
            // handing it to another app. The instance is kept in a field so the close handler can
            // dispose it.
            oWebViewClient = new WebViewClient();
            oBrowser.SetWebViewClient(oWebViewClient);

            // The query string always asks for FlottaID 1, independent of the
            // clsDatiDevice.TXFlotta value shown in the title.
            oBrowser.LoadUrl("https://admin.portal.example/8888/maps_fleet/index_app.php?FlottaID=1");
          
            // For example, a TXFlotta of "Nord" gives the title "FLOTTA - Nord".
            txtTitolo.Text = "FLOTTA - " + clsDatiDevice.TXFlotta;

            
            imgClose.Click += new EventHandler(imgClose_OnClick);

            txtAggiorna.Click += new EventHandler(AggiornaDati_OnClick);



            // AutoReset defaults to true, so this fires every 1000 ms until it is stopped.
            Prv_oTimer = new System.Timers.Timer(1000);
            Prv_oTimer.Elapsed += new ElapsedEventHandler(OnTimeEvent);
            Prv_oTimer.Start();
        }

        /// <summary>
        /// Runs off the UI thread, so RefreshUI is posted to the UI thread, the only thread allowed
        /// to change the TextViews.
        /// </summary>
        private void OnTimeEvent(object source, ElapsedEventArgs e)
        {
            this.RunOnUiThread(() =>
            {
                RefreshUI();
            });
        }

        /// <summary>
        /// Zeroing all five counters first makes the next RefreshUI show "-" everywhere, so stale
        /// numbers are not shown while the new data is requested. Called from a click,
        /// RunOnUiThread is already on the UI thread and runs RefreshUI at once.
        /// </summary>
        protected void AggiornaDati_OnClick(object sender, EventArgs eventArgs)
        {
            clsDatiDevice.DATI_FLOTTA.Totale = 0;
            clsDatiDevice.DATI_FLOTTA.InPiazza = 0;
            clsDatiDevice.DATI_FLOTTA.AiPosteggi = 0;
            clsDatiDevice.DATI_FLOTTA.MovLiberi = 0;
            clsDatiDevice.DATI_FLOTTA.MovOccupati = 0;

            this.RunOnUiThread(() =>
            {
                RefreshUI();
            });

            // The command only goes onto the clsDatiDevice queue and this handler does not wait
            // for it. The one-second timer shows any nonzero values once they appear in
            // DATI_FLOTTA.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetDatiFlotta);
        }

        /// <summary>
        /// Zero serves as the "no data" marker. A counter of 7 shows "7", while 0 shows "-", so a
        /// real count of zero also appears as "-".
        /// </summary>
        private void RefreshUI()
        {
            if (clsDatiDevice.DATI_FLOTTA.Totale != 0) txtTotFlotta.Text = clsDatiDevice.DATI_FLOTTA.Totale.ToString(); else txtTotFlotta.Text = "-";
            if (clsDatiDevice.DATI_FLOTTA.InPiazza != 0) txtInPiazza.Text = clsDatiDevice.DATI_FLOTTA.InPiazza.ToString(); else txtInPiazza.Text = "-";
            if (clsDatiDevice.DATI_FLOTTA.AiPosteggi != 0) txtPosteggi.Text = clsDatiDevice.DATI_FLOTTA.AiPosteggi.ToString(); else txtPosteggi.Text = "-";
            if (clsDatiDevice.DATI_FLOTTA.MovLiberi != 0) txtLiberi.Text = clsDatiDevice.DATI_FLOTTA.MovLiberi.ToString(); else txtLiberi.Text = "-";
            if (clsDatiDevice.DATI_FLOTTA.MovOccupati != 0) txtOccupati.Text = clsDatiDevice.DATI_FLOTTA.MovOccupati.ToString(); else txtOccupati.Text = "-";

        }

        /// <summary>
        /// The timer is stopped first so that no tick can call RefreshUI during teardown. The page
        /// is then blanked and the client disposed. The empty catch ensures that Finish is still
        /// reached if any of these steps throws.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
           

            try
            {
                Prv_oTimer.Stop();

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
        /// For Back, the WebView steps back through its own history when it can. The method returns
        /// false in both cases, so base.OnKeyDown and its default Back handling are not reached.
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
                // Power calls the app's exit helper, then breaks out of the switch and still
                // passes the key to the base handler.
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
            // These flags keep the screen awake and let the window appear over, and dismiss, the
            // lock screen. They are added before the base call.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }

        /// <summary>
        /// OnResume also runs right after OnCreate, where the timer was already started. Starting a
        /// running System.Timers.Timer again only leaves it enabled.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            Prv_oTimer.Start();
        }

        /// <summary>
        /// Stopping here means no RefreshUI is posted while the activity is not in the foreground.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            Prv_oTimer.Stop();

        }


    }
}
