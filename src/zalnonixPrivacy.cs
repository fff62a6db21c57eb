/*
 * Shows the privacy notice from the app's assets in a WebView and records the user's choice in
 * clsDatiDevice.Basic_Privacy before finishing: true for Accetta, false for Rifiuta. No SetResult
 * is used. The registration screen that opened this activity picks up the flag through its own
 * polling timer.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Java.Lang;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Timers;
using System.Net.Http;

namespace talvalix
{
	[Activity (Label = "TalvaLix 9999", MainLauncher = false, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar",  ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait)]
	public class zalnonixPrivacy : Activity
	{
		private RelativeLayout rlFill = null;
		private TextView txtAppName = null;
		private WebView oBrowser = null;

		private Button btnAccetta = null;
		private Button btnRifiuta = null;

		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);

			SetContentView (Resource.Layout.IL_Privacy);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			txtAppName = FindViewById<TextView>(Resource.Id.txtAppName);

			oBrowser = FindViewById<WebView>(Resource.Id.Browser);

			btnAccetta = FindViewById<Button>(Resource.Id.btnAccetta);
			btnRifiuta = FindViewById<Button>(Resource.Id.btnRifiuta);

			rlFill = clsResize.rPanelMain(rlFill);
			txtAppName = clsResize.rTextView(txtAppName);
			oBrowser = clsResize.rWebView(oBrowser);
			btnAccetta = clsResize.rButton(btnAccetta);
			btnRifiuta = clsResize.rButton(btnRifiuta);

			btnAccetta.Click += new EventHandler(btnAccetta_OnClick);
			btnRifiuta.Click += new EventHandler(btnRifiuta_OnClick);

			oBrowser.LoadUrl("file:///android_asset/privacy.htm");

		}
		/// <summary>
		/// Reads privacy.txt from the assets in one pass. Any exception while opening or reading is
		/// swallowed and leaves text at the empty value it started with.
		/// </summary>
		private string readTxt()
		{
			string text="";

			try
			{
				AssetManager assetManager = this.Assets;
				using (StreamReader sr1 = new StreamReader(assetManager.Open("privacy.txt")))
				{
					text = sr1.ReadToEnd();
				}
			}
			catch
			{

			}
			return text;
		}

		/// <summary>
		/// Each button sets the flag before Finish, so the value is in place when the registration
		/// screen's next timer tick reads it.
		/// </summary>
		protected void btnAccetta_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.Basic_Privacy = true;
			this.Finish();
		}

		protected void btnRifiuta_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.Basic_Privacy = false;
			this.Finish();
		}

		/// <summary>
		/// Back skips the base handler, so the default Back handling does not run and the choice is
		/// left to the two buttons. Power calls clsFunz.ExitApplication first.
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

		protected override void OnDestroy() 
		{
			base.OnDestroy();
		}


	}


}
