/*
 * Renders Ret_AudioMessaggio items as two-sided cards: one half for messages whose Mittente is "1"
 * and the other for all others, each with a timestamp, a duration in seconds and a background
 * chosen by read state. GetView also marks the card of clsDatiDevice.AudioMessaggioSelezionato
 * with a stop icon while csAudioRecord is playing or a download is running, and clears that
 * selection once neither is true. RefreshList rebuilds the items from
 * clsDatiDevice.ArrayAudioMessaggi and asks the list to redraw.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    public class zalnonixRadioWebAdapter : BaseAdapter<string>
    {
        /// <summary>
        /// View references shared across calls; after each GetView they point at the views of the
        /// last bound card.
        /// </summary>
        RelativeLayout rlPanel;

        RelativeLayout rlCentrale;
        ImageView imgPlayStopCentrale;
        TextView lblCentrale;
        TextView lblDurataCentrale;

        RelativeLayout rlTassista;
        ImageView imgPlayStopTassista;
        TextView lblTassista;
        TextView lblDurataTassista;

        List<Ret_AudioMessaggio> items;

        Activity context;

        public zalnonixRadioWebAdapter(Activity context, List<Ret_AudioMessaggio> items)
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

        /// <summary>
        /// The adapter is typed on string, but this indexer always returns null; GetView reads item
        /// data from items by position.
        /// </summary>
        public override string this[int position]
        {
            get { return null; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Ret_AudioMessaggio item = items[position];
            bool bInizializza = false;

            View view = convertView; // re-use an existing view, if one is available
            if (view == null) // otherwise create a new one
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.layCard14, null);
                bInizializza = true;
            }

            // Any exception while binding is swallowed, and the view is returned partly filled.
            try
            {
                rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);

                rlCentrale = view.FindViewById<RelativeLayout>(Resource.Id.rlCentrale);
                imgPlayStopCentrale = view.FindViewById<ImageView>(Resource.Id.imgPlayStopCentrale);
                lblCentrale = view.FindViewById<TextView>(Resource.Id.lblCentrale);
                lblDurataCentrale = view.FindViewById<TextView>(Resource.Id.lblDurataCentrale);

                rlTassista = view.FindViewById<RelativeLayout>(Resource.Id.rlTassista);
                imgPlayStopTassista = view.FindViewById<ImageView>(Resource.Id.imgPlayStopTassista);
                lblTassista = view.FindViewById<TextView>(Resource.Id.lblTassista);
                lblDurataTassista = view.FindViewById<TextView>(Resource.Id.lblDurataTassista);

                // Only newly inflated cards are resized; a recycled convertView has already been
                // through clsResize.
                if (bInizializza)
                {
                    rlPanel = clsResize.rPanelChild(rlPanel);

                    rlCentrale = clsResize.rPanelChild(rlCentrale);
                    imgPlayStopCentrale = clsResize.rImageView(imgPlayStopCentrale);
                    lblCentrale = clsResize.rTextView(lblCentrale);
                    lblDurataCentrale = clsResize.rTextView(lblDurataCentrale);

                    rlTassista = clsResize.rPanelChild(rlTassista);
                    imgPlayStopTassista = clsResize.rImageView(imgPlayStopTassista);
                    lblTassista = clsResize.rTextView(lblTassista);
                    lblDurataTassista = clsResize.rTextView(lblDurataTassista);
                }

                // Both halves are hidden first because a recycled card may still show the other
                // side from its previous item.
                rlTassista.Visibility = ViewStates.Invisible;
                rlCentrale.Visibility = ViewStates.Invisible;

                // Mittente "1" uses the driver half; any other value, null included, uses the
                // central half.
                if (item.Mittente == "1")
                {
                    lblTassista.Text = item.Dt.ToString("dd/MM HH:mm:ss");
                    // The duration is shown with a seconds suffix, so 12 gives "12s".
                    lblDurataTassista.Text = item.durata.ToString().Trim() + "s";
                    if (item.stato == En_StatoAudioMessaggio.Leggere)
                        rlTassista.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.ddm28));
                    else
                        rlTassista.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.ddm29));

                    imgPlayStopTassista.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.webplay));

                    rlTassista.Visibility = ViewStates.Visible;
                }
                else
                {
                    lblCentrale.Text = item.Dt.ToString("dd/MM HH:mm:ss");
                    lblDurataCentrale.Text = item.durata.ToString().Trim() + "s"; 
                    // The Leggere state gets ddm28. Any other state gets ddm29, or ddm36 for
                    // central messages with aTutti set.
                    if (item.stato == En_StatoAudioMessaggio.Leggere)
                        rlCentrale.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.ddm28));
                    else
                    {
                        if (item.aTutti == false)
                            rlCentrale.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.ddm29));
                        else
                            rlCentrale.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.ddm36));
                    }

                    // Play icons are reset on every bind so a recycled card does not keep a stop
                    // icon.
                    imgPlayStopCentrale.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.webplay));
                    rlCentrale.Visibility = ViewStates.Visible;
                }
                // The selected message gets ddm27 and the stop icon only while playback or a
                // download is in progress. Otherwise the static selection is cleared here, so
                // binding any row while idle resets it for the whole list.
                if(clsDatiDevice.AudioMessaggioSelezionato != null)
                {
                    if (csAudioRecord.isPlaying() || clsDatiDevice.AudioInDownload)
                    {
                        // Matched by idFile, so the highlight follows the message whichever row
                        // position it has.
                        if (clsDatiDevice.AudioMessaggioSelezionato.idFile == item.idFile)
                        {
                            if (item.Mittente == "1")
                            {
                                rlTassista.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.ddm27));
                                imgPlayStopTassista.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.webstop));
                            }
                            else
                            {
                                rlCentrale.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.ddm27));
                                imgPlayStopCentrale.SetBackgroundDrawable(view.Resources.GetDrawable(Resource.Drawable.webstop));
                            }
                        }
                    }
                    else
                        clsDatiDevice.AudioMessaggioSelezionato = null;
                }
            }
            catch (Exception)
            {

            }

            return view;
        }

        /// <summary>
        /// Copies every element of ArrayAudioMessaggi into a new list, casting each to
        /// Ret_AudioMessaggio; an element of another type throws InvalidCastException, which is not
        /// caught here. The new list is swapped in and the adapter notified, so visible rows
        /// rebind. The return value is always 0.
        /// </summary>
        public int RefreshList()
        {
            int rv = 0;
            var newList = new List<Ret_AudioMessaggio>();
            foreach (var x in clsDatiDevice.ArrayAudioMessaggi)
            {
                newList.Add((Ret_AudioMessaggio)x);
            }

            items = newList;

            this.NotifyDataSetChanged();

            return rv;
        }

    }
}
