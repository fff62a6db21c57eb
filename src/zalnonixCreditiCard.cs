using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    /// <summary>
    /// Adapter for the credits list: one row per clsDatiDevice.Credito (date, ride, customer,
    /// amount).
    /// </summary>
    public class zalnonixCreditiCard : BaseAdapter<clsDatiDevice.Credito>
    {
        // Campi locali
        RelativeLayout rlPanel;            //--> Pannello in oggetto
        TextView lblData;
        TextView lblIDCorsa;
        TextView lblCliente;
        TextView lblImporto;

        List<clsDatiDevice.Credito> items;
        Activity context;
        public zalnonixCreditiCard(Activity context, List<clsDatiDevice.Credito> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Numero di elementi da visualizzare nella list
        /// </summary>
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Compila ogni riga della lista con i dati del credito
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //Recupera il singolo elemento della lista
            var item = items[position];

            //Se la riga è da costruire ne eseguo il suo setting
            var setting = false;
            var view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.zalnonixCreditiCard, null);
                setting = true;
            }

            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblData = view.FindViewById<TextView>(Resource.Id.lblData);
            lblIDCorsa = view.FindViewById<TextView>(Resource.Id.lblIDCorsa);
            lblCliente = view.FindViewById<TextView>(Resource.Id.lblCliente);
            lblImporto = view.FindViewById<TextView>(Resource.Id.lblImporto);

            // Only new rows are resized, so a recycled row is never scaled a second time.
            if (setting == true)
            {
                rlPanel = clsResize.rPanelChild(rlPanel);
                lblData = clsResize.rTextView(lblData);
                lblIDCorsa = clsResize.rTextView(lblIDCorsa);
                lblCliente = clsResize.rTextView(lblCliente);
                lblImporto = clsResize.rTextView(lblImporto);
            }

            // Data arrives from the centre already as text; the amount uses the device culture.
            lblData.Text = item.Data;
            lblIDCorsa.Text = item.IDCorsa.ToString();
            lblCliente.Text = item.Cliente;
            lblImporto.Text = item.Importo.ToString("C");

            //Renderizza la view da del singolo Item
            return view;
        }

        public override clsDatiDevice.Credito this[int position]
        {
            get { return items[position]; }
        }
    }
}
