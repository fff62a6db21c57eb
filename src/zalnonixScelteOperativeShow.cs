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
    /// Driver's operating options (clsDatiDevice.ArrayScelteOperative, loaded by GetScelteOperative).
    /// A tap on a row toggles it; confirm writes the choices back and queues SetScelteOperative.
    /// NoHistory: once left, the screen is not kept on the back stack.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixScelteOperativeShow : Activity, AdapterView.IOnItemClickListener
    {
        #region dichiarazione variabili
        // dichiaro i controlli che mi serviranno per l'activity
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;

        RelativeLayout rlPanel;

        TextView lblSpazio;
        ListView lswScelte;
        Button btnConferma;

        /// <summary>
        /// Working copy of ArrayScelteOperative: the toggles stay here until confirm, so closing
        /// without confirming leaves the options as the centre sent them.
        /// </summary>
        List<clsDatiDevice.SceltaOperativa> ListaScelte = new List<clsDatiDevice.SceltaOperativa>();

        private static DateTime Prv_DTRichiestaScelte = DateTime.MinValue;
        #endregion

        #region eventi
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // setto il layout per l'activity
            SetContentView(Resource.Layout.zalnonixScelteOperativeShow);

            // setto i controlli
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);
            lswScelte = FindViewById<ListView>(Resource.Id.lswScelte);
            btnConferma = FindViewById<Button>(Resource.Id.btnConferma);

            // gestisco il resize dei layout
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblSpazio = clsResize.rTextView(lblSpazio);
            lswScelte = clsResize.rListView(lswScelte);
            btnConferma = clsResize.rButton(btnConferma);

            // setto gli eventi
            imgClose.Click += imgClose_OnClick;
            btnConferma.Click += btnConferma_OnClick;
            lswScelte.OnItemClickListener = this;

            txtTitolo.Text = "SCELTE OPERATIVE";
            btnConferma.Text = "CONFERMA";

            // setto elenco (l'array esiste solo dopo clsDatiDevice.Inizializza)
            if (clsDatiDevice.ArrayScelteOperative != null)
            {
                foreach (clsDatiDevice.SceltaOperativa s in clsDatiDevice.ArrayScelteOperative)
                {
                    ListaScelte.Add(s);
                }
            }
            lblSpazio.Text = (ListaScelte.Count > 0) ? "" : "NESSUNA SCELTA OPERATIVA DISPONIBILE";

            // Without choices it asks the centre for them, and the answer opens this screen again
            // (ShowScelteOperative). At most once every 10 s, in case the centre has none.
            if (ListaScelte.Count == 0 && clsFunz.GetTimeSeconds(Prv_DTRichiestaScelte) > 10)
            {
                Prv_DTRichiestaScelte = DateTime.Now;
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetScelteOperative, this);
            }

            lswScelte.Adapter = new zalnonixScelteOperativeAdapter(this, ListaScelte);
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
            // chiudo senza salvare
            Finish();
        }

        /// <summary>
        /// Writes the working copy back into ArrayScelteOperative, which _SetScelteOperative reads
        /// when the command runs (it sends the IDCaratCorsa of every entry with Selezionata == 1).
        /// </summary>
        protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
        {
            // riporto le scelte nell'array condiviso
            if (clsDatiDevice.ArrayScelteOperative != null)
            {
                clsDatiDevice.ArrayScelteOperative.Clear();
                foreach (clsDatiDevice.SceltaOperativa s in ListaScelte)
                {
                    clsDatiDevice.ArrayScelteOperative.Add(s);
                }
            }

            // lancio comando per salvare le scelte operative
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetScelteOperative, this);
            // chiudo
            Finish();
        }

        /// <summary>
        /// Toggles the tapped option between 1 (selected) and 0. SceltaOperativa is a struct, so
        /// the changed copy is stored back into the list before the rows are redrawn.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            clsDatiDevice.SceltaOperativa s = ListaScelte[position];
            s.Selezionata = (s.Selezionata == 1) ? 0 : 1;
            ListaScelte[position] = s;

            ((zalnonixScelteOperativeAdapter)lswScelte.Adapter).NotifyDataSetChanged();
        }
        #endregion
    }
}
