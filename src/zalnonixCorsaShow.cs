using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using System;
using System.Timers;
using AlertDialog = Android.App.AlertDialog;
using System.Collections.Generic;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
	/// <summary>
	/// Current ride (DATI_CORSA), shown as one card of zalnonixCorsaCardAdapter. Opened by the
	/// main screen's ShowCorsa command, which comes after a ride is received, answered or asked
	/// for again (last ride), and when the ride menu or the ride info is closed.
	/// While CORSA_IN_ACCETTAZIONE the card is reduced and the only way on is the answer screen
	/// with the countdown (zalnonixCorsaDisponibile). Otherwise the buttons follow the ride:
	/// a ride still to be confirmed can be accepted or proposed again in assignment, a confirmed
	/// ride has the ride menu (zalnonixCorsaM) and the relaunch; the navigator is there for both.
	/// NoHistory: every screen opened from here (menu, info, waiting screen) reopens the ride with
	/// ShowCorsa, so no copy is kept below them.
	/// </summary>
	[Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.Landscape)]
	public class zalnonixCorsaShow : Activity
	{
		private List<clsDatiDevice.Corsa> ListaCorsa = new List<clsDatiDevice.Corsa>();

		RelativeLayout rlFill;
		RelativeLayout rlTop;

		ImageButton imgClose;

		TextView txtTitolo;

		RelativeLayout rlPanel;

		ListView lstCorsa;

		RelativeLayout rlBottom;

		Button btnRispondi;
		Button btnAccetta;
		Button btnRiproponi;
		Button btnAzioni;
		Button btnRilancia;
		Button btnNavigatore;

		/// <summary>
		/// Read once in OnCreate: btnRispondi clears the global flag before the screen closes.
		/// </summary>
		bool Prv_InAccettazione = false;

		System.Timers.Timer Prv_oTimer;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.zalnonixCorsaShow);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);

			imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);

			txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

			rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

			lstCorsa = FindViewById<ListView>(Resource.Id.lstCorsa);

			rlBottom = FindViewById<RelativeLayout>(Resource.Id.rlBottom);

			btnRispondi = FindViewById<Button>(Resource.Id.btnRispondi);
			btnAccetta = FindViewById<Button>(Resource.Id.btnAccetta);
			btnRiproponi = FindViewById<Button>(Resource.Id.btnRiproponi);
			btnAzioni = FindViewById<Button>(Resource.Id.btnAzioni);
			btnRilancia = FindViewById<Button>(Resource.Id.btnRilancia);
			btnNavigatore = FindViewById<Button>(Resource.Id.btnNavigatore);

			rlFill = clsResize.rPanelMain(rlFill);
			rlTop = clsResize.rPanelChild(rlTop);

			imgClose = clsResize.rImageButton(imgClose);

			txtTitolo = clsResize.rTextView(txtTitolo);

			rlPanel = clsResize.rPanelChild(rlPanel);
			lstCorsa = clsResize.rListView(lstCorsa);

			rlBottom = clsResize.rPanelChild(rlBottom);

			btnRispondi = clsResize.rButton(btnRispondi);
			btnAccetta = clsResize.rButton(btnAccetta);
			btnRiproponi = clsResize.rButton(btnRiproponi);
			btnAzioni = clsResize.rButton(btnAzioni);
			btnRilancia = clsResize.rButton(btnRilancia);
			btnNavigatore = clsResize.rButton(btnNavigatore);

			// ** Click
			imgClose.Click += new System.EventHandler(imgClose_OnClick);

			btnRispondi.Click += new System.EventHandler(btnRispondi_OnClick);
			btnAccetta.Click += new System.EventHandler(btnAccetta_OnClick);
			btnRiproponi.Click += new System.EventHandler(btnRiproponi_OnClick);
			btnAzioni.Click += new System.EventHandler(btnAzioni_OnClick);
			btnRilancia.Click += new System.EventHandler(btnRilancia_OnClick);
			btnNavigatore.Click += new System.EventHandler(btnNavigatore_OnClick);

			btnRispondi.Text = "ACCETTA / RIFIUTA";
			btnAccetta.Text = "ACCETTA";
			btnRiproponi.Text = "RIPROPONI";
			btnAzioni.Text = "AZIONI CORSA";
			btnRilancia.Text = "RILANCIA";
			btnNavigatore.Text = "NAVIGATORE";

			// **************************************************
			// ** CARICAMENTO DATI
			Prv_InAccettazione = clsDatiDevice.CORSA_IN_ACCETTAZIONE;

			if (Prv_InAccettazione)
				txtTitolo.Text = "CORSA IN ASSEGNAZIONE";
			else
				txtTitolo.Text = "CORSA " + clsDatiDevice.DATI_CORSA.IDCorsa;

			// The list always holds exactly one card, the current ride. The adapter reads
			// CORSA_IN_ACCETTAZIONE itself for the reduced card.
			ListaCorsa.Add(clsDatiDevice.DATI_CORSA);

			lstCorsa.Adapter = new zalnonixCorsaCardAdapter(this, ListaCorsa);
			lstCorsa.ItemClick += OnListItemClick;

			// IsMyCorsa is -1 after _GetCorsa ("not yet determined") and 1 after _GetLastCorsa.
			// The check is asked for once, without the waiting screen, and only while connected:
			// queued offline it would only raise the "command refused" message. During acceptance
			// the answer goes through the countdown screen, so no check is made.
			if (!Prv_InAccettazione)
			{
				if (clsDatiDevice.IsMyCorsa == -1 && clsDatiDevice._ccConnesso)
				{
					clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.IsMyCorsa);
				}
			}

			AggiornaPulsanti();

			// The answer to IsMyCorsa arrives later, so the buttons are refreshed once a second.
			Prv_oTimer = new System.Timers.Timer(1000);
			Prv_oTimer.Elapsed += OnTimer;
			Prv_oTimer.AutoReset = true;
			Prv_oTimer.Start();
		}

		void OnTimer(Object source, ElapsedEventArgs e)
		{
			RunOnUiThread(() =>
			{
				AggiornaPulsanti();
			});
		}

		/// <summary>
		/// Which buttons the ride state allows:
		/// - in acceptance (CORSA_IN_ACCETTAZIONE): only ACCETTA / RIFIUTA, and no close, since
		///   the offer must be answered;
		/// - ride still to be confirmed (DATI_CORSA.CorsaDaConfermare, cleared by the server's "1"
		///   to an acceptance): ACCETTA (AccettataGiaAssegnata) and RIPROPONI (Riproponi);
		/// - confirmed ride: AZIONI CORSA (zalnonixCorsaM) and RILANCIA (RilanciaCorsa);
		/// - NAVIGATORE whenever the ride is not in acceptance.
		/// When the centre answers IsMyCorsa with "not mine" (2), the buttons that act on the
		/// ride as the driver's own are hidden.
		/// </summary>
		private void AggiornaPulsanti()
		{
			bool L_Mia = (clsDatiDevice.IsMyCorsa != 2);
			bool L_DaConfermare = clsDatiDevice.DATI_CORSA.CorsaDaConfermare;

			imgClose.Visibility = Prv_InAccettazione ? ViewStates.Invisible : ViewStates.Visible;

			btnRispondi.Visibility = Prv_InAccettazione ? ViewStates.Visible : ViewStates.Invisible;

			btnAccetta.Visibility = (!Prv_InAccettazione && L_DaConfermare && L_Mia) ? ViewStates.Visible : ViewStates.Invisible;
			btnRiproponi.Visibility = (!Prv_InAccettazione && L_DaConfermare && L_Mia) ? ViewStates.Visible : ViewStates.Invisible;

			btnAzioni.Visibility = (!Prv_InAccettazione && !L_DaConfermare && L_Mia) ? ViewStates.Visible : ViewStates.Invisible;
			btnRilancia.Visibility = (!Prv_InAccettazione && !L_DaConfermare && L_Mia) ? ViewStates.Visible : ViewStates.Invisible;

			btnNavigatore.Visibility = (!Prv_InAccettazione) ? ViewStates.Visible : ViewStates.Invisible;
		}

		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			switch (keyCode)
			{
				case Keycode.Back:
					{
						return false;
					}
				case Keycode.Power:
					{
						clsFunz.ExitApplication(this);
					}
					break;
			}

			return base.OnKeyDown(keyCode, e);
		}

		public override void OnAttachedToWindow()
		{
			this.Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard);
			base.OnAttachedToWindow();
		}

		protected override void OnDestroy()
		{
			if (Prv_oTimer != null)
			{
				Prv_oTimer.Stop();
				Prv_oTimer.Close();
				Prv_oTimer.Dispose();
				Prv_oTimer = null;
			}

			base.OnDestroy();
		}

		protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
		}

		protected void imgClose_OnClick(object sender, EventArgs eventArgs)
		{
			Finish();
		}

		/// <summary>
		/// Ride in acceptance: the answer is given on zalnonixCorsaDisponibile (countdown with
		/// ring, accept / refuse, automatic refusal). The acceptance view ends here, so a later
		/// ShowCorsa shows the full card again.
		/// </summary>
		protected void btnRispondi_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.CORSA_IN_ACCETTAZIONE = false;
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowCorsaDisponibile);
			Finish();
		}

		/// <summary>
		/// Confirms a ride already assigned to this taxi. The server's answer comes back as a
		/// message followed by ShowCorsa.
		/// </summary>
		protected void btnAccetta_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaAccettataGiaAssegnata, this);
			Finish();
		}

		/// <summary>
		/// Hands the ride still to be confirmed back to be proposed again in assignment. The
		/// answer has no follow-up in SetCorsaAnswerTimeCompleted, so the screen just closes.
		/// </summary>
		protected void btnRiproponi_OnClick(object sender, EventArgs eventArgs)
		{
			AlertDialog builder = new AlertDialog.Builder(this).Create();
			builder.SetTitle("TALVALIX");
			builder.SetMessage("Sicuri di riproporre la corsa in assegnazione?");
			builder.SetCancelable(false);
			builder.SetCanceledOnTouchOutside(false);
			builder.SetButton("SI", (a, e) =>
			{
				clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaRiproponiInAssegnazione, this);
				Finish();
			});
			builder.SetButton2("ANNULLA", (a, e) =>
			{
				return;
			});
			builder.Show();
			return;
		}

		/// <summary>
		/// Ride menu (pickup confirmed / missed / remind the customer / stand priority). Its close
		/// queues ShowCorsa, which reopens this screen.
		/// </summary>
		protected void btnAzioni_OnClick(object sender, EventArgs eventArgs)
		{
			StartActivity(typeof(zalnonixCorsaM));
		}

		/// <summary>
		/// Relaunches the accepted ride. On "1" the centre takes it back ("Corsa Rilanciata!") and
		/// the last ride is reloaded; on 50-53 the relaunch is refused with its sound.
		/// </summary>
		protected void btnRilancia_OnClick(object sender, EventArgs eventArgs)
		{
			AlertDialog builder = new AlertDialog.Builder(this).Create();
			builder.SetTitle("TALVALIX");
			builder.SetMessage("Sicuri di rilanciare la corsa?");
			builder.SetCancelable(false);
			builder.SetCanceledOnTouchOutside(false);
			builder.SetButton("SI", (a, e) =>
			{
				clsDatiDevice.TipoRilancio = En_TipoRilancio.Rilancio;
				clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RilanciaCorsa, this);
				Finish();
			});
			builder.SetButton2("ANNULLA", (a, e) =>
			{
				return;
			});
			builder.Show();
			return;
		}

		/// <summary>
		/// Navigator to the ride's point. A ride without coordinates (0, 0 as left by InitCorsa)
		/// only opens the navigator; otherwise the route to the point is started. The main screen
		/// runs both commands through clsNavigator.
		/// </summary>
		protected void btnNavigatore_OnClick(object sender, EventArgs eventArgs)
		{
			clsNavigator._Latitudine = clsDatiDevice.DATI_CORSA.Latitudine;
			clsNavigator._Longitudine = clsDatiDevice.DATI_CORSA.Longitudine;

			if ((clsDatiDevice.DATI_CORSA.Latitudine == 0) && (clsDatiDevice.DATI_CORSA.Longitudine == 0))
				clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NavigatorShow);
			else
				clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NavigatorStartDrive);
		}
	}
}
