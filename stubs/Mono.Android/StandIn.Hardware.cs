// Stand-in for the Android platform: the phone's hardware as the Device and the tests drive it — GPS fixes, the
// mobile signal and the USB taximeter. What the phone plays, speaks or shows goes to StandIn.Phone.Record.
using System.IO;
using Android.Hardware.Usb;
using Android.Locations;
using Android.Telephony;

namespace StandIn
{
    public static class Hardware
    {
        /// <summary>A GPS fix (accuracy 5 m) for every location listener, on the UI thread; after GpsOff it first re-enables the provider.</summary>
        public static void Gps(double latitude, double longitude, float speedKmh) => LocationManager.Fix(latitude, longitude, speedKmh);

        /// <summary>Switches the GPS provider off (OnProviderDisabled) until the next fix.</summary>
        public static void GpsOff() => LocationManager.Off();

        /// <summary>The GSM signal in ASU (0-31, 99 unknown), delivered to the phone-state listeners on the UI thread.</summary>
        public static void Signal(int asu) => TelephonyManager.Signal(asu);

        /// <summary>
        /// Plugs the taximeter: the accessory (serial as hex text, e.g. "1A") whose file reads meterToApp and writes to
        /// appToMeter. Broadcasts USB_ACCESSORY_ATTACHED with the accessory under "accessory". A plugged one is unplugged first.
        /// </summary>
        public static void PlugAccessory(string serial, string version, Stream meterToApp, Stream appToMeter) =>
            UsbManager.Plug(new UsbAccessory("Tassametro", "Tassametro", "Tassametro", version, serial), meterToApp, appToMeter);

        /// <summary>Unplugs it: its two streams are closed, the app's reads and writes fail with Java.IO.IOException, and USB_ACCESSORY_DETACHED is broadcast.</summary>
        public static void UnplugAccessory() => UsbManager.Unplug();

        /// <summary>The app's process has ended: forgets its listeners and closes its files on the accessory. The hardware state stays.</summary>
        internal static void Reset()
        {
            LocationManager.Forget();
            TelephonyManager.Forget();
            UsbManager.Forget();
        }
    }
}
