using Android.Media;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

using Java.IO;
using Java.Lang;
using Java.Net;
using Java.Util;
using Java.Util.Concurrent;
using Java.Util.Zip;

using Org.Json;

namespace talvalix
{
    /// <summary>
    /// Records voice clips keyed by an integer id, uploads them gzipped and base64-encoded inside a
    /// JSON body, and downloads and plays them back. Every id maps to one temp file, rec_{id}.3gp,
    /// shared by recording, upload, download and playback.
    /// </summary>
    public static class csAudioRecord
    {
        /// <summary>
        /// Holds only recorders that are currently recording; an id is removed before its recorder
        /// is stopped, so a second stop or commit for the same id finds nothing.
        /// </summary>
        private static ConcurrentDictionary<int, MediaRecorder> mediaRecorders = new ConcurrentDictionary<int, MediaRecorder>();
        /// <summary>
        /// One player is shared by every id, so only one clip can play at a time.
        /// </summary>
        private static MediaPlayer mediaPlayer = new MediaPlayer();

        /// <summary>
        /// Returns false if the id is already recording or if Prepare or Start throws. Starting
        /// again with a finished id overwrites its earlier file.
        /// </summary>
        public static bool begin(int id)
        {
            if (mediaRecorders.ContainsKey(id)) return false;
            string audioFile = Path.Combine(Path.GetTempPath(), $"rec_{id}.3gp");
            MediaRecorder mediaRecorder = new MediaRecorder();
            // MediaRecorder requires source, then format, then output file, then encoder, all
            // before Prepare; changing this order makes the calls throw.
            mediaRecorder.SetAudioSource(AudioSource.Mic);
            mediaRecorder.SetOutputFormat(OutputFormat.ThreeGpp);
            mediaRecorder.SetOutputFile(audioFile);
            mediaRecorder.SetAudioEncoder(AudioEncoder.AmrNb);
            try
            {
                mediaRecorder.Prepare();
                mediaRecorder.Start();

                // If another thread added the same id after the check above, this returns false
                // while the new recorder keeps running without being tracked.
                return mediaRecorders.TryAdd(id, mediaRecorder);
            }
            catch (Java.Lang.Exception)
            {
                mediaRecorder.Release();
                return false;
            }
        }

        /// <summary>
        /// Stops recording and keeps the file without uploading it; an unknown id does nothing.
        /// </summary>
        public static void stopRec(int id)
        {
            if (mediaRecorders.TryRemove(id, out MediaRecorder mediaRecorder))
            {
                // Stop throws when no audio has been recorded yet; the recorder is released anyway.
                try
                {
                    mediaRecorder.Stop();
                }
                catch (Java.Lang.RuntimeException) { }
                mediaRecorder.Release();
            }
        }

        /// <summary>
        /// The consumer gets (ok, server id). It is called with (false, 0) when the id is not
        /// recording, nothing was recorded yet or encoding fails. Otherwise it is called on a worker
        /// thread after the upload.
        /// </summary>
        public static void commit(int id, string url, Dictionary<string, string> param, Action<bool, int> consumer)
        {
            if (mediaRecorders.TryRemove(id, out MediaRecorder mediaRecorder))
            {
                try
                {
                    mediaRecorder.Stop();
                }
                catch (Java.Lang.RuntimeException)
                {
                    mediaRecorder.Release();
                    consumer(false, 0);
                    return;
                }
                mediaRecorder.Release();
                string audioFile = Path.Combine(Path.GetTempPath(), $"rec_{id}.3gp");

                Java.IO.FileInputStream fileInputStream = new Java.IO.FileInputStream(audioFile);
                // The file is gzipped and base64-encoded on its own thread, then sent to url
                // together with param on another thread.
                gzEncodeAsync(fileInputStream, (complete, base64) =>
                {
                    if (complete)
                        sendAudioMessage(url, param, base64, (headers, success, response, error) =>
                        {
                            bool s = success;
                            int rid = 0;

                            // A reply that is not JSON or lacks r, data or data.id throws here,
                            // and the upload counts as failed.
                            try
                            {
                                JSONObject r = new JSONObject(response);
                                // Success needs both a completed HTTP exchange and r equal to
                                // "OK".
                                s = success && r.GetString("r").Equals("OK");
                                rid = r.GetJSONObject("data").GetInt("id");
                            }
                            catch (Java.Lang.Exception) { s = false; }

                            consumer(s, rid);
                        });
                    else
                        consumer(false, 0);
                });
            }
            else
                consumer(false, 0);
        }

