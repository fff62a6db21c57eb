// Stand-in for the Android platform (Mono.Android): Android.Content, .PM and .Res, as far as the app uses them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using StandIn;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AudioService = "audio";
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string PowerService = "power";
        public const string TelephonyService = "phone";
        public const string UsbService = "usb";
        public const string VibratorService = "vibrator";
        public const string WifiService = "wifi";

        public virtual string PackageName => Phone.PackageName;

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual Res.Resources Resources => Res.Resources.System;

        public virtual Res.AssetManager Assets => new Res.AssetManager();

        public virtual ContentResolver ContentResolver => new ContentResolver();

        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual void StartActivity(Intent intent) => Phone.StartActivity(intent);

        public virtual Java.Lang.Object GetSystemService(string name) => Phone.GetSystemService(name);

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);

        /// <summary>With a null receiver, returns the sticky intent of the filter's action (the battery state).</summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Phone.RegisterReceiver(this, receiver, filter);

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Phone.UnregisterReceiver(receiver);
    }

    public class ContextWrapper : Context { }

    public class ContentResolver : Java.Lang.Object { }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDelete = "android.intent.action.DELETE";
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";

        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        internal Type Component;

        public Intent PutExtra(string name, bool value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { Extras[name] = value; return this; }

        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var v) ? Convert.ToInt32(v) : defaultValue;
        /// <summary>
        /// A value stored under another type throws InvalidCastException in this stub, unlike
        /// Android, which returns the default.
        /// </summary>
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.TryGetValue(name, out var v) ? (bool)v : defaultValue;
        public Java.Lang.Object GetParcelableExtra(string name) => Extras.TryGetValue(name, out var v) ? v as Java.Lang.Object : null;

        public override string ToString() => Component != null ? Component.Name : $"{Action} {Data}";
    }

    public class IntentFilter : Java.Lang.Object
    {
        internal readonly List<string> Actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { Actions.Add(action); }
        public void AddAction(string action) => Actions.Add(action);
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        bool Commit();
    }

    /// <summary>Preferences kept as an XML file per name under the phone's data folder, so they survive a restart.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly object Gate = new object();
        readonly string path;
        readonly Dictionary<string, string> pending = new Dictionary<string, string>();

        SharedPreferences(string path) { this.path = path; }

        internal static SharedPreferences Open(string name) => new SharedPreferences(Path.Combine(Phone.DataDir, "shared_prefs", name + ".xml"));

        Dictionary<string, string> Load()
        {
            if (!File.Exists(path)) return new Dictionary<string, string>();
            return XDocument.Load(path).Root.Elements().ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
        }

        public string GetString(string key, string defValue)
        {
            lock (Gate) return Load().TryGetValue(key, out var v) ? v : defValue;
        }

        public int GetInt(string key, int defValue)
        {
            // Every value is stored as text here, so a number put with PutString reads back as an
            // int, unlike Android, which throws for a value of the wrong type.
            lock (Gate) return Load().TryGetValue(key, out var v) ? int.Parse(v) : defValue;
        }

        public ISharedPreferencesEditor Edit() => new SharedPreferences(path);

        public ISharedPreferencesEditor PutString(string key, string value) { pending[key] = value; return this; }

        public ISharedPreferencesEditor PutInt(string key, int value) { pending[key] = value.ToString(); return this; }

        public bool Commit()
        {
            lock (Gate)
            {
                var all = Load();
                foreach (var p in pending) all[p.Key] = p.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(new XElement("map", all.Select(p => new XElement("string", new XAttribute("name", p.Key), p.Value)))).Save(path);
                // Always true in this stub: a failed write throws instead of returning false as on
                // Android.
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5,
        SensorLandscape = 6, SensorPortrait = 7, ReverseLandscape = 8, ReversePortrait = 9, FullSensor = 10,
        UserLandscape = 11, UserPortrait = 12, FullUser = 13, Locked = 14
    }

    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        /// <summary>The app's reference device: 1280x800, landscape.</summary>
        public static Resources System { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { WidthPixels = 1280, HeightPixels = 800, Density = 1f };

        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.Drawable(Phone.ResourceName("Drawable", id));
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Phone.AppDir, "Assets", fileName));
    }
}
