using System;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;

namespace talvalix
{
    /// <summary>
    /// Options while queued at a stand. The three boxes start from the SO_* flags; confirm stores
    /// them and queues SetScelteAlPosteggio, whose answer makes the main screen redraw the stand
    /// panel. NoHistory keeps this screen off the back stack.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", ScreenOrientation = ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true)]
    public class zalnonixSOAlPosteggioShow : Activity
    {
        #region dichiarazione variabili
        //----Layout
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;
        private RelativeLayout rlPanel;
        //-------------------
        private CheckBox chkSOR;
        private CheckBox chkSO2P;
        private CheckBox chkSO3P;
        //-------------------
        private Button btnConferma;
        #endregion

        #region eventi
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            //Set our view from the "zalnonixSOAlPosteggioShow" layout resource
            SetContentView(Resource.Layout.zalnonixSOAlPosteggioShow);

            //Find our controls
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            chkSOR = FindViewById<CheckBox>(Resource.Id.chkSOR);
            chkSO2P = FindViewById<CheckBox>(Resource.Id.chkSO2P);
            chkSO3P = FindViewById<CheckBox>(Resource.Id.chkSO3P);

            btnConferma = FindViewById<Button>(Resource.Id.btnConferma);

            //Apply controls resizing
            rlFill = clsResize.rPanelMain(rlFill);   //--Finestra di sfondo
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            //-------------------
            chkSOR = clsResize.rCheckBox(chkSOR);
            chkSO2P = clsResize.rCheckBox(chkSO2P);
            chkSO3P = clsResize.rCheckBox(chkSO3P);
            //-------------------
            btnConferma = clsResize.rButton(btnConferma);

            //Set events handler
            imgClose.Click += new EventHandler(imgClose_OnClick);
            btnConferma.Click += new EventHandler(btnConferma_OnClick);

            //Inizializzo
            txtTitolo.Text = "SCELTE AL POSTEGGIO";
            chkSOR.Text = "Permetti ricezione Corsa se non in Coda";
            chkSO2P.Text = "Permetti Post. 2 se Respinto";
            chkSO3P.Text = "Permetti Post. 3 se Respinto";
            btnConferma.Text = "CONFERMA";

            chkSOR.Checked = clsDatiDevice.SO_BLPRaggio;
            chkSO2P.Checked = clsDatiDevice.SO_BLPPost2;
            chkSO3P.Checked = clsDatiDevice.SO_BLPPost3;
        }

        /// <summary>
        /// Returning false for Back swallows it; only close or confirm end this screen. Power exits
        /// the whole application, then falls through to the base handler.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Android.Views.Keycode keyCode, KeyEvent e)
        {
            //Disabilito il Tasto BACK
            switch (keyCode)
            {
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
            //Applico flags per schermo intero, schermo sempre acceso e visualizzazione sopra il blocco schermo
            Window.AddFlags(WindowManagerFlags.DismissKeyguard | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.Fullscreen);
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Closing leaves the options as they were: nothing is stored or sent.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            this.Finish();
        }

        /// <summary>
        /// _SetScelteAlPosteggio sends the SO_* flags as they are when the command runs, so they
        /// are stored before the command is queued.
        /// </summary>
        protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
        {
            clsDatiDevice.SO_BLPRaggio = chkSOR.Checked;
            clsDatiDevice.SO_BLPPost2 = chkSO2P.Checked;
            clsDatiDevice.SO_BLPPost3 = chkSO3P.Checked;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetScelteAlPosteggio, this);
            this.Finish();
        }
        #endregion
    }
}
