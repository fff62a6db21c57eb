using Android.App;
using Android.OS;

namespace talvalix
{
    /// <summary>
    /// Launcher. It initialises the device data and the command queue before the main screen is
    /// created, because the main screen's web service takes the server address when it is built.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", MainLauncher = true, NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public class zalnonixAvvio : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            clsDatiDevice.Inizializza();
            clsDatiDevice.InitCommands();

            StartActivity(typeof(zalnonixMain));
            Finish();
        }
    }
}
