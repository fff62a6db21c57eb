// Stand-in for the Android platform (Mono.Android): the phone's devices and settings as the app sees them —
// Android.OS (build, battery, vibrator, power, process, file descriptors), Android.Telephony, Android.Hardware.Usb,
// Android.Net (+ .Wifi), Android.Locations, Android.Provider, Android.Manifest and Android.Support.V4.Content.
// The hardware side (GPS fixes, signal, the USB taximeter) is driven through StandIn.Hardware.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using StandIn;

namespace Android.OS
{
    public enum BatteryPlugged { Ac = 1, Usb = 2, Wireless = 4 }

    public class Build : Java.Lang.Object
    {
        public class VERSION : Java.Lang.Object
        {
            public static string Release => "8.1.0";
        }
    }

    /// <summary>Abstract on Android; concrete here because the phone creates it as the vibrator service.</summary>
    public class Vibrator : Java.Lang.Object
    {
        internal Vibrator() { }

        public void Vibrate(long milliseconds) => Phone.Record("vibrate: " + milliseconds + " ms");
    }

    public sealed class PowerManager : Java.Lang.Object
    {
        internal PowerManager() { }

        /// <summary>The screen is always on: the app keeps it on while it runs.</summary>
        public bool IsScreenOn => true;
    }

    public class Process : Java.Lang.Object
    {
        /// <summary>Only recorded: the app is this phone's only process.</summary>
        public static void KillProcess(int pid) => Phone.Record("kill process: " + pid);
    }

    public class ParcelFileDescriptor : Java.Lang.Object
    {
        internal ParcelFileDescriptor(Java.IO.FileDescriptor fd) { FileDescriptor = fd; }

        public Java.IO.FileDescriptor FileDescriptor { get; }

        public void Close() => FileDescriptor.Close();
    }
}

namespace Android.Telephony
{
    [Flags]
    public enum PhoneStateListenerFlags { SignalStrengths = 256 }

    public class PhoneStateListener : Java.Lang.Object
    {
        public PhoneStateListener() { }

        public virtual void OnSignalStrengthsChanged(SignalStrength signalStrength) { }
    }

    /// <summary>A GSM reading: GsmSignalStrength is the ASU value, 0-31, or 99 when unknown.</summary>
    public class SignalStrength : Java.Lang.Object
    {
        internal SignalStrength(int asu) { GsmSignalStrength = asu; }

        public bool IsGsm => true;

        public int GsmSignalStrength { get; }
    }

    public class TelephonyManager : Java.Lang.Object
    {
        static readonly List<PhoneStateListener> Listeners = new List<PhoneStateListener>();
        static int asu = 20;

        internal TelephonyManager() { }

        /// <summary>Listening for SignalStrengths delivers the current strength at once, then every change, on the UI thread.</summary>
        public void Listen(PhoneStateListener listener, PhoneStateListenerFlags events)
        {
            lock (Listeners)
            {
                Listeners.Remove(listener);
                if ((events & PhoneStateListenerFlags.SignalStrengths) == 0) return;
                Listeners.Add(listener);
                var s = new SignalStrength(asu);
                Phone.Post(() => listener.OnSignalStrengthsChanged(s));
            }
        }

        internal static void Signal(int value)
        {
            lock (Listeners)
            {
                asu = value;
                var s = new SignalStrength(value);
                foreach (var l in Listeners) Phone.Post(() => l.OnSignalStrengthsChanged(s));
            }
        }

        internal static void Forget()
        {
            lock (Listeners) Listeners.Clear();
        }
    }
}

namespace Android.Hardware.Usb
{
    public class UsbAccessory : Java.Lang.Object
    {
        internal UsbAccessory(string manufacturer, string model, string description, string version, string serial)
        {
            Manufacturer = manufacturer;
            Model = model;
            Description = description;
            Version = version;
            Serial = serial;
        }

        public string Manufacturer { get; }
        public string Model { get; }
        public string Description { get; }
        public string Version { get; }
        public string Serial { get; }

        public override bool Equals(object obj) => obj is UsbAccessory a && a.Manufacturer == Manufacturer && a.Model == Model
            && a.Description == Description && a.Version == Version && a.Serial == Serial;

        public override int GetHashCode() => (Manufacturer + "|" + Model + "|" + Serial).GetHashCode();

        public override string ToString() =>
            "UsbAccessory[mManufacturer=" + Manufacturer + ", mModel=" + Model + ", mDescription=" + Description + ", mVersion=" + Version + ", mSerial=" + Serial + "]";
    }

