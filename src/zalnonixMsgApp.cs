/*
 * Shows a full-screen message whose text, kind and follow-up command are read from static fields
 * of clsDatiDevice, so those fields must be set before the activity is created. OnCreate picks the
 * icon, title, rlTop colour and buttons by kind, then clears the kind. OK queues the pending
 * command through clsDatiDevice.AddCommand and resets it, while Cancel only resets it. Both clear
 * the shared display flags and finish. Info messages also close themselves through a repeating
 * timer, which OnDestroy tears down.
 */
using System;
using System.Timers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Media;
using System.Xml.Serialization;

namespace talvalix
{
	[Activity(Label = "TalvaLix 8888", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar")]
	public class zalnonixMsgApp : Activity
	{
		private Android.Widget.RelativeLayout rlFill;
        private Android.Widget.RelativeLayout rlTop;
        private Android.Widget.RelativeLayout rlPanel;
        private Android.Widget.RelativeLayout rlBottom;
        private Android.Widget.TextView txtTitolo;
		private Android.Widget.ImageView imgTipo;
        private Android.Widget.Button btnOk;
        private Android.Widget.Button btnAnnulla;
		private Android.Widget.TextView txtMessaggio;

		private Timer Prv_oTimerAutoClose;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            SetContentView(Resource.Layout.MsgApp);

            this.rlTop = base.FindViewById<RelativeLayout>(Resource.Id.main_rlTop);
			this.rlFill = base.FindViewById<RelativeLayout>(Resource.Id.main_rlFill);
			this.rlPanel = base.FindViewById<RelativeLayout>(Resource.Id.main_rlPanel);
			this.rlBottom = base.FindViewById<RelativeLayout>(Resource.Id.main_rlBottom);
			this.txtTitolo = base.FindViewById<TextView>(Resource.Id.main_txtTitolo);
			this.imgTipo = base.FindViewById<ImageView>(Resource.Id.main_imgTipo);
			this.txtMessaggio = base.FindViewById<TextView>(Resource.Id.main_txtMessaggio);
			this.btnOk = base.FindViewById<Button>(Resource.Id.main_btnOk);
			this.btnAnnulla = base.FindViewById<Button>(Resource.Id.main_btnAnnulla);

			// Each field is reassigned to the view clsResize returns, so all later accesses use
			// that returned view.
			this.rlFill = clsResize.rPanelMain(this.rlFill);
	        this.rlTop = clsResize.rPanelChild(this.rlTop);
	        this.rlPanel = clsResize.rPanelChild(this.rlPanel);
	        this.rlBottom = clsResize.rPanelChild(this.rlBottom);
			this.txtTitolo = clsResize.rTextView(this.txtTitolo);
			this.imgTipo = clsResize.rImageView(this.imgTipo);
			this.btnOk = clsResize.rButton(this.btnOk);
			this.btnAnnulla = clsResize.rButton(this.btnAnnulla);
			this.txtMessaggio = clsResize.rTextView(this.txtMessaggio);

			this.txtMessaggio.Text = clsDatiDevice._maMessaggio;
			
			this.btnOk.Click += new EventHandler(this.btnOk_OnClick);
            this.btnAnnulla.Click += new EventHandler(this.btnAnnulla_OnClick);

			// The kind is read only once. Unless it is set again, the reset at the end means a
			// later OnCreate matches no case, which leaves the layout's default buttons, title and
			// icon and starts no timer. Nessuno likewise matches no case.
			switch (clsDatiDevice._maTipoMessaggio)
			{
				case clsDatiDevice.En_TipoMessaggio.Info:
					this.btnOk.Visibility = Android.Views.ViewStates.Visible;
					this.btnAnnulla.Visibility = Android.Views.ViewStates.Invisible;
					
					this.imgTipo.SetImageResource(Resource.Drawable.info);

					this.txtTitolo.Text = "INFORMAZIONE";
					this.rlTop.SetBackgroundColor(Color.ParseColor("#4C9141"));

					// The interval is in milliseconds, so ticks come every 10 seconds. AutoReset
					// keeps them coming until OnDestroy, but only the first can find a pending
					// command, because btnOk_OnClick resets it to Nessuno.
					this.Prv_oTimerAutoClose = new System.Timers.Timer(10000);
					// Hook up the Elapsed event for the timer.
					this.Prv_oTimerAutoClose.Elapsed += new ElapsedEventHandler(OnTimerAutoClose);
					this.Prv_oTimerAutoClose.AutoReset = true;
					// Start the timer
					this.Prv_oTimerAutoClose.Start();

					break;

				case clsDatiDevice.En_TipoMessaggio.Question:
					this.btnOk.Visibility = Android.Views.ViewStates.Visible;
					this.btnAnnulla.Visibility = Android.Views.ViewStates.Visible;
					// OK keeps its layout text unless the pending command is
					// RegistrazioneAlPosteggio.
					if (clsDatiDevice._maComandoSuccessivo == clsDatiDevice.En_Comandi.RegistrazioneAlPosteggio)
						this.btnOk.Text = "PROCEDI";

					//Carico Logo - Titolo - Bottoni
					this.imgTipo.SetImageResource(Resource.Drawable.q);

					this.txtTitolo.Text = "DOMANDA";
					this.rlTop.SetBackgroundColor(Color.ParseColor("#F39F18"));
					break;

				case clsDatiDevice.En_TipoMessaggio.Error:
					this.btnOk.Visibility = Android.Views.ViewStates.Visible;
					// Error shows only OK and starts no timer, so it waits for a tap.
					this.btnAnnulla.Visibility = Android.Views.ViewStates.Invisible;
					
					//Carico Logo - Titolo - Bottoni
					this.imgTipo.SetImageResource(Resource.Drawable.attention);

					this.txtTitolo.Text = "ERRORE";
					this.rlTop.SetBackgroundColor(Color.ParseColor("#B32821"));
					break;
			}

			//RESET - Tipo da visualizzare
			clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Nessuno;
		}

		/// <summary>
		/// Back returns false without calling the base handler, so the base's default Back handling
		/// does not run here. Power calls clsFunz.ExitApplication and still passes the key to the
		/// base handler, and every other key goes straight to it.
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
		/// The flags go on before the base call. They make the message fill the screen, switch the
		/// display on and keep it on, and show it over the lock screen. The two registration
		/// screens omit TurnScreenOn.
		/// </summary>
		public override void OnAttachedToWindow()
		{
            //BLOCCO SETTING GLOBALI
            Window.AddFlags(WindowManagerFlags.Fullscreen);             //Full Screen

            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
			Window.AddFlags(WindowManagerFlags.DismissKeyguard);
			Window.AddFlags(WindowManagerFlags.TurnScreenOn);

			Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
			
			base.OnAttachedToWindow();
		}

		protected override void OnDestroy()
		{
			// The timer exists only for Info messages. Stop halts further ticks before Close and
			// Dispose release it.
			if (this.Prv_oTimerAutoClose != null)
			{
				this.Prv_oTimerAutoClose.Stop();
				this.Prv_oTimerAutoClose.Close();
				this.Prv_oTimerAutoClose.Dispose();
				this.Prv_oTimerAutoClose = null;
			}
			
			base.OnDestroy();
		}

		protected void btnOk_OnClick(Object sender, EventArgs eventArgs)
		{
			clsDatiDevice._ccMsgErrToRead_FromWebService = false;

			// Nessuno means there is no follow-up. Otherwise the command is queued with a null
			// second argument and then reset, so a repeated call queues nothing. For
			// RegistrazioneAlPosteggio, RegistrazioneAlPosteggioVerificaUltimaCorsa is cleared
			// before the command is queued.
			if (clsDatiDevice._maComandoSuccessivo != clsDatiDevice.En_Comandi.Nessuno)
			{
				if (clsDatiDevice._maComandoSuccessivo == clsDatiDevice.En_Comandi.RegistrazioneAlPosteggio)
					clsDatiDevice.RegistrazioneAlPosteggioVerificaUltimaCorsa = false;

				//Add Comando
				clsDatiDevice.AddCommand(clsDatiDevice._maComandoSuccessivo, null);
				clsDatiDevice._maComandoSuccessivo = clsDatiDevice.En_Comandi.Nessuno;
			}
			clsDatiDevice.Messaggio_ModalitaOffLine_InVisualizzazione = false;
			this.Finish();
		}

		protected void btnAnnulla_OnClick(Object sender, EventArgs eventArgs)
		{
			clsDatiDevice._ccMsgErrToRead_FromWebService = false;

			// Cancel discards the pending command without queueing it.
			clsDatiDevice._maComandoSuccessivo = clsDatiDevice.En_Comandi.Nessuno;
			clsDatiDevice.Messaggio_ModalitaOffLine_InVisualizzazione = false;
			this.Finish();
		}

		/// <summary>
		/// The auto-close path is OK's: it runs OK's handler on the UI thread, like a tap, so the two
		/// cannot both queue the command.
		/// </summary>
		private void OnTimerAutoClose(Object source, ElapsedEventArgs e)
		{
			RunOnUiThread(() => btnOk_OnClick(this, EventArgs.Empty));
		}
	}
}
