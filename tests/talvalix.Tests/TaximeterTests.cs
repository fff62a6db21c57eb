using System.Linq;
using Xunit;
using static talvalix.clsDatiDevice;

namespace talvalix.Tests
{
    /// <summary>The meter on the USB port, read by the app's clsUSBTassametro as the main screen starts it.</summary>
    public class TaximeterTests : AppTest
    {
        readonly clsUSBTassametro usb = new clsUSBTassametro();
        readonly Device.Taximeter meter = new Device.Taximeter();

        public TaximeterTests()
        {
            meter.Plug();
            usb._Start(Android.App.Application.Context);
            Until(() => _USBAccessoryState == En_USBAccessoryState.InRicezione && _tsTassametro == En_Tassametro.Libero);
        }

        public override void Dispose()
        {
            meter.Unplug();
            StopTimers(usb);
            base.Dispose();
        }

        static int FramesRead(string status) => clsUSBTassametro._ArrayLog.Count(l => l.TextLog != null && l.TextLog.StartsWith("02-" + status));

        [Fact]
        public void TheFrameGivesTheMeterStateAndItsPulses()
        {
            meter.Light = true;
            meter.Occupied = true;

            // The app zeroes the count for its first reads after connecting, so the meter keeps showing it.
            Until(() => { meter.Pulses = 0x012345; return DATI_AIT.Odometro == 0x012345; }, 20);
            Assert.Equal(En_Tassametro.Occupato, _tsTassametro);
            Assert.True(DATI_AIT.DevioLuci);
        }

        [Fact]
        public void AtAStandOccupiedCountsAfterThreeReadsInARow()
        {
            _prIDPosteggioReg = 7;
            int before = FramesRead("01");
            meter.Occupied = true;

            Until(() => _tsTassametro == En_Tassametro.Occupato);
            Assert.Equal(3, FramesRead("01") - before);
        }
    }
}
