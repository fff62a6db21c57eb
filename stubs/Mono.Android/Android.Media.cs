// Stand-in for the Android platform (Mono.Android): Android.Media and Android.Speech.Tts, as far as the app uses them.
// Nothing is heard: what would be played, recorded or spoken goes to the phone's event log (StandIn.Phone.Record).
using System;
using System.Collections.Generic;
using Android.Content;
using StandIn;

namespace Java.Lang
{
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() : base(null) { }
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Android.Media
{
    // Android.Media.Encoding is left out on purpose: the app imports both Android.Media and System.Text.

    public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }

    [Flags]
    public enum VolumeNotificationFlags { ShowUi = 1, PlaySound = 4 }

    public enum AudioSource { Mic = 1 }

    public enum OutputFormat { ThreeGpp = 1 }

    public enum AudioEncoder { AmrNb = 1 }

    /// <summary>Stream volumes, starting at Android's defaults and kept while the phone runs.</summary>
    public class AudioManager : Java.Lang.Object
    {
        static readonly int[] Max = { 5, 7, 7, 15, 7, 7 };
        readonly int[] volume = { 4, 7, 5, 5, 6, 5 };

        internal AudioManager() { }

        public int GetStreamVolume(Stream streamType)
        {
            lock (volume) return volume[(int)streamType];
        }

        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags)
        {
            int v = Math.Max(0, Math.Min(Max[(int)streamType], index));
            lock (volume) volume[(int)streamType] = v;
            Phone.Record("volume: " + streamType + " " + v);
        }
    }

    /// <summary>
    /// Plays nothing but keeps Android's player states. Start records "sound: &lt;raw resource name or file&gt;"; the
    /// sound then plays for a nominal time (1 s for a raw resource, the file's length at AMR-NB's 1600 bytes/s), after
    /// which IsPlaying is false and Start plays it again. Calls in the wrong state throw IllegalStateException.
    /// </summary>
    public class MediaPlayer : Java.Lang.Object
    {
        enum State { Idle, Initialized, Prepared, Started, Completed, Stopped }

        readonly object gate = new object();
        State state = State.Idle;
        string source;
        bool raw;
        TimeSpan duration;
        DateTime endsAt;

        public MediaPlayer() { }

        /// <summary>A player prepared with a raw resource of the app.</summary>
        public static MediaPlayer Create(Context context, int resid) =>
            new MediaPlayer { source = Phone.ResourceName("Raw", resid), raw = true, duration = TimeSpan.FromSeconds(1), state = State.Prepared };

        State Current()
        {
            if (state == State.Started && DateTime.UtcNow >= endsAt) state = State.Completed;
            return state;
        }

        public bool IsPlaying
        {
            get { lock (gate) return Current() == State.Started; }
        }

        public void SetDataSource(string path)
        {
            lock (gate)
            {
                if (state != State.Idle) throw new Java.Lang.IllegalStateException();
                if (!global::System.IO.File.Exists(path)) throw new Java.IO.IOException("setDataSource failed.");
                source = path;
                raw = false;
                duration = TimeSpan.FromSeconds(Math.Max(0.1, new global::System.IO.FileInfo(path).Length / 1600.0));
                state = State.Initialized;
            }
        }

        public void Prepare()
        {
            lock (gate)
            {
                if (state != State.Initialized && state != State.Stopped) throw new Java.Lang.IllegalStateException();
                if (!raw && !global::System.IO.File.Exists(source)) throw new Java.IO.IOException("Prepare failed.: status=0x1");
                state = State.Prepared;
            }
        }

        public void Start()
        {
            lock (gate)
            {
                switch (Current())
                {
                    case State.Started: return;
                    case State.Prepared:
                    case State.Completed:
                        state = State.Started;
                        endsAt = DateTime.UtcNow + duration;
                        Phone.Record("sound: " + source);
                        return;
                    default: throw new Java.Lang.IllegalStateException();
                }
            }
        }

        public void Stop()
        {
            lock (gate)
            {
                switch (Current())
                {
                    case State.Stopped: return;
                    case State.Prepared:
                    case State.Started:
                    case State.Completed:
                        state = State.Stopped;
                        return;
                    default: throw new Java.Lang.IllegalStateException();
                }
            }
        }

        public void Reset()
        {
            lock (gate)
            {
                state = State.Idle;
                source = null;
            }
        }
    }

    /// <summary>
    /// Records nothing audible but writes a real file: Prepare creates the output file, Stop fills it with a 3GP
    /// header and silent AMR-NB frames (32 bytes per 20 ms) for the time recorded. Start records "recording: path".
    /// Calls out of Android's order (source, format, file and encoder, prepare, start, stop) throw IllegalStateException.
    /// </summary>
    public class MediaRecorder : Java.Lang.Object
    {
        enum State { Initial, SourceSet, FormatSet, Prepared, Recording, Stopped, Released }

        State state = State.Initial;
        string path;
        DateTime started;

        public MediaRecorder() { }

        public void SetAudioSource(AudioSource audioSource) => Move(State.Initial, State.SourceSet, "setAudioSource");

        public void SetOutputFormat(OutputFormat outputFormat) => Move(State.SourceSet, State.FormatSet, "setOutputFormat");

        public void SetOutputFile(string path)
        {
            Move(State.FormatSet, State.FormatSet, "setOutputFile");
            this.path = path;
        }

        public void SetAudioEncoder(AudioEncoder audioEncoder) => Move(State.FormatSet, State.FormatSet, "setAudioEncoder");

        public void Prepare()
        {
            if (state != State.FormatSet || path == null) throw new Java.Lang.IllegalStateException("prepare called in an invalid state");
            try { global::System.IO.File.WriteAllBytes(path, new byte[0]); }
            catch (Exception e) { throw new Java.IO.IOException(path + ": open failed: " + e.Message); }
            state = State.Prepared;
        }

        public void Start()
        {
            Move(State.Prepared, State.Recording, "start");
            started = DateTime.UtcNow;
            Phone.Record("recording: " + path);
        }

        public void Stop()
        {
            Move(State.Recording, State.Stopped, "stop");
            int frames = Math.Max(1, (int)((DateTime.UtcNow - started).TotalMilliseconds / 20));
            var file = new List<byte>();
            file.AddRange(new byte[] { 0, 0, 0, 24 });
            file.AddRange(global::System.Text.Encoding.ASCII.GetBytes("ftyp3gp4"));
            file.AddRange(new byte[] { 0, 0, 2, 0 });
            file.AddRange(global::System.Text.Encoding.ASCII.GetBytes("isom3gp4"));
            int mdat = 8 + frames * 32;
            file.AddRange(new[] { (byte)(mdat >> 24), (byte)(mdat >> 16), (byte)(mdat >> 8), (byte)mdat });
            file.AddRange(global::System.Text.Encoding.ASCII.GetBytes("mdat"));
            for (int i = 0; i < frames; i++)
            {
                file.Add(0x3C);
                file.AddRange(new byte[31]);
            }
            global::System.IO.File.WriteAllBytes(path, file.ToArray());
            Phone.Record("recording stopped: " + path);
        }

        public void Release() => state = State.Released;

        void Move(State from, State to, string call)
        {
            if (state != from) throw new Java.Lang.IllegalStateException(call + " called in an invalid state: " + state);
            state = to;
        }
    }
}