    /// <summary>
    /// One accessory port. The app holds the accessory's permission while it is plugged (as the accessory's default
    /// app); RequestPermission is answered at once with a broadcast of the PendingIntent's action carrying the
    /// accessory and "permission" true. The accessory's file reads the taximeter's stream and writes to its other one.
    /// </summary>
    public class UsbManager : Java.Lang.Object
    {
        public const string ActionUsbAccessoryAttached = "android.hardware.usb.action.USB_ACCESSORY_ATTACHED";
        public const string ActionUsbAccessoryDetached = "android.hardware.usb.action.USB_ACCESSORY_DETACHED";
        public const string ExtraAccessory = "accessory";
        public const string ExtraPermissionGranted = "permission";

        static readonly object Gate = new object();
        static UsbAccessory plugged;
        static System.IO.Stream fromMeter, toMeter;
        static readonly List<Java.IO.FileDescriptor> Opened = new List<Java.IO.FileDescriptor>();

        internal UsbManager() { }

        /// <summary>The plugged accessory, or null when nothing is plugged.</summary>
        public UsbAccessory[] GetAccessoryList()
        {
            lock (Gate) return plugged == null ? null : new[] { plugged };
        }

        public bool HasPermission(UsbAccessory accessory)
        {
            lock (Gate) return accessory != null && accessory.Equals(plugged);
        }

        public void RequestPermission(UsbAccessory accessory, PendingIntent pi)
        {
            bool granted = HasPermission(accessory);
            Phone.SendBroadcast(new Intent(pi.Intent.Action).PutExtra(ExtraAccessory, accessory).PutExtra(ExtraPermissionGranted, granted));
        }

        /// <summary>The accessory's file, or null when it is not plugged.</summary>
        public ParcelFileDescriptor OpenAccessory(UsbAccessory accessory)
        {
            lock (Gate)
            {
                if (accessory == null || !accessory.Equals(plugged)) return null;
                var fd = new Java.IO.FileDescriptor(fromMeter, toMeter, device: true);
                Opened.Add(fd);
                return new ParcelFileDescriptor(fd);
            }
        }

        internal static void Plug(UsbAccessory accessory, System.IO.Stream meterToApp, System.IO.Stream appToMeter)
        {
            Unplug();
            lock (Gate)
            {
                plugged = accessory;
                fromMeter = meterToApp;
                toMeter = appToMeter;
            }
            Phone.SendBroadcast(new Intent(ActionUsbAccessoryAttached).PutExtra(ExtraAccessory, accessory));
        }

        internal static void Unplug()
        {
            UsbAccessory gone;
            lock (Gate)
            {
                gone = plugged;
                if (gone == null) return;
                plugged = null;
                foreach (var fd in Opened) fd.Detached = true;
                Opened.Clear();
                foreach (var s in new[] { fromMeter, toMeter })
                {
                    try { s?.Dispose(); } catch (Exception) { }
                }
                fromMeter = toMeter = null;
            }
            Phone.SendBroadcast(new Intent(ActionUsbAccessoryDetached).PutExtra(ExtraAccessory, gone));
        }

