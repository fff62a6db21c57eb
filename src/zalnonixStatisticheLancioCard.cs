/*
 * Supplies the rows of a ListView from a list of Ret_StatisticaPosteggio records, one row per
 * record. GetView inflates the RigaStatisticaLancio layout only when no recycled view is passed
 * in, looks up its posteggio label and twenty-four hour labels, and resizes them through clsResize
 * only on first inflation. It then writes the posteggio description and one value per hour. A zero
 * hour shows blank, -1 shows "C", and the label for the device's current hour gets an orange
 * background. Count, the indexer and GetView all read the caller's list by reference, so they
 * always reflect its current contents.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    /// <summary>
    /// Positions passed in by the ListView are used directly as indexes into the same list for
    /// Count, the indexer and GetView.
    /// </summary>
    public class zalnonixStatisticheLancioCard: BaseAdapter<Ret_StatisticaPosteggio>
    {
        // Campi locali
        RelativeLayout rlPanel;
        /// <summary>
        /// These widget references are instance fields but are reassigned at the start of every
        /// GetView call, so between calls they point at the views of whichever row was bound last.
        /// </summary>
        TextView lblPosteggio;
        TextView lblOra00;
        TextView lblOra01;
        TextView lblOra02;
        TextView lblOra03;
        TextView lblOra04;
        TextView lblOra05;
        TextView lblOra06;
        TextView lblOra07;
        TextView lblOra08;
        TextView lblOra09;
        TextView lblOra10;
        TextView lblOra11;
        TextView lblOra12;
        TextView lblOra13;
        TextView lblOra14;
        TextView lblOra15;
        TextView lblOra16;
        TextView lblOra17;
        TextView lblOra18;
        TextView lblOra19;
        TextView lblOra20;
        TextView lblOra21;
        TextView lblOra22;
        TextView lblOra23;

        /// <summary>
        /// The caller's list is held by reference, not copied, and any position the adapter
        /// receives indexes into it, so a position past its end throws.
        /// </summary>
        List<Ret_StatisticaPosteggio> items;
        /// <summary>
        /// Used only for its LayoutInflater when a new row has to be built.
        /// </summary>
        Activity context;
        public zalnonixStatisticheLancioCard(Activity context, List<Ret_StatisticaPosteggio> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// Solo implementata
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override long GetItemId(int position)
        {
            // The row id is simply the position, so an id follows the slot in the list rather than
            // a particular record.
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
        /// Compila ogni riga della lista con le statistiche orarie del posteggio
        /// </summary>
        /// <param name="position"></param>
        /// <param name="convertView"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //Recupera il singolo elemento della lista
            var item = items[position];

            //Se la riga è da costruire ne eseguo il suo setting
            var setting = false;
            var view = convertView; // re-use an existing view, if one is available
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.RigaStatisticaLancio, null);
                // Marks the row as freshly built so that the resize step below runs only once per
                // inflated view; a recycled convertView has already gone through it.
                setting = true;
            }

            // Lookups run for both new and recycled rows because the fields are shared across all
            // rows and must point at this row's widgets before they are filled.
            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblPosteggio = view.FindViewById<TextView>(Resource.Id.lblPosteggio);
            lblOra00 = view.FindViewById<TextView>(Resource.Id.lblOra00);
            lblOra01 = view.FindViewById<TextView>(Resource.Id.lblOra01);
            lblOra02 = view.FindViewById<TextView>(Resource.Id.lblOra02);
            lblOra03 = view.FindViewById<TextView>(Resource.Id.lblOra03);
            lblOra04 = view.FindViewById<TextView>(Resource.Id.lblOra04);
            lblOra05 = view.FindViewById<TextView>(Resource.Id.lblOra05);
            lblOra06 = view.FindViewById<TextView>(Resource.Id.lblOra06);
            lblOra07 = view.FindViewById<TextView>(Resource.Id.lblOra07);
            lblOra08 = view.FindViewById<TextView>(Resource.Id.lblOra08);
            lblOra09 = view.FindViewById<TextView>(Resource.Id.lblOra09);
            lblOra10 = view.FindViewById<TextView>(Resource.Id.lblOra10);
            lblOra11 = view.FindViewById<TextView>(Resource.Id.lblOra11);
            lblOra12 = view.FindViewById<TextView>(Resource.Id.lblOra12);
            lblOra13 = view.FindViewById<TextView>(Resource.Id.lblOra13);
            lblOra14 = view.FindViewById<TextView>(Resource.Id.lblOra14);
            lblOra15 = view.FindViewById<TextView>(Resource.Id.lblOra15);
            lblOra16 = view.FindViewById<TextView>(Resource.Id.lblOra16);
            lblOra17 = view.FindViewById<TextView>(Resource.Id.lblOra17);
            lblOra18 = view.FindViewById<TextView>(Resource.Id.lblOra18);
            lblOra19 = view.FindViewById<TextView>(Resource.Id.lblOra19);
            lblOra20 = view.FindViewById<TextView>(Resource.Id.lblOra20);
            lblOra21 = view.FindViewById<TextView>(Resource.Id.lblOra21);
            lblOra22 = view.FindViewById<TextView>(Resource.Id.lblOra22);
            lblOra23 = view.FindViewById<TextView>(Resource.Id.lblOra23);

            if (setting == true)
            {
                // Each field is replaced by the value its clsResize call returns, and that
                // reference is the one filled below.
                rlPanel = clsResize.rPanelChild(rlPanel);
                lblPosteggio = clsResize.rTextView(lblPosteggio);
                lblOra00 = clsResize.rTextView(lblOra00);
                lblOra01 = clsResize.rTextView(lblOra01);
                lblOra02 = clsResize.rTextView(lblOra02);
                lblOra03 = clsResize.rTextView(lblOra03);
                lblOra04 = clsResize.rTextView(lblOra04);
                lblOra05 = clsResize.rTextView(lblOra05);
                lblOra06 = clsResize.rTextView(lblOra06);
                lblOra07 = clsResize.rTextView(lblOra07);
                lblOra08 = clsResize.rTextView(lblOra08);
                lblOra09 = clsResize.rTextView(lblOra09);
                lblOra10 = clsResize.rTextView(lblOra10);
                lblOra11 = clsResize.rTextView(lblOra11);
                lblOra12 = clsResize.rTextView(lblOra12);
                lblOra13 = clsResize.rTextView(lblOra13);
                lblOra14 = clsResize.rTextView(lblOra14);
                lblOra15 = clsResize.rTextView(lblOra15);
                lblOra16 = clsResize.rTextView(lblOra16);
                lblOra17 = clsResize.rTextView(lblOra17);
                lblOra18 = clsResize.rTextView(lblOra18);
                lblOra19 = clsResize.rTextView(lblOra19);
                lblOra20 = clsResize.rTextView(lblOra20);
                lblOra21 = clsResize.rTextView(lblOra21);
                lblOra22 = clsResize.rTextView(lblOra22);
                lblOra23 = clsResize.rTextView(lblOra23);
            }

            // The label shows the Descrizione found for IDPosteggio through
            // clsFunz.GetPosteggioByID, not the id itself.
            lblPosteggio.Text = clsFunz.GetPosteggioByID(item.IDPosteggio).Descrizione;

            // Both arrays are in hour order, so index n pairs label lblOraNN with Ore_NN; changing
            // or reordering one array without the other would put values under the wrong hour.
            TextView[] lblOre = { lblOra00, lblOra01, lblOra02, lblOra03, lblOra04, lblOra05,
                                  lblOra06, lblOra07, lblOra08, lblOra09, lblOra10, lblOra11,
                                  lblOra12, lblOra13, lblOra14, lblOra15, lblOra16, lblOra17,
                                  lblOra18, lblOra19, lblOra20, lblOra21, lblOra22, lblOra23 };
            var valori = new[] { item.Ore_00, item.Ore_01, item.Ore_02, item.Ore_03, item.Ore_04, item.Ore_05,
                                 item.Ore_06, item.Ore_07, item.Ore_08, item.Ore_09, item.Ore_10, item.Ore_11,
                                 item.Ore_12, item.Ore_13, item.Ore_14, item.Ore_15, item.Ore_16, item.Ore_17,
                                 item.Ore_18, item.Ore_19, item.Ore_20, item.Ore_21, item.Ore_22, item.Ore_23 };

            //Valori orari: vuoto se zero, "C" se chiuso
            for (int ora = 0; ora < lblOre.Length; ora++)
            {
                // Example: Ore_09 = 0 gives an empty label and 7 gives "7"; -1 first gives "-1",
                // which the next line overwrites with "C"; any other negative number is shown as
                // it is.
                lblOre[ora].Text = valori[ora] == 0 ? "" : valori[ora].ToString();
                // Every hour is reset to transparent before the current hour is highlighted, so
                // exactly one label per row ends up orange; DateTime.Now.Hour runs from 0 to 23
                // and so always falls inside the 24-label array.
                if (valori[ora] == -1) lblOre[ora].Text = "C";
                // A recycled row may still carry the highlight of an earlier hour.
                lblOre[ora].SetBackgroundColor(Color.ParseColor("#00000000"));
            }

            //Evidenzia l'ora corrente
            lblOre[DateTime.Now.Hour].SetBackgroundColor(Color.ParseColor("#FFA420"));

            //Renderizza la view da del singolo Item
            return view;
        }

        /// <summary>
        /// Returns the record at the given position straight from the list, so an out-of-range
        /// position throws there.
        /// </summary>
        public override Ret_StatisticaPosteggio this[int position]
        {
            get { return items[position]; }
        }
    }
}
