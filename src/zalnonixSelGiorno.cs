using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.PM;

namespace talvalix
{
    /// <summary>
    /// Day picker for the reports. The caller leaves the day in clsDatiDevice.GiornoSelezionato
    /// (a short date string) and the report in TipoGiornoSelezionato ("ElencoCorse" or
    /// "Statistica"); confirm stores the chosen day in the same format and queues the matching
    /// request. NoHistory: the report screens replace it.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixSelGiorno : Activity
    {
        private RelativeLayout rlFill;
        private RelativeLayout rlTop;
        private ImageButton imgClose;
        private TextView txtTitolo;

        private RelativeLayout rlPanel;
        private DatePicker dtpGiorno;
        private Button btnConferma;

        /// <summary>
        /// True when opened from zalnonixMenu (extra FROM_MENU); closing then goes back to the
        /// menu, which is NoHistory and so is no longer under this screen.
        /// </summary>
        private bool Prv_FromMenu = false;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.zalnonixSelGiorno);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            dtpGiorno = FindViewById<DatePicker>(Resource.Id.dtpGiorno);
            btnConferma = FindViewById<Button>(Resource.Id.btnConferma);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            dtpGiorno = clsResize.rDatePicker(dtpGiorno);
            btnConferma = clsResize.rButton(btnConferma);

            //SCRIPT
            imgClose.Click += new EventHandler(imgClose_OnClick);
            btnConferma.Click += new EventHandler(btnConferma_OnClick);

            Prv_FromMenu = Intent.GetBooleanExtra("FROM_MENU", false);

            if (clsDatiDevice.TipoGiornoSelezionato == "ElencoCorse") txtTitolo.Text = "ELENCO CORSE";
            else if (clsDatiDevice.TipoGiornoSelezionato == "Statistica") txtTitolo.Text = "STATISTICHE";
            btnConferma.Text = "CONFERMA";

            // The picker starts on the day the caller left (today from the menu). The string was
            // written with ToShortDateString, so it is parsed back with the same culture; an
            // unreadable value falls back to today.
            DateTime dtGiorno;
            if (!DateTime.TryParse(clsDatiDevice.GiornoSelezionato, out dtGiorno)) dtGiorno = DateTime.Today;
            dtpGiorno.DateTime = dtGiorno;
        }

        /// <summary>
        /// Stores the day as ToShortDateString, the format _GetElencoCorse, _GetStatistica and the
        /// chart page of zalnonixBrowserStat read, then queues the report chosen by the caller.
        /// </summary>
        protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
        {
            clsDatiDevice.GiornoSelezionato = dtpGiorno.DateTime.ToShortDateString();

            switch (clsDatiDevice.TipoGiornoSelezionato)
            {
                case "ElencoCorse":
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetElencoCorse, this);
                    break;
                case "Statistica":
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetStatistica, this);
                    break;
            }

            Finish();
        }

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // ** Back To Main Menu (solo se aperto dal menu)
            if (Prv_FromMenu) clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowMenu, null);
            Finish();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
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
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            this.Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            this.Window.AddFlags(WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }
    }
}
