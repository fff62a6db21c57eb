using System.Globalization;
using System.Linq;
using System.Threading;
using Android.Views;
using StandIn;
using Xunit;

namespace talvalix.Tests
{
    public class StartTests : JobTest
    {
        [Fact]
        public void TheAppStartsOnTheMainScreenWithTheLoginOverIt()
        {
            Start();

            // The login screen opens on top of the main screen, not in place of it.
            Until(() => Phone.Stack.Select(a => a.GetType().Name).SequenceEqual(new[] { "zalnonixMain", "zalnonixPWDAccess" }));
        }

        [Fact]
        public void TheAppStartsOnAPhoneWithATwelveHourClock()
        {
            // Culture is per thread, so it is set on the UI thread and then restored from
            // Phone.Locale.
            Phone.Ui(() => Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"));
            try
            {
                // The test passes when the app starts without throwing under a 12-hour clock.
                Start();
            }
            finally
            {
                Phone.Ui(() => Thread.CurrentThread.CurrentCulture = Phone.Locale);
            }
        }

        [Fact]
        public void OnASmallerScreenThePanelsStillFillIt()
        {
            var screen = Android.Content.Res.Resources.System.DisplayMetrics;
            // Only the start sees the smaller screen; the finally restores 1280×800 for later
            // tests.
            screen.WidthPixels = 480;
            screen.HeightPixels = 800;
            try
            {
                Start();
            }
            finally
            {
                screen.WidthPixels = 1280;
                screen.HeightPixels = 800;
            }

            // Panels fill the screen by MatchParent, not by fixed sizes.
            var panel = Phone.Find("rlFill").LayoutParameters;
            Assert.Equal(ViewGroup.LayoutParams.MatchParent, panel.Width);
            Assert.Equal(ViewGroup.LayoutParams.MatchParent, panel.Height);
        }

        [Fact]
        public void LoggingInShowsTheDriversSigla()
        {
            Login();

            Assert.Equal("TX101", Text("txtSiglaTaxi"));
            // A successful login leaves a token on the server.
            Assert.NotEmpty(Server.State.Tassisti.Single(t => t.Sigla == "TX101").Token);
        }

        [Fact]
        public void AWrongPasswordShowsTheServersError()
        {
            Start();
            EnterLogin("mario", "0000");

            On("zalnonixMsgApp");
            Assert.Equal("ERRORE", Text("main_txtTitolo"));
            Assert.Contains("password", Text("main_txtMessaggio"));
        }

        [Fact]
        public void WhenTheCentreRequiresAnUpgradeTheAppSaysSoAndCloses()
        {
            Server.Operator("upgrade on");
            Start();
            EnterLogin("mario", "1234");

            On("zalnonixUpdateVersion");
            Phone.Tap("btnChiudi");
            On("zalnonixPWDAccess");
            // Closing announces the exit with a toast.
            Assert.Contains("toast: Uscita da TALVALIX in corso ...", Phone.Events);
        }

        [Fact]
        public void AGpsFixReachesTheServer()
        {
            Login();
            Hardware.Gps(45.4862, 9.2040, 30);

            var mario = Server.State.Tassisti.Single(t => t.Sigla == "TX101");
            // Exact equality: the server gets the fix's values unchanged.
            Until(() => mario.Lat == 45.4862 && mario.Lon == 9.2040);
        }
    }
}
