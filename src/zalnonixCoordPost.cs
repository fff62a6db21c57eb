/*
 * Shows, for the current GPS position held in clsDatiDevice, the posteggio that
 * clsFunz.GetPosteggioByGpsNear returns, the distances to its centre and to its four points,
 * whether clsFunz.GetPosteggioByGpsQuadrilatero finds a posteggio there, and the raw coordinates
 * with their accuracy. A one-second System.Timers.Timer re-runs RefreshUI on the UI thread; it
 * starts in OnCreate and again in OnResume, and stops in OnPause. The radio buttons write the
 * chosen point number, 0 to 4, straight into clsDatiDevice.NumberPointPosteggio. Once the user
 * confirms, Conferma copies the id of the posteggio found by the latest refresh into
 * clsDatiDevice.IDPosteggio and queues the SetCoordPosteggio command.
 */
using System;
using System.Threading;
using System.Timers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using Android.Content.PM;

namespace talvalix
{
    /// <summary>
    /// NoHistory keeps the activity out of the back stack once the user leaves it, and
    /// SensorLandscape allows either landscape direction but never portrait.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = true, ScreenOrientation = ScreenOrientation.SensorLandscape)]
    public class zalnonixCoordPost : Activity
    {
        // Variables
		System.Timers.Timer Prv_oTimerRefreshUI = null;

		// Fields
        RelativeLayout rlFill = null;
        RelativeLayout rlTop = null;
        RelativeLayout rlPanel = null;
        TextView       txtTitolo = null;
        ImageButton    imgClose = null;

        TextView lblPosteggio = null;
        TextView txtPosteggio = null;
        TextView lblDistanza = null;
        TextView txtDistanza = null;
        TextView lblCoordinate = null;
        TextView txtCoordinate = null;

        RadioGroup optGroup     = null;
        RadioButton rdbPunto0   = null;
        RadioButton rdbPunto1   = null;
        RadioButton rdbPunto2   = null;
        RadioButton rdbPunto3   = null;
        RadioButton rdbPunto4   = null;

        Button btnImposta = null;

		/// <summary>
		/// Replaced on every RefreshUI tick and read by Conferma, so the id that is sent comes from
		/// the most recent refresh, which may differ from what was on screen when the dialog
		/// opened.
		/// </summary>
		clsDatiDevice.Posteggio Prv_Posteggio;

		protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.coordpost);

            rlFill   = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop    = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            rlPanel  = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            txtTitolo= FindViewById<TextView>      (Resource.Id.txtTitolo);
            imgClose = FindViewById<ImageButton>   (Resource.Id.imgClose);

            lblPosteggio = FindViewById<TextView>(Resource.Id.lblPosteggio);
            txtPosteggio = FindViewById<TextView>(Resource.Id.txtPosteggio);
            lblDistanza = FindViewById<TextView>(Resource.Id.lblDistanza);
            txtDistanza = FindViewById<TextView>(Resource.Id.txtDistanza);
            lblCoordinate = FindViewById<TextView>(Resource.Id.lblCoordinate);
            txtCoordinate = FindViewById<TextView>(Resource.Id.txtCoordinate);

            optGroup    = FindViewById<RadioGroup>   (Resource.Id.optGroup);
            rdbPunto0   = FindViewById<RadioButton>  (Resource.Id.rdbPunto0);
            rdbPunto1   = FindViewById<RadioButton>  (Resource.Id.rdbPunto1);
            rdbPunto2   = FindViewById<RadioButton>  (Resource.Id.rdbPunto2);
            rdbPunto3   = FindViewById<RadioButton>  (Resource.Id.rdbPunto3);
            rdbPunto4   = FindViewById<RadioButton>  (Resource.Id.rdbPunto4);

            btnImposta = FindViewById<Button>(Resource.Id.btnImposta);

            // Each field is reassigned with the view that its clsResize call returns, so every
            // later access, including the event wiring below, goes through the returned object.
            rlFill   = clsResize.rPanelMain(rlFill);
            rlTop    = clsResize.rPanelChild(rlTop);
            rlPanel  = clsResize.rPanelChild(rlPanel);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo= clsResize.rTextView(txtTitolo);
            lblPosteggio = clsResize.rTextView(lblPosteggio);
            txtPosteggio = clsResize.rTextView(txtPosteggio);
            lblCoordinate = clsResize.rTextView(lblCoordinate);
            txtCoordinate = clsResize.rTextView(txtCoordinate);
            lblDistanza = clsResize.rTextView(lblDistanza);
            optGroup = clsResize.rRadioGroup(optGroup);
            rdbPunto0 = clsResize.rRadioButton(rdbPunto0);
            rdbPunto1 = clsResize.rRadioButton(rdbPunto1);
            rdbPunto2 = clsResize.rRadioButton(rdbPunto2);
            rdbPunto3 = clsResize.rRadioButton(rdbPunto3);
            rdbPunto4 = clsResize.rRadioButton(rdbPunto4);
            txtDistanza = clsResize.rTextView(txtDistanza);
            btnImposta = clsResize.rButton(btnImposta);

