/*
 * Supplies string rows to a list view, each inflated from the comandilist layout and shown in one
 * TextView sized through clsResize. The row strings come from one of two sources:
 * clsDatiDevice.ArrayCodaComandi, or the meter log held by clsUSBTassametro. Each refresh method
 * builds a new list and swaps it in whole, then calls NotifyDataSetChanged so the attached list
 * redraws. Because the notify touches the view, the refresh methods belong on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Timers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Webkit;
using Android.Graphics;
using Android.Hardware;

using Android.Provider;

using Android.Text;
using Android.Text.Method;
using Android.Support.V4.App;
using Android.Telephony;
using Android.Locations;

using Java.Lang;
using Java.IO;
using Java.Util;

namespace talvalix
{
    public class zalnonixComandiAdapter : BaseAdapter<string>
    {

        /// <summary>
        /// Replaced as a whole by the refresh methods, never edited in place, so a caller's list
        /// passed to the constructor is not changed by a refresh.
        /// </summary>
        List<string> items;
        Activity context;
        public zalnonixComandiAdapter(Activity context, List<string> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        /// <summary>
        /// The ID equals the position, so IDs are not stable across refreshes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// A recycled convertView is reused when given. Otherwise a new row is inflated without a
        /// parent.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            string item = items[position];
            View view = convertView;

            if (view == null) // no view to re-use, create new 
                view = context.LayoutInflater.Inflate(Resource.Layout.comandilist, null);

            TextView txtComandi = view.FindViewById<TextView>(Resource.Id.txtComandi);

            txtComandi.Text = item;
            // The size is set in pixels on every bind, so recycled rows also get the scaled value
            // from clsResize.PxF(20).
            txtComandi.SetTextSize(Android.Util.ComplexUnitType.Px, clsResize.PxF(20));

            return view;
        }

        public void RefreshListComandiInCoda()

        {

            List<string> Listanuovedata = new List<string>();

            // Each queued command becomes a row through its ToString. An entry that throws is
            // skipped and the loop continues, so three entries where the second throws give two
            // rows.
            for (int I = 0; I < clsDatiDevice.ArrayCodaComandi.Count; I++)
            {
                try
                {
                    Listanuovedata.Add(string.Format("{0}", clsDatiDevice.ArrayCodaComandi[I].ToString()));
                }
                catch
                {

                }
            }

            // Swapping the list before notifying makes Count and the indexer report the new rows
            // when the list redraws.
            this.items = Listanuovedata;
            this.NotifyDataSetChanged();
        }

        public void RefreshListUSBLOG()
        {

            List<string> Listanuovedata = new List<string>();

            // Reads all _ArrayLogTot slots of the meter log. Empty slots and slots that throw are
            // skipped. Each line looks like "14:03:22.517 N text", where N is a normal
            // entry and E an error.
            for (int i = 0; i < clsUSBTassametro._ArrayLogTot; i++)
            {
                try
                {
                    switch (clsUSBTassametro._ArrayLog[i].Type)
                    {
                        case clsUSBTassametro.En_TypeLog.Empty:
                            break;

                        case clsUSBTassametro.En_TypeLog.Normal:
                            Listanuovedata.Add(string.Format("{0} {1} {2}", clsUSBTassametro._ArrayLog[i].DT.ToString("HH:mm:ss.fff"), "N", clsUSBTassametro._ArrayLog[i].TextLog));
                            break;

                        case clsUSBTassametro.En_TypeLog.Error:
                            Listanuovedata.Add(string.Format("{0} {1} {2}", clsUSBTassametro._ArrayLog[i].DT.ToString("HH:mm:ss.fff"), "E", clsUSBTassametro._ArrayLog[i].TextLog));
                            break;
                    }
                }
                catch
                    {

                }
            }

            // Only Normal and Error entries reach the new list, in slot order.
            this.items = Listanuovedata;
            this.NotifyDataSetChanged();
        }


        /// <summary>
        /// Reads from the current list. A position outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override string this[int position]
        {
            get { return items[position]; }
        }
    }
}
