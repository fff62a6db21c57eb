// Stand-in for the Android platform (Mono.Android): Android.Webkit, as far as the app uses it. The WebView shows
// nothing: it records the URL it loads ("url: ...") and then finishes the page for its client on the UI thread.
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        readonly List<string> history = new List<string>();
        WebViewClient client;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new ViewSettings();

        /// <summary>The page shown, or null before the first LoadUrl.</summary>
        internal string Url => history.Count > 0 ? history[history.Count - 1] : null;

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        public void LoadUrl(string url)
        {
            history.Add(url);
            Load(url);
        }

        public bool CanGoBack() => history.Count > 1;

        public void GoBack()
        {
            if (history.Count < 2) return;
            history.RemoveAt(history.Count - 1);
            Load(Url);
        }

        void Load(string url)
        {
            Phone.Record("url: " + url);
            var c = client;
            if (c != null) Phone.Post(() => c.OnPageFinished(this, url));
        }

        internal override string Describe() => Url ?? "";

        sealed class ViewSettings : WebSettings { }
    }

    public abstract class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
        public bool BuiltInZoomControls { get; set; }
        public bool LightTouchEnabled { get; set; }

        internal bool SupportZoom = true;

        public void SetSupportZoom(bool support) => SupportZoom = support;
    }

    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }

        public virtual void OnPageFinished(WebView view, string url) { }
    }
}
