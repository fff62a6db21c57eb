// Stand-in for the Android platform (Mono.Android): Android.Views, as far as the app uses it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;
using StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum Keycode { Home = 3, Back = 4, VolumeUp = 24, VolumeDown = 25, Power = 26, Menu = 82 }

    public enum SoftInput { StateAlwaysHidden = 3 }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 0x80, Fullscreen = 0x400, ShowWhenLocked = 0x80000, TurnScreenOn = 0x200000, DismissKeyguard = 0x400000
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(int action, Keycode code) { KeyCode = code; }
        public Keycode KeyCode { get; }
    }

    public class View : Java.Lang.Object
    {
        internal ViewGroup Parent;
        internal string IdName;
        internal string Background;
        ViewStates visibility;

        public View(Context context) { }
        public int Id { get; set; }
        public ViewStates Visibility { get => visibility; set => visibility = value; }
        public bool Enabled { get; set; } = true;
        public bool LongClickable { get; set; }
        public float Alpha { get; set; } = 1f;
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        public void SetBackgroundColor(Android.Graphics.Color color) => Background = color.ToString();
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => Background = d?.ToString();

        public View FindViewById(int id) => Find(v => v.Id == id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        internal virtual View Find(Func<View, bool> match) => match(this) ? this : null;

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        /// <summary>Shown on screen: visible itself and all its parents.</summary>
        internal bool Shown => Visibility == ViewStates.Visible && (Parent == null || Parent.Shown);

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public bool PerformLongClick()
        {
            LongClick?.Invoke(this, new LongClickEventArgs(true));
            // Returns whether any handler exists and ignores the Handled value handlers set, while
            // Android returns what the listener reports.
            return LongClick != null;
        }

        internal virtual string Describe() => "";

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    public abstract class ViewGroup : View
    {
        internal readonly List<View> Views = new List<View>();

        protected ViewGroup(Context context) : base(context) { }

        public int ChildCount => Views.Count;

        public View GetChildAt(int index) => Views[index];

        public void AddView(View child)
        {
            child.Parent = this;
            if (child.LayoutParameters == null) child.LayoutParameters = GenerateLayoutParams();
            Views.Add(child);
        }

        internal virtual LayoutParams GenerateLayoutParams() => new MarginLayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        internal override IEnumerable<View> Children => Views;

        internal override View Find(Func<View, bool> match) => match(this) ? this : Children.Select(c => c.Find(match)).FirstOrDefault(v => v != null);

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
            }
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

        public float ScreenBrightness { get; set; } = -1f;

        public int CopyFrom(WindowManagerLayoutParams o)
        {
            ScreenBrightness = o.ScreenBrightness;
            return 0;
        }
    }

    public class Window : Java.Lang.Object
    {
        internal WindowManagerFlags Flags;
        WindowManagerLayoutParams attributes = new WindowManagerLayoutParams();

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void SetSoftInputMode(SoftInput mode) { }

        public WindowManagerLayoutParams Attributes
        {
            // Gives a copy, so changes take effect only when assigned back, while Android returns
            // the window's own params object.
            get { var copy = new WindowManagerLayoutParams(); copy.CopyFrom(attributes); return copy; }
            set => attributes.CopyFrom(value);
        }
    }

    /// <summary>Builds views from the app's layout XML, found through the generated Resource class.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }

        /// <summary>
        /// With a non-null root, Android's two-argument Inflate attaches the view and returns the
        /// root, but this one returns the new view.
        /// </summary>
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, false);

        internal View Inflate(int resource, ViewGroup root, bool asContent)
        {
            string name = Phone.ResourceName("Layout", resource);
            var xml = XDocument.Load(Path.Combine(Phone.AppDir, "Resources", "layout", name + ".xml")).Root;
            var view = Build(xml);
            if (asContent) view.LayoutParameters = Params(new FrameLayout.LayoutParams(0, 0), xml);
            if (root != null) root.AddView(view);
            return view;
        }

        View Build(XElement e)
        {
            var view = Create(e.Name.LocalName);
            var id = (string)e.Attribute(A + "id");
            if (id != null)
            {
                view.IdName = id.Substring(id.IndexOf('/') + 1);
                view.Id = Phone.ResourceId("Id", view.IdName);
            }
            var text = (string)e.Attribute(A + "text");
            // Text is taken as written, so a @string reference stays literal, while Android
            // resolves it.
            if (text != null && view is TextView tv) tv.Text = text;
            var src = (string)e.Attribute(A + "src");
            if (src != null && view is ImageView image) image.SetImageResource(Phone.ResourceId("Drawable", src.Substring(src.IndexOf('/') + 1)));
            switch ((string)e.Attribute(A + "visibility"))
            {
                case "invisible": view.Visibility = ViewStates.Invisible; break;
                case "gone": view.Visibility = ViewStates.Gone; break;
            }
            if ((string)e.Attribute(A + "enabled") == "false") view.Enabled = false;
            if (view is ViewGroup group)
                foreach (var child in e.Elements())
                {
                    var c = Build(child);
                    c.Parent = group;
                    c.LayoutParameters = Params(group.GenerateLayoutParams(), child);
                    group.Views.Add(c);
                }
            return view;
        }

        View Create(string element)
        {
            var type = typeof(View).Assembly.GetType("Android.Widget." + element) ?? typeof(View).Assembly.GetType("Android.Webkit." + element)
                ?? typeof(View).Assembly.GetType("Android.Views." + element) ?? throw new InvalidOperationException("no view type " + element);
            return (View)Activator.CreateInstance(type, context);
        }

        static ViewGroup.LayoutParams Params(ViewGroup.LayoutParams p, XElement e)
        {
            p.Width = Size((string)e.Attribute(A + "layout_width"));
            p.Height = Size((string)e.Attribute(A + "layout_height"));
            if (p is ViewGroup.MarginLayoutParams m)
            {
                int all = Size((string)e.Attribute(A + "layout_margin"));
                int Margin(string side) => e.Attribute(A + "layout_margin" + side) != null ? Size((string)e.Attribute(A + "layout_margin" + side)) : all;
                m.SetMargins(Margin("Left"), Margin("Top"), Margin("Right"), Margin("Bottom"));
            }
            return p;
        }

        static int Size(string value)
        {
            switch (value)
            {
                case null: return 0;
                case "match_parent":
                case "fill_parent": return ViewGroup.LayoutParams.MatchParent;
                case "wrap_content": return ViewGroup.LayoutParams.WrapContent;
            }
            // Units are dropped, so "16dp" and "16px" both give 16, while Android scales dp and sp
            // by display density.
            var digits = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            return (int)double.Parse(digits, CultureInfo.InvariantCulture);
        }
    }
}
