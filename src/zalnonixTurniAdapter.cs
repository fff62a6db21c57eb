/*
 * Binds a list of preformatted shift labels to rows of the zalnonixTurniAdapter layout, one
 * TextView per row. Count, the indexer and GetView all read the same list, and the ID of an item
 * is its position.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace talvalix
{
    public class zalnonixTurniAdapter : BaseAdapter<string>
    {
        private Activity context;
        private List<string> items;

        public zalnonixTurniAdapter(Activity context, List<string> items)
            : base()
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
            //get our item for this position
            string item = items[position];
            View v = convertView;
            // A new row is inflated only when no recycled row is supplied.
            if (v == null)
                v = context.LayoutInflater.Inflate(Resource.Layout.zalnonixTurniAdapter, null);
            TextView lblTurno = v.FindViewById<TextView>(Resource.Id.lblTurno);
            lblTurno.Text = item;
            // The text size is set on every bind, so recycled rows get it as well.
            // ComplexUnitType.Px makes the value from clsResize.PxF(50) count as raw pixels, with
            // no further scaling.
            float Size = clsResize.PxF(50);
            lblTurno.SetTextSize(Android.Util.ComplexUnitType.Px, Size);
            return v;
        }

        public override string this[int position]
        {
            get { return items[position]; }
        }
    }
}
