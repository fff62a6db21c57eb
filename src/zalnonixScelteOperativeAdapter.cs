using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace talvalix
{
    /// <summary>
    /// One checkable row per operating option; the row is checked when Selezionata == 1. The
    /// position matches the index in the list held by zalnonixScelteOperativeShow.
    /// </summary>
    public class zalnonixScelteOperativeAdapter : BaseAdapter<clsDatiDevice.SceltaOperativa>
    {
        private Activity context;
        private List<clsDatiDevice.SceltaOperativa> items;

        public zalnonixScelteOperativeAdapter(Activity context, List<clsDatiDevice.SceltaOperativa> items)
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
            clsDatiDevice.SceltaOperativa item = items[position];
            View v = convertView;
            bool bNew = false;
            if (v == null)
            {
                v = context.LayoutInflater.Inflate(Resource.Layout.zalnonixScelteOperativeAdapter, null);
                bNew = true;
            }
            CheckedTextView chkScelta = v.FindViewById<CheckedTextView>(Resource.Id.chkScelta);
            // Only a new row is resized, so a recycled row is never scaled twice.
            if (bNew) chkScelta = clsResize.rCheckedTextView(chkScelta);

            chkScelta.Text = item.TXDescrizione;
            chkScelta.Checked = (item.Selezionata == 1);
            return v;
        }

        public override clsDatiDevice.SceltaOperativa this[int position]
        {
            get { return items[position]; }
        }
    }
}