        /// <summary>
        /// Ignored while something is playing. Prepare is synchronous and throws if the file for
        /// this id does not exist.
        /// </summary>
        public static void play(int id)
        {
            if (mediaPlayer.IsPlaying) return;
            string audioFile = Path.Combine(Path.GetTempPath(), $"rec_{id}.3gp");
            // Reset puts the shared player back into the idle state; SetDataSource fails on a
            // player that has already been used without it.
            mediaPlayer.Reset();
            mediaPlayer.SetDataSource(audioFile);
            mediaPlayer.Prepare();
            mediaPlayer.Start();
        }

        /// <summary>
        /// Adds ID to the query string of url and reads the whole response body as UTF-8 on a new
        /// single-thread executor. The consumer receives (headers, success, body, error) on that
        /// thread.
        /// </summary>
        private static void download(int id, string url, Action<Dictionary<string, IList<string>>, bool, string, Java.Lang.Exception> consumer)
        {
            var singleThreadExecutor = Executors.NewSingleThreadExecutor();
            singleThreadExecutor.Execute(new Runnable(() =>
            {
                Dictionary<string, IList<string>> headers = new Dictionary<string, IList<string>>();

                try
                {
                    UriBuilder uriBuilder = new UriBuilder(url);
                    // An existing ID key makes Add throw. That is a .NET exception, not a Java one,
                    // so the catch below does not handle it.
                    Dictionary<string, string> query = HttpUtility.ParseQueryString(uriBuilder.Query);
                    query.Add("ID", id.ToString());
                    uriBuilder.Query = query.ToString();

                    HttpURLConnection httpConnection = (HttpURLConnection)new URL(uriBuilder.ToString()).OpenConnection();
                    httpConnection.DoInput = true;
                    httpConnection.DoOutput = true;
                    httpConnection.UseCaches = false;
                    httpConnection.SetRequestProperty("Cache-Control", "no-cache");
                    httpConnection.ConnectTimeout = 800;
                    httpConnection.ReadTimeout = 30000;

                    // Reading HeaderFields is what actually sends the request.
                    if (httpConnection.HeaderFields != null)
                    {
                        foreach (string k in httpConnection.HeaderFields.Keys)
                        {
                            if (k != null)
                                headers.Add(k, httpConnection.HeaderFields[k]);
                        }

                        MemoryStream memoryStream = new MemoryStream();
                        int nRead;
                        byte[] data = new byte[16384];

                        while ((nRead = httpConnection.InputStream.Read(data, 0, data.Length)) > 0)
                            memoryStream.Write(data, 0, nRead);
                        httpConnection.InputStream.Close();

                        string response = Encoding.UTF8.GetString(memoryStream.ToArray());
                        memoryStream.Close();

                        consumer(headers, true, response, null);
                    }
                    else
                        consumer(headers, false, null, new Java.Lang.Exception());
                }
                catch (Java.Lang.Exception e)
                {
                    consumer(headers, false, null, e);
                }

                // Skipped if the consumer throws, leaving the executor thread alive.
                singleThreadExecutor.Shutdown();
            }));
        }

        /// <summary>
        /// A two-step fetch: the first reply's data.url points to the audio. The audio is saved
        /// over rec_{id}.3gp so play(id) can use it. The consumer is called on a worker thread.
        /// </summary>
        public static void downloadAndSave(int id, string url, Action<bool> consumer)
        {
            download(id, url, (headers, success, response, error) =>
            {
                if (!success)
                    consumer(false);
                else
                {
                    try
                    {
                        JSONObject jsonObject = new JSONObject(response);
                        string u = jsonObject.GetJSONObject("data").GetString("url");

                        HttpURLConnection httpConnection = (HttpURLConnection)new URL(u).OpenConnection();
                        httpConnection.DoInput = true;
                        httpConnection.DoOutput = true;
                        httpConnection.UseCaches = false;
                        httpConnection.SetRequestProperty("Cache-Control", "no-cache");
                        httpConnection.ConnectTimeout = 800;
                        httpConnection.ReadTimeout = 30000;

                        headers.Clear();

                        if (httpConnection.HeaderFields != null)
                        {
                            foreach (string k in httpConnection.HeaderFields.Keys)
                            {
                                if (k != null)
                                    headers.Add(k, httpConnection.HeaderFields[k]);
                            }

                            string audioFile = Path.Combine(Path.GetTempPath(), $"rec_{id}.3gp");
                            // FileMode.Create truncates an earlier recording with the same id.
                            using (FileStream fileStream = new FileStream(audioFile, FileMode.Create))
                            {
                                int nRead;
                                byte[] data = new byte[16384];

                                while ((nRead = httpConnection.InputStream.Read(data, 0, data.Length)) > 0)
                                    fileStream.Write(data, 0, nRead);
                                httpConnection.InputStream.Close();

                                fileStream.Close();
                            }
                            consumer(true);
                        }
                        else
                            consumer(false);
                    }
                    catch (Java.Lang.Exception)
                    {
                        consumer(false);
                    }
                }
            });
        }

