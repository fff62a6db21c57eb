using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.PM;

namespace talvalix
{
    /// <summary>
    /// Opened by a long press on the main screen's panel (zalnonixMain._AllarmOnLongClick). It arms
    /// the safety alarm and closes at once, so the main screen is back in front: while the alarm is
    /// armed, a tap on the main screen's txtSiglaTaxi sends it (zalnonixMain.AllarmeSicurezza),
    /// and zalnonixMain disarms it after 15 s. NoHistory: it is never kept on the back stack.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixSfondo : Activity
    {
        RelativeLayout rlFill;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.zalnonixSfondo);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);

            rlFill = clsResize.rPanelMain(rlFill);

            // Armo l'allarme sicurezza: il tap sulla sigla taxi della schermata principale lo invia.
            clsDatiDevice.InPrepareAllarmeSicurezza = true;

            // chiudo subito, la sigla taxi e' sulla schermata principale
            Finish();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back:
                    return false;

                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }
    }
}
