using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;

namespace talvalix
{
    /// <summary>
    /// Shifts at one stand (clsDatiDevice.IDPosteggio), read once from ArrayTurniPosteggio when the
    /// screen opens. NoHistory: once left, it is not kept on the back stack.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixTurniPosteggioShow : Activity
    {
        #region dichiarazione variabili
        // dichiaro i controlli che mi serviranno per l'activity
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;

        RelativeLayout rlPanel;

        TextView lblPosteggio;
        ListView lswTurni;
        #endregion

        #region eventi
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // setto il layout per l'activity
            SetContentView(Resource.Layout.zalnonixTurniPosteggioShow);

            // setto i controlli
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblPosteggio = FindViewById<TextView>(Resource.Id.lblPosteggio);
            lswTurni = FindViewById<ListView>(Resource.Id.lswTurni);

            // gestisco il resize dei layout
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblPosteggio = clsResize.rTextView(lblPosteggio);
            lswTurni = clsResize.rListView(lswTurni);

            // setto gli eventi
            imgClose.Click += imgClose_OnClick;

            // setto i testi
            txtTitolo.Text = "TURNI AL POSTEGGIO";
            lblPosteggio.Text = clsFunz.GetPosteggioByID(clsDatiDevice.IDPosteggio).Descrizione;

            // setto elenco
            List<string> ListaTurni = new List<string>();
            foreach (clsDatiDevice.TurniPosteggio t in clsDatiDevice.ArrayTurniPosteggio)
            {
                // Slots with ITurno 0 are empty (the array is preallocated). The end time goes
                // through AD2359 as on the shift list, so 23:59 reads as 24:00.
                if (t.ITurno == 0) continue;
                ListaTurni.Add(string.Format("{0}°   {1}° Turno:  {2} - {3}   Prenot. OK: {4}   KO: {5}",
                    t.IOrdineReg, t.ITurno, t.TXOraIni1, AD2359(t.TXOraFin1), t.PrenotOK, t.PrenotKO));
            }
            lswTurni.Adapter = new zalnonixTurniAdapter(this, ListaTurni);
        }

        /// <summary>
        /// Shows the end-of-day time 23:59 as 24:00; any other value is returned unchanged.
        /// </summary>
        private string AD2359(string Ext_Ora)
        {
            if (Ext_Ora == "23:59") return "24:00";
            else return Ext_Ora;
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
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

        /// <summary>Override on attached to window</summary>
        public override void OnAttachedToWindow()
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // chiudo
            Finish();
        }
        #endregion
    }
}
