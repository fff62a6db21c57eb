using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using StandIn;
using Xunit;

// The app keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace talvalix.Tests
{
    /// <summary>
    /// Gives each test the app as a new process has it: the phone booted once, the app's statics as
    /// declared and initialised, no stored preferences. Afterwards everything the test started is ended,
    /// as when the process is killed: the activities, and every timer they (or objects they hold) run.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        static AppTest()
        {
            Phone.Boot(typeof(clsDatiDevice).Assembly, Path.Combine(Path.GetTempPath(), "talvalix-tests"));
        }

        protected AppTest()
        {
            var prefs = Path.Combine(Phone.DataDir, "shared_prefs");
            if (Directory.Exists(prefs)) Directory.Delete(prefs, true);
            typeof(clsDatiDevice).TypeInitializer.Invoke(null, null);
            clsDatiDevice.Inizializza();
            clsDatiDevice.InitCommands();
        }

        public virtual void Dispose()
        {
            foreach (var activity in Phone.Shutdown()) StopTimers(activity);
        }

        /// <summary>Stops every System.Timers.Timer reachable from the object through the app's own objects.</summary>
        protected static void StopTimers(object owner) => StopTimers(owner, new HashSet<object>());

        static void StopTimers(object o, HashSet<object> seen)
        {
            if (o == null || !seen.Add(o)) return;
            for (var t = o.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(o);
                    if (v is System.Timers.Timer timer) timer.Dispose();
                    else if (v != null && v.GetType().Assembly == typeof(clsDatiDevice).Assembly) StopTimers(v, seen);
                }
        }

        /// <summary>Waits until the condition holds, failing after the timeout.</summary>
        protected static void Until(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "condition not reached in time");
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
