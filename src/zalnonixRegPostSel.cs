/*
 * Lets the user pick an entry of clsDatiDevice.ArrayPosteggi from a filterable list of their
 * Descrizione strings. Typing filters the adapter, and a filter that leaves exactly one row
 * selects that row at once; tapping a row selects it too. When the latitude is above 0, a label
 * fills the text box with the nearest entry's description, which runs the same filter. Selecting
 * copies the matching entry into POSTEGGIO_TEMP, clears _prPosizioneVerificata, opens
 * zalnonixRegPost and finishes.
 */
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
	[Activity(NoHistory = true, Label = "TalvaLix Basic", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape, Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar")]
	public class zalnonixRegPostSel : Activity, AdapterView.IOnItemClickListener
	{
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        RelativeLayout rlPanel;
        TextView txtTitolo;
		ImageButton imgClose;
		ListView lswPosteggi;
		TextView lblPosteggio;
		TextView lblPosteggioVicino;
		EditText txtNomePosteggio;

		/// <summary>
		/// Holds the description strings. txtNomePosteggio_AfterTextChanged filters it and counts
		/// what is left.
		/// </summary>
		zalnonixPosteggiAdapter _ListAdapter;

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
			txtTitolo.Text = "REGISTRAZIONE AL POSTEGGIO";
            
            //Carico -personalizzo base schermo
			imgClose.Click += new EventHandler(this.imgClose_OnClick);
			lblPosteggioVicino.Click += new EventHandler(this.lblPosteggioVicino_OnClick);
			txtNomePosteggio.AfterTextChanged += new EventHandler<Android.Text.AfterTextChangedEventArgs>(this.txtNomePosteggio_AfterTextChanged);
			
			//Apertura tastiero su richiesta
			Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
			//================================================================
			
			//Carico Lista Adapter
			lswPosteggi.OnItemClickListener = this;


			//Visualizzo o meno il link posteggio vicino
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

			foreach(clsDatiDevice.Posteggio _oPost in clsDatiDevice.ArrayPosteggi)
			{
				// string.Format turns a null Descrizione into an empty string. SelectItem later
				// maps a row back to its entry by comparing these strings.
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

		protected void imgClose_OnClick(Object sender, EventArgs eventArgs)
		{
			this.Finish();
		}

		protected void lblPosteggioVicino_OnClick(Object sender, EventArgs eventArgs)
		{
			try
			{
				double lpDistanzaM = 0;
				// Setting Text raises AfterTextChanged, so the nearest entry's upper-cased,
				// trimmed description is filtered and, if it leaves one row, selected at once. Any
				// exception, such as one from a null result, is swallowed and the text stays
				// unchanged.
				txtNomePosteggio.Text = clsFunz.GetPosteggioByGpsNear(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, 1, ref lpDistanzaM).Descrizione.ToUpper().Trim();
			}
			catch (Exception)
			{

			}
		}

		protected void txtNomePosteggio_AfterTextChanged(Object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
		{
			// The filter text is upper-cased and trimmed, so typing " abc" filters on "ABC". Every
			// edit refilters, and when one row remains it is selected and the screen closes
			// without a tap.
			this._ListAdapter.filter(txtNomePosteggio.Text.ToUpper().Trim());

			//Select First if is only one
			if (this._ListAdapter.GetItemsCount() == 1)
			{
				this.SelectItem(0);
				this.Finish();
			}
		}

		public void OnItemClick(AdapterView parent, View view, int position, long id) 
		{
			this.SelectItem(position);
			this.Finish();
		}

		private void SelectItem(int position)
		{
			// SitPostPolling is cleared before the lookup, whatever its result.
			clsDatiDevice.SitPostPolling = false;

			//Cerco il posteggio nell'array
			string  _lsPostSel = this.lswPosteggi.GetItemAtPosition(position).ToString();

			// This is a linear scan using exact, case-sensitive string equality, and the first
			// entry with that description wins. If none matches, POSTEGGIO_TEMP keeps its previous
			// value. An empty ArrayPosteggi runs no iterations, because Count - 1 is -1.
			for (int x = 0; x <= clsDatiDevice.ArrayPosteggi.Count - 1; x++)
			{
				if (((clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[x]).Descrizione == _lsPostSel)
                {
					clsDatiDevice.POSTEGGIO_TEMP = (clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[x];
					break;
				}
			}
			
			//Attivo currmap Massimizzata - false
			clsDatiDevice._prPosizioneVerificata = false;

			//Carico Activity Registrazione al posteggio
			this.StartActivity(typeof(zalnonixRegPost));
			//===================================================
			this.Finish();
		}
	}
}