namespace Android.Speech.Tts
{
    public enum OperationResult { Error = -1, Success = 0 }

    public enum QueueMode { Flush = 0 }

    public enum LanguageAvailableResult { Available = 0 }

    /// <summary>
    /// The phone's speech engine. It is ready at once: OnInit(Success) comes on the UI thread after the constructor
    /// returns. Speak records "speak: text"; IsSpeaking then stays true for 200 ms plus 10 ms per character.
    /// </summary>
    public class TextToSpeech : Java.Lang.Object
    {
        readonly object gate = new object();
        DateTime speakingUntil;

        public TextToSpeech(Context context, IOnInitListener listener, string engine)
        {
            Phone.Post(() => listener?.OnInit(OperationResult.Success));
        }

        public bool IsSpeaking
        {
            get { lock (gate) return DateTime.UtcNow < speakingUntil; }
        }

        public OperationResult Speak(string text, QueueMode queueMode, IDictionary<string, string> @params)
        {
            lock (gate) speakingUntil = DateTime.UtcNow + TimeSpan.FromMilliseconds(200 + 10 * (text ?? "").Length);
            Phone.Record("speak: " + text);
            return OperationResult.Success;
        }

        public OperationResult Stop()
        {
            bool was;
            lock (gate)
            {
                was = DateTime.UtcNow < speakingUntil;
                speakingUntil = DateTime.MinValue;
            }
            if (was) Phone.Record("speech stopped");
            return OperationResult.Success;
        }

        public LanguageAvailableResult SetLanguage(Java.Util.Locale loc) => LanguageAvailableResult.Available;

        public OperationResult SetPitch(float pitch) => OperationResult.Success;

        public OperationResult SetSpeechRate(float speechRate) => OperationResult.Success;

        public interface IOnInitListener : Android.Runtime.IJavaObject
        {
            void OnInit([Android.Runtime.GeneratedEnum] OperationResult status);
        }
    }
}
