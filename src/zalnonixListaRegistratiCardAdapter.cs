using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    /// <summary>
    /// List adapter for the taxis registered in the queue of a rank, one card each, with colour
    /// showing the taxi's state. A tap on the driver's own card asks the screen for the
    /// "cambia posizione" panel.
    /// </summary>
    public class zalnonixListaRegistratiCardAdapter : BaseAdapter<clsDatiDevice.TaxistaRegistrato>
    {
        List<clsDatiDevice.TaxistaRegistrato> items;

        Activity context;

        RelativeLayout rlFill;
        RelativeLayout rlPanel;
        TextView lblSigla;
        TextView lblAttesa;

        public zalnonixListaRegistratiCardAdapter(Activity context, List<clsDatiDevice.TaxistaRegistrato> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override clsDatiDevice.TaxistaRegistrato this[int position]
        {
            get { return items[position]; }
        }

        /// <summary>
        /// A new card is inflated on every call, as in the priority list, so the resize step always
        /// runs and a click handler is never attached twice to the same view.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            clsDatiDevice.TaxistaRegistrato item = items[position];

            View view = context.LayoutInflater.Inflate(Resource.Layout.zalnonixListaRegistratiCard, null);

            rlFill = view.FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblSigla = view.FindViewById<TextView>(Resource.Id.lblSigla);
            lblAttesa = view.FindViewById<TextView>(Resource.Id.lblAttesa);

            rlPanel = clsResize.rPanelChild(rlPanel);
            lblSigla = clsResize.rTextView(lblSigla);
            lblAttesa = clsResize.rTextView(lblAttesa);

            // Verified position: light grey, or yellow when collaborating. Unverified: red, or
            // orange when collaborating.
            if (item.PosizioneVerificata)
                if (!item.InCollaborazione)
                    lblSigla.SetTextColor(Color.ParseColor("#F5F5F5"));
                else
                    lblSigla.SetTextColor(Color.Yellow);
            else
                if (!item.InCollaborazione)
                lblSigla.SetTextColor(Color.ParseColor("#F80000"));
            else
                lblSigla.SetTextColor(Color.ParseColor("#F39F18"));

            lblSigla.Text = item.Sigla;
            lblAttesa.Text = CnvTime(item.Minuti);

            // Solo la riga del tassista collegato apre il pannello cambia posizione: the screen's
            // 100 ms timer polls showCambiaPosizioneCoda and shows the panel.
            if (item.idTaxista.ToString() == (clsDatiDevice._dtIDTaxista ?? "").Trim())
            {
                rlFill.Click += (sender, e) =>
                {
                    clsDatiDevice.showCambiaPosizioneCoda = true;
                };
            }

            return view;
        }

        /// <summary>
        /// Formats minutes as HH:MM, e.g. 135 gives "02:15"; hours are not capped.
        /// </summary>
        private string CnvTime(long Ext_Minuti)
        {
            string sOraL = ".";
            long iOra1, iMinuti1;
            iOra1 = (int)(Ext_Minuti / 60);
            iMinuti1 = Ext_Minuti - iOra1 * 60;
            sOraL = iOra1.ToString().PadLeft(2, '0') + ":" + iMinuti1.ToString().PadLeft(2, '0');
            return sOraL;
        }
    }
}
