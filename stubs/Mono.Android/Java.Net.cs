// Stand-in for the Android platform (Mono.Android): Java.Net, as far as the app uses it. URL/HttpURLConnection do
// real HTTP/1.1 over .NET sockets (TLS for https), through the proxy named by http_proxy when it is set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Java.Net
{
    public class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }

    public class ProtocolException : Java.IO.IOException
    {
        public ProtocolException(string message) : base(message) { }
    }

    public class UnknownHostException : Java.IO.IOException
    {
        public UnknownHostException(string message) : base(message) { }
    }

    public class SocketException : Java.IO.IOException
    {
        public SocketException(string message) : base(message) { }
    }

    public class ConnectException : SocketException
    {
        public ConnectException(string message) : base(message) { }
    }

    public class SocketTimeoutException : Java.IO.InterruptedIOException
    {
        public SocketTimeoutException(string message) : base(message) { }
    }

    public sealed class URL : Java.Lang.Object
    {
        readonly string spec;
        internal readonly System.Uri Uri;

        /// <summary>http and https URLs (the only kinds this phone's app opens).</summary>
        public URL(string spec)
        {
            if (spec == null) throw new MalformedURLException("null");
            if (!System.Uri.TryCreate(spec, UriKind.Absolute, out Uri) || string.IsNullOrEmpty(Uri.Host))
                throw new MalformedURLException("no protocol: " + spec);
            // Only http and https are accepted here, while java.net.URL also takes other protocols
            // such as file and jar.
            if (Uri.Scheme != "http" && Uri.Scheme != "https") throw new MalformedURLException("unknown protocol: " + Uri.Scheme);
            this.spec = spec;
        }

        /// <summary>
        /// An https URL gets a plain HttpURLConnection here, where Android returns an
        /// HttpsURLConnection for it.
        /// </summary>
        public URLConnection OpenConnection() => new HttpConnection(this);

        public override string ToString() => spec;

        sealed class HttpConnection : HttpURLConnection
        {
            internal HttpConnection(URL url) : base(url) { }
        }
    }

    public abstract class URLConnection : Java.Lang.Object
    {
        internal readonly URL Url;
        internal readonly List<KeyValuePair<string, string>> RequestProperties = new List<KeyValuePair<string, string>>();

        protected URLConnection(URL url) { Url = url; }

        public virtual bool DoInput { get; set; } = true;
        public virtual bool DoOutput { get; set; }
        public virtual bool UseCaches { get; set; } = true;

        /// <summary>Milliseconds; 0 waits for ever.</summary>
        public virtual int ConnectTimeout { get; set; }
        public virtual int ReadTimeout { get; set; }

        /// <summary>Sets a request header, replacing an earlier value of the same name.</summary>
        public virtual void SetRequestProperty(string key, string value)
        {
            // A null key is ignored here, where Android throws NullPointerException.
            if (key == null) return;
            RequestProperties.RemoveAll(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
            RequestProperties.Add(new KeyValuePair<string, string>(key, value));
        }

        public abstract IDictionary<string, IList<string>> HeaderFields { get; }
        public abstract Stream InputStream { get; }
        public abstract Stream OutputStream { get; }

        public override string ToString() => GetType().Name + ":" + Url;
    }

    /// <summary>
    /// One HTTP/1.1 exchange. Reading HeaderFields or InputStream sends the request and reads the whole response.
    /// The method is POST when a body was written through OutputStream, GET otherwise. With http_proxy set, http and
    /// https URLs alike are requested from the proxy in plain HTTP with the absolute URL as the request target.
    /// As on Android, HeaderFields is empty (not an exception) when the exchange failed; InputStream then throws the
    /// failure, or FileNotFoundException for a status of 400 or more. Every failure is a Java exception.
    /// </summary>
    public abstract class HttpURLConnection : URLConnection
    {
        readonly object gate = new object();
        BodyStream body;
        int fixedLength = -1;
        bool executed;
        Java.IO.IOException failure;
        int responseCode;
        HeaderMap headers;
        MemoryStream response;

        protected HttpURLConnection(URL url) : base(url) { }

        public virtual void SetFixedLengthStreamingMode(int contentLength) => fixedLength = contentLength;

        public override IDictionary<string, IList<string>> HeaderFields
        {
            get
            {
                Execute();
                return headers ?? new HeaderMap();
            }
        }

        public override Stream InputStream
        {
            get
            {
                if (!DoInput) throw new ProtocolException("This protocol does not support input");
                Execute();
                if (failure != null) throw failure;
                if (responseCode >= 400) throw new Java.IO.FileNotFoundException(Url.ToString());
                return response;
            }
        }

        public override Stream OutputStream
        {
            get
            {
                if (!DoOutput) throw new ProtocolException("cannot write to a URLConnection if doOutput=false - call setDoOutput(true)");
                lock (gate)
                {
                    if (executed) throw new ProtocolException("cannot write request body after response has been read");
                    return body ?? (body = new BodyStream(fixedLength));
                }
            }
        }

        void Execute()
        {
            lock (gate)
            {
                if (executed) return;
                executed = true;
                try { Exchange(); }
                catch (Java.IO.IOException e) { failure = e; }
                catch (System.Exception e) when (!(e is Java.Lang.Throwable)) { failure = Translate(e); }
            }
        }

        void Exchange()
        {
            var target = Url.Uri;
            // The proxy comes from the http_proxy environment variable, which Android does not
            // read; it takes the proxy from its system proxy settings.
            var proxy = Proxy();
            string host = proxy != null ? proxy.DnsSafeHost : target.DnsSafeHost;
            int port = proxy != null ? proxy.Port : target.Port;

            byte[] content = body?.ToArray();
            if (content != null && fixedLength >= 0 && content.Length != fixedLength)
                throw new ProtocolException("expected " + fixedLength + " bytes but received " + content.Length);

            var request = new StringBuilder();
            // Setting DoOutput alone does not make this a POST; the body stream must have been
            // fetched. Android turns GET into POST as soon as DoOutput is set.
            request.Append(content != null ? "POST " : "GET ")
                .Append(proxy != null ? target.GetLeftPart(UriPartial.Query) : target.PathAndQuery).Append(" HTTP/1.1\r\n");
            request.Append("Host: ").Append(target.Authority).Append("\r\n");
            foreach (var p in RequestProperties)
            {
                switch (p.Key.ToLowerInvariant())
                {
                    case "host":
                    case "content-length":
                    case "connection":
                    case "transfer-encoding":
                        continue;
                }
                request.Append(p.Key).Append(": ").Append(p.Value).Append("\r\n");
            }
            if (content != null) request.Append("Content-Length: ").Append(content.Length).Append("\r\n");
            // Every exchange closes its socket, and gzip is neither asked for nor decoded. Android
            // pools connections and decompresses gzip transparently.
            request.Append("Connection: close\r\n\r\n");

            using (var socket = Connect(host, port))
            {
                socket.ReceiveTimeout = ReadTimeout;
                socket.SendTimeout = ReadTimeout;
                Stream stream = new NetworkStream(socket, false);
                // Behind a proxy, https is sent to the proxy as plain HTTP. Android instead opens
                // a CONNECT tunnel and speaks TLS through it.
                if (proxy == null && target.Scheme == "https")
                {
                    var tls = new SslStream(stream, false);
                    tls.AuthenticateAsClient(target.DnsSafeHost);
                    stream = tls;
                }
                using (stream)
                {
                    var head = Encoding.UTF8.GetBytes(request.ToString());
                    stream.Write(head, 0, head.Length);
                    if (content != null) stream.Write(content, 0, content.Length);
                    stream.Flush();
                    ReadResponse(new ResponseReader(stream));
                }
            }
        }

        Socket Connect(string host, int port)
        {
            IPAddress[] addresses;
            try { addresses = IPAddress.TryParse(host, out var ip) ? new[] { ip } : Dns.GetHostAddresses(host); }
            catch (System.Net.Sockets.SocketException) { addresses = new IPAddress[0]; }
            if (addresses.Length == 0) throw new UnknownHostException("Unable to resolve host \"" + host + "\": No address associated with hostname");

            Java.IO.IOException last = null;
            foreach (var address in addresses)
            {
                var socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                string where = "failed to connect to " + host + "/" + address + " (port " + port + ")";
                try
                {
                    var pending = socket.BeginConnect(address, port, null, null);
                    if (!pending.AsyncWaitHandle.WaitOne(ConnectTimeout > 0 ? ConnectTimeout : Timeout.Infinite))
                    {
                        socket.Close();
                        last = new SocketTimeoutException(where + " after " + ConnectTimeout + "ms");
                        continue;
                    }
                    socket.EndConnect(pending);
                    return socket;
                }
                catch (System.Exception e) when (!(e is Java.Lang.Throwable))
                {
                    socket.Close();
                    var error = (e as System.Net.Sockets.SocketException)?.SocketErrorCode;
                    last = new ConnectException(where + ": connect failed: " +
                        (error == SocketError.ConnectionRefused ? "ECONNREFUSED (Connection refused)" : e.Message));
                }
            }
            throw last;
        }

        /// <summary>
        /// Redirects are not followed here, so a 3xx status is returned as it is. Android follows
        /// redirects by default.
        /// </summary>
        void ReadResponse(ResponseReader reader)
        {
            string status;
            List<KeyValuePair<string, string>> fields;
            do
            {
                status = reader.ReadLine() ?? throw new Java.IO.IOException("unexpected end of stream on " + Url);
                var parts = status.Split(new[] { ' ' }, 3);
                if (parts.Length < 2 || !parts[0].StartsWith("HTTP/") || !int.TryParse(parts[1], out responseCode))
                    throw new ProtocolException("Unexpected status line: " + status);
                fields = new List<KeyValuePair<string, string>>();
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine() ?? throw new Java.IO.IOException("unexpected end of stream on " + Url)))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0) fields.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
                }
            } while (responseCode >= 100 && responseCode < 200);

            string Field(string name) => fields.LastOrDefault(f => string.Equals(f.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
            // The whole body is buffered before InputStream returns, where Android streams it as
            // it arrives.
            var data = new MemoryStream();
            if (responseCode != 204 && responseCode != 304)
            {
                if (string.Equals(Field("Transfer-Encoding"), "chunked", StringComparison.OrdinalIgnoreCase))
                {
                    while (true)
                    {
                        string sizeLine = reader.ReadLine() ?? throw new Java.IO.IOException("unexpected end of stream");
                        int semicolon = sizeLine.IndexOf(';');
                        if (semicolon >= 0) sizeLine = sizeLine.Substring(0, semicolon);
                        if (!long.TryParse(sizeLine.Trim(), System.Globalization.NumberStyles.HexNumber, null, out long size))
                            throw new ProtocolException("invalid chunk size: " + sizeLine);
                        if (size == 0)
                        {
                            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                            break;
                        }
                        reader.CopyExactly(data, size);
                        reader.ReadLine();
                    }
                }
                else if (long.TryParse(Field("Content-Length"), out long length))
                    reader.CopyExactly(data, length);
                else
                    reader.CopyToEnd(data);
            }
            data.Position = 0;
            response = data;

            var map = new HeaderMap();
            map.Add(null, status);
            foreach (var f in fields) map.Add(f.Key, f.Value);
            headers = map;
        }

        static System.Uri Proxy()
        {
            string value = Environment.GetEnvironmentVariable("http_proxy");
            if (string.IsNullOrWhiteSpace(value)) value = Environment.GetEnvironmentVariable("HTTP_PROXY");
            if (string.IsNullOrWhiteSpace(value)) return null;
            value = value.Trim();
            if (!value.Contains("://")) value = "http://" + value;
            return System.Uri.TryCreate(value, UriKind.Absolute, out var proxy) ? proxy : null;
        }

        static Java.IO.IOException Translate(System.Exception e)
        {
            for (var inner = e; inner != null; inner = inner.InnerException)
                if (inner is System.Net.Sockets.SocketException s && (s.SocketErrorCode == SocketError.TimedOut || s.SocketErrorCode == SocketError.WouldBlock))
                    return new SocketTimeoutException("Read timed out");
            return new Java.IO.IOException(e.Message);
        }

        /// <summary>The request body, sent when the response is first asked for.</summary>
        sealed class BodyStream : MemoryStream
        {
            readonly int limit;
            public BodyStream(int limit) { this.limit = limit; }

            public override void Write(byte[] buffer, int offset, int count)
            {
                if (limit >= 0 && Length + count > limit) throw new ProtocolException("expected " + limit + " bytes but received " + (Length + count));
                base.Write(buffer, offset, count);
            }

            public override void WriteByte(byte value) => Write(new[] { value }, 0, 1);
        }

        sealed class ResponseReader
        {
            readonly Stream stream;
            readonly byte[] buffer = new byte[8192];
            int start, end;

            public ResponseReader(Stream stream) { this.stream = stream; }

            bool Fill()
            {
                if (start < end) return true;
                start = 0;
                end = stream.Read(buffer, 0, buffer.Length);
                return end > 0;
            }

            /// <summary>A line without its CR LF, or null at the end of the stream.</summary>
            public string ReadLine()
            {
                var line = new List<byte>();
                while (true)
                {
                    if (!Fill()) return line.Count == 0 ? null : Decode(line);
                    byte b = buffer[start++];
                    if (b == '\n') return Decode(line);
                    line.Add(b);
                }
            }

            static string Decode(List<byte> line)
            {
                if (line.Count > 0 && line[line.Count - 1] == '\r') line.RemoveAt(line.Count - 1);
                return Encoding.UTF8.GetString(line.ToArray());
            }

            public void CopyExactly(Stream to, long count)
            {
                while (count > 0)
                {
                    if (!Fill()) throw new Java.IO.IOException("unexpected end of stream");
                    int n = (int)Math.Min(count, end - start);
                    to.Write(buffer, start, n);
                    start += n;
                    count -= n;
                }
            }

            public void CopyToEnd(Stream to)
            {
                while (Fill())
                {
                    to.Write(buffer, start, end - start);
                    start = end;
                }
            }
        }
    }

    /// <summary>
    /// Response headers as Android gives them: keys compared without case, in sorted order, the status line under the
    /// null key. Read-only.
    /// </summary>
    sealed class HeaderMap : IDictionary<string, IList<string>>
    {
        readonly List<KeyValuePair<string, IList<string>>> entries = new List<KeyValuePair<string, IList<string>>>();

        internal void Add(string key, string value)
        {
            int i = entries.FindIndex(e => Same(e.Key, key));
            if (i >= 0) { entries[i].Value.Add(value); return; }
            entries.Add(new KeyValuePair<string, IList<string>>(key, new List<string> { value }));
            entries.Sort((a, b) => a.Key == null ? (b.Key == null ? 0 : -1) : b.Key == null ? 1 : string.Compare(a.Key, b.Key, StringComparison.OrdinalIgnoreCase));
        }

        static bool Same(string a, string b) => a == null ? b == null : b != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        int Find(string key) => entries.FindIndex(e => Same(e.Key, key));

        public IList<string> this[string key]
        {
            get { int i = Find(key); if (i < 0) throw new KeyNotFoundException(); return entries[i].Value; }
            set => throw new NotSupportedException();
        }

        public ICollection<string> Keys => entries.Select(e => e.Key).ToList().AsReadOnly();
        public ICollection<IList<string>> Values => entries.Select(e => e.Value).ToList().AsReadOnly();
        public int Count => entries.Count;
        public bool IsReadOnly => true;
        public bool ContainsKey(string key) => Find(key) >= 0;
        public bool Contains(KeyValuePair<string, IList<string>> item) => entries.Contains(item);

        public bool TryGetValue(string key, out IList<string> value)
        {
            int i = Find(key);
            value = i >= 0 ? entries[i].Value : null;
            return i >= 0;
        }

        public void CopyTo(KeyValuePair<string, IList<string>>[] array, int arrayIndex) => entries.CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<string, IList<string>>> GetEnumerator() => entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        void IDictionary<string, IList<string>>.Add(string key, IList<string> value) => throw new NotSupportedException();
        void ICollection<KeyValuePair<string, IList<string>>>.Add(KeyValuePair<string, IList<string>> item) => throw new NotSupportedException();
        public bool Remove(string key) => throw new NotSupportedException();
        public bool Remove(KeyValuePair<string, IList<string>> item) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
    }
}
