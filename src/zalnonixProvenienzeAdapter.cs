/*
 * List adapter for a list of strings: each row inflates AdapterCard_Provenienza, or reuses the
 * recycled view, and shows one string in txtAdapterProvenienza at a scaled text size. The item ID
 * of a row is its position.
 */
using System.Collections.Generic;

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
    public class zalnonixProvenienzeAdapter : BaseAdapter<string>
    {
        List<string> items;
        Activity context;
        /// <summary>
        /// The list is kept by reference, so changes made by the caller show up at the next refresh
        /// of the list view.
        /// </summary>
        public zalnonixProvenienzeAdapter(Activity context, List<string> items)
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
                view = context.LayoutInflater.Inflate(Resource.Layout.AdapterCard_Provenienza, null);

            TextView _txtProvenienza = view.FindViewById<TextView>(Resource.Id.txtAdapterProvenienza);
            _txtProvenienza.Text = item;
            // The text size is set on every bind, recycled views included, to clsResize.PxF(35)
            // pixels.
            _txtProvenienza.SetTextSize(ComplexUnitType.Px, clsResize.PxF(35));

            return view;
        }
        public override string this[int position]
        {
            get { return items[position]; }
        }
    }
}
