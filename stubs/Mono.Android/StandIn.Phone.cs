// Stand-in for the Android platform: the phone itself (UI thread, activity stack, system services, what the
// screen shows), driven by stubs/Device and by the tests. No app logic lives here.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public static class Phone
    {
        static Assembly app;
        static Thread uiThread;
        static readonly BlockingCollection<Action> uiQueue = new BlockingCollection<Action>();
        static int pending;
        static readonly List<Activity> stack = new List<Activity>();
        static readonly List<Activity> created = new List<Activity>();
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static readonly List<string> events = new List<string>();
        static int printed;
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        static readonly List<Tuple<Context, BroadcastReceiver, IntentFilter>> receivers = new List<Tuple<Context, BroadcastReceiver, IntentFilter>>();

        public static string AppDir { get; private set; }
        public static string DataDir { get; private set; }
        public static string PackageName { get; private set; } = "";

        /// <summary>Battery level in percent, and whether it charges from USB or AC.</summary>
        public static int BatteryLevel = 80;
        public static int BatteryPlugged;

        /// <summary>The phone's locale.</summary>
        public static readonly CultureInfo Locale = new CultureInfo("it-IT");

        /// <summary>Loads the app like the launcher does; the data folder holds its preferences between runs.</summary>
        public static void Boot(Assembly application, string dataDir)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = Locale;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = Locale;
            app = application;
            AppDir = Path.GetDirectoryName(new Uri(application.CodeBase).LocalPath);
            DataDir = dataDir;
            Directory.CreateDirectory(DataDir);
            var manifest = Path.Combine(AppDir, "AndroidManifest.xml");
            if (File.Exists(manifest)) PackageName = (string)XDocument.Load(manifest).Root.Attribute("package");
            Application.Context = new Application();
            if (uiThread != null) return;
            uiThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            uiThread.Start();
        }

        public static void Launch(Type activity) => StartActivity(new Intent(Application.Context, activity));

        #region UI thread
        static void Loop()
        {
            foreach (var action in uiQueue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Record("FATAL EXCEPTION in main: " + e); }
                finally { Interlocked.Decrement(ref pending); }
            }
        }

        public static bool OnUiThread => Thread.CurrentThread == uiThread;

        public static void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            uiQueue.Add(action);
        }

        public static void RunOnUiThread(Action action)
        {
            if (OnUiThread) action(); else Post(action);
        }

        /// <summary>Runs on the UI thread and waits for the result.</summary>
        public static T Ui<T>(Func<T> func)
        {
            if (OnUiThread) return func();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { result = func(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        public static void Ui(Action action) => Ui(() => { action(); return 0; });

        /// <summary>Waits until the UI thread has nothing left to run.</summary>
        public static void Idle()
        {
            while (Volatile.Read(ref pending) > 0) Thread.Sleep(5);
        }
        #endregion

        #region activities
        public static Activity Top { get { lock (stack) return stack.LastOrDefault(); } }

        public static IList<Activity> Stack { get { lock (stack) return stack.ToList(); } }

        internal static void StartActivity(Intent intent)
        {
            // An intent with no component is only recorded here. On Android, its action would be
            // resolved against installed activities, and one would start or
            // ActivityNotFoundException would be thrown.
            if (intent.Component == null)
            {
                Record("intent: " + intent.Action + " " + intent.Data);
                return;
            }
            Post(() =>
            {
                var previous = Top;
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                previous?.PerformPause();
                lock (stack) { stack.Add(activity); created.Add(activity); }
                activity.PerformCreate();
                if (previous == null || previous.Destroyed) return;
                previous.PerformStop();
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                {
                    previous.Finishing = true;
                    lock (stack) stack.Remove(previous);
                    previous.PerformDestroy();
                }
            });
        }

        internal static void Finish(Activity activity)
        {
            activity.Finishing = true;
            Post(() =>
            {
                if (activity.Destroyed) return;
                bool wasTop = activity == Top;
                activity.PerformPause();
                lock (stack) stack.Remove(activity);
                lock (dialogs) dialogs.RemoveAll(d => d.Owner == activity);
                if (wasTop && Top != null && !Top.Resumed) Top.PerformRestart();
                activity.PerformStop();
                activity.PerformDestroy();
            });
        }

        /// <summary>
        /// Ends every activity, as when the process is killed, and forgets what was recorded. Returns every
        /// activity the app created since the last shutdown, for a caller that must also stop what they started.
        /// </summary>
        public static IList<Activity> Shutdown()
        {
            Ui(() =>
            {
                // When Android kills a process, its activities get no onPause or onDestroy. This
                // shutdown runs both on every activity, top first.
                foreach (var a in Stack.Reverse()) { a.Finishing = true; a.PerformPause(); a.PerformDestroy(); }
                lock (stack) stack.Clear();
                lock (dialogs) dialogs.Clear();
                lock (receivers) receivers.Clear();
                Hardware.Reset();
            });
            Idle();
            lock (events) { events.Clear(); printed = 0; }
            lock (stack)
            {
                var all = created.ToList();
                created.Clear();
                return all;
            }
        }

        /// <summary>
        /// Every key, Power included, goes straight to the top activity's OnKeyDown. On Android,
        /// the system keeps the power key and apps never receive it.
        /// </summary>
        public static void Key(Keycode code) => Post(() => Top?.OnKeyDown(code, new KeyEvent(0, code)));
        #endregion

        #region dialogs
        internal static void ShowDialog(Dialog dialog)
        {
            RunOnUiThread(() =>
            {
                lock (dialogs) { dialogs.Remove(dialog); dialogs.Add(dialog); }
                Record("dialog: " + dialog.Title + " - " + dialog.Message);
            });
        }

        internal static void DismissDialog(Dialog dialog) => RunOnUiThread(() => { lock (dialogs) dialogs.Remove(dialog); });

        public static AlertDialog OpenDialog { get { lock (dialogs) return dialogs.OfType<AlertDialog>().LastOrDefault(); } }

        public static void DialogButton(string text) => Ui(() => (OpenDialog ?? throw new InvalidOperationException("no dialog is open")).Click(text));
        #endregion

        #region what the phone shows, plays and sends
        public static void Record(string e)
        {
            lock (events) events.Add(e);
        }

        public static IList<string> Events { get { lock (events) return events.ToList(); } }

        /// <summary>What was recorded since the last call.</summary>
        public static IList<string> NewEvents()
        {
            lock (events)
            {
                var list = events.Skip(printed).ToList();
                printed = events.Count;
                return list;
            }
        }
        #endregion

        #region system services and broadcasts
        internal static Java.Lang.Object GetSystemService(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                    services[name] = service = CreateService(name);
                return service;
            }
        }

        static Java.Lang.Object CreateService(string name)
        {
            switch (name)
            {
                case Context.ActivityService: return new ActivityManager();
                case Context.AudioService: return new Android.Media.AudioManager();
                case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
                case Context.LocationService: return new Android.Locations.LocationManager();
                case Context.PowerService: return new Android.OS.PowerManager();
                case Context.TelephonyService: return new Android.Telephony.TelephonyManager();
                case Context.UsbService: return new Android.Hardware.Usb.UsbManager();
                case Context.VibratorService: return new Android.OS.Vibrator();
                case Context.WifiService: return new Android.Net.Wifi.WifiManager();
            }
            return null;
        }

        internal static Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            if (receiver != null) lock (receivers) receivers.Add(Tuple.Create(context, receiver, filter));
            if (!filter.Actions.Contains(Intent.ActionBatteryChanged)) return null;
            return new Intent(Intent.ActionBatteryChanged).PutExtra("level", BatteryLevel).PutExtra("scale", 100).PutExtra("plugged", BatteryPlugged);
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers) receivers.RemoveAll(r => r.Item2 == receiver);
        }

        /// <summary>
        /// Delivers the intent on the UI thread to every receiver registered for its action, after the few
        /// milliseconds the system takes to dispatch a broadcast.
        /// </summary>
        public static void SendBroadcast(Intent intent)
        {
            List<Tuple<Context, BroadcastReceiver, IntentFilter>> matching;
            lock (receivers) matching = receivers.Where(r => r.Item3.Actions.Contains(intent.Action)).ToList();
            Interlocked.Increment(ref pending);
            System.Threading.Tasks.Task.Delay(20).ContinueWith(_ =>
            {
                foreach (var r in matching) Post(() => r.Item2.OnReceive(r.Item1, intent));
                Interlocked.Decrement(ref pending);
            });
        }
        #endregion

        #region resources
        static Type ResourceClass(string kind) => app.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null).GetNestedType(kind);

        /// <summary>The name of a resource id, as the app's generated Resource class spells it.</summary>
        public static string ResourceName(string kind, int id) =>
            ResourceClass(kind).GetFields().First(f => (int)f.GetValue(null) == id).Name;

        /// <summary>The id of a resource by its name; a layout names file-based resources lower-cased, as aapt has them.</summary>
        public static int ResourceId(string kind, string name) =>
            (int)(ResourceClass(kind).GetField(name) ?? ResourceClass(kind).GetFields().First(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))).GetValue(null);
        #endregion

        #region the screen and touch
        /// <summary>The index-th view with this id on the top screen (list rows included), or in its open dialog's views.</summary>
        public static View Find(string id, int index = 0) => Ui(() =>
        {
            var found = new List<View>();
            void Walk(View v) { if (v.IdName == id) found.Add(v); foreach (var c in v.Children) Walk(c); }
            if (Top?.Content != null) Walk(Top.Content);
            return index < found.Count ? found[index] : null;
        });

        public static T Find<T>(string id, int index = 0) where T : View => (T)Find(id, index);

        static View Touchable(string id, int index)
        {
            var view = Find(id, index) ?? throw new ArgumentException("no view " + id + " on " + Top?.GetType().Name);
            if (!Ui(() => view.Shown && view.Enabled)) throw new InvalidOperationException(id + " is not shown or not enabled");
            return view;
        }

        public static void Tap(string id, int index = 0)
        {
            var view = Touchable(id, index);
            Ui(() => view.PerformClick());
        }

        public static void LongTap(string id, int index = 0)
        {
            var view = Touchable(id, index);
            Ui(() => view.PerformLongClick());
        }

        /// <summary>Types into a text field, or sets a date picker to a day written as the phone's locale writes it.</summary>
        public static void Type(string id, string text)
        {
            var view = Touchable(id, 0);
            if (view is DatePicker picker) Ui(() => picker.DateTime = DateTime.Parse(text, Locale));
            else Ui(() => ((TextView)view).Text = text);
        }

        public static void Check(string id, int index = 0)
        {
            var view = Touchable(id, index);
            Ui(() => ((CompoundButton)view).Toggle());
        }

        public static void Item(string id, int position)
        {
            var list = (AbsListView)Touchable(id, 0);
            Ui(() =>
            {
                if (list.ChildCount <= position) list.Layout();
                list.PerformItemClick(list.GetChildAt(position), position, list.Adapter.GetItemId(position));
            });
        }

        /// <summary>The top screen as text: the activity, each view by id with its type, state and children, and the open dialog.</summary>
        public static string Screen() => Ui(() =>
        {
            var sb = new StringBuilder();
            var top = Top;
            sb.AppendLine("== " + (top == null ? "(no activity)" : top.GetType().Name));
            if (top?.Content != null) Print(sb, top.Content, 0);
            var d = OpenDialog;
            if (d != null)
            {
                sb.AppendLine("-- dialog: " + d.Title);
                sb.AppendLine("   " + d.Message?.Replace("\n", "\n   "));
                sb.AppendLine("   buttons: " + string.Join(" | ", d.ButtonTexts.Where(t => t != null)));
            }
            return sb.ToString();
        });

        static void Print(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            bool named = v.IdName != null || v.Parent is AbsListView;
            if (named)
            {
                sb.Append(' ', depth * 2).Append(v.IdName ?? "row").Append(" (").Append(v.GetType().Name).Append(')');
                var text = v.Describe();
                if (text != "") sb.Append(' ').Append(text);
                if (!v.Enabled) sb.Append(" [disabled]");
                if (v is TextView tv && tv.TextColor != null) sb.Append(" color ").Append(tv.TextColor);
                if (v.Background != null && !(v is ImageView)) sb.Append(" bg ").Append(v.Background);
                sb.AppendLine();
            }
            foreach (var c in v.Children) Print(sb, c, named ? depth + 1 : depth);
        }
        #endregion
    }
}
