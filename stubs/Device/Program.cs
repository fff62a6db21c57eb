// Stand-in for the phone: the Android launcher's part (load the app, start its launcher activity) and the
// phone's screen, touch and devices, as plain text on the console. It holds no app logic.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Views;
using StandIn;

namespace Device
{
    static class Program
    {
        const string Help = "commands: screen | tap ID [N] | longtap ID [N] | type ID TEXT | item ID N | check ID | dialog BUTTON | "
            + "key KEYCODE | back | start ACTIVITY | gps LAT LON [SPEED] | gps off | meter plug|unplug|free|occupied|pulses N | "
            + "battery N | signal N | wait SECONDS | quit";

        static readonly Taximeter Meter = new Taximeter();
        static Assembly app;

        static int Main(string[] args)
        {
            string data = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "phone-data");
            app = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "talvalix.dll"));
            Phone.Boot(app, data);
            Console.WriteLine(Help);
            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            if (launcher != null) Phone.Launch(launcher);
            Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                if (line == "quit") break;
                try
                {
                    if (Run(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), line)) Show();
                }
                catch (Exception e)
                {
                    Console.WriteLine("! " + (e.InnerException ?? e).Message);
                }
            }
            Phone.Shutdown();
            return 0;
        }

        /// <summary>Runs one command; true when the screen should be printed after it.</summary>
        static bool Run(string[] w, string line)
        {
            int Index(int i) => w.Length > i ? int.Parse(w[i]) : 0;
            switch (w[0])
            {
                case "screen": return true;
                case "tap": Phone.Tap(w[1], Index(2)); return true;
                case "longtap": Phone.LongTap(w[1], Index(2)); return true;
                case "type": Phone.Type(w[1], line.Substring(line.IndexOf(w[1], 4, StringComparison.Ordinal) + w[1].Length).Trim()); return true;
                case "item": Phone.Item(w[1], int.Parse(w[2])); return true;
                case "check": Phone.Check(w[1], Index(2)); return true;
                case "dialog": Phone.DialogButton(line.Substring(7).Trim()); return true;
                case "key": Phone.Key((Keycode)Enum.Parse(typeof(Keycode), w[1], true)); return true;
                case "back": Phone.Key(Keycode.Back); return true;
                case "start":
                    Phone.Launch(app.GetTypes().First(t => t.Name == w[1] || t.FullName == w[1]));
                    return true;
                case "gps":
                    if (w[1] == "off") Hardware.GpsOff();
                    else Hardware.Gps(Number(w[1]), Number(w[2]), w.Length > 3 ? (float)Number(w[3]) : 0f);
                    return false;
                case "meter": return MeterCommand(w);
                case "battery": Phone.BatteryLevel = int.Parse(w[1]); return false;
                case "signal": Hardware.Signal(int.Parse(w[1])); return false;
                case "wait": Thread.Sleep((int)(Number(w[1]) * 1000)); return true;
            }
            Console.WriteLine(Help);
            return false;
        }

        static bool MeterCommand(string[] w)
        {
            switch (w[1])
            {
                case "plug": Meter.Plug(); break;
                case "unplug": Meter.Unplug(); break;
                case "free": Meter.Occupied = false; break;
                case "occupied": Meter.Occupied = true; break;
                case "pulses": Interlocked.Add(ref Meter.Pulses, long.Parse(w[2])); break;
                default: Console.WriteLine(Help); break;
            }
            return false;
        }

        static double Number(string s) => double.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>Lets the app settle, then prints what happened since the last print and the top screen.</summary>
        static void Show()
        {
            Thread.Sleep(500);
            Phone.Idle();
            foreach (var e in Phone.NewEvents()) Console.WriteLine("* " + e);
            Console.Write(Phone.Screen());
        }
    }
}
