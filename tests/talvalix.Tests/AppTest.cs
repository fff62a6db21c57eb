using System;
using System.IO;
using StandIn;
using Xunit;

// The app keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace talvalix.Tests
{
    /// <summary>
    /// Boots the phone with the app once, and gives each test the app's state as a fresh start
    /// leaves it; what the test started is ended afterwards.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        static AppTest()
        {
            Phone.Boot(typeof(clsDatiDevice).Assembly, Path.Combine(Path.GetTempPath(), "talvalix-tests"));
        }

        protected AppTest()
        {
            clsDatiDevice.FIRST_START = true;
            clsDatiDevice.Inizializza();
            clsDatiDevice.InitCommands();
        }

        public virtual void Dispose() => Phone.Shutdown();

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
