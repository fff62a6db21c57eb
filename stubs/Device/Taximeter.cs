// Stand-in for the phone's taximeter on the USB accessory port: it plays the meter's side of the protocol.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using StandIn;

namespace Device
{
    /// <summary>
    /// The taximeter. It answers the app's connect (254) and presence (4) commands with a frame
    /// 0x02, status, pulses (32-bit little-endian), where status bit 0 is occupied and bit 2 the
    /// light; command 1 zeroes the pulse count.
    /// </summary>
    public sealed class Taximeter
    {
        Pipe toApp, fromApp;

        public bool Occupied { get; set; }
        public bool Light { get; set; }
        public long Pulses;

        public void Plug(string serial = "1A", string version = "1.0")
        {
            toApp = new Pipe();
            fromApp = new Pipe();
            var commands = fromApp;
            new Thread(() => Answer(commands)) { IsBackground = true, Name = "taximeter" }.Start();
            Hardware.PlugAccessory(serial, version, toApp, fromApp);
        }

        public void Unplug() => Hardware.UnplugAccessory();

        void Answer(Pipe commands)
        {
            var command = new byte[2];
            while (commands.Read(command, 0, 2) == 2)
            {
                if (command[0] == 1) Interlocked.Exchange(ref Pulses, 0);
                if (command[0] != 254 && command[0] != 4) continue;
                long pulses = Interlocked.Read(ref Pulses);
                var frame = new byte[] { 0x02, (byte)((Occupied ? 1 : 0) | (Light ? 4 : 0)), (byte)pulses, (byte)(pulses >> 8), (byte)(pulses >> 16), (byte)(pulses >> 24) };
                try { toApp.Write(frame, 0, frame.Length); } catch (ObjectDisposedException) { return; }
            }
        }

        /// <summary>One-way byte pipe: a read blocks until bytes arrive and gives 0 once the pipe is closed.</summary>
        sealed class Pipe : Stream
        {
            readonly BlockingCollection<byte[]> chunks = new BlockingCollection<byte[]>();
            byte[] current = new byte[0];
            int position;

            public override int Read(byte[] buffer, int offset, int count)
            {
                if (position == current.Length)
                {
                    try { current = chunks.Take(); } catch (InvalidOperationException) { return 0; }
                    position = 0;
                }
                int n = Math.Min(count, current.Length - position);
                Array.Copy(current, position, buffer, offset, n);
                position += n;
                return n;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                var chunk = new byte[count];
                Array.Copy(buffer, offset, chunk, 0, count);
                try { chunks.Add(chunk); } catch (InvalidOperationException) { throw new ObjectDisposedException("pipe"); }
            }

            protected override void Dispose(bool disposing) => chunks.CompleteAdding();

            public override bool CanRead => true;
            public override bool CanWrite => true;
            public override bool CanSeek => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }
}
