using System.Linq;
using Android.Widget;
using StandIn;

namespace talvalix.Tests
{
    /// <summary>A job as the driver runs it: the app from its launcher, against a fresh central service.</summary>
    public abstract class JobTest : AppTest
    {
        protected readonly Server Server = new Server();

        /// <summary>A call the ended app still has under way finishes before the next test resets the app's data.</summary>
        public override void Dispose()
        {
            base.Dispose();
            Until(() => !clsDatiDevice._ccOperazioneInCorso, 30);
            Server.Dispose();
        }

        protected static string Screen => Phone.Top?.GetType().Name;

        protected static void On(string activity, int seconds = 15) => Until(() => Screen == activity, seconds);

        protected static string Text(string id, int index = 0) => Phone.Ui(() => Phone.Find<TextView>(id, index).Text);

        /// <summary>What the screen shows for a status icon: the image it was last given.</summary>
        protected static string Icon(string id) => Phone.Screen().Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(id + " (")).Split(' ').Last();

        /// <summary>Whether the phone showed, said or played this (a toast, speech, a sound, a page).</summary>
        protected static bool Recorded(string e) => Phone.Events.Contains(e);

        protected static void Menu(string item)
        {
            Until(() => Screen == "zalnonixMain");
            Phone.Tap("imgMenu");
            On("zalnonixMenu");
            Phone.Tap(item);
        }

        /// <summary>Answers the open dialog.</summary>
        protected static void Confirm(string button = "SI")
        {
            Until(() => Phone.OpenDialog != null);
            Phone.DialogButton(button);
        }

        /// <summary>The app from the launcher to its login screen.</summary>
        protected static void Start()
        {
            Phone.Launch(typeof(zalnonixAvvio));
            On("zalnonixPWDAccess");
        }

        protected static void EnterLogin(string user, string password)
        {
            Phone.Type("txtUser", user);
            Phone.Type("txtPassword", password);
            Phone.Tap("btnAccedi");
        }

        /// <summary>Logs in as mario (TX101) and waits until the start-up lists have come.</summary>
        protected static void Login()
        {
            Start();
            EnterLogin("mario", "1234");
            On("zalnonixMain");
            Until(() => clsDatiDevice.InitializedDataCompleted && Text("txtSiglaTaxi") == "TX101");
        }
    }
}
