/*
 * Builds a card view for each clsDatiDevice.Corsa shown in a list. GetView inflates a fresh
 * corsacard layout on each call, resizes it through clsResize, fills the texts, and sizes the
 * address, client, options and notes boxes from line counts estimated from text length. The shared
 * flag clsDatiDevice.CORSA_IN_ACCETTAZIONE switches between a compact layout and the normal one,
 * and item.IStep with item.NStep picks the step text's colour. Each row's info string, suffixed ;1
 * or ;0 from BLInElenco, sits on its lblInfo Tag; tapping it passes the string through
 * clsDatiDevice.TXString to zalnonixCorsaInfo.
 */
using System;
using System.Collections.Generic;
using System.Timers;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.Content.PM;

namespace talvalix
{
    public class zalnonixCorsaCardAdapter : BaseAdapter<clsDatiDevice.Corsa>
    {
        /// <summary>
        /// The caller's list itself is kept, not a copy; Count, GetView and the indexer all read it
        /// by position.
        /// </summary>
        List<clsDatiDevice.Corsa> items;
        Activity context;

        /// <summary>
        /// These widget fields belong to the adapter, not to a row: each GetView call overwrites
        /// them with the views of the row it builds, so outside GetView they point at the last row
        /// drawn.
        /// </summary>
        RelativeLayout rlFill = null;
        RelativeLayout rlPanel = null;
        TextView lblData = null;
        TextView txtData = null;
        TextView lblIDCorsa = null;
        TextView txtIDCorsa = null;
        TextView lblStepEvasione = null;
        TextView txtStepEvasione = null;
        TextView lblIndirizzo = null;
        TextView txtIndirizzo = null;
        TextView lblPrimoPosteggio = null;
        TextView txtPrimoPosteggio = null;
        TextView lblCliente = null;
        TextView txtCliente = null;
        TextView lblOpzioni = null;
        TextView txtOpzioni = null;
        TextView lblNote = null;
        TextView txtNote = null;
        TextView lblInfo = null;
        ImageButton btnClienteAbituale = null;

        /// <summary>
        /// Per-adapter, not per-row: these hold the values of the last row drawn by GetView; each
        /// row's info also goes on its own lblInfo's Tag, which lblInfo_OnClick reads.
        /// </summary>
        double _Latitudine = 0;
        double _Longitudine = 0;
        string _Info = "";

