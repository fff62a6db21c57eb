// Stand-in for the Android platform (Mono.Android): Android.Widget, as far as the app uses it.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        internal string TextColor;

        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                AfterTextChanged?.Invoke(this, new Android.Text.AfterTextChangedEventArgs());
            }
        }

        public float TextSize { get; private set; } = 14f;

        public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;

        public void SetTextColor(Android.Graphics.Color color) => TextColor = color.ToString();
        /// <summary>
        /// The unit is ignored and the size is kept as given. Android converts it to pixels, so
        /// TextSize here is not Android's pixel value.
        /// </summary>
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) => TextSize = size;
        /// <summary>
        /// The line count is ignored here, while Android fixes the view's height to that many
        /// lines.
        /// </summary>
        public void SetLines(int lines) { }

        internal override string Describe() => "\"" + Text.Replace("\n", "\\n") + "\"";
    }

    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }

    public class DigitalClock : TextView
    {
        public DigitalClock(Context context) : base(context) { }
        internal override string Describe() => "\"" + DateTime.Now.ToString("HH:mm") + "\"";
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context) { }
        public bool Checked { get; set; }
        internal override string Describe() => (Checked ? "[x] " : "[ ] ") + base.Describe();
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>A tap toggles the state before the click listeners run, as on Android.</summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public virtual void Toggle() => Checked = !Checked;

        internal override string Describe() => (Checked ? "[x] " : "[ ] ") + base.Describe();

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        /// <summary>A radio button only checks itself, and unchecks the others of its group.</summary>
        public override void Toggle()
        {
            if (Checked) return;
            Checked = true;
            if (Parent is RadioGroup group)
                foreach (var other in group.Views.OfType<RadioButton>().Where(r => r != this)) other.Checked = false;
        }
    }

    public class ImageView : View
    {
        internal string Image;

        public ImageView(Context context) : base(context) { }

        public void SetImageResource(int resId) => Image = Phone.ResourceName("Drawable", resId);
        public void SetImageLevel(int level) => Image = "level " + level;
        /// <summary>
        /// The filter is dropped here, while Android tints the drawn image with it.
        /// </summary>
        public void SetColorFilter(Android.Graphics.ColorFilter cf) { }
        public void SetAlpha(int alpha) => Alpha = alpha / 255f;

        internal override string Describe() => Image ?? Background ?? "";
    }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public int Max { get; set; } = 100;
        public int Min { get; set; }
        /// <summary>
        /// Progress is stored as set and not clamped to Min..Max, unlike Android's ProgressBar,
        /// which clamps it.
        /// </summary>
        public int Progress { get; set; }
        internal override string Describe() => Progress + "/" + Max;
    }

    public abstract class AbsSeekBar : ProgressBar { protected AbsSeekBar(Context context) : base(context) { } }

    public class SeekBar : AbsSeekBar { public SeekBar(Context context) : base(context) { } }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        internal override ViewGroup.LayoutParams GenerateLayoutParams() => new LayoutParams(0, 0);

        public new class LayoutParams : MarginLayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        internal override ViewGroup.LayoutParams GenerateLayoutParams() => new LayoutParams(0, 0);

        public new class LayoutParams : MarginLayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        internal override ViewGroup.LayoutParams GenerateLayoutParams() => new LayoutParams(0, 0);

        public new class LayoutParams : MarginLayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
    }

    public class RadioGroup : LinearLayout { public RadioGroup(Context context) : base(context) { } }

    public class TableLayout : LinearLayout { public TableLayout(Context context) : base(context) { } }

    public class TableRow : LinearLayout { public TableRow(Context context) : base(context) { } }

    public class SearchView : LinearLayout { public SearchView(Context context) : base(context) { } }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public DateTime DateTime { get; set; } = DateTime.Today;
        internal override string Describe() => DateTime.ToString("dd/MM/yyyy");
    }

    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(this[position]);
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IOnItemClickListener OnItemClickListener { get; set; }

        internal abstract IAdapter RawAdapter { get; }

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter.GetItem(position);

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            OnItemClickListener?.OnItemClick(this, view, position, id);
            return ItemClick != null || OnItemClickListener != null;
        }

        public interface IOnItemClickListener : Android.Runtime.IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : IAdapter
    {
        protected AdapterView(Context context) : base(context) { }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter => Adapter;
    }

    /// <summary>Asks its adapter for every row when the adapter is set or reports a change; the rows are its children.</summary>
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter adapter;
        readonly HashSet<int> checkedItems = new HashSet<int>();

        protected AbsListView(Context context) : base(context) { }

        public override IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= Refresh;
                adapter = value;
                if (adapter is BaseAdapter b) b.Changed += Refresh;
                Refresh();
            }
        }

        public void SetItemChecked(int position, bool value)
        {
            if (value) checkedItems.Add(position); else checkedItems.Remove(position);
        }

        void Refresh() => Phone.RunOnUiThread(Layout);

        /// <summary>Renders every row, handing the row view of the previous pass back as convertView.</summary>
        internal void Layout()
        {
            var old = Views.ToList();
            Views.Clear();
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++)
            {
                var row = adapter.GetView(i, i < old.Count ? old[i] : null, this);
                row.Parent = this;
                Views.Add(row);
            }
        }
    }

    public class ListView : AbsListView { public ListView(Context context) : base(context) { } }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        protected AbsSpinner(Context context) : base(context) { }
        public override ISpinnerAdapter Adapter { get; set; }
    }

    public class Spinner : AbsSpinner { public Spinner(Context context) : base(context) { } }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        string text;

        /// <summary>
        /// The duration and context are ignored. Show only records the text, and nothing is
        /// displayed.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => Phone.Record("toast: " + text);
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs { }
}
