using System;
using System.IO;
using System.Linq;
using StandIn;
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
            // Every test starts with the meter connected, the app receiving and the meter free.
            Until(() => _USBAccessoryState == En_USBAccessoryState.InRicezione && _tsTassametro == En_Tassametro.Libero);
        }

        public override void Dispose()
        {
            meter.Unplug();
            StopTimers(usb);
            base.Dispose();
        }

        /// <summary>
        /// Meter frames begin with byte 0x02 and are logged as "02-" followed by the status byte.
        /// Lines with no text are skipped.
        /// </summary>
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
        public void AShortFrameIsLeftAndTheMeterIsStillRead()
        {
            var shortFrameMeter = new ShortFrameMeter();
            meter.Unplug();
            // The other accessory is plugged in only once the app is back to waiting for a
            // connection.
            Until(() => _USBAccessoryState == En_USBAccessoryState.InAttesaCollegamento);
            Hardware.PlugAccessory("1A", "1.0", shortFrameMeter, Stream.Null);

            // Three reads past the short one show that the app kept reading after it.
            Until(() => shortFrameMeter.Reads > ShortFrameMeter.ShortAt + 3, 20);
            Assert.Equal(En_USBAccessoryState.InRicezione, _USBAccessoryState);
        }

        /// <summary>A meter whose one frame comes cut short: two bytes of an occupied frame.</summary>
        sealed class ShortFrameMeter : MemoryStream
        {
            public const int ShortAt = 3;
            /// <summary>
            /// Volatile because the app's reader increments it while the test polls it.
            /// </summary>
            public volatile int Reads;

            public override int Read(byte[] buffer, int offset, int count)
            {
                // Each read returns one whole six-byte frame, except read number ShortAt, which
                // returns only two bytes.
                var frame = Reads++ == ShortAt ? new byte[] { 0x02, 0x01 } : new byte[] { 0x02, 0x00, 0, 0, 0, 0 };
                Array.Copy(frame, 0, buffer, offset, frame.Length);
                return frame.Length;
            }
        }

        [Fact]
        public void AtAStandOccupiedCountsAfterThreeReadsInARow()
        {
            _prIDPosteggioReg = 7;
            int before = FramesRead("01");
            meter.Occupied = true;

            Until(() => _tsTassametro == En_Tassametro.Occupato);
            // Exactly three occupied frames are read before the state changes, no fewer.
            Assert.Equal(3, FramesRead("01") - before);
        }
    }
}