	        txtPosteggio.Text = "";
			txtDistanza.Text  = "";
			txtCoordinate.Text  = "";

            // The initial selection is set from the shared value before the CheckedChange handlers
            // are attached, so this does not write back into NumberPointPosteggio; a value outside
            // 0 to 4 leaves no button checked.
            switch (clsDatiDevice.NumberPointPosteggio)
            {
                case 0: rdbPunto0.Checked = true; break;
                case 1: rdbPunto1.Checked = true; break;
                case 2: rdbPunto2.Checked = true; break;
                case 3: rdbPunto3.Checked = true; break;
                case 4: rdbPunto4.Checked = true; break;
            }

            imgClose.Click += new EventHandler(imgClose_OnClick);
            btnImposta.Click += new EventHandler(btnImposta_OnClick);
            rdbPunto0.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(rdbPunto0_CheckedChange);
            rdbPunto1.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(rdbPunto1_CheckedChange);
            rdbPunto2.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(rdbPunto2_CheckedChange);
            rdbPunto3.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(rdbPunto3_CheckedChange);
            rdbPunto4.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(rdbPunto4_CheckedChange);

            // Timer Refresh UI
            Prv_oTimerRefreshUI = new System.Timers.Timer(1000);
			// Elapsed is raised on a thread-pool thread, not on the UI thread, which is why the
			// handler goes through RunOnUiThread before touching views.
			Prv_oTimerRefreshUI.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerRefreshUIEvent);
			// AutoReset true makes the timer fire every 1000 ms until it is stopped, rather than
			// only once.
			Prv_oTimerRefreshUI.AutoReset = true;
			Prv_oTimerRefreshUI.Start();
			// Fills the screen at once instead of waiting for the first tick a second later.
			RefreshUI();
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                // Back returns before base.OnKeyDown, so the base activity never sees the key;
                // imgClose, which calls Finish, is the exit this screen offers.
                case Keycode.Back: return false;
                // Power calls clsFunz.ExitApplication and then still falls through to
                // base.OnKeyDown.
                case Keycode.Power: clsFunz.ExitApplication(this); break;
            }

            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            // The flags are added once the window is attached: fullscreen, screen kept on, shown
            // over the lock screen, and dismissing the keyguard.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);

            base.OnAttachedToWindow();
        }
		protected override void OnResume()
		{
			base.OnResume();

			// Restarts the ticks stopped in OnPause; on the first resume after OnCreate the timer
			// is already running and Start leaves it running.
			Prv_oTimerRefreshUI.Start();
		}
		protected override void OnPause()
		{
			base.OnPause();

			// Stopping here keeps the ticks from rewriting views while the activity is not in the
			// foreground.
			Prv_oTimerRefreshUI.Stop();
		}

		void OnTimerRefreshUIEvent(object source, ElapsedEventArgs e)
		{
			RunOnUiThread(() =>
			{
				// Codice UI
				RefreshUI();
			});
		}

		void RefreshUI()
		{
			// dist0 is filled through the ref argument of GetPosteggioByGpsNear; the other four
			// come from CalcDist2P against the Lat/Lon pairs of Prv_Posteggio.
			double dist0 = 0, dist1 = 0, dist2 = 0, dist3 = 0, dist4 = 0;
			double Lato = 0;

			string Sito = "";

			// Trovo il posteggio più vicino
			Prv_Posteggio = clsFunz.GetPosteggioByGpsNear(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, 0, ref dist0);
			// The distances to the four points are those of this same rank.
			dist1 = clsFunz.CalcDist2P(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, Prv_Posteggio.Lat1, Prv_Posteggio.Lon1);
			dist2 = clsFunz.CalcDist2P(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, Prv_Posteggio.Lat2, Prv_Posteggio.Lon2);
			dist3 = clsFunz.CalcDist2P(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, Prv_Posteggio.Lat3, Prv_Posteggio.Lon3);
			dist4 = clsFunz.CalcDist2P(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, Prv_Posteggio.Lat4, Prv_Posteggio.Lon4);

			txtPosteggio.Text = Prv_Posteggio.Descrizione;
            // Lato comes back through an out argument and is shown on the distance line;
            // PosteggioInd only decides the inside or outside suffix below.
            clsDatiDevice.Posteggio PosteggioInd = clsFunz.GetPosteggioByGpsQuadrilatero(clsDatiDevice._gpLatitudine, clsDatiDevice._gpLongitudine, 25, out Lato, out Sito);

			// Numbers use default double formatting for the current culture, so dist0 12.5, dist1
			// 30, dist2 31.2, dist3 28, dist4 29.9 and Lato 18 give "Centro = 12.5, P1 = 30, P2 =
			// 31.2, P3 = 28, P4 = 29.9, LATO = 18" before the suffix.
			txtDistanza.Text  = "Centro = " + dist0.ToString() + ", P1 = " + dist1.ToString() + ", P2 = " + dist2.ToString() + ", P3 = " + dist3.ToString() + ", P4 = " + dist4.ToString() + ", LATO = " + Lato.ToString();
            // An IDPosteggio of 0 from the quadrilateral lookup is taken as no match, and the line
            // ends in FUORI; any other id gives DENTRO.
            if (PosteggioInd.IDPosteggio != 0)
            {
                txtDistanza.Text += ", DENTRO";
            }
            else
            {
                txtDistanza.Text += ", FUORI";
            }
			txtCoordinate.Text  = clsDatiDevice._gpLatitudine.ToString() + " / " + clsDatiDevice._gpLongitudine.ToString() + " / " + clsDatiDevice._currentLocation_Accuracy.ToString();

			// This check runs after the texts are built, so when either coordinate is exactly zero
			// the lookups above still run and their texts are overwritten here; btnImposta stays
			// hidden until both coordinates are non-zero on a later tick.
			if (clsDatiDevice._gpLatitudine == 0f || clsDatiDevice._gpLongitudine == 0f)
			{
				txtPosteggio.Text = "";
				txtDistanza.Text  = "";
				txtCoordinate.Text  = "COORDINATE ASSENTI - FUNZIONALITA' NON DISPONIBILE";
				btnImposta.Visibility = ViewStates.Invisible;
			}
			else btnImposta.Visibility = ViewStates.Visible;
        }

		/// <summary>
		/// Finish closes this screen, and with NoHistory it is not kept to come back to.
		/// </summary>
		protected void imgClose_OnClick(object sender, EventArgs eventArgs)
		{
			Finish();
		}
        /// <summary>
        /// Each handler stores only its own index, and only when its button becomes checked; the
        /// button being unchecked raises the event too but writes nothing.
        /// </summary>
        protected void rdbPunto0_CheckedChange(object sender, EventArgs eventArgs)
        {
            if (rdbPunto0.Checked) clsDatiDevice.NumberPointPosteggio = 0;
        }
        protected void rdbPunto1_CheckedChange(object sender, EventArgs eventArgs)
        {
            if (rdbPunto1.Checked) clsDatiDevice.NumberPointPosteggio = 1;
        }
        protected void rdbPunto2_CheckedChange(object sender, EventArgs eventArgs)
        {
            if (rdbPunto2.Checked) clsDatiDevice.NumberPointPosteggio = 2;
        }
        protected void rdbPunto3_CheckedChange(object sender, EventArgs eventArgs)
        {
            if (rdbPunto3.Checked) clsDatiDevice.NumberPointPosteggio = 3;
        }
        protected void rdbPunto4_CheckedChange(object sender, EventArgs eventArgs)
        {
            if (rdbPunto4.Checked) clsDatiDevice.NumberPointPosteggio = 4;
        }
        /// <summary>
        /// The dialog cannot be dismissed by Back or by a touch outside it, so the user has to pick
        /// SI, which runs Conferma, or ANNULLA, which closes it and does nothing.
        /// </summary>
        protected void btnImposta_OnClick(object sender, EventArgs eventArgs)
        {
            var dialog = new AlertDialog.Builder(this).Create();
            dialog.SetTitle("TALVALIX");
            dialog.SetMessage("Confermate l'invio delle coordinate?");
            dialog.SetCancelable(false);
            dialog.SetCanceledOnTouchOutside(false);
            dialog.SetButton("SI", (a, e) =>
            {
                Conferma();
            });
            dialog.SetButton2("ANNULLA", (a, e) => { });
            dialog.Show();
        }
        /// <summary>
        /// Stores the id of the posteggio from the latest refresh in the shared
        /// clsDatiDevice.IDPosteggio, then queues SetCoordPosteggio with this activity; the chosen
        /// point number is already in NumberPointPosteggio from the radio handlers.
        /// </summary>
        private void Conferma()
        {
            // Posteggio target
			clsDatiDevice.IDPosteggio = Prv_Posteggio.IDPosteggio;

            // Comanda Web-Service
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetCoordPosteggio, this);
        }

    }
}