        /// <summary>The app's process is gone: its open files on the accessory are closed.</summary>
        internal static void Forget()
        {
            lock (Gate)
            {
                foreach (var fd in Opened) fd.Detached = true;
                Opened.Clear();
            }
        }
    }
}

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);

        /// <summary>Percent-encodes UTF-8 bytes, leaving letters, digits and _-!.~'()* as they are (android.net.Uri.encode).</summary>
        public static string Encode(string s)
        {
            if (s == null) return null;
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || "_-!.~'()*".IndexOf(c) >= 0) sb.Append(c);
                else sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        sealed class StringUri : Uri
        {
            readonly string text;
            public StringUri(string text) { this.text = text; }
            public override string ToString() => text;
        }
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    /// <summary>The phone is always online. (The app imports this class with using static: no static members here.)</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager() { }

        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();

        public NetworkInfo GetNetworkInfo(ConnectivityType networkType) => new NetworkInfo();
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo() { }

        public bool IsConnected => true;

        public State GetState() => State.Connected;

        public sealed class State : Java.Lang.Object
        {
            readonly string name;
            State(string name) { this.name = name; }

            public static State Connected { get; } = new State("CONNECTED");

            public override string ToString() => name;
        }
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        internal WifiManager() { }

        public bool SetWifiEnabled(bool enabled)
        {
            Phone.Record("wifi: " + (enabled ? "on" : "off"));
            return true;
        }
    }
}

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, [Android.Runtime.GeneratedEnum] Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object
    {
        float accuracy, bearing, speed;
        double altitude;

        public Location(string provider) { Provider = provider; }

        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>Milliseconds since 1970 (UTC).</summary>
        public long Time { get; set; }

        public bool HasAccuracy { get; private set; }
        public float Accuracy { get => accuracy; set { accuracy = value; HasAccuracy = true; } }
        public bool HasAltitude { get; private set; }
        public double Altitude { get => altitude; set { altitude = value; HasAltitude = true; } }
        public bool HasBearing { get; private set; }
        public float Bearing { get => bearing; set { bearing = value; HasBearing = true; } }
        public bool HasSpeed { get; private set; }

        /// <summary>Metres per second.</summary>
        public float Speed { get => speed; set { speed = value; HasSpeed = true; } }

        public bool IsFromMockProvider { get; internal set; }

        public override string ToString() =>
            "Location[" + Provider + " " + Latitude.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture) + "," +
            Longitude.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture) + (HasAccuracy ? " acc=" + Accuracy : "") + "]";
    }

    /// <summary>
    /// The phone has one provider, "gps", enabled until StandIn.Hardware.GpsOff. Every fix goes to every listener
    /// registered for it (minTime and minDistance are not applied), on the UI thread.
    /// </summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        static readonly List<KeyValuePair<ILocationListener, string>> Listeners = new List<KeyValuePair<ILocationListener, string>>();
        static bool gpsEnabled = true;
        static Location last;

        internal LocationManager() { }

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (Listeners)
            {
                Listeners.RemoveAll(l => l.Key == listener && l.Value == provider);
                Listeners.Add(new KeyValuePair<ILocationListener, string>(listener, provider));
                if (provider == GpsProvider && !gpsEnabled) Phone.Post(() => listener.OnProviderDisabled(provider));
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (Listeners) Listeners.RemoveAll(l => l.Key == listener);
        }

        public bool IsProviderEnabled(string provider)
        {
            lock (Listeners) return provider == GpsProvider && gpsEnabled;
        }

        public Location GetLastKnownLocation(string provider)
        {
            lock (Listeners) return provider == GpsProvider ? last : null;
        }

        static List<ILocationListener> GpsListeners() => Listeners.Where(l => l.Value == GpsProvider).Select(l => l.Key).ToList();

        internal static void Fix(double latitude, double longitude, float speedKmh)
        {
            lock (Listeners)
            {
                if (!gpsEnabled)
                {
                    gpsEnabled = true;
                    foreach (var l in GpsListeners()) Phone.Post(() => l.OnProviderEnabled(GpsProvider));
                }
                last = new Location(GpsProvider)
                {
                    Latitude = latitude,
                    Longitude = longitude,
                    Accuracy = 5f,
                    Speed = speedKmh / 3.6f,
                    Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
                };
                var fix = last;
                foreach (var l in GpsListeners()) Phone.Post(() => l.OnLocationChanged(fix));
            }
        }

        internal static void Off()
        {
            lock (Listeners)
            {
                if (!gpsEnabled) return;
                gpsEnabled = false;
                foreach (var l in GpsListeners()) Phone.Post(() => l.OnProviderDisabled(GpsProvider));
            }
        }

        internal static void Forget()
        {
            lock (Listeners) Listeners.Clear();
        }
    }

    /// <summary>This phone has no geocoding service: no address is known for any place (an empty list).</summary>
    /// <summary>This phone has no map data: the one address it knows for a point is the point's coordinates.</summary>
    public sealed class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context, Java.Util.Locale locale) { }

        public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults) =>
            new List<Address> { new Address(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00000}, {1:0.00000}", latitude, longitude)) };
    }

    public class Address : Java.Lang.Object
    {
        readonly string line;

        internal Address(string line) { this.line = line; }

        public string GetAddressLine(int index) => index == 0 ? line : null;

        public string Locality => "";
    }
}

namespace Android.Provider
{
    /// <summary>The app imports this class with using static: it declares nothing.</summary>
    public sealed class MediaStore : Java.Lang.Object { }

    public sealed class Settings : Java.Lang.Object
    {
        public class System : Java.Lang.Object
        {
            /// <summary>No setting is changed on this phone: the default comes back (so airplane mode reads as off).</summary>
            public static int GetInt(ContentResolver cr, string name, int def) => def;
        }

        public sealed class Global : Java.Lang.Object
        {
            public const string AirplaneModeOn = "airplane_mode_on";
        }
    }
}

namespace Android
{
    public sealed class Manifest : Java.Lang.Object
    {
        public sealed class Permission : Java.Lang.Object
        {
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
        }
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        protected ContextCompat() { }

        /// <summary>The app's permissions are granted on this phone.</summary>
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) => Android.Content.PM.Permission.Granted;
    }
}
