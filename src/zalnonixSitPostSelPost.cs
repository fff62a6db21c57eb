using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;

namespace talvalix
{
	/// <summary>
	/// Choice of the stand whose situation is asked for: one stand from the list, or the nearest
	/// one. It reuses the layout of the registration choice (same views); NoHistory drops it from
	/// the back stack once the waiting screen opens.
	/// </summary>
	[Activity(NoHistory = true, Label = "TalvaLix 8888", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar")]
	public class zalnonixSitPostSelPost : Activity, AdapterView.IOnItemClickListener
	{
		#region dichiarazione variabili
		RelativeLayout rlFill;
		RelativeLayout rlTop;
		RelativeLayout rlPanel;
		TextView txtTitolo;
		ImageButton imgClose;
		ListView lswPosteggi;
		TextView lblPosteggio;
		TextView lblPosteggioVicino;
		EditText txtNomePosteggio;

		zalnonixPosteggiAdapter _ListAdapter;
		#endregion

		#region eventi
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.RegistrazioneAlPosteggioSel);

			rlFill = base.FindViewById<RelativeLayout>(Resource.Id.main_rlFill);
			rlTop = base.FindViewById<RelativeLayout>(Resource.Id.main_rlTop);
			rlPanel = base.FindViewById<RelativeLayout>(Resource.Id.main_rlPanel);
			txtTitolo = base.FindViewById<TextView>(Resource.Id.main_txtTitolo);
			imgClose = base.FindViewById<ImageButton>(Resource.Id.main_imgClose);
			lswPosteggi = base.FindViewById<ListView>(Resource.Id.main_lswPosteggi);
			lblPosteggio = base.FindViewById<TextView>(Resource.Id.main_lblPosteggio);
			lblPosteggioVicino = base.FindViewById<TextView>(Resource.Id.main_lblPosteggioVicino);
			txtNomePosteggio = base.FindViewById<EditText>(Resource.Id.main_txtNomePosteggio);

			rlFill = clsResize.rPanelMain(rlFill);
			rlTop = clsResize.rPanelChild(rlTop);
			imgClose = clsResize.rImageButton(imgClose);
			txtTitolo = clsResize.rTextView(txtTitolo);
			rlPanel = clsResize.rPanelChild(rlPanel);
			lswPosteggi = clsResize.rListView(lswPosteggi);
			lblPosteggio = clsResize.rTextView(lblPosteggio);
			txtNomePosteggio = clsResize.rEditText(txtNomePosteggio);
			lblPosteggioVicino = clsResize.rTextView(lblPosteggioVicino);

			//Carico titolo
			txtTitolo.Text = "SITUAZIONE POSTEGGI";

			//Carico -personalizzo base schermo
			imgClose.Click += new EventHandler(this.imgClose_OnClick);
			lblPosteggioVicino.Click += new EventHandler(this.lblPosteggioVicino_OnClick);
			txtNomePosteggio.AfterTextChanged += new EventHandler<Android.Text.AfterTextChangedEventArgs>(this.txtNomePosteggio_AfterTextChanged);

			//Apertura tastiera su richiesta
			Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

			lswPosteggi.OnItemClickListener = this;

			// The nearest-stand link needs a GPS position, as on the registration choice: it is
			// shown only with a positive latitude.
			if (clsDatiDevice._gpLatitudine > 0)
			{
				lblPosteggioVicino.Visibility = Android.Views.ViewStates.Visible;
			}
			else
			{
				lblPosteggioVicino.Visibility = Android.Views.ViewStates.Invisible;
			}

			//Carico Lista Adapter
			List<string> Prv_oLstPosteggi = new List<string>();

			foreach (clsDatiDevice.Posteggio _oPost in clsDatiDevice.ArrayPosteggi)
			{
				Prv_oLstPosteggi.Add(string.Format("{0}", _oPost.Descrizione));
			}

			_ListAdapter = new zalnonixPosteggiAdapter(this, Prv_oLstPosteggi);
			lswPosteggi.Adapter = _ListAdapter;
		}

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
		/// The nearest stand is not looked up here: with BLPosteggioVicino set, _GetSituazionePosteggi
		/// finds it from the GPS position at every request, so the polling follows the taxi.
		/// </summary>
		protected void lblPosteggioVicino_OnClick(Object sender, EventArgs eventArgs)
		{
			clsDatiDevice.BLPosteggioVicino = true;

			//Richiedo situazione posteggio vicino
			clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetSituazionePosteggi, this);
			this.Finish();
		}

		/// <summary>
		/// Same filter as the registration choice: uppercase, trimmed text; a single remaining
		/// stand is chosen at once.
		/// </summary>
		protected void txtNomePosteggio_AfterTextChanged(Object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
		{
			this._ListAdapter.filter(txtNomePosteggio.Text.ToUpper().Trim());

			//Select First if is only one
			if (this._ListAdapter.GetItemsCount() == 1)
			{
				this.SelectItem(0);
			}
		}

		public void OnItemClick(AdapterView parent, View view, int position, long id)
		{
			this.SelectItem(position);
		}
		#endregion

		#region funzioni
		/// <summary>
		/// Maps the row back to its stand by description (the first stand with that description
		/// wins, as on the registration choice) and asks for its situation.
		/// </summary>
		private void SelectItem(int position)
		{
			//Cerco il posteggio nell'array
			string _lsPostSel = this.lswPosteggi.GetItemAtPosition(position).ToString();

			for (int x = 0; x <= clsDatiDevice.ArrayPosteggi.Count - 1; x++)
			{
				if (((clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[x]).Descrizione == _lsPostSel)
				{
					// A chosen stand replaces the nearest-stand mode.
					clsDatiDevice.BLPosteggioVicino = false;
					clsDatiDevice.IDPosteggioSitPost = ((clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[x]).IDPosteggio;

					//Richiedo situazione posteggio
					clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetSituazionePosteggi, this);
					break;
				}
			}

			this.Finish();
		}
		#endregion
	}
}
