/*
 * List adapter for parking spot names. Each row inflates AdapterCard_Posteggio and shows one
 * string in txtAdapterPosteggio at a scaled text size. filter clears the list it was given and
 * refills it with the Descrizione of every clsDatiDevice.ArrayPosteggi entry that contains the
 * search text, ignoring case, then notifies the list view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    public class zalnonixPosteggiAdapter : BaseAdapter<string>
    {
        /// <summary>
        /// This is the caller's own list instance; filter clears and refills it in place, so the
        /// caller's list changes too.
        /// </summary>
        List<string> items;
        Activity context;
        string _NomePosteggio;

        public zalnonixPosteggiAdapter(Activity context, List<string> items)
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

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            View view = convertView; // re-use an existing view, if one is available
            if (view == null) // otherwise create a new one
                view = context.LayoutInflater.Inflate(Resource.Layout.AdapterCard_Posteggio, null);

            // The field is overwritten on every bind and holds only the name of the last row
            // drawn.
            _NomePosteggio = item;
            TextView _txtPosteggio = view.FindViewById<TextView>(Resource.Id.txtAdapterPosteggio);
            _txtPosteggio.Text = _NomePosteggio;
            // The text size is set on every bind, recycled views included, to clsResize.PxF(40)
            // pixels.
            _txtPosteggio.SetTextSize(ComplexUnitType.Px, clsResize.PxF(40));

            return view;
        }
        public override string this[int position]
        {
            get { return items[position]; }
        }
        public void filter(string str)
        {
            items.Clear();
            foreach (clsDatiDevice.Posteggio _p in clsDatiDevice.ArrayPosteggi)
            {
                // Both sides are uppercased, so "pia" matches "Piazza"; an empty search string
                // gives IndexOf 0 and keeps every entry.
                if (_p.Descrizione.ToUpper().IndexOf(str.ToUpper()) > -1)
                    items.Add(String.Format("{0}", _p.Descrizione));
            }
            base.NotifyDataSetChanged();
        }
        public int GetItemsCount()
        {
            // Gives the same number as the Count property.
            return items.Count<string>();
        }
    }
}
