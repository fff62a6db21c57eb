// Stand-in for the Android platform (Mono.Android): Java.IO and Java.Util.Zip, as far as the app uses them, doing
// real work over .NET streams.
using System;
using System.IO;
using System.IO.Compression;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public class InterruptedIOException : IOException
    {
        public InterruptedIOException(string message) : base(message) { }
    }

    /// <summary>
    /// An open file: a .NET stream to read and/or one to write. Streams built on a descriptor do not own it (closing them
    /// leaves it open, as on Android); ParcelFileDescriptor.Close closes it. For a device (the USB accessory) the end of
    /// its input stream, or a detach, is an I/O error as on the real accessory file, not an end of file.
    /// </summary>
    public sealed class FileDescriptor : Java.Lang.Object
    {
        readonly Stream input, output;
        readonly bool device;
        volatile bool closed;
        internal volatile bool Detached;

        internal FileDescriptor(Stream input, Stream output, bool device)
        {
            this.input = input;
            this.output = output;
            this.device = device;
        }

        /// <summary>Bytes read, or -1 at the end of a file.</summary>
        internal int Read(byte[] buffer, int offset, int count)
        {
            Check("read", input);
            if (count == 0) return 0;
            int n;
            try { n = input.Read(buffer, offset, count); }
            catch (System.Exception e) when (!(e is Java.Lang.Throwable)) { throw Failure("read", e); }
            if (Detached || closed) throw Failure("read", null);
            if (n > 0) return n;
            if (device) throw Failure("read", null);
            return -1;
        }

        internal void Write(byte[] buffer, int offset, int count)
        {
            Check("write", output);
            try
            {
                output.Write(buffer, offset, count);
                output.Flush();
            }
            catch (System.Exception e) when (!(e is Java.Lang.Throwable)) { throw Failure("write", e); }
        }

        /// <summary>Closes the descriptor; the streams of a device stay with the device, a file's are closed.</summary>
        internal void Close()
        {
            if (closed) return;
            closed = true;
            if (device) return;
            input?.Dispose();
            output?.Dispose();
        }

        void Check(string op, Stream stream)
        {
            if (closed || stream == null) throw new IOException(op + " failed: EBADF (Bad file descriptor)");
            if (Detached) throw Failure(op, null);
        }

        IOException Failure(string op, System.Exception e) =>
            device || e == null ? new IOException(op + " failed: EIO (I/O error)") : new IOException(op + " failed: " + e.Message);
    }

    public abstract class InputStream : Java.Lang.Object
    {
        /// <summary>The next byte (0-255), or -1 at the end.</summary>
        public abstract int Read();

        public virtual int Read(byte[] b) => Read(b, 0, b.Length);

        public virtual int Read(byte[] b, int off, int len)
        {
            int i = 0;
            for (; i < len; i++)
            {
                int c = Read();
                if (c < 0) break;
                b[off + i] = (byte)c;
            }
            return i == 0 && len > 0 ? -1 : i;
        }

        public virtual void Close() { }
    }

    public abstract class OutputStream : Java.Lang.Object
    {
        public abstract void Write(int oneByte);

        public virtual void Write(byte[] buffer) => Write(buffer, 0, buffer.Length);

        public virtual void Write(byte[] buffer, int offset, int count)
        {
            for (int i = 0; i < count; i++) Write(buffer[offset + i]);
        }

        public virtual void Flush() { }

        public virtual void Close() { }
    }

    public class FileInputStream : InputStream
    {
        readonly FileDescriptor fd;
        readonly bool owner;
        bool closed;

        /// <summary>Reads the descriptor without owning it: Close leaves it open.</summary>
        public FileInputStream(FileDescriptor fdObj) { fd = fdObj; }

        public FileInputStream(string name)
        {
            FileStream file;
            try { file = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite); }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                throw new FileNotFoundException(name + ": open failed: ENOENT (No such file or directory)");
            }
            fd = new FileDescriptor(file, null, false);
            owner = true;
        }

        public override int Read()
        {
            var one = new byte[1];
            return Read(one, 0, 1) <= 0 ? -1 : one[0];
        }

        public override int Read(byte[] b, int off, int len)
        {
            if (closed) throw new IOException("Stream Closed");
            return fd.Read(b, off, len);
        }

        public override void Close()
        {
            closed = true;
            if (owner) fd.Close();
        }
    }

    public class FileOutputStream : OutputStream
    {
        readonly FileDescriptor fd;
        bool closed;

        /// <summary>Writes the descriptor without owning it: Close leaves it open.</summary>
        public FileOutputStream(FileDescriptor fdObj) { fd = fdObj; }

        public override void Write(int oneByte) => Write(new[] { (byte)oneByte }, 0, 1);

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (closed) throw new IOException("Stream Closed");
            fd.Write(buffer, offset, count);
        }

        public override void Close() => closed = true;
    }

    /// <summary>Writes through to a .NET stream (Xamarin binds the java.io.OutputStream argument as System.IO.Stream); Close flushes and closes it, as Java does.</summary>
    public class FilterOutputStream : OutputStream
    {
        readonly Stream target;
        bool closed;

        public FilterOutputStream(Stream @out) { target = @out; }

        public override void Write(int oneByte) => Guard(() => target.WriteByte((byte)oneByte));

        public override void Write(byte[] buffer, int offset, int count) => Guard(() => target.Write(buffer, offset, count));

        public override void Flush() => Guard(target.Flush);

        public override void Close()
        {
            if (closed) return;
            closed = true;
            Flush();
            Guard(target.Close);
        }

        internal static void Guard(Action action)
        {
            try { action(); }
            catch (System.Exception e) when (!(e is Java.Lang.Throwable)) { throw new IOException(e.Message); }
        }
    }

    public class BufferedOutputStream : FilterOutputStream
    {
        public BufferedOutputStream(Stream @out) : base(@out) { }
    }
}

