/*
 * Asks the user to confirm registration at the entry held in clsDatiDevice.POSTEGGIO_TEMP, which
 * must be non-null before OnCreate because its Descrizione is read there. Confirm queues
 * RegistrazioneAlPosteggio through clsDatiDevice.AddCommand, passing this activity, and then
 * finishes. Close and cancel finish without queueing anything. NoHistory keeps the screen out of
 * the back stack once it is left.
 */
using System;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

namespace talvalix
{
	[Activity(NoHistory = true, Label = "TalvaLix 8888", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar")]
	public class zalnonixRegPost : Activity
	{
		RelativeLayout rlFill;
        RelativeLayout rlTop;
		ImageButton imgClose;
		TextView txtTitolo;

		RelativeLayout rlPanel;

		TextView lblSpazio;
		TextView lblNomePosteggio;
		TextView lblPosVer;
		TextView lblSpazio2;
		Button btnConferma;
		Button btnAnnulla;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.RegistrazioneAlPosteggio);

			rlFill = base.FindViewById<RelativeLayout>(Resource.Id.main_rlFill);
            rlTop = base.FindViewById<RelativeLayout>(Resource.Id.main_rlTop);
			imgClose = base.FindViewById<ImageButton>(Resource.Id.main_imgClose);
			txtTitolo = base.FindViewById<TextView>(Resource.Id.main_txtTitolo);
			rlPanel = base.FindViewById<RelativeLayout>(Resource.Id.main_rlPanel);

			lblSpazio = base.FindViewById<TextView>(Resource.Id.main_lblSpazio);
			lblNomePosteggio = base.FindViewById<TextView>(Resource.Id.main_lblNomePosteggio);
			lblPosVer = base.FindViewById<TextView>(Resource.Id.main_lblPosVer);
			lblSpazio2 = base.FindViewById<TextView>(Resource.Id.main_lblSpazio2);
			btnConferma = base.FindViewById<Button>(Resource.Id.main_btnConferma);
			btnAnnulla = base.FindViewById<Button>(Resource.Id.main_btnAnnulla);

			// Fields are reassigned to the views clsResize returns, so the colours, texts and
			// handlers below apply to those.
			rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
			imgClose = clsResize.rImageButton(imgClose);
			txtTitolo = clsResize.rTextView(txtTitolo);
			rlPanel = clsResize.rPanelChild(rlPanel);
			lblSpazio = clsResize.rTextView(lblSpazio);
			lblNomePosteggio = clsResize.rTextView(lblNomePosteggio);
			lblPosVer = clsResize.rTextView(lblPosVer);
			lblSpazio2 = clsResize.rTextView(lblSpazio2);
			btnConferma = clsResize.rButton(btnConferma);
			btnAnnulla = clsResize.rButton(btnAnnulla);

            rlTop.SetBackgroundColor(Android.Graphics.Color.ParseColor("#4C9141"));
            imgClose.SetBackgroundColor(Android.Graphics.Color.ParseColor("#4C9141"));
            
            //Carico titolo
			txtTitolo.Text = "REGISTRAZIONE AL POSTEGGIO";

			//Carico -personalizzo base schermo
			imgClose.Click			+= new EventHandler(this.imgClose_OnClick);
			btnConferma.Click		+= new EventHandler(this.btnConferma_OnClick);
			// The confirm text is set in code, overriding whatever the layout holds.
			btnConferma.Text		= "CONFERMA REGISTRAZIONE";
			btnAnnulla.Click		+= new EventHandler(this.btnAnnulla_OnClick);

			lblNomePosteggio.Text	= clsDatiDevice.POSTEGGIO_TEMP.Descrizione;
			
			//Nascondo il flag di visualizzazione della verifica GPS
			if (clsDatiDevice._prPosizioneVerificata)
				this.lblPosVer.Visibility = ViewStates.Invisible;
			else
				this.lblPosVer.Visibility = ViewStates.Visible;

		}

		/// <summary>
		/// Key handling matches zalnonixMsgApp: Back returns false without reaching the base
		/// handler, and Power calls clsFunz.ExitApplication and still falls through to the base.
		/// </summary>
		public override bool OnKeyDown([Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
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

		/// <summary>
		/// These are the same window flags as zalnonixMsgApp except TurnScreenOn, and they are
		/// added before the base call.
		/// </summary>
		public override void OnAttachedToWindow()
		{
			//Abilitazione Full Screen
			Window.AddFlags(WindowManagerFlags.Fullscreen);

			//Schermo e luminosità sempre accesi
			Window.AddFlags(WindowManagerFlags.KeepScreenOn);
			Window.AddFlags(WindowManagerFlags.DismissKeyguard);
			Window.AddFlags(WindowManagerFlags.ShowWhenLocked);

			base.OnAttachedToWindow();
		}

		protected void imgClose_OnClick(Object sender, EventArgs eventArgs)
		{
			this.Finish();
		}


		/// <summary>
		/// zalnonixMsgApp passes null as AddCommand's second argument, but this passes the activity
		/// itself. Finish follows the call, so the command is queued before the screen closes.
		/// </summary>
		protected void btnConferma_OnClick(Object sender, EventArgs eventArgs)
		{
			//Passo il posteggio temporaneo in quello selezionato
			//=================================
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RegistrazioneAlPosteggio, this);
			this.Finish();
		}

		/// <summary>
		/// Cancel and close both finish without touching POSTEGGIO_TEMP or queueing anything.
		/// </summary>
		protected void btnAnnulla_OnClick(Object sender, EventArgs eventArgs)
		{
			this.Finish();
		}

	}
}
