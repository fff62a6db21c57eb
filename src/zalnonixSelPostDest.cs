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
	/// Choice of the destination stand, the stand of the zone where the current ride ends. Opened
	/// by the main screen's meter icon while the meter is occupied and the taxi is not registered
	/// at a stand. The chosen stand goes to clsDatiDevice.IDPosteggioDestinazione and is sent
	/// with a forced data refresh.
	/// NoHistory drops this screen from the back stack once another activity starts.
	/// </summary>
	[Activity(NoHistory = true, Label = "TalvaLix 8888", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar")]
	public class zalnonixSelPostDest : Activity, AdapterView.IOnItemClickListener
	{
		RelativeLayout rlFill;
		RelativeLayout rlTop;
		RelativeLayout rlPanel;
		TextView txtTitolo;
		ImageButton imgClose;
		ListView lswPosteggi;
		EditText txtNomePosteggio;

		zalnonixPosteggiAdapter _ListAdapter;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.zalnonixSelPostDest);

			rlFill = base.FindViewById<RelativeLayout>(Resource.Id.main_rlFill);
			rlTop = base.FindViewById<RelativeLayout>(Resource.Id.main_rlTop);
			rlPanel = base.FindViewById<RelativeLayout>(Resource.Id.main_rlPanel);
			txtTitolo = base.FindViewById<TextView>(Resource.Id.main_txtTitolo);
			imgClose = base.FindViewById<ImageButton>(Resource.Id.main_imgClose);
			lswPosteggi = base.FindViewById<ListView>(Resource.Id.main_lswPosteggi);
			txtNomePosteggio = base.FindViewById<EditText>(Resource.Id.main_txtNomePosteggio);

			rlFill = clsResize.rPanelMain(rlFill);
			rlTop = clsResize.rPanelChild(rlTop);
			imgClose = clsResize.rImageButton(imgClose);
			txtTitolo = clsResize.rTextView(txtTitolo);
			rlPanel = clsResize.rPanelChild(rlPanel);
			lswPosteggi = clsResize.rListView(lswPosteggi);
			txtNomePosteggio = clsResize.rEditText(txtNomePosteggio);

			//Carico titolo
			txtTitolo.Text = "POSTEGGIO DI DESTINAZIONE";

			//Carico -personalizzo base schermo
			imgClose.Click += new EventHandler(this.imgClose_OnClick);
			txtNomePosteggio.AfterTextChanged += new EventHandler<Android.Text.AfterTextChangedEventArgs>(this.txtNomePosteggio_AfterTextChanged);

			//Apertura tastiero su richiesta
			Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
			//================================================================

			lswPosteggi.OnItemClickListener = this;

			//Carico Lista Adapter
			List<string> Prv_oLstPosteggi = new List<string>();

			foreach (clsDatiDevice.Posteggio _oPost in clsDatiDevice.ArrayPosteggi)
			{
				// Only descriptions are listed, as in zalnonixRegPostSel. SelectItem maps a row back
				// to its stand by description, so stands with the same description resolve to the
				// first one.
				Prv_oLstPosteggi.Add(string.Format("{0}", _oPost.Descrizione));
			}

			_ListAdapter = new zalnonixPosteggiAdapter(this, Prv_oLstPosteggi);				//Passo : active, arrayLista di stringhe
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

		/// <summary>
		/// Closing without a choice leaves the destination stand as it was.
		/// </summary>
		protected void imgClose_OnClick(Object sender, EventArgs eventArgs)
		{
			this.Finish();
		}

		protected void txtNomePosteggio_AfterTextChanged(Object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
		{
			// Same filter as zalnonixRegPostSel: uppercase, trimmed text. When exactly one row
			// remains it is chosen at once; with zero rows nothing happens.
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

		/// <summary>
		/// Stores the chosen stand and queues the forced refresh: _RefreshDataMobile does not look
		/// at IDPosteggioDestinazione when deciding whether anything changed, so only a forced
		/// refresh sends the new value at once.
		/// </summary>
		private void SelectItem(int position)
		{
			//Cerco il posteggio nell'array
			string _lsPostSel = this.lswPosteggi.GetItemAtPosition(position).ToString();

			for (int x = 0; x <= clsDatiDevice.ArrayPosteggi.Count - 1; x++)
			{
				if (((clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[x]).Descrizione == _lsPostSel)
				{
					clsDatiDevice.IDPosteggioDestinazione = ((clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[x]).IDPosteggio;

					//Invio posteggio di destinazione
					clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobileForced, this);
					break;
				}
			}

			this.Finish();
		}
	}
}
