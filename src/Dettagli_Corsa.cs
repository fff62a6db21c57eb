/*
 * Android screens that show data read from the static clsDatiDevice fields and answer the user's
 * choice by queuing a command with clsDatiDevice.AddCommand, mostly followed by Finish. The offer
 * screen runs a one-second System.Timers.Timer whose ticks are counted on a pool thread, while
 * every view change is posted back to the UI thread. The list and amount screens copy
 * clsDatiDevice data into lists that adapters turn into cards. The amount card adapter parses the
 * typed amount into clsDatiDevice.ImportoCorsa before it asks for confirmation, so SetCorsaImporto
 * is queued only after a positive amount has been stored. The menu sets clsDatiDevice.NextCommand
 * before it queues each fetch command.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Content.PM;
using Android.Telephony;
using Android.Media;
using System;
using System.IO;
using System.Drawing;
using System.Timers;
using AlertDialog = Android.App.AlertDialog;
using System.Collections.Generic;
using Android.Graphics;
using System.Threading;

namespace talvalix
{
	/// <summary>
	/// Ends in one of three ways, each queuing its own command and closing the screen: Conferma, a
	/// confirmed Annulla, or the countdown running out.
	/// </summary>
	[Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = false, ScreenOrientation = ScreenOrientation.Landscape)]
	public class zalnonixCorsaDisponibile : Activity
	{
		/// <summary>
		/// Ticks left, lowered by one each second in OnTimer; it starts at 11 times Prv_Multiple.
		/// </summary>
		int Prv_Count = 0;
		/// <summary>
		/// Ticks per label step: 6 with the ring option, else 1. The ten labels therefore vanish
		/// one per step over roughly eleven steps.
		/// </summary>
		int Prv_Multiple = 0;

		RelativeLayout rlFill;
		RelativeLayout rlTop;

		TextView txtTitolo;

		RelativeLayout rlPanel;

		TextView lblT1;
		TextView lblT2;
		TextView lblT3;
		TextView lblT4;
		TextView lblT5;
		TextView lblT6;
		TextView lblT7;
		TextView lblT8;
		TextView lblT9;
		TextView lblT10;
		TextView lblSpazio;
		TextView lblStep;
		TextView lblSpazio2;

		Button btnConferma;
		Button btnAnnulla;

		System.Timers.Timer Prv_oTimer;
		MediaPlayer _playerCorsaCountDown;

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a pool thread, so the decrement happens here and
		/// every view change goes through RunOnUiThread.
		/// </summary>
		void OnTimer(Object source, ElapsedEventArgs e)
		{
			Prv_Count--;

			RunOnUiThread(() =>
			{
				// Label k stays visible while the count is above k steps. With multiple 1, the
				// first tick leaves count 10, so lblT10 hides (10 > 10 is false) and lblT1..lblT9
				// remain. With multiple 6, one label hides every six ticks.
				lblT1.Visibility = (Prv_Count > 1 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT2.Visibility = (Prv_Count > 2 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT3.Visibility = (Prv_Count > 3 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT4.Visibility = (Prv_Count > 4 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT5.Visibility = (Prv_Count > 5 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT6.Visibility = (Prv_Count > 6 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT7.Visibility = (Prv_Count > 7 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT8.Visibility = (Prv_Count > 8 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT9.Visibility = (Prv_Count > 9 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;
				lblT10.Visibility = (Prv_Count > 10 * Prv_Multiple) ? ViewStates.Visible : ViewStates.Invisible;

				// Start is called on every tick above the last step; calling Start on a player
				// that has finished plays the sound again from the beginning.
				if (Prv_Count > Prv_Multiple)
				{
					if (_playerCorsaCountDown != null)
					{
						_playerCorsaCountDown.Start();
					}
				}
				else
				{
					// The last step is count <= multiple, reached at tick 10 with multiple 1 and
					// tick 60 with multiple 6. From then on the sound stops and both buttons are
					// hidden, so the offer can no longer be answered.
					if (_playerCorsaCountDown != null)
					{
						_playerCorsaCountDown.Stop();
					}
					lblStep.Text = "Rifiuto Automatico Corsa.";
					btnConferma.Visibility = ViewStates.Invisible;
					btnAnnulla.Visibility = ViewStates.Invisible;
				}

				// Closes when count < multiple - 1, that is count -1 (tick 12) with multiple 1 or
				// count 4 (tick 62) with multiple 6, so the automatic-rejection message stays
				// visible for two ticks first. The timer is stopped before queuing so later ticks
				// don't reach this branch again.
				if (Prv_Count < (Prv_Multiple - 1))
				{
					Prv_oTimer.Stop();
					clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaRifiutataTimeOut, this);
					Finish();
				}
			});
		}

		/// <summary>
		/// The timer starts last, so OnTimer only runs after every label, button and the player
		/// have been assigned.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.CorsaDisponibile);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);

			txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

			rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);

			lblT1 = FindViewById<TextView>(Resource.Id.lblT1);
			lblT2 = FindViewById<TextView>(Resource.Id.lblT2);
			lblT3 = FindViewById<TextView>(Resource.Id.lblT3);
			lblT4 = FindViewById<TextView>(Resource.Id.lblT4);
			lblT5 = FindViewById<TextView>(Resource.Id.lblT5);
			lblT6 = FindViewById<TextView>(Resource.Id.lblT6);
			lblT7 = FindViewById<TextView>(Resource.Id.lblT7);
			lblT8 = FindViewById<TextView>(Resource.Id.lblT8);
			lblT9 = FindViewById<TextView>(Resource.Id.lblT9);
			lblT10 = FindViewById<TextView>(Resource.Id.lblT10);
			lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);
			lblStep = FindViewById<TextView>(Resource.Id.lblStep);
			lblSpazio2 = FindViewById<TextView>(Resource.Id.lblSpazio2);
			btnConferma = FindViewById<Button>(Resource.Id.btnConferma);
			btnAnnulla = FindViewById<Button>(Resource.Id.btnAnnulla);

			// Each clsResize call returns the control it adjusts, and the result is stored back in
			// the field.
			rlFill = clsResize.rPanelMain(rlFill);
			rlTop = clsResize.rPanelChild(rlTop);

			txtTitolo = clsResize.rTextView(txtTitolo);

			rlPanel = clsResize.rPanelChild(rlPanel);

			lblSpazio = clsResize.rTextView(lblSpazio);
			lblStep = clsResize.rTextView(lblStep);

			lblT1 = clsResize.rTextView(lblT1);
			lblT2 = clsResize.rTextView(lblT2);
			lblT3 = clsResize.rTextView(lblT3);
			lblT4 = clsResize.rTextView(lblT4);
			lblT5 = clsResize.rTextView(lblT5);
			lblT6 = clsResize.rTextView(lblT6);
			lblT7 = clsResize.rTextView(lblT7);
			lblT8 = clsResize.rTextView(lblT8);
			lblT9 = clsResize.rTextView(lblT9);
			lblT10 = clsResize.rTextView(lblT10);
			lblSpazio2 = clsResize.rTextView(lblSpazio2);

			btnConferma = clsResize.rButton(btnConferma);
			btnAnnulla = clsResize.rButton(btnAnnulla);

			// **************************************************
			// ** CARICAMENTO DATI
			lblStep.Text = clsDatiDevice.DATI_CORSA.StepEvasione;

			btnConferma.Click += new System.EventHandler(btnConferma_OnClick);
			btnAnnulla.Click += new System.EventHandler(btnAnnulla_OnClick);

			// ** Sound Ring
			if (clsDatiDevice._atAvvisoSelezionato)
			{
				// With the ring option the count is 66 ticks in 6-tick steps; otherwise it is 11
				// ticks in 1-tick steps.
				Prv_Count = 6 * 11;
				Prv_Multiple = 6;
			}
			else
			{
				Prv_Count = 11;
				Prv_Multiple = 1;
			}

			// MediaPlayer.Create returns null when the resource can't be prepared, which is why
			// every use checks for null.
			_playerCorsaCountDown = MediaPlayer.Create(this, Resource.Raw.kharing);

			// Fires every 1000 ms; AutoReset keeps it repeating until Stop is called.
			Prv_oTimer = new System.Timers.Timer(1000);
			// Hook up the Elapsed event for the timer. 
			Prv_oTimer.Elapsed += OnTimer;
			Prv_oTimer.AutoReset = true;
			Prv_oTimer.Start();
		}

		/// <summary>
		/// Back returns false without calling base, so the default Back handling never closes the
		/// screen. Power calls clsFunz.ExitApplication and then falls through to base.
		/// </summary>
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
			// Lets the screen appear over the lock screen, wake the display and stay on while the
			// countdown runs. TurnScreenOn is set only on this screen.
			this.Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard | WindowManagerFlags.TurnScreenOn);
			base.OnAttachedToWindow();
		}

		/// <summary>
		/// Releases the player and the timer when the activity goes away, whichever path closed it.
		/// </summary>
		protected override void OnDestroy()
		{
			if (_playerCorsaCountDown != null)
			{
				_playerCorsaCountDown.Stop();
				_playerCorsaCountDown.Dispose();
				_playerCorsaCountDown = null;
			}

			Prv_oTimer.Stop();
			Prv_oTimer.Close();
			Prv_oTimer.Dispose();
			Prv_oTimer = null;

			base.OnDestroy();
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
		/// Stopping the player and the timer first keeps later ticks from queuing the timeout
		/// command as well as the acceptance.
		/// </summary>
		protected void btnConferma_OnClick(object sender, EventArgs eventArgs)
		{
			if (_playerCorsaCountDown != null)
			{
				_playerCorsaCountDown.Stop();
			}
			if (Prv_oTimer != null)
			{
				Prv_oTimer.Stop();
			}

			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaAccettataInAssegnazione, this);
			Finish();
		}

		/// <summary>
		/// The timer keeps running while this dialog is open, so the countdown can time out and
		/// close the screen before SI is pressed. Back and outside touches can't dismiss the
		/// dialog; only its two buttons can.
		/// </summary>
		protected void btnAnnulla_OnClick(object sender, EventArgs eventArgs)
		{
			AlertDialog builder = new AlertDialog.Builder(this).Create();
			builder.SetTitle("TALVALIX");
			builder.SetMessage("Sicuri di rifiutare la corsa?");
			builder.SetCancelable(false);
			builder.SetCanceledOnTouchOutside(false);
			builder.SetButton("SI", (a, e) =>
			{
				if (_playerCorsaCountDown != null)
				{
					_playerCorsaCountDown.Stop();
				}
				if (Prv_oTimer != null)
				{
					Prv_oTimer.Stop();
				}

				clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaRifiutataVolontariamente, this);
				Finish();
			});
			// Only closes the dialog; the countdown goes on.
			builder.SetButton2("ANNULLA", (a, e) =>
			{
				return;
			});
			builder.Show();
			return;

		}
	}

	// RICERCA CORSA **************************************************************************

	[Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = false, ScreenOrientation = ScreenOrientation.Landscape)]
	public class zalnonixCorsaElencoShow : Activity
	{
		/// <summary>
		/// Receives a copy of each element of ARRAY_DATI_CORSA for the card adapter; it stays empty
		/// when the array is null.
		/// </summary>
		private List<clsDatiDevice.Corsa> ListaCorsa = new List<clsDatiDevice.Corsa>();

		RelativeLayout rlFill;
		RelativeLayout rlTop;

		ImageButton imgClose;

		TextView txtTitolo;

		RelativeLayout rlPanel;
		TextView lblSpazio;

		ListView lstCorsa;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.CorsaElencoShow);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);

			imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);

			txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

			rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
			lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);

			lstCorsa = FindViewById<ListView>(Resource.Id.lstCorsa);

			// Gives the header label a fixed height of 50 and its background before clsResize
			// adjusts it.
			lblSpazio.LayoutParameters.Height = 50;
			lblSpazio.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.ListHeaderBackgroundCorsa));

			rlFill = clsResize.rPanelMain(rlFill);
			rlTop = clsResize.rPanelChild(rlTop);

			imgClose = clsResize.rImageButton(imgClose);

			txtTitolo = clsResize.rTextView(txtTitolo);

			rlPanel = clsResize.rPanelChild(rlPanel);
			lblSpazio = clsResize.rTextView(lblSpazio);
			lstCorsa = clsResize.rListView(lstCorsa);

			// ** Click
			imgClose.Click += new System.EventHandler(imgClose_OnClick);

			// **************************************************
			// ** CARICAMENTO DATI
			if (clsDatiDevice.ARRAY_DATI_CORSA != null)
			{
				clsDatiDevice.Corsa Corsa;

				// For three elements the header reads "3 CORSE TROVATE". An empty array gives "0
				// CORSE TROVATE"; the "NESSUNA" text appears only when the array is null.
				for (int i = 0; i < clsDatiDevice.ARRAY_DATI_CORSA.Length; i++)
				{
					Corsa = clsDatiDevice.ARRAY_DATI_CORSA[i];
					ListaCorsa.Add(Corsa);
				}
				lblSpazio.Text = clsDatiDevice.ARRAY_DATI_CORSA.Length.ToString() + " CORSE TROVATE";
			}
			else
			{
				lblSpazio.Text = "NESSUNA CORSA TROVATA";
			}

			// Fetches the list view by id again, replacing the reference returned by
			// clsResize.rListView before the adapter is attached.
			lstCorsa = FindViewById<ListView>(Resource.Id.lstCorsa);

			lstCorsa.Adapter = new zalnonixCorsaCardAdapter(this, ListaCorsa);
			lstCorsa.ItemClick += OnListItemClick;
		}

		/// <summary>
		/// Same key handling as the offer screen: Back is swallowed, Power exits through clsFunz.
		/// </summary>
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
			// Same window flags as the offer screen, except TurnScreenOn.
			this.Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn | WindowManagerFlags.ShowWhenLocked | WindowManagerFlags.DismissKeyguard);
			base.OnAttachedToWindow();
		}

		/// <summary>
		/// Row taps do nothing.
		/// </summary>
		protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Queues the main menu command without a context, then closes this screen.
		/// </summary>
		protected void imgClose_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowMenu, null);
			Finish();
		}
	}

	/// <summary>
	/// Shows each item as a card with an editable amount and a send button. The control fields hold
	/// only the most recently bound card, and _ImportoText is shared by every card, so a send acts
	/// on whatever amount text was edited last.
	/// </summary>
	public class zalnonixCorsaImportoCardAdapter : BaseAdapter<clsDatiDevice.Corsa>
	{
		RelativeLayout rlFill;
		RelativeLayout rlPanel;

		TextView lblData;
		TextView txtData;

		TextView lblIDCorsa;
		TextView txtIDCorsa;

		TextView lblIndirizzo;
		TextView txtIndirizzo;

		TextView lblCliente;
		TextView txtCliente;

		TextView lblImporto;

		EditText mskImporto;

		Button btnInvia;

		private List<clsDatiDevice.Corsa> items;
		private Activity context;

		/// <summary>
		/// Stays null until an amount field fires AfterTextChanged; after that it holds the latest
		/// text typed in any card.
		/// </summary>
		String _ImportoText;

		public zalnonixCorsaImportoCardAdapter(Activity context, List<clsDatiDevice.Corsa> items)
		{
			this.context = context;
			this.items = items;
		}

		/// <summary>
		/// Rows have no ids of their own; the position serves as the id.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// Inflates a layout only when no recycled view is passed in. Resizing happens only for
		/// freshly inflated views, so a recycled card isn't resized a second time.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = items[position];

			bool bNew = false;

			View view = convertView;
			if (view == null)
			{
				view = context.LayoutInflater.Inflate(Resource.Layout.CorsaImportoCardView, null);
				bNew = true;
			}

			rlFill = view.FindViewById<RelativeLayout>(Resource.Id.rlFill);
			rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);

			lblData = view.FindViewById<TextView>(Resource.Id.lblData);
			txtData = view.FindViewById<TextView>(Resource.Id.txtData);

			lblIDCorsa = view.FindViewById<TextView>(Resource.Id.lblIDCorsa);
			txtIDCorsa = view.FindViewById<TextView>(Resource.Id.txtIDCorsa);

			lblIndirizzo = view.FindViewById<TextView>(Resource.Id.lblIndirizzo);
			txtIndirizzo = view.FindViewById<TextView>(Resource.Id.txtIndirizzo);

			lblCliente = view.FindViewById<TextView>(Resource.Id.lblCliente);
			txtCliente = view.FindViewById<TextView>(Resource.Id.txtCliente);

			lblImporto = view.FindViewById<TextView>(Resource.Id.lblImporto);

			mskImporto = view.FindViewById<EditText>(Resource.Id.mskImporto);

			btnInvia = view.FindViewById<Button>(Resource.Id.btnInvia);

			if (bNew)
			{
				// **************************************************
				// ** RIDIMENSIONAMENTO CONTROLLI
				rlPanel = clsResize.rPanelChild(rlPanel);

				lblData = clsResize.rTextView(lblData);
				txtData = clsResize.rTextView(txtData);

				lblIDCorsa = clsResize.rTextView(lblIDCorsa);
				txtIDCorsa = clsResize.rTextView(txtIDCorsa);

				lblIndirizzo = clsResize.rTextView(lblIndirizzo);
				txtIndirizzo = clsResize.rTextView(txtIndirizzo);

				lblCliente = clsResize.rTextView(lblCliente);
				txtCliente = clsResize.rTextView(txtCliente);

				lblImporto = clsResize.rTextView(lblImporto);

				mskImporto = clsResize.rEditText(mskImporto);

				btnInvia = clsResize.rButton(btnInvia);
			}

			// **************************************************
			// ** CARICAMENTO DATI

			txtIDCorsa.Text = item.IDCorsa;
			txtData.Text = item.Data;
			txtIndirizzo.Text = item.Citta + "\n" + item.Indirizzo;
			txtCliente.Text = item.Cliente;

			// Removing the handler before adding it leaves a recycled view with exactly one
			// subscription, so one tap opens one dialog.
			btnInvia.Click -= new System.EventHandler(btnInvia_OnClick);
			btnInvia.Click += new System.EventHandler(btnInvia_OnClick);

			// ToString uses the phone's current culture, so the decimal mark can be a comma or a
			// dot.
			mskImporto.Text = item.Importo.ToString();

			// For text of six or more characters that contains a comma, the last two characters
			// are dropped: "12,5000" becomes "12,50". Text without a comma is left as it is.
			if (mskImporto.Text.Length >= 6)
			{
				if (mskImporto.Text.IndexOf(",") != -1)
				{

					mskImporto.Text = mskImporto.Text.Substring(0, mskImporto.Text.Length - 2);
				}
			}

			// Same remove-then-add pattern, so edits on a recycled card update _ImportoText only
			// once.
			mskImporto.AfterTextChanged -= new System.EventHandler<Android.Text.AfterTextChangedEventArgs>(mskImporto_AfterTextChanged);
			mskImporto.AfterTextChanged += new System.EventHandler<Android.Text.AfterTextChangedEventArgs>(mskImporto_AfterTextChanged);

			return view;
		}

		protected void mskImporto_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
		{
			_ImportoText = ((EditText)sender).Text;
		}

		/// <summary>
		/// If the amount was never edited, _ImportoText is null, Convert.ToDecimal returns 0 and
		/// nothing happens. Zero or negative amounts also return. Unparseable text throws and is
		/// swallowed by the catch, so nothing is shown either way.
		/// </summary>
		protected void btnInvia_OnClick(object sender, EventArgs eventArgs)
		{
			// ** Se non c'e' stato cambiamento ritorno
			try
			{
				// This check parses with the phone's current culture. The stored value below is
				// parsed as it-IT after the dots are handled.
				if (Convert.ToDecimal(_ImportoText) <= Decimal.Zero)
					return;

				// ** Memorizzo i dati modificati

				// A dot is read as the decimal comma, or as a thousands mark when the text has a
				// comma ("1.234,50"); the comma is the decimal mark whatever the phone's language.
				clsDatiDevice.ImportoCorsa = Convert.ToDecimal(_ImportoText.Replace(".", _ImportoText.Contains(",") ? "" : ","), new System.Globalization.CultureInfo("it-IT"));
			}
			catch
			{
				return;
			}

			// ImportoCorsa is already set at this point, so choosing ANNULLA leaves the new value
			// stored without queuing anything.
			AlertDialog builder = new AlertDialog.Builder(this.context).Create();
			builder.SetTitle("CONFERMA");
			builder.SetMessage("Conferma l'invio dell'importo?");
			builder.SetCancelable(false);
			builder.SetCanceledOnTouchOutside(false);
			builder.SetButton("SI", (a, e) =>
			{
				ConfermaInvio();
			});
			builder.SetButton2("ANNULLA", (a, e) =>
			{
				return;
			});
			builder.Show();
			return;
		}

		/// <summary>
		/// Runs only after btnInvia_OnClick has stored a positive amount in ImportoCorsa and SI has
		/// been pressed.
		/// </summary>
		private void ConfermaInvio()
		{
			// ** Invio Corsa
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCorsaImporto, this.context);
		}

		/// <summary>
		/// Returns the item at the position, as the list view binds it.
		/// </summary>
		public override clsDatiDevice.Corsa this[int position]
		{
			get
			{
				return items[position];
			}
		}
	}

	/// <summary>
	/// NoHistory is true, so this menu is dropped from the back stack once another screen covers
	/// it. That is why the buttons below never call Finish.
	/// </summary>
	[Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.Landscape)]
	public class zalnonixCorsaImportoMenu : Activity
	{
		RelativeLayout rlFill;
		RelativeLayout rlTop;

		ImageButton imgClose;

		TextView txtTitolo;

		RelativeLayout rlPanel;
		TextView lblSpazio;

		Button btnCreditiMaturati;
		Button btnCreditiNonMaturati;

		Button btnComunica;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.CorsaImportoMenu);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);

			imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);

			txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

			rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
			lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);

			btnCreditiMaturati = FindViewById<Button>(Resource.Id.btnCreditiMaturati);
			btnCreditiNonMaturati = FindViewById<Button>(Resource.Id.btnCreditiNonMaturati);

			btnComunica = FindViewById<Button>(Resource.Id.btnComunica);

			rlFill = clsResize.rPanelMain(rlFill);
			rlTop = clsResize.rPanelChild(rlTop);

			imgClose = clsResize.rImageButton(imgClose);

			txtTitolo = clsResize.rTextView(txtTitolo);

			rlPanel = clsResize.rPanelChild(rlPanel);
			lblSpazio = clsResize.rTextView(lblSpazio);

			btnCreditiMaturati = clsResize.rButton(btnCreditiMaturati);
			btnCreditiNonMaturati = clsResize.rButton(btnCreditiNonMaturati);

			btnComunica = clsResize.rButton(btnComunica);

			// ** Click
			imgClose.Click += new System.EventHandler(imgClose_OnClick);

			btnCreditiMaturati.Click += new System.EventHandler(btnCreditiMaturati_OnClick);
			btnCreditiNonMaturati.Click += new System.EventHandler(btnCreditiNonMaturati_OnClick);

			btnComunica.Click += new System.EventHandler(btnComunica_OnClick);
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

		/// <summary>
		/// Queues the main menu without a context, then closes.
		/// </summary>
		protected void imgClose_OnClick(object sender, EventArgs eventArgs)
		{
			// ** Back To Main Menu
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowMenu, null);
			Finish();
		}

		/// <summary>
		/// NextCommand is set before the fetch command is queued, so it is already in place when
		/// that command is handled; here it points back to this menu.
		/// </summary>
		protected void btnCreditiMaturati_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.NextCommand = clsDatiDevice.En_Comandi.ShowMenuCorsaImporto;
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetRimborsiSedeCreditiMaturati, this);
		}

		/// <summary>
		/// Same order as the matured-credits button, with the non-matured fetch command.
		/// </summary>
		protected void btnCreditiNonMaturati_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.NextCommand = clsDatiDevice.En_Comandi.ShowMenuCorsaImporto;
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetRimborsiSedeCreditiNonMaturati, this);
		}

		/// <summary>
		/// NextCommand and the queued command are the same GetCorsaImporto value here.
		/// </summary>
		protected void btnComunica_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.NextCommand = clsDatiDevice.En_Comandi.GetCorsaImporto;
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetCorsaImporto, this);
		}
	}

	// RICERCA CORSA **************************************************************************

	[Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.Landscape)]
	public class zalnonixCorsaImportoShow : Activity
	{
		/// <summary>
		/// Holds exactly one item, DATI_CORSA_IMPORTO, so the adapter shows a single amount card.
		/// </summary>
		private List<clsDatiDevice.Corsa> ListaCorsa = new List<clsDatiDevice.Corsa>();

		RelativeLayout rlFill;
		RelativeLayout rlTop;

		ImageButton imgClose;

		TextView txtTitolo;

		RelativeLayout rlPanel;
		TextView lblSpazio;

		ListView lstCorsa;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.CorsaImportoShow);

			rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
			rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);

			imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);

			txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);

			rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
			lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);

			lstCorsa = FindViewById<ListView>(Resource.Id.lstCorsa);

			rlFill = clsResize.rPanelMain(rlFill);
			rlTop = clsResize.rPanelChild(rlTop);

			imgClose = clsResize.rImageButton(imgClose);

			txtTitolo = clsResize.rTextView(txtTitolo);

			rlPanel = clsResize.rPanelChild(rlPanel);
			lblSpazio = clsResize.rTextView(lblSpazio);
			lstCorsa = clsResize.rListView(lstCorsa);

			// ** Click
			imgClose.Click += new System.EventHandler(imgClose_OnClick);

			// The item is added once in OnCreate; the card reads its fields when the list view
			// binds it.
			ListaCorsa.Add(clsDatiDevice.DATI_CORSA_IMPORTO);

			lstCorsa.Adapter = new zalnonixCorsaImportoCardAdapter(this, ListaCorsa);
			lstCorsa.ItemClick += OnListItemClick;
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

		/// <summary>
		/// Row taps do nothing; sending goes through the card's own button.
		/// </summary>
		protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Returns to the amount menu through ShowMenuCorsaImporto instead of the main menu.
		/// </summary>
		protected void imgClose_OnClick(object sender, EventArgs eventArgs)
		{
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.ShowMenuCorsaImporto, null);
			Finish();
		}
	}
}
