using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    /// <summary>
    /// One card per clsDatiDevice.DatiTassista (zalnonixDatiTassistaShow passes a single entry,
    /// DATI_TASSISTA). The view fields are shared by every row and hold only the row bound most
    /// recently.
    /// </summary>
    public class zalnonixDatiTassistaAdapter : BaseAdapter<clsDatiDevice.DatiTassista>
    {
        RelativeLayout rlFill;
        RelativeLayout rlPanel;

        TextView lblNumeroCivico;
        TextView txtNumeroCivico;

        TextView lblNominativo;
        TextView txtNominativo;

        TextView lblTel1;
        TextView txtTel1;

        TextView lblTel2;
        TextView txtTel2;

        TextView lblGSMSystem;
        TextView txtGSMSystem;

        TextView lblTaxiSost;
        TextView txtTaxiSost;

        TextView lblTelSost1;
        TextView txtTelSost1;

        TextView lblTelSost2;
        TextView txtTelSost2;

        TextView lblModelloAuto;
        TextView txtModelloAuto;

        TextView lblTargaAuto;
        TextView txtTargaAuto;

        TextView lblCaratteristicheAuto;
        TextView txtCaratteristicheAuto;

        TextView lblCaratteristicheAltre;
        TextView txtCaratteristicheAltre;

        private List<clsDatiDevice.DatiTassista> items;
        private Activity context;

        /// <summary>
        /// Both are kept by reference. The items list is not copied.
        /// </summary>
        public zalnonixDatiTassistaAdapter(Activity context, List<clsDatiDevice.DatiTassista> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // Position as id. With the single entry from zalnonixDatiTassistaShow the only id is
            // 0.
            return position;
        }

        public override int Count
        {
            // One entry gives one card, and an empty list shows no card.
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            bool bNew = false;

            View view = convertView;
            // A recycled view already carries its resized controls and fixed labels, so only a
            // null convertView is inflated.
            if (view == null)
            {
                // Inflated without a parent, so the layout parameters on the card's root element
                // are not applied.
                view = context.LayoutInflater.Inflate(Resource.Layout.zalnonixDatiTassistaAdapter, null);
                bNew = true;
            }

            // Every field is looked up again on each call, because the fields are shared and a
            // recycled view may differ from the last one bound.
            rlFill = view.FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            lblNumeroCivico = view.FindViewById<TextView>(Resource.Id.lblNumeroCivico);
            txtNumeroCivico = view.FindViewById<TextView>(Resource.Id.txtNumeroCivico);
            lblNominativo = view.FindViewById<TextView>(Resource.Id.lblNominativo);
            txtNominativo = view.FindViewById<TextView>(Resource.Id.txtNominativo);
            lblTel1 = view.FindViewById<TextView>(Resource.Id.lblTel1);
            txtTel1 = view.FindViewById<TextView>(Resource.Id.txtTel1);
            lblTel2 = view.FindViewById<TextView>(Resource.Id.lblTel2);
            txtTel2 = view.FindViewById<TextView>(Resource.Id.txtTel2);
            lblGSMSystem = view.FindViewById<TextView>(Resource.Id.lblGSMSystem);
            txtGSMSystem = view.FindViewById<TextView>(Resource.Id.txtGSMSystem);
            lblTaxiSost = view.FindViewById<TextView>(Resource.Id.lblTaxiSost);
            txtTaxiSost = view.FindViewById<TextView>(Resource.Id.txtTaxiSost);
            lblTelSost1 = view.FindViewById<TextView>(Resource.Id.lblTelSost1);
            txtTelSost1 = view.FindViewById<TextView>(Resource.Id.txtTelSost1);
            lblTelSost2 = view.FindViewById<TextView>(Resource.Id.lblTelSost2);
            txtTelSost2 = view.FindViewById<TextView>(Resource.Id.txtTelSost2);
            lblModelloAuto = view.FindViewById<TextView>(Resource.Id.lblModelloAuto);
            txtModelloAuto = view.FindViewById<TextView>(Resource.Id.txtModelloAuto);
            lblTargaAuto = view.FindViewById<TextView>(Resource.Id.lblTargaAuto);
            txtTargaAuto = view.FindViewById<TextView>(Resource.Id.txtTargaAuto);
            lblCaratteristicheAuto = view.FindViewById<TextView>(Resource.Id.lblCaratteristicheAuto);
            txtCaratteristicheAuto = view.FindViewById<TextView>(Resource.Id.txtCaratteristicheAuto);
            lblCaratteristicheAltre = view.FindViewById<TextView>(Resource.Id.lblCaratteristicheAltre);
            txtCaratteristicheAltre = view.FindViewById<TextView>(Resource.Id.txtCaratteristicheAltre);

            // Only freshly inflated views are resized and labelled. Recycled views were already
            // handled when they were first created.
            if (bNew)
            {
                // **************************************************
                // ** RIDIMENSIONAMENTO CONTROLLI
                rlPanel = clsResize.rPanelChild(rlPanel);

                // The controls returned by clsResize replace the looked-up ones before the labels
                // are set on them.
                lblNumeroCivico = clsResize.rTextView(lblNumeroCivico);
                txtNumeroCivico = clsResize.rTextView(txtNumeroCivico);
                lblNominativo = clsResize.rTextView(lblNominativo);
                txtNominativo = clsResize.rTextView(txtNominativo);
                lblTel1 = clsResize.rTextView(lblTel1);
                txtTel1 = clsResize.rTextView(txtTel1);
                lblTel2 = clsResize.rTextView(lblTel2);
                txtTel2 = clsResize.rTextView(txtTel2);
                lblGSMSystem = clsResize.rTextView(lblGSMSystem);
                txtGSMSystem = clsResize.rTextView(txtGSMSystem);
                lblTaxiSost = clsResize.rTextView(lblTaxiSost);
                txtTaxiSost = clsResize.rTextView(txtTaxiSost);
                lblTelSost1 = clsResize.rTextView(lblTelSost1);
                txtTelSost1 = clsResize.rTextView(txtTelSost1);
                lblTelSost2 = clsResize.rTextView(lblTelSost2);
                txtTelSost2 = clsResize.rTextView(txtTelSost2);
                lblModelloAuto = clsResize.rTextView(lblModelloAuto);
                txtModelloAuto = clsResize.rTextView(txtModelloAuto);
                lblTargaAuto = clsResize.rTextView(lblTargaAuto);
                txtTargaAuto = clsResize.rTextView(txtTargaAuto);
                lblCaratteristicheAuto = clsResize.rTextView(lblCaratteristicheAuto);
                txtCaratteristicheAuto = clsResize.rTextView(txtCaratteristicheAuto);
                lblCaratteristicheAltre = clsResize.rTextView(lblCaratteristicheAltre);
                txtCaratteristicheAltre = clsResize.rTextView(txtCaratteristicheAltre);

                // ** ETICHETTE
                lblNumeroCivico.Text = "NUMERO CIVICO";
                lblNominativo.Text = "NOMINATIVO";
                lblTel1.Text = "TELEFONO 1";
                lblTel2.Text = "TELEFONO 2";
                lblGSMSystem.Text = "GSM SYSTEM";
                lblTaxiSost.Text = "TAXI SOSTITUTO";
                lblTelSost1.Text = "TEL. SOSTITUTO 1";
                lblTelSost2.Text = "TEL. SOSTITUTO 2";
                lblModelloAuto.Text = "MODELLO AUTO";
                lblTargaAuto.Text = "TARGA";
                lblCaratteristicheAuto.Text = "CARATTERISTICHE AUTO";
                lblCaratteristicheAltre.Text = "ALTRE CARATTERISTICHE";
            }

            // **************************************************
            // ** CARICAMENTO DATI
            // DATI_TASSISTA is filled only by GetDatiTassistaCompleted; before that its fields are
            // null, so each one is shown through Testo.
            txtNumeroCivico.Text = Testo(item.TXNumeroCivico);
            txtNominativo.Text = Testo(item.TXNominativo);
            txtTel1.Text = Testo(item.TXTel1);
            txtTel2.Text = Testo(item.TXTel2);
            txtGSMSystem.Text = Testo(item.NGSMSystem);
            txtTaxiSost.Text = Testo(item.TaxiSost);
            txtTelSost1.Text = Testo(item.TelSost1);
            txtTelSost2.Text = Testo(item.TelSost2);
            txtModelloAuto.Text = Testo(item.ModelloAuto);
            txtTargaAuto.Text = Testo(item.TargaAuto);
            txtCaratteristicheAuto.Text = Testo(item.CaratteristicheAuto);
            txtCaratteristicheAltre.Text = Testo(item.CaratteristicheAltre);

            return view;
        }

        /// <summary>
        /// Trailing blanks are dropped, as in the ride cards; a missing value shows as empty.
        /// </summary>
        private string Testo(string Ext_Valore)
        {
            // Null becomes empty text instead of failing in TrimEnd.
            if (Ext_Valore == null) return "";
            // Only trailing white space goes: "AB123  " gives "AB123", "  AB" stays "  AB", and
            // all blanks give "".
            return Ext_Valore.TrimEnd();
        }

        public override clsDatiDevice.DatiTassista this[int position]
        {
            get
            {
                // Positions outside the list throw from the List indexer.
                return items[position];
            }
        }
    }
}