namespace Java.Util.Zip
{
    using Java.IO;

    public class DeflaterOutputStream : FilterOutputStream
    {
        public DeflaterOutputStream(Stream @out) : base(@out) { }

        public virtual void Finish() { }
    }

    /// <summary>
    /// Real gzip, laid out as java.util.zip writes it: the 10-byte header, raw deflate data, then CRC-32 and size.
    /// Finish writes the end of the data and the trailer into the target; Close finishes and closes the target.
    /// </summary>
    public class GZIPOutputStream : DeflaterOutputStream
    {
        static readonly uint[] CrcTable = MakeCrcTable();
        readonly Stream target;
        readonly CountingStream deflated;
        readonly DeflateStream deflate;
        uint crc = 0xFFFFFFFFu;
        long size;
        bool finished;

        public GZIPOutputStream(Stream os) : base(os)
        {
            target = os;
            Guard(() =>
            {
                target.Write(new byte[] { 0x1F, 0x8B, 8, 0, 0, 0, 0, 0, 0, 0 }, 0, 10);
            });
            deflated = new CountingStream(target);
            deflate = new DeflateStream(deflated, CompressionMode.Compress, leaveOpen: true);
        }

        public override void Write(int oneByte) => Write(new[] { (byte)oneByte }, 0, 1);

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (finished) throw new IOException("write beyond end of stream");
            for (int i = offset; i < offset + count; i++) crc = CrcTable[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
            size += count;
            Guard(() => deflate.Write(buffer, offset, count));
        }

        public override void Finish()
        {
            if (finished) return;
            finished = true;
            Guard(() =>
            {
                deflate.Dispose();
                if (deflated.Count == 0) target.Write(new byte[] { 3, 0 }, 0, 2); // the deflater wrote nothing: an empty final block
                uint c = ~crc, n = (uint)size;
                target.Write(new[] { (byte)c, (byte)(c >> 8), (byte)(c >> 16), (byte)(c >> 24), (byte)n, (byte)(n >> 8), (byte)(n >> 16), (byte)(n >> 24) }, 0, 8);
            });
        }

        public override void Flush()
        {
            if (!finished) Guard(deflate.Flush);
            base.Flush();
        }

        public override void Close()
        {
            Finish();
            base.Close();
        }

        /// <summary>Passes the deflater's output to the target and counts it.</summary>
        sealed class CountingStream : Stream
        {
            readonly Stream target;
            public long Count;
            public CountingStream(Stream target) { this.target = target; }
            public override void Write(byte[] buffer, int offset, int count) { target.Write(buffer, offset, count); Count += count; }
            public override void Flush() => target.Flush();
            public override bool CanRead => false;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }

        static uint[] MakeCrcTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}
