/*
 * Shows a landscape login screen that takes a user name and password, hands them to clsDatiDevice
 * with the BasicLogin command, and closes itself once clsDatiDevice.Basic_Access turns true. A 100
 * ms timer started in OnCreate polls that flag and calls Finish, and OnDestroy tears the timer
 * down. The Registra button sends ShowBasicRegistrazione and finishes at once, so this screen
 * gives way to the registration activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;
using System.Web;
using System.Xml.Serialization;
using System.Timers;
using System.Threading;
using System.Net.Http;

namespace talvalix
{
	[Activity (Label = "TalvaLix 9999", MainLauncher = false, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar",  ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape)]
	public class zalnonixBasicAccess : Activity
	{
		private RelativeLayout rlFill = null;
		private TextView txtAppName = null;
		private ImageView ImgPwd = null;
		private EditText edtUser = null;
		private EditText edtPassword = null;
		private Button btnConferma = null;
		private Button btnRegistra = null;
		private System.Timers.Timer Prv_oTimerClose = null;

		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);

			SetContentView (Resource.Layout.IL_BasicAccess);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			txtAppName = FindViewById<TextView>(Resource.Id.txtAppName);
			ImgPwd = FindViewById<ImageView>(Resource.Id.imgPwd);
			edtUser = FindViewById<EditText>(Resource.Id.edtUser);
			edtPassword = FindViewById<EditText>(Resource.Id.edtPassword);
			btnConferma = FindViewById<Button>(Resource.Id.btnConferma);
			btnRegistra = FindViewById<Button>(Resource.Id.btnRegistra);

			// The pitchblack drawable replaces the layout's background only when
			// clsDatiDevice.ApplyImageBackground is true.
			if(clsDatiDevice.ApplyImageBackground)
			{
				rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.pitchblack));
			}

			// Each clsResize call returns a view that is stored back into its field, so the click
			// wiring below uses the returned objects.
			rlFill = clsResize.rPanelMain(rlFill);
			txtAppName = clsResize.rTextView(txtAppName);
			ImgPwd = clsResize.rImageView(ImgPwd);
			edtUser = clsResize.rEditText(edtUser);
			edtPassword = clsResize.rEditText(edtPassword);
			btnConferma = clsResize.rButton(btnConferma);
			btnRegistra = clsResize.rButton(btnRegistra);

			btnConferma.Click += new EventHandler(btnConferma_OnClick);
			btnRegistra.Click += new EventHandler(btnRegistra_OnClick);

			this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

			// With AutoReset the tick repeats every 100 ms until OnTimerClose sees Basic_Access
			// and stops it, or until OnDestroy does.
			Prv_oTimerClose = new System.Timers.Timer(100);
			Prv_oTimerClose.Elapsed += OnTimerClose;
			Prv_oTimerClose.AutoReset = true;
			Prv_oTimerClose.Start();

		}

		/// <summary>
		/// This runs off the UI thread. Stop comes before Finish so that later ticks do not call
		/// Finish again; a tick still under way after OnDestroy finds the timer field null.
		/// </summary>
		private void OnTimerClose(object source, ElapsedEventArgs e)
		{
			if(clsDatiDevice.Basic_Access)
			{
				Prv_oTimerClose?.Stop();
				this.Finish();
			}
		}

		/// <summary>
		/// The text is copied as typed, without trimming, before the command is issued. This
		/// activity stays open and is closed later by the timer, not here.
		/// </summary>
		protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.Basic_User = edtUser.Text;
			clsDatiDevice.Basic_Password = edtPassword.Text;
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.BasicLogin, this);
		}

		protected void btnRegistra_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowBasicRegistrazione, null);
			this.Finish();
		}
			
		/// <summary>
		/// Back returns false without reaching base.OnKeyDown, so the default Back handling does
		/// not run on this screen. Power calls clsFunz.ExitApplication and then still falls through
		/// to the base handler.
		/// </summary>
		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e){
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

		/// <summary>
		/// These flags make the window full screen, keep the display on, show it over the lock
		/// screen and dismiss the keyguard.
		/// </summary>
		public override void OnAttachedToWindow() 
		{
			this.Window.AddFlags(WindowManagerFlags.Fullscreen);
			this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
			this.Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
			this.Window.AddFlags(WindowManagerFlags.DismissKeyguard);
			base.OnAttachedToWindow();
		}

		protected override void OnResume() 
		{
			base.OnResume();
		}

		protected override void OnPause() 
		{
			base.OnPause();
		}

		/// <summary>
		/// The timer is stopped before it is released so that no new tick touches a destroyed activity.
		/// </summary>
		protected override void OnDestroy() 
		{
			Prv_oTimerClose.Stop();
			Prv_oTimerClose.Close();
			Prv_oTimerClose.Dispose();
			Prv_oTimerClose = null;
			base.OnDestroy();
		}


	}
}
