/*
 * Shift selection screen that works in one of two modes, chosen by
 * clsDatiDevice._tlTurnoSelezionato. OnCreate formats each entry of clsDatiDevice.ArrayTurni into
 * a label for zalnonixTurniAdapter. If a shift is already selected, the list and the confirm
 * button are hidden, and the header color and status text follow STATE_TURNO. Otherwise the list
 * is shown under a header in the not-selected color. Tapping a row records its position and
 * enables confirm; confirm writes that shift's code to _tlTurnoID, sets the selected flag, queues
 * SelezionaTurno and closes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Java.Net;
using Android.Content.PM;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixTurni : Activity, AdapterView.IOnItemClickListener
    {
        #region dichiarazione variabili
        // dichiaro i controlli che mi serviranno per l'activity
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;

        RelativeLayout rlPanel;

        TextView lblSpazio;
        TextView lblTurni;
        ListView lswTurni;
        Button btnConferma;

        TextView lblTurnoSelezionato;

        /// <summary>
        /// Holds -1 until a row is tapped. The confirm button stays disabled until then, so a press
        /// through the UI never reads index -1.
        /// </summary>
        private int Prv_ItemSelectedPosition = -1;


        #endregion
        #region eventi
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // setto il layout per l'activity
            SetContentView(Resource.Layout.zalnonixTurni);

            // setto i controlli
            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);
            lblTurni = FindViewById<TextView>(Resource.Id.lblTurni);
            lswTurni = FindViewById<ListView>(Resource.Id.lswTurni);
            btnConferma = FindViewById<Button>(Resource.Id.btnConferma);
            lblTurnoSelezionato = FindViewById<TextView>(Resource.Id.lblTurnoSelezionato);

            // gestisco il resize dei layout
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblSpazio = clsResize.rTextView(lblSpazio);
            lblTurni = clsResize.rTextView(lblTurni);
            lswTurni = clsResize.rListView(lswTurni);
            btnConferma = clsResize.rButton(btnConferma);
            lblTurnoSelezionato = clsResize.rTextView(lblTurnoSelezionato);

            // setto gli eventi
            imgClose.Click += imgClose_OnClick;
            btnConferma.Click += btnConferma_OnClick;
            // Confirm is disabled until OnItemClick enables it.
            btnConferma.Enabled = false;
            lswTurni.OnItemClickListener = this;

            // setto elenco
            List<string> ListaTurni = new List<string>();
            foreach (clsDatiDevice.Turno t in clsDatiDevice.ArrayTurni)
            {
                // Example: code 2, start "06:00" and end "23:59" give "2° Turno:  06:00 - 24:00".
                // Labels are added in ArrayTurni order, so list positions match array indexes, and
                // confirm depends on that match.
                ListaTurni.Add(string.Format("{0}° Turno:  {1} - {2}", t.ICodiceTurnoOperativo, t.TXOraIni1, AD2359(t.TXOraFin1)));
            }
            lswTurni.Adapter = new zalnonixTurniAdapter(this, ListaTurni);

            // setto il messaggio
            lblSpazio.Text = "";

            // The already-selected mode shows a summary instead of a choice; the header and close
            // button share the color that belongs to the state.
            if (clsDatiDevice._tlTurnoSelezionato)
            {
                lblTurni.Text = "TURNO SELEZIONATO";
                lswTurni.Visibility = ViewStates.Invisible;
                btnConferma.Visibility = ViewStates.Invisible;
                // sStato stays empty for NonSelezionato, so only the shift line appears in that
                // case.
                string sStato = "";
                switch (clsDatiDevice.STATE_TURNO)
                {
                    case clsDatiDevice.En_StateTurno.NonSelezionato:
                        rlTop.SetBackgroundColor(Color.ParseColor("#B32821"));
                        imgClose.SetBackgroundColor(Color.ParseColor("#B32821"));
                        break;
                    case clsDatiDevice.En_StateTurno.SelezionatoAttivo:
                        sStato = "TURNO ATTIVO";
                        rlTop.SetBackgroundColor(Color.ParseColor("#4C9141"));
                        imgClose.SetBackgroundColor(Color.ParseColor("#4C9141"));
                        break;
                    case clsDatiDevice.En_StateTurno.SelezionatoNonAttivo:
                        sStato = "TURNO NON ATTIVO";
                        rlTop.SetBackgroundColor(Color.ParseColor("#B32821"));
                        imgClose.SetBackgroundColor(Color.ParseColor("#B32821"));
                        break;
                    case clsDatiDevice.En_StateTurno.SelezionatoInCollaborazione:
                        rlTop.SetBackgroundColor(Color.ParseColor("#F39F18"));
                        imgClose.SetBackgroundColor(Color.ParseColor("#F39F18"));
                        sStato = "TURNO IN COLLABORAZIONE";
                        break;
                    case clsDatiDevice.En_StateTurno.NonSelezionatoInCollaborazioneStraordinaria:
                        rlTop.SetBackgroundColor(Color.ParseColor("#F39F18"));
                        imgClose.SetBackgroundColor(Color.ParseColor("#F39F18"));
                        sStato = "TURNO IN COLLABORAZIONE STRAORDINARIA";
                        break;
                }
                lblTurnoSelezionato.Text = "";
                // The shift is read at index _tlTurnoID - 1, so an ID of 1 reads the first entry.
                // This depends on shift codes matching 1-based positions in ArrayTurni, and the
                // empty-array check skips the lookup.
                if (clsDatiDevice.ArrayTurni.Count > 0)
                {
                    lblTurnoSelezionato.Text = string.Format("{0}° TURNO: {1} - {2}\n\n{3}",
                        ((clsDatiDevice.Turno)clsDatiDevice.ArrayTurni[clsDatiDevice._tlTurnoID - 1]).ICodiceTurnoOperativo,
                        ((clsDatiDevice.Turno)clsDatiDevice.ArrayTurni[clsDatiDevice._tlTurnoID - 1]).TXOraIni1,
                        AD2359(((clsDatiDevice.Turno)clsDatiDevice.ArrayTurni[clsDatiDevice._tlTurnoID - 1]).TXOraFin1),
                        sStato);
                }

                lblTurnoSelezionato.Visibility = ViewStates.Visible;
            }
            else
            {
                // With no shift selected, the summary label is hidden and the header takes the
                // not-selected color.
                lblTurnoSelezionato.Visibility = ViewStates.Invisible;
                rlTop.SetBackgroundColor(Color.ParseColor("#B32821"));
                imgClose.SetBackgroundColor(Color.ParseColor("#B32821"));
            }
        }

        /// <summary>
        /// Only the exact string "23:59" is shown as "24:00", so an end-of-day shift reads as
        /// ending at midnight; every other value is returned unchanged.
        /// </summary>
        private string AD2359(string Ext_Ora)
        {
            if (Ext_Ora == "23:59") return "24:00";
            else return Ext_Ora;
        }
        /// <summary>
        /// Back is swallowed by returning false without calling the base handler; Power exits the
        /// application before the base handler runs.
        /// </summary>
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

        /// <summary>Override on attached ti window</summary>
        public override void OnAttachedToWindow()
        {
            // Runs the screen full-screen, keeps it on, and shows it over the lock screen while
            // dismissing the keyguard.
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

        protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
        {
            // setto il turno selezionato e ristorno all'activity di login
            clsDatiDevice._tlTurnoID = ((clsDatiDevice.Turno)clsDatiDevice.ArrayTurni[Prv_ItemSelectedPosition]).ICodiceTurnoOperativo;
            clsDatiDevice._tlTurnoSelezionato = true;

            // lancio comando per selezionare un turno
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SelezionaTurno, this);
            // chiudo
            Finish();
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // Only remembers the row and enables confirm; nothing is saved until the user
            // confirms.
            Prv_ItemSelectedPosition = position;
            btnConferma.Enabled = true;
        }
        #endregion
    }
}