        /// <summary>
        /// Minimal query-string parser. ParseQueryString returns an HttpQSCollection, whose
        /// ToString rebuilds "k=v&amp;k2=v2" with keys and values URL-encoded.
        /// </summary>
        public sealed class HttpUtility
        {
            internal static void ParseQueryString(string query, Encoding encoding, Dictionary<string, string> result)
            {
                if (query.Length == 0)
                    return;

                // HTML entities are decoded before splitting, so "&amp;" becomes a separator.
                string decoded = WebUtility.HtmlDecode(query);

                int decodedLength = decoded.Length;
                int namePos = 0;
                bool first = true;

                // Each pass reads one "name=value" pair. namePos becomes -1 after the last pair,
                // which ends the loop. For "a=1&b&" this gives a→"1" and b→"".
                while (namePos <= decodedLength)
                {
                    int valuePos = -1, valueEnd = -1;
                    for (int q = namePos; q < decodedLength; q++)
                    {
                        // Only the first '=' splits a pair, so "a=b=c" gives a→"b=c".
                        if (valuePos == -1 && decoded[q] == '=')
                        {
                            valuePos = q + 1;
                        }
                        else if (decoded[q] == '&')
                        {
                            valueEnd = q;
                            break;
                        }
                    }

                    // A leading '?' is skipped once. The public overload already strips it, so
                    // this only matters for direct internal calls.
                    if (first)
                    {
                        first = false;
                        if (decoded[namePos] == '?')
                            namePos++;
                    }

                    string name;
                    if (valuePos == -1)
                    {
                        name = null;
                        valuePos = namePos;
                    }
                    else
                    {
                        name = WebUtility.UrlDecode(decoded.Substring(namePos, (valuePos - namePos - 1)));
                    }
                    if (valueEnd < 0)
                    {
                        namePos = -1;
                        valueEnd = decoded.Length;
                    }
                    else
                    {
                        namePos = valueEnd + 1;
                    }
                    string value = WebUtility.UrlDecode(decoded.Substring(valuePos, (valueEnd - valuePos)));

                    // A pair without '=' is a name with no value; the empty pair after a trailing
                    // '&' is left out. Repeated names throw on Add.
                    if (name == null) { name = value; value = ""; }
                    if (name.Length > 0) result.Add(name, value);
                    if (namePos == -1)
                        break;
                }
            }

            private sealed class HttpQSCollection : Dictionary<string, string>
            {
                public override string ToString()
                {
                    int count = Count;
                    if (count == 0)
                        return "";

                    Java.Lang.StringBuilder stringBuilder = new Java.Lang.StringBuilder();

                    foreach (string key in Keys)
                    {
                        // Keys and values are encoded again, as they came, so values containing
                        // '&' or '=' round-trip.
                        stringBuilder.Append(string.Format("{0}={1}&", WebUtility.UrlEncode(key), WebUtility.UrlEncode(this[key])));
                    }

                    if (stringBuilder.Length() > 0)
                        stringBuilder.SetLength(stringBuilder.Length() - 1);

                    return stringBuilder.ToString();
                }
            }

            public HttpUtility() { }

            public static Dictionary<string, string> ParseQueryString(string query)
            {
                return ParseQueryString(query, Encoding.UTF8);
            }

            public static Dictionary<string, string> ParseQueryString(string query, Encoding encoding)
            {
                if (query == null)
                    throw new ArgumentNullException("query");
                if (encoding == null)
                    throw new ArgumentNullException("encoding");
                // "" and "?" give an empty collection whose ToString is "".
                if (query.Length == 0 || (query.Length == 1 && query[0] == '?'))
                    return new HttpQSCollection();
                if (query[0] == '?')
                    query = query.Substring(1);

                HttpQSCollection result = new HttpQSCollection();
                ParseQueryString(query, encoding, result);
                return result;
            }
        }

        /// <summary>
        /// Throws if the player was never prepared, for example before the first play.
        /// </summary>
        public static void stop()
        {
            mediaPlayer.Stop();
        }

        public static bool isPlaying()
        {
            return mediaPlayer.IsPlaying;
        }