        public zalnonixCorsaCardAdapter(Activity context, List<clsDatiDevice.Corsa> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// The row id is simply its position, so an id follows the slot and not the Corsa if the
        /// list's order changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
			clsDatiDevice.Corsa item = items[position];

            bool ReSize = false;

            // convertView is replaced by a newly inflated layout on every call, so ReSize is
            // always true and every row goes through the clsResize block.
            View view = convertView;
            view = context.LayoutInflater.Inflate(Resource.Layout.corsacard, null);
            ReSize = true;
            rlFill     = view.FindViewById<RelativeLayout>(Resource.Id.rlFill);
            lblData    = view.FindViewById<TextView>       (Resource.Id.lblData);
            txtData    = view.FindViewById<TextView>       (Resource.Id.txtData);
            lblIDCorsa = view.FindViewById<TextView>       (Resource.Id.lblIDCorsa);
            txtIDCorsa = view.FindViewById<TextView>       (Resource.Id.txtIDCorsa);
            lblStepEvasione= view.FindViewById<TextView>   (Resource.Id.lblStepEvasione);
            txtStepEvasione= view.FindViewById<TextView>   (Resource.Id.txtStepEvasione);

            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblIndirizzo = view.FindViewById<TextView> (Resource.Id.lblIndirizzo);
            txtIndirizzo = view.FindViewById<TextView> (Resource.Id.txtIndirizzo);
            lblPrimoPosteggio= view.FindViewById<TextView> (Resource.Id.lblPrimoPosteggio);
            txtPrimoPosteggio= view.FindViewById<TextView> (Resource.Id.txtPrimoPosteggio);
            lblCliente   = view.FindViewById<TextView> (Resource.Id.lblCliente);
            txtCliente   = view.FindViewById<TextView> (Resource.Id.txtCliente);
            lblOpzioni   = view.FindViewById<TextView> (Resource.Id.lblOpzioni);
            txtOpzioni   = view.FindViewById<TextView> (Resource.Id.txtOpzioni);
            lblNote      = view.FindViewById<TextView> (Resource.Id.lblNote);
            txtNote      = view.FindViewById<TextView> (Resource.Id.txtNote);
            lblInfo      = view.FindViewById<TextView> (Resource.Id.lblInfo);
            btnClienteAbituale = view.FindViewById<ImageButton>(Resource.Id.btnClienteAbituale);

            if (ReSize)
            {
                lblData       = clsResize.rTextView(lblData);
                txtData       = clsResize.rTextView(txtData);
                lblIDCorsa    = clsResize.rTextView(lblIDCorsa);
                txtIDCorsa    = clsResize.rTextView(txtIDCorsa);
                lblStepEvasione= clsResize.rTextView(lblStepEvasione);
                txtStepEvasione= clsResize.rTextView(txtStepEvasione);
                rlPanel = clsResize.rPanelChild(rlPanel);
                lblIndirizzo = clsResize.rTextView(lblIndirizzo);
                txtIndirizzo = clsResize.rTextView(txtIndirizzo);
                lblPrimoPosteggio = clsResize.rTextView(lblPrimoPosteggio);
                txtPrimoPosteggio = clsResize.rTextView(txtPrimoPosteggio);
                lblCliente    = clsResize.rTextView(lblCliente);
                txtCliente    = clsResize.rTextView(txtCliente);
                lblOpzioni    = clsResize.rTextView(lblOpzioni);
                txtOpzioni    = clsResize.rTextView(txtOpzioni);
                lblNote       = clsResize.rTextView(lblNote);
                txtNote       = clsResize.rTextView(txtNote);
                lblInfo       = clsResize.rTextView(lblInfo);
                btnClienteAbituale = clsResize.rImageButton(btnClienteAbituale);
            }
            // NConta adds up the estimated text lines of the fields sized below; only the check on
            // BLInElenco near the end reads it, to decide whether lblNote shows the scroll hint.
            int NConta = 0;

			txtData.Text = item.Data;
			txtIDCorsa.Text = item.IDCorsa;
			txtStepEvasione.Text = item.StepEvasione.ToString().TrimEnd();
			txtPrimoPosteggio.Text = item.NomePrimoPosteggio.ToString().TrimEnd();
			// The city is trimmed at its end only and the address at both ends, with a newline
			// between them.
			txtIndirizzo.Text = item.Citta.ToString().TrimEnd() + "\n" + item.Indirizzo.ToString().Trim();
			txtCliente.Text = item.Cliente.ToString().TrimEnd();
			txtOpzioni.Text = item.Opzioni.ToString().TrimEnd();
			txtNote.Text = item.Note.ToString().TrimEnd();
			// For example, Info abc with BLInElenco true becomes abc;1; an empty Info stays empty,
			// gets no suffix and leaves the label hidden.
			_Info = item.Info;
            if (_Info != "")
            {
                if (item.BLInElenco) _Info += ";1";
                else _Info += ";0";
                lblInfo.Visibility = ViewStates.Visible;
            }
            else lblInfo.Visibility = ViewStates.Invisible;
            lblInfo.Tag = _Info;
			_Latitudine = item.Latitudine;
			_Longitudine = item.Longitudine;

            int NRighe = 0;
            // Compact acceptance layout: the client button and the date, id and step labels are
            // hidden, several labels are squeezed to 5 pixels high (two also to 1 wide), and the
            // first-posteggio text is greyed while the step and address texts are enlarged.
            if (clsDatiDevice.CORSA_IN_ACCETTAZIONE)
            {
                btnClienteAbituale.Visibility = ViewStates.Invisible;
                lblData.Visibility = ViewStates.Invisible;
                lblData.LayoutParameters.Height = 5;
                txtData.Visibility = ViewStates.Invisible;
                txtData.LayoutParameters.Height = 5;
                lblIDCorsa.Visibility = ViewStates.Invisible;
                lblIDCorsa.LayoutParameters.Height = 5;
                txtIDCorsa.Visibility = ViewStates.Invisible;
                txtIDCorsa.LayoutParameters.Height = 5;
                lblStepEvasione.Visibility = ViewStates.Invisible;
                lblStepEvasione.LayoutParameters.Height = 5;
                lblIndirizzo.LayoutParameters.Height = 5;
                lblPrimoPosteggio.LayoutParameters.Height = 5;
                lblIndirizzo.LayoutParameters.Width = 1;
                lblPrimoPosteggio.LayoutParameters.Width = 1;
                txtPrimoPosteggio.SetTextColor(Android.Graphics.Color.ParseColor("#C0C0C0"));

                // The step text counts as two lines toward NConta.
                NRighe = 2;
                txtStepEvasione.SetTextSize(Android.Util.ComplexUnitType.Px, clsResize.PxF(35));
                txtStepEvasione.LayoutParameters.Height = clsResize.PxV(100 - 35);
                txtStepEvasione.LayoutParameters.Width = clsResize.PxV(1356 - 76);
                NConta += NRighe;

                txtPrimoPosteggio.SetTextSize(Android.Util.ComplexUnitType.Px, clsResize.PxF(30));
                txtPrimoPosteggio.LayoutParameters.Height = clsResize.PxV(50);

                // Forty characters per line plus three: an 85-character address gives 85 / 40 = 2
                // by integer division, plus 3, so 5 lines, a box 5 × PxV(50) + PxV(20) high, and
                // NConta grows by 5.
                NRighe = (item.Indirizzo.ToString().Trim().Length / 40) + 3;
                txtIndirizzo.LayoutParameters.Height = (NRighe * clsResize.PxV(50)) + clsResize.PxV(20);
                txtIndirizzo.SetLines(NRighe);
                txtIndirizzo.SetTextSize(Android.Util.ComplexUnitType.Px, clsResize.PxF(45));
                NConta += NRighe;

            }
            else
            {
                // Normal layout: the client button is shown only when item.IsClienteAbituale is
                // true.
                if (item.IsClienteAbituale == false) btnClienteAbituale.Visibility = ViewStates.Invisible;
                else btnClienteAbituale.Visibility = ViewStates.Visible;

                // Step texts longer than 20 characters get the smaller size, PxF(25) instead of
                // PxF(30).
                if (txtStepEvasione.Text.Length > 20) txtStepEvasione.SetTextSize(Android.Util.ComplexUnitType.Px, clsResize.PxF(25));
                else txtStepEvasione.SetTextSize(Android.Util.ComplexUnitType.Px, clsResize.PxF(30));

                if (txtIndirizzo.Text.Length > 0)
                {
                    // Only the address, not the city, is measured here: 50 characters per line
                    // plus two, so a 120-character address gives 2 + 2 = 4 lines and a box 4 ×
                    // PxV(45) + PxV(20) high.
                    NRighe = (item.Indirizzo.ToString().Trim().Length / 50) + 2;
                    txtIndirizzo.LayoutParameters.Height = (NRighe * clsResize.PxV(45)) + clsResize.PxV(20);
                    txtIndirizzo.SetLines(NRighe);
                    txtIndirizzo.SetTextSize(Android.Util.ComplexUnitType.Px, clsResize.PxF(40));
                    NConta += NRighe;
                }
                else
                {
                    txtIndirizzo.LayoutParameters.Height = clsResize.PxV(10);
                }
            }
            // Text longer than one character is sized at 65 characters per line plus one: 130
            // characters gives 3 lines and a height of 3 × PxV(45) + PxV(10); shorter text keeps a
            // small fixed height and adds nothing to NConta.
            if (txtCliente.Text.Length > 1)
            {
                NRighe = (txtCliente.Text.Length / 65) + 1;
                txtCliente.LayoutParameters.Height = (NRighe * clsResize.PxV(45)) + clsResize.PxV(10);
                NConta += NRighe;
            }
            else
            {
                txtCliente.LayoutParameters.Height = clsResize.PxV(10);
            }
            if (txtOpzioni.Text.Length > 1)
            {
                NRighe = (txtOpzioni.Text.Length / 65) + 1;
                txtOpzioni.LayoutParameters.Height = (NRighe * clsResize.PxV(45)) + clsResize.PxV(10);
                NConta += NRighe;
            }
            else
            {
                txtOpzioni.LayoutParameters.Height = 10;
            }
            // The emptiness test uses the trimmed notes, while the line count below uses the
            // untrimmed length.
            if (txtNote.Text.Trim().Length > 1)
            {
                NRighe = (txtNote.Text.Length / 65) + 1;
                txtNote.LayoutParameters.Height = (NRighe * clsResize.PxV(45)) + clsResize.PxV(10);
                NConta += NRighe;
            }
            else
            {
                txtNote.LayoutParameters.Height = 10;
            }
            // The hint goes on lblNote only for rows with BLInElenco false and outside the
            // acceptance layout, once NConta reaches 7 lines, or 6 when the display is under 800
            // pixels high; as each row is freshly inflated, the changed label never carries over
            // to another row.
            if (item.BLInElenco == false)
            {
                int NMaxRighe = 7;
                if (Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels < 800) NMaxRighe = 6;
                if (NConta >= NMaxRighe)
                {
                    if (!clsDatiDevice.CORSA_IN_ACCETTAZIONE)
                    {
                        lblNote.Text = "NOTE (scorrere verso l'alto per visualizzare tutte le note)";
                        lblNote.SetTextColor(Android.Graphics.Color.ParseColor("#FFA420"));
                    }
                }
            }
            // Removing before adding keeps a single subscription even if the same label were bound
            // twice; on a freshly inflated view the removal finds nothing.
            lblInfo.Click -= lblInfo_OnClick;
            lblInfo.Click += new EventHandler(lblInfo_OnClick);
            // Nessuno keeps the layout's own colour; Posteggio and Raggio each pick a colour for
            // NStep 1, 2 or 3 and a fallback for any other value; the last three cases all set the
            // same colour.
            switch (item.IStep)
            {
                case talvalix.TalvaLix.WebService.En_IStep.Nessuno: break;
                case talvalix.TalvaLix.WebService.En_IStep.Posteggio:         
                    switch(item.NStep)
                    {
                        case 1: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#00BB2D")); break;
                        case 2: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#FFFF00")); break;
                        case 3: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#FF2301")); break;
                        default: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#8C1301")); break;
                    }
                    break;
                case talvalix.TalvaLix.WebService.En_IStep.Raggio:         
                    switch (item.NStep)
                    {
                        case 1: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#3659CF")); break;
                        case 2: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#F75E25")); break;
                        case 3: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#8AAEDE")); break;
                        default: txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF")); break;
                    }
                    break;
                case talvalix.TalvaLix.WebService.En_IStep.Vocalsynt:         
                                    txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    break;
                case talvalix.TalvaLix.WebService.En_IStep.Appello:
                                    txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    break;
                case talvalix.TalvaLix.WebService.En_IStep.SerbatoioNoTaxi:
                                    txtStepEvasione.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    break;
            }

            return view;
        }
        /// <summary>
        /// Opens the info screen through the shared clsDatiDevice.TXString with the tapped row's
        /// info; an empty _Info tells the driver to scroll so the row is redrawn and reloaded.
        /// </summary>
        protected void lblInfo_OnClick(object sender, EventArgs eventArgs)
        {
            // Read from the tapped label's own Tag, because the _Info field holds whichever row
            // was drawn last; the field is then overwritten with this row's value.
            _Info = (string)((TextView)sender).Tag;
            if (_Info != "")
            {
                // The string reaches zalnonixCorsaInfo only through this shared static, which is
                // set before StartActivity is called.
                clsDatiDevice.TXString = _Info;
                context.StartActivity(typeof(zalnonixCorsaInfo));
            }
            else
            {
                string L_Messaggio = "Spiacente! Scorrerre nuovamente la lista per visualizzare il contenuto delle INFO di questa corsa.";
                context.RunOnUiThread(() =>
                {
                    Android.Widget.Toast.MakeText(context, L_Messaggio, ToastLength.Long).Show();
                });
            }
        }

        /// <summary>
        /// Reads the list directly, so a position outside 0 to Count - 1 throws as List indexing
        /// does.
        /// </summary>
        public override clsDatiDevice.Corsa this[int position]
        {
            get
            {
                return items[position];
            }
        }
    }
}
