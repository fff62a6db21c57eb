/*
 * Binds a list of clsDatiDevice.TaxistaRegistrato entries to cards that show each entry's Sigla
 * and its waiting time as hh:mm. GetView inflates a card, sizes its views through clsResize,
 * colours the Sigla by the entry's verification and collaboration flags, and fills both labels,
 * with CnvTime formatting the minutes.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    public class zalnonixListaPrioritaCardAdapter : BaseAdapter<clsDatiDevice.TaxistaRegistrato>
    {
        List<clsDatiDevice.TaxistaRegistrato> items;

        Activity context;

        /// <summary>
        /// View references shared across calls and overwritten by each GetView; afterwards they
        /// point at the last bound card.
        /// </summary>
        RelativeLayout rlFill;
        RelativeLayout rlPanel;
        ImageView imgPP;
        TextView lblSigla;
        TextView lblAttesa;

        public zalnonixListaPrioritaCardAdapter(Activity context, List<clsDatiDevice.TaxistaRegistrato> items)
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

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            clsDatiDevice.TaxistaRegistrato item = items[position];
            bool bInizializza = false;

            View view = convertView;
                // A card is inflated on each call and bInizializza is set to true, so the resize
                // step below runs for every card returned.
                bInizializza = true;
                view = context.LayoutInflater.Inflate(Resource.Layout.layCard10, null);


            rlFill = view.FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            imgPP = view.FindViewById<ImageView>(Resource.Id.imgPP);
            lblSigla = view.FindViewById<TextView>(Resource.Id.lblSigla);
            lblAttesa = view.FindViewById<TextView>(Resource.Id.lblAttesa);

            if (bInizializza)
            {
                rlPanel = clsResize.rPanelChild(rlPanel);
                imgPP = clsResize.rImageView(imgPP);
                lblSigla = clsResize.rTextView(lblSigla);
                lblAttesa = clsResize.rTextView(lblAttesa);
            }

            // Colour by the two flags: verified and not collaborating gives #F5F5F5, verified and
            // collaborating gives yellow, unverified and not collaborating gives #F80000, and
            // unverified and collaborating gives #F39F18.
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
            return view;
        }

        /// <summary>
        /// Splits the minutes into hours and remainder, each padded to two digits. For example, 135
        /// gives 02:15, and 1500 gives 25:00 because hours are not wrapped at 24.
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