        /// <summary>
        /// Writes base64 text of gzip(input) into outputStream and closes the input. Returns false
        /// only on a Java exception, in which case outputStream may be empty.
        /// </summary>
        private static bool gzEncode(InputStream inputStream, MemoryStream outputStream)
        {
            try
            {
                MemoryStream compressed = new MemoryStream();
                GZIPOutputStream gzip = new GZIPOutputStream(compressed);
                int t;
                // Reads and compresses one byte per call, so cost grows with file size times
                // per-call overhead.
                while ((t = inputStream.Read()) > -1)
                    gzip.Write(t);

                // Finish writes the gzip trailer; without it the data is truncated for any reader.
                gzip.Finish();
                gzip.Flush();
                gzip.Close();
                
                byte[] buf = compressed.ToArray();

                byte[] base64 = Encoding.UTF8.GetBytes(Convert.ToBase64String(buf));
                outputStream.Write(base64, 0, base64.Length);
                compressed.Dispose();
            }
            catch (Java.Lang.Exception)
            {
                return false;
            }
            finally
            {
                inputStream.Close();
            }
            return true;
        }

        /// <summary>
        /// The consumer is called on the executor thread with (ok, base64 text).
        /// </summary>
        private static void gzEncodeAsync(InputStream inputStream, Action<bool, string> consumer)
        {
            var singleThreadExecutor = Executors.NewSingleThreadExecutor();
            singleThreadExecutor.Execute(new Runnable(() =>
            {
                MemoryStream outputStream = new MemoryStream();
                consumer(gzEncode(inputStream, outputStream), Encoding.UTF8.GetString(outputStream.ToArray()));
                singleThreadExecutor.Shutdown();
            }));
        }

        /// <summary>
        /// Posts a JSON object with the recording under "Rec" plus every param entry. A param key
        /// named "Rec" replaces the audio. The whole JSON is gzipped, which is why Content-Encoding
        /// is gzip, so the audio is compressed twice.
        /// </summary>
        private static void sendAudioMessage(string url, Dictionary<string, string> param, string base64, Action<Dictionary<string, IList<string>>, bool, string, Java.Lang.Exception> consumer)
        {
            var singleThreadExecutor = Executors.NewSingleThreadExecutor();
            singleThreadExecutor.Execute(new Runnable(() =>
            {
                Dictionary<string, IList<string>> headers = new Dictionary<string, IList<string>>();

                try
                {
                    JSONObject jsonObject = new JSONObject();
                    jsonObject.Put("Rec", base64);

                    foreach (KeyValuePair<string, string> keyValuePair in param)
                    {
                        jsonObject.Put(keyValuePair.Key, keyValuePair.Value);
                    }

                    HttpURLConnection httpConnection = (HttpURLConnection)new URL(url).OpenConnection();
                    httpConnection.DoInput = true;
                    httpConnection.DoOutput = true;
                    httpConnection.UseCaches = false;
                    httpConnection.SetRequestProperty("Cache-Control", "no-cache");
                    httpConnection.SetRequestProperty("Content-Type", "application/json; charset=utf-8");
                    httpConnection.SetRequestProperty("Content-Encoding", "gzip");
                    httpConnection.ConnectTimeout = 800;
                    httpConnection.ReadTimeout = 30000;

                    byte[] buffer = Encoding.UTF8.GetBytes(jsonObject.ToString());
                    MemoryStream memoryStream = new MemoryStream();
                    GZIPOutputStream gzipOutputStream = new GZIPOutputStream(memoryStream);
                    gzipOutputStream.Write(buffer);
                    // Closing finishes the gzip stream; the buffer is read only after that so it
                    // includes the trailer.
                    gzipOutputStream.Close();
                    buffer = memoryStream.ToArray();
                    gzipOutputStream.Close();
                    memoryStream.Close();

                    // The fixed length must equal the bytes written, or the write fails.
                    httpConnection.SetFixedLengthStreamingMode(buffer.Length);
                    httpConnection.SetRequestProperty("Content-Length", buffer.Length.ToString());
                    BufferedOutputStream bufferedOutputStream = new BufferedOutputStream(httpConnection.OutputStream);
                    bufferedOutputStream.Write(buffer);
                    bufferedOutputStream.Close();

                    // Reading HeaderFields waits for the server's reply.
                    foreach (string k in httpConnection.HeaderFields.Keys)
                    {
                        if (k != null)
                            headers.Add(k, httpConnection.HeaderFields[k]);
                    }

                    memoryStream = new MemoryStream();
                    int nRead;
                    byte[] data = new byte[16384];

                    while ((nRead = httpConnection.InputStream.Read(data, 0, data.Length)) > 0)
                        memoryStream.Write(data, 0, nRead);
                    httpConnection.InputStream.Close();

                    string response = Encoding.UTF8.GetString(memoryStream.ToArray());
                    memoryStream.Close();

                    consumer(headers, true, response, null);
                }
                catch (Java.Lang.Exception e)
                {
                    consumer(headers, false, null, e);
                }

                singleThreadExecutor.Shutdown();
            }));
        }
    }
}
