/*
 * Binds clsDatiDevice.Messaggio items to message cards in a list, reusing recycled views and
 * resizing only freshly inflated ones. Each GetView call looks up the card's views into adapter
 * fields, so those fields point at the card bound last. A card whose title is CORSA RIAGGANCIATA
 * shows two buttons; either one sets clsDatiDevice.StatoRiagganciata, adds the
 * SetStatoRiagganciata command and finishes the hosting activity.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.Media;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    public class zalnonixMessaggioCardAdapter : BaseAdapter<clsDatiDevice.Messaggio>
    {
        private List<clsDatiDevice.Messaggio> items;
        /// <summary>
        /// Activity that inflates the cards and is finished by the reconnected-ride buttons.
        /// </summary>
        private Android.App.Activity context;

        /// <summary>
        /// These view fields are overwritten on every GetView call and refer to whichever card was
        /// bound last, not to a particular position.
        /// </summary>
        private RelativeLayout rlPanel;

        private RelativeLayout rlRiagganciata;
        private TextView lblData;
        private TextView txtData;
        private TextView lblIDMessaggio;
        private TextView txtIDMessaggio;
        private TextView lblTipo;
        private TextView txtTipo;
        private TextView lblTitolo;
        private TextView txtTitolo;
        private TextView lblTesto;
        private TextView txtTesto;

        private Button btnSiPorta;
        private Button btnNonSiPorta;

        public zalnonixMessaggioCardAdapter(Android.App.Activity context, List<clsDatiDevice.Messaggio> items)
        {

            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// Item IDs are list positions, not message IDs.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }


        public override int Count { get { return items.Count; } }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            clsDatiDevice.Messaggio item = items[position];

            bool isNew = false;

            View view = convertView;


            if (view == null)
            {
                // isNew marks a freshly inflated card, so the clsResize pass below runs once per
                // view; a recycled convertView was already resized when it was created.
                isNew = true;
                view = context.LayoutInflater.Inflate(Resource.Layout.zalnonixMessaggioCard, null);
            }

            //VALORIZZO LE LABEL
            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);

            // Lookups run for new and recycled views alike because the fields are shared across
            // cards.
            rlRiagganciata = view.FindViewById<RelativeLayout>(Resource.Id.rlRiagganciata);
            lblData = view.FindViewById<TextView>(Resource.Id.lblData);
            txtData = view.FindViewById<TextView>(Resource.Id.txtData);
            lblIDMessaggio = view.FindViewById<TextView>(Resource.Id.lblIDMessaggio);
            txtIDMessaggio = view.FindViewById<TextView>(Resource.Id.txtIDMessaggio);
            lblTipo = view.FindViewById<TextView>(Resource.Id.lblTipo);
            txtTipo = view.FindViewById<TextView>(Resource.Id.txtTipo);
            lblTitolo = view.FindViewById<TextView>(Resource.Id.lblTitolo);
            txtTitolo = view.FindViewById<TextView>(Resource.Id.txtTitolo);
            lblTesto = view.FindViewById<TextView>(Resource.Id.lblTesto);
            txtTesto = view.FindViewById<TextView>(Resource.Id.txtTesto);
            btnSiPorta = view.FindViewById<Button>(Resource.Id.btnSiPorta);
            btnNonSiPorta = view.FindViewById<Button>(Resource.Id.btnNonSiPorta);


            if (isNew)
            {

                rlPanel = clsResize.rPanelChild(rlPanel);

                rlRiagganciata = clsResize.rPanelChild(rlRiagganciata);
                lblData = clsResize.rTextView(lblData);
                txtData = clsResize.rTextView(txtData);
                lblIDMessaggio = clsResize.rTextView(lblIDMessaggio);
                txtIDMessaggio = clsResize.rTextView(txtIDMessaggio);
                lblTipo = clsResize.rTextView(lblTipo);
                txtTipo = clsResize.rTextView(txtTipo);
                lblTitolo = clsResize.rTextView(lblTitolo);
                txtTitolo = clsResize.rTextView(txtTitolo);
                lblTesto = clsResize.rTextView(lblTesto);
                txtTesto = clsResize.rTextView(txtTesto);
                btnSiPorta = clsResize.rButton(btnSiPorta);
                btnNonSiPorta = clsResize.rButton(btnNonSiPorta);
            }

            // The title text chooses the card type. The panel is shown again for a reconnected
            // ride, so a recycled view that hid it for an earlier item offers the buttons.
            if (item.TXTitolo != "CORSA RIAGGANCIATA") rlRiagganciata.Visibility = ViewStates.Invisible;
            else
            {
                rlRiagganciata.Visibility = ViewStates.Visible;
                // Removing each handler before adding it keeps a single subscription when a
                // recycled card is bound again; the handlers act on shared state, not on the item.
                btnSiPorta.Click -= BtnSiPorta_Click;
                btnSiPorta.Click += BtnSiPorta_Click;
                btnNonSiPorta.Click -= BtnNonSiPorta_Click;
                btnNonSiPorta.Click += BtnNonSiPorta_Click;
            }

            // Only messages with a positive ID get the date, ID and INFORMAZIONE type; the others
            // get empty strings, so a recycled card drops the earlier values.
            if (item.IDMessaggio > 0)
            {
                txtData.Text = item.DTSpedizione.ToString();
                txtIDMessaggio.Text = item.IDMessaggio.ToString();
                txtTipo.Text = "INFORMAZIONE";
            }
            else
            {
                txtData.Text = "";
                txtIDMessaggio.Text = "";
                txtTipo.Text = "";
            }

            txtTitolo.Text = item.TXTitolo;
            txtTesto.Text = item.TXTesto;

            // Messages tied to a ride are lime, the others white, so a recycled view does not keep
            // the lime colour from an earlier item.
            if (item.IDCorsa > 0)
            {
                txtTitolo.SetTextColor(Color.Lime);
                txtTesto.SetTextColor(Color.Lime);
            }
            else
            {
                txtTitolo.SetTextColor(Color.White);
                txtTesto.SetTextColor(Color.White);
            }



            return view;
        }

        /// <summary>
        /// The answer is stored in shared state before AddCommand so the command finds it, and then
        /// the activity hosting the list is finished.
        /// </summary>
        private void BtnSiPorta_Click(object sender, System.EventArgs e)
        {
            clsDatiDevice.StatoRiagganciata = talvalix.TalvaLix.WebService.En_IStatoConfermaTel.RiagganciataSiPortaSullaCorsa;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetStatoRiagganciata, context);
            context.Finish();

        }

        /// <summary>
        /// Same sequence as BtnSiPorta_Click, with the opposite answer stored.
        /// </summary>
        private void BtnNonSiPorta_Click(object sender, System.EventArgs e)
        {
            clsDatiDevice.StatoRiagganciata = talvalix.TalvaLix.WebService.En_IStatoConfermaTel.RiagganciataNonSiPortaSullaCorsa;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetStatoRiagganciata, context);
            context.Finish();
        }


        /// <summary>
        /// Indexer required by BaseAdapter&lt;T&gt;; it returns the same list element that GetView
        /// reads.
        /// </summary>
        public override clsDatiDevice.Messaggio this[int position]
        {
            get
            {
                return items[position];
            }
        }

    }
}
