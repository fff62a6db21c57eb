/*
 * Binds a list of non-taxi ride records to list rows, showing city, address, optional parking text
 * and a bar of remaining seconds, and highlights the row whose ride ID matches
 * clsDatiDevice.CorsaNoTaxiPartecipata. RefreshList rebuilds the rows from
 * clsDatiDevice.ArrayCorseNoTaxi, dropping rides whose time has run out and the one whose ID
 * equals IdCorsaNoTaxiRitirata. It then calls NotifyDataSetChanged so the list asks GetView to
 * redraw, and writes whether any rows remain to clsDatiDevice.CorseNoTaxiPresenti.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace talvalix
{
    public class zalnonixCorsaNoTaxiAdapter : BaseAdapter<string>
    {
        /// <summary>
        /// These view fields are reassigned on every GetView call, so they only ever refer to the
        /// row currently being bound, not to any fixed row.
        /// </summary>
        RelativeLayout rlPanel;
        TextView txtCitta;
        TextView txtIndirizzo;
        TextView txtPosteggio;
        ProgressBar pbrTempo;

        private Activity context;
        /// <summary>
        /// RefreshList replaces this list as a whole, and Count, GetView and FindPosition all read
        /// it, so a position is only meaningful against the latest refresh.
        /// </summary>
        private List<TalvaLix.WebService.Ret_CorsaNoTaxi> items;

        public zalnonixCorsaNoTaxiAdapter(Activity context, List<TalvaLix.WebService.Ret_CorsaNoTaxi> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The row ID is simply its position in the current list.
            return position;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //get our item for this position
            TalvaLix.WebService.Ret_CorsaNoTaxi item = items[position];
            // Records whether this call inflated a new row, so that clsResize is applied only to
            // freshly inflated rows and not again to recycled ones.
            bool CreazioneLayout = false;
            View v = convertView;

            if (v == null)
            {
                v = context.LayoutInflater.Inflate(Resource.Layout.zalnonixCorsaNoTaxiAdapter, null);
                CreazioneLayout = true;
            }

            try
            {
                rlPanel = v.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
                txtCitta = v.FindViewById<TextView>(Resource.Id.txtCitta);
                txtIndirizzo = v.FindViewById<TextView>(Resource.Id.txtIndirizzo);
                txtPosteggio = v.FindViewById<TextView>(Resource.Id.txtPosteggio);
                pbrTempo = v.FindViewById<ProgressBar>(Resource.Id.pbrTempo);

                if (CreazioneLayout)
                {
                    rlPanel = clsResize.rPanelChild(rlPanel);
                    txtCitta = clsResize.rTextView(txtCitta);
                    txtIndirizzo = clsResize.rTextView(txtIndirizzo);
                    txtPosteggio = clsResize.rTextView(txtPosteggio);
                    pbrTempo = clsResize.rProgressBar(pbrTempo);
                }

                txtCitta.Text = item.Citta;
                txtIndirizzo.Text = item.Indirizzo;
                // Only an exactly empty string hides the parking text; Invisible keeps its space
                // in the row layout.
                if (item.Posteggio == "") txtPosteggio.Visibility = ViewStates.Invisible;
                else
                {
                    txtPosteggio.Visibility = ViewStates.Visible;
                    txtPosteggio.Text = item.Posteggio;
                }

                // Remaining seconds are TempoMax minus the time since Dt, clamped at zero. For
                // example, a ride with TempoMax 120 whose Dt was 30 s ago gives 90, while one from
                // 150 s ago gives -30, which is clamped to 0.
                int ElapsedSeconds = (int)(DateTime.Now - item.Dt).TotalSeconds;
                ElapsedSeconds = item.TempoMax - ElapsedSeconds;
                if (ElapsedSeconds < 0) ElapsedSeconds = 0;

                // Max is set before Progress so that the new progress value is taken against this
                // ride's own range.
                pbrTempo.Max = item.TempoMax;
                pbrTempo.Min = 0;
                pbrTempo.Progress = ElapsedSeconds;

                // The note flag picks between two text colors for the address.
                if (item.CaratNotePresenti) txtIndirizzo.SetTextColor(Color.ParseColor("#FF8000"));
                else txtIndirizzo.SetTextColor(Color.ParseColor("#FFFF00"));

                //sottolineo la corsa abbinata
                if (clsDatiDevice.CorsaNoTaxiPartecipata == null)
                {
                    // Both branches set a background because recycled rows keep their previous
                    // color. With no joined ride every row gets the default color; otherwise only
                    // the row with a matching idCorsa gets the highlight.
                    rlPanel.SetBackgroundColor(Color.ParseColor("#202020"));
                }
                else
                    if (clsDatiDevice.CorsaNoTaxiPartecipata.idCorsa == item.idCorsa)
                    rlPanel.SetBackgroundColor(Color.ParseColor("#004C99"));
                else
                    rlPanel.SetBackgroundColor(Color.ParseColor("#202020"));


            }
            catch (Exception)
            {
            }
            return v;


        }

        /// <summary>
        /// Returns the full ride record at a position of the current list; the list screen's click
        /// handler uses it to store the tapped ride.
        /// </summary>
        public TalvaLix.WebService.Ret_CorsaNoTaxi FindPosition(int position)
        {
            return items[position];
        }

        public override string this[int position]
        {
            get { return null; }
        }

        /// <summary>
        /// A ride is kept only if its remaining seconds are strictly positive, so one at exactly 0
        /// is dropped, and only if its idCorsa differs from IdCorsaNoTaxiRitirata. The return value
        /// is the number of rows kept, which the list screen shows as its count.
        /// </summary>
        public int RefreshList()
        {
            int Nel = 0;
            //setto elenco
            List<TalvaLix.WebService.Ret_CorsaNoTaxi> ElN = new List<TalvaLix.WebService.Ret_CorsaNoTaxi>();
            foreach (TalvaLix.WebService.Ret_CorsaNoTaxi rCNT in clsDatiDevice.ArrayCorseNoTaxi)
            {
                int ElapsedSeconds = (int)(DateTime.Now - rCNT.Dt).TotalSeconds;
                ElapsedSeconds = rCNT.TempoMax - ElapsedSeconds;
                if (ElapsedSeconds > 0)
                {
                    if (rCNT.idCorsa != clsDatiDevice.IdCorsaNoTaxiRitirata)
                    {
                        ElN.Add(rCNT);
                        Nel++;
                    }
                }
            }

            // Swapping in the new list and then notifying makes the ListView read Count again and
            // rebind its visible rows.
            items = ElN;

            NotifyDataSetChanged();
            // The shared flag is true only when at least one ride survived the filter.
            clsDatiDevice.CorseNoTaxiPresenti = Nel > 0;
            return Nel;
        }

    }
}
