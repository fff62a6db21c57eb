// Stand-in for the Android platform (Mono.Android): Android.App, as far as the app uses it.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class ContextThemeWrapper : ContextWrapper { }

    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : ContextThemeWrapper
    {
        internal View Content;
        internal bool Finishing, Destroyed, Resumed;
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        Window window;

        public Intent Intent { get; set; }

        public Window Window => window ?? (window = new Window());

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        public virtual void OnAttachedToWindow() { }

        /// <summary>Back finishes the activity, as Android's default does; other keys are not handled.</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            Finish();
            return true;
        }

        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null, asContent: true);

        public View FindViewById(int id) => Content?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual void Finish() => Phone.Finish(this);

        public void RunOnUiThread(Action action) => Phone.RunOnUiThread(action);

        /// <summary>
        /// Only recorded in this stub: no permission dialog opens and no result comes back, unlike
        /// Android.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) => Phone.Record("permission request: " + string.Join(", ", permissions));

        // Lifecycle entry points for the phone.
        internal void PerformCreate() { OnCreate(null); OnStart(); OnAttachedToWindow(); OnResume(); Resumed = true; }
        internal void PerformPause() { if (Resumed) { Resumed = false; OnPause(); } }
        internal void PerformStop() => OnStop();
        internal void PerformRestart() { OnRestart(); OnStart(); OnResume(); Resumed = true; }
        internal void PerformDestroy() { if (!Destroyed) { Destroyed = true; OnDestroy(); } }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly Context Owner;
        internal string Title, Message;

        public Dialog(Context context) { Owner = context; }

        public void SetTitle(string title) => Title = title;
        /// <summary>
        /// The flag is ignored in this stub, unlike Android, where a dialog that is not cancelable
        /// ignores Back and outside touches.
        /// </summary>
        public void SetCancelable(bool flag) { }
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void Show() => Phone.ShowDialog(this);
        public void Dismiss() => Phone.DismissDialog(this);
    }

    public class AlertDialog : Dialog
    {
        internal readonly string[] ButtonTexts = new string[2];
        readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[2];

        protected AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) => Message = message;

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(0, text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(1, text, handler);

        void SetButton(int index, string text, EventHandler<DialogClickEventArgs> handler)
        {
            ButtonTexts[index] = text;
            handlers[index] = handler;
        }

        /// <summary>A tap on a button dismisses the dialog, then runs the button's handler with the dialog as sender.</summary>
        internal void Click(string text)
        {
            int i = Array.FindIndex(ButtonTexts, t => string.Equals(t, text, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new ArgumentException("no button " + text);
            Dismiss();
            handlers[i]?.Invoke(this, new DialogClickEventArgs(-1 - i));
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { dialog.SetMessage(message); return this; }
            /// <summary>
            /// Ignored in this stub, unlike Android, where the built dialog takes this flag.
            /// </summary>
            public Builder SetCancelable(bool cancelable) { return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(0, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(1, text, handler); return this; }
            /// <summary>
            /// Every call returns the same dialog in this stub, unlike Android, which builds a new
            /// dialog on each Create.
            /// </summary>
            public AlertDialog Create() => dialog;
        }
    }

    public enum PendingIntentFlags { UpdateCurrent = 134217728 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;
        /// <summary>
        /// The request code and flags are ignored in this stub, so every call gives a new
        /// PendingIntent, unlike Android.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
    }

    public enum Importance { Foreground = 100, Visible = 200, Service = 300, Background = 400, Empty = 500, Gone = 1000 }

    [Flags]
    public enum MoveTaskFlags { WithHome = 1, NoUserAction = 2 }

    /// <summary>This app is the phone's only task and process.</summary>
    public class ActivityManager : Java.Lang.Object
    {
        public IList<RunningTaskInfo> GetRunningTasks(int maxNum)
        {
            var top = Phone.Top;
            return new List<RunningTaskInfo> { new RunningTaskInfo { TopActivity = new ComponentName(Phone.PackageName, top?.GetType().FullName ?? ""), Id = 1 } };
        }

        public IList<RunningAppProcessInfo> RunningAppProcesses =>
            new List<RunningAppProcessInfo> { new RunningAppProcessInfo { ProcessName = Phone.PackageName, Importance = Phone.Top != null ? Importance.Foreground : Importance.Background } };

        public void MoveTaskToFront(int taskId, MoveTaskFlags flags) { }

        public class RunningTaskInfo : Java.Lang.Object
        {
            public ComponentName TopActivity { get; internal set; }
            public int Id { get; internal set; }
        }

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public Importance Importance { get; internal set; }
            public string ProcessName { get; internal set; }
        }
    }
}
