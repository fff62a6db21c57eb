/*
 * Collects registration data in a portrait form and checks that each field is filled and the
 * privacy notice accepted. It then passes the data to clsDatiDevice with the BasicReg command.
 * Consent travels through the shared flag clsDatiDevice.Basic_Privacy: OnCreate clears it, tapping
 * the check box opens zalnonixPrivacy, which sets it, and a 100 ms timer copies it back into the
 * check box. The same timer finishes the activity once clsDatiDevice.Basic_Access is true, while
 * Rinuncia sends ShowBasicAccess and finishes.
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
using System.IO;
using System.Xml.Serialization;
using System.Timers;
using System.Threading;
using System.Net.Http;

namespace talvalix
{
	[Activity (Label = "TalvaLix 9999", MainLauncher = false, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar",  ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait)]
	public class zalnonixBasicRegistrazione : Activity
	{
		private RelativeLayout rlFill = null;
		private TextView txtAppName = null;
		private EditText edtNome = null;
		private EditText edtCognome = null;
		private EditText edtCellulare = null;
		private EditText edtEmail = null;
		private EditText edtComune = null;
		private EditText edtLicenza = null;
		private EditText edtUser = null;
		private EditText edtPassword = null;
		private CheckBox chkPrivacy = null;
		private Button btnConferma = null;
		private Button btnRinuncia = null;
		private System.Timers.Timer Prv_oTimerClose = null;

		protected override void OnCreate (Bundle bundle)
		{

			base.OnCreate (bundle);

			SetContentView (Resource.Layout.IL_BasicRegistrazione);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			txtAppName = FindViewById<TextView>(Resource.Id.txtAppName);
			edtNome = FindViewById<EditText>(Resource.Id.edtNome);
			edtCognome = FindViewById<EditText>(Resource.Id.edtCognome);
			edtCellulare = FindViewById<EditText>(Resource.Id.edtCellulare);
			edtEmail = FindViewById<EditText>(Resource.Id.edtEmail);
			edtComune = FindViewById<EditText>(Resource.Id.edtComune);
			edtLicenza = FindViewById<EditText>(Resource.Id.edtLicenza);
			edtUser = FindViewById<EditText>(Resource.Id.edtUser);
			edtPassword = FindViewById<EditText>(Resource.Id.edtPassword);
			chkPrivacy = FindViewById<CheckBox>(Resource.Id.chkPrivacy);
			btnConferma = FindViewById<Button>(Resource.Id.btnConferma);
			btnRinuncia = FindViewById<Button>(Resource.Id.btnRinuncia);

			if(clsDatiDevice.ApplyImageBackground)
			{
				rlFill.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.pitchblack));
			}

			rlFill = clsResize.rPanelMain(rlFill);
			txtAppName = clsResize.rTextView(txtAppName);
			edtNome = clsResize.rEditText(edtNome);
			edtCognome = clsResize.rEditText(edtCognome);
			edtCellulare = clsResize.rEditText(edtCellulare);
			edtEmail = clsResize.rEditText(edtEmail);
			edtComune = clsResize.rEditText(edtComune);
			edtLicenza = clsResize.rEditText(edtLicenza);
			edtUser = clsResize.rEditText(edtUser);
			edtPassword = clsResize.rEditText(edtPassword);
			chkPrivacy = clsResize.rCheckBox(chkPrivacy);
			btnConferma = clsResize.rButton(btnConferma);
			btnRinuncia = clsResize.rButton(btnRinuncia);

			btnConferma.Click += new EventHandler(btnConferma_OnClick);
			btnRinuncia.Click += new EventHandler(btnRinuncia_OnClick);
			chkPrivacy.Click += new EventHandler(chkPrivacy_OnClick);

			// Cleared here so an acceptance from an earlier visit does not pre-check the box, and
			// the user must pass through the privacy screen again.
			clsDatiDevice.Basic_Privacy = false;

			this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

			// The tick repeats every 100 ms for the life of the activity, both to mirror
			// Basic_Privacy and to watch Basic_Access.
			Prv_oTimerClose = new System.Timers.Timer(100);
			Prv_oTimerClose.Elapsed += OnTimerClose;
			Prv_oTimerClose.AutoReset = true;
			Prv_oTimerClose.Start();

		}

		private void OnTimerClose(object source, ElapsedEventArgs e)
		{
			// Elapsed runs on a thread-pool thread, so the check box is touched only through
			// RunOnUiThread. The Basic_Access test below runs on the timer thread itself.
			RunOnUiThread(()=> 
				{
					this.chkPrivacy.Checked = clsDatiDevice.Basic_Privacy;
				}
			);
			if(clsDatiDevice.Basic_Access)
			{
				Prv_oTimerClose?.Stop();
				this.Finish();
			}
		}
		/// <summary>
		/// All eight values are trimmed and written to clsDatiDevice before any check, so a
		/// rejected attempt still leaves them stored. Checks run in form order and stop at the
		/// first empty field, one message per tap. For example, a Cellulare of three spaces trims
		/// to nothing and is reported even if later fields are also blank.
		/// </summary>
		protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.Basic_Nome = edtNome.Text.ToString().Trim();
			clsDatiDevice.Basic_Cognome = edtCognome.Text.ToString().Trim();
			clsDatiDevice.Basic_Cellulare = edtCellulare.Text.ToString().Trim();
			clsDatiDevice.Basic_Email = edtEmail.Text.ToString().Trim();
			clsDatiDevice.Basic_ComuneLicenza = edtComune.Text.ToString().Trim();
			clsDatiDevice.Basic_NumeroLicenza = edtLicenza.Text.ToString().Trim();
			clsDatiDevice.Basic_User = edtUser.Text.ToString().Trim();
			clsDatiDevice.Basic_Password = edtPassword.Text.ToString().Trim();

			if(clsDatiDevice.Basic_Nome == "")
			{
				Msg( "Compilare il campo: " + "Nome." );
				return;
			}
			if(clsDatiDevice.Basic_Cognome == "")
			{
				Msg("Compilare il campo: " + "Cognome.");
				return;
			}
			if(clsDatiDevice.Basic_Cellulare == "")
			{
				Msg("Compilare il campo: " + "Cellulare.");
				return;
			}
			if(clsDatiDevice.Basic_Email == "")
			{
				Msg("Compilare il campo: " + "E-Mail.");
				return;
			}
			if(clsDatiDevice.Basic_ComuneLicenza == "")
			{
				Msg("Compilare il campo: " + "Comune Licenza Taxi.");
				return;
			}
			if(clsDatiDevice.Basic_NumeroLicenza == "")
			{
				Msg("Compilare il campo: " + "Numero Licenza Taxi.");
				return;
			}
			if(clsDatiDevice.Basic_User == "")
			{
				Msg("Compilare il campo: " + "Utente.");
				return;
			}
			if(clsDatiDevice.Basic_Password == "")
			{
				Msg("Compilare il campo: " + "Password.");
				return;
			}

			// The click handler always resets the box to false, so it reads as checked only after
			// the timer has copied a true Basic_Privacy into it.
			if(!chkPrivacy.Checked)
			{
				Msg( "Per proseguire è neccessario accettere l'informativa sulla Privacy");
				return;
			}

			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.BasicReg, this);
		}

		/// <summary>
		/// The dialog cannot be dismissed by Back or by touching outside it, and the OK button's
		/// empty delegate just lets it close.
		/// </summary>
		void Msg( string Ext_Mess)
		{
			Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
			alert.SetTitle("TALVALIX");
			alert.SetMessage( Ext_Mess );
			alert.SetCancelable(false);
			alert.SetCanceledOnTouchOutside(false);
			alert.SetButton("OK", delegate {});
			alert.Show();
		}

		protected void btnRinuncia_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowBasicAccess, null);
			this.Finish();
		}

		/// <summary>
		/// Undoes the toggle the tap just made, then opens the privacy screen. The box is set
		/// afterwards by the timer from Basic_Privacy: after Accetta sets the flag, the next tick,
		/// within about 100 ms, checks it.
		/// </summary>
		protected void chkPrivacy_OnClick(object sender, EventArgs eventArgs)
		{
			this.chkPrivacy.Checked = false;
			StartActivity(typeof(zalnonixPrivacy));
		}


		/// <summary>
		/// Back is kept from base.OnKeyDown, so the default Back handling does not close this form.
		/// Power calls clsFunz.ExitApplication before the base handler runs.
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
		/// These are the same window flags as the login screen: full screen, display kept on, shown
		/// over the lock screen and dismissing it.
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

		protected override void OnDestroy() 
		{
			// The timer is stopped first so that no new tick runs RunOnUiThread or Finish on a
			// destroyed activity.
			Prv_oTimerClose.Stop();
			Prv_oTimerClose.Close();
			Prv_oTimerClose.Dispose();
			Prv_oTimerClose = null;
			base.OnDestroy();
		}


	}
}
