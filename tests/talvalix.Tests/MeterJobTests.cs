using System.Linq;
using StandIn;
using Xunit;

namespace talvalix.Tests
{
    /// <summary>The taximeter as the driver sees it on the main screen's meter icon.</summary>
    public class MeterJobTests : JobTest
    {
        readonly Device.Taximeter meter = new Device.Taximeter();

        public override void Dispose()
        {
            // Unplugged before the app ends, even when the test failed midway.
            meter.Unplug();
            base.Dispose();
        }

        [Fact]
        public void J27_TheMeterIconFollowsTheMeter()
        {
            Login();
            var mario = Server.State.TassistaById(101);
            Assert.Equal("imgTassametroBL", Icon("imgTassametro"));
            // The second argument is the version that the server must record at the next step.
            meter.Plug("1A", "2.1");

            // While plugged and free, the icon is BW and the server code is "1". While occupied,
            // it is WR and "0". Once unplugged, it is BL and "2".
            Until(() => Icon("imgTassametro") == "imgTassametroBW" && mario.Tassametro == "1", 20);
            Until(() => mario.SerieTassametro == "00026" && mario.VersioneTassametro == "2.1");
            meter.Occupied = true;
            Until(() => Icon("imgTassametro") == "imgTassametroWR" && mario.Tassametro == "0");
            meter.Unplug();
            Until(() => Icon("imgTassametro") == "imgTassametroBL" && mario.Tassametro == "2", 20);
        }
    }
}
