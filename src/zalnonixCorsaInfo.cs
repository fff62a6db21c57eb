using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Net.Sockets;
using System.Timers;

namespace talvalix
{
    /// <summary>
    /// Info notice screen; its text and a flag arrive together in clsDatiDevice.TXString as
    /// "text;flag".
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixCorsaInfo : Activity
    {
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;
        private RelativeLayout rlPanel;
        private TextView lblTesto;

        private bool _ShowCorsa;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layForm01);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblTesto = FindViewById<TextView>(Resource.Id.lblTesto);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblTesto = clsResize.rTextView(lblTesto);

            imgClose.Click += imgClose_OnClick;

            // The flag is the part after the last ';', so a text containing ';' is shown whole.
            string[] sValues = clsDatiDevice.TXString.Split(new char[] { ';' });
            // Flag "0" means the ride screen should be reopened on close; any other value closes
            // the notice only. Example: "Cliente in arrivo;0" shows "Cliente in arrivo" and then
            // the ride.
            if (sValues[sValues.Length - 1] == "0") _ShowCorsa = true; else _ShowCorsa = false;

            // TXString keeps its flag, so an OnCreate after a recreation reads the same value.
            lblTesto.Text = string.Join(";", sValues, 0, sValues.Length - 1);
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    return false;             //false lo ignoro il pulsante BACK
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            //Impedisco alla status bar di apparire
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            //Mantiene lo schermo sempre acceso
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            //Mostra la finestra anche con lo schermo bloccato
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            //Sblocca il blocco schermo
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            //Chiamato quando la view è attaccata alla window

            base.OnAttachedToWindow();
        }

        protected void imgClose_OnClick(System.Object sender, System.EventArgs eventArgs)
        {
            // The ShowCorsa command is queued before Finish so the ride screen follows this
            // notice.
            if (_ShowCorsa) clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowCorsa);
            this.Finish();
        }
    }
}
