/*
 * Shows one selected non-taxi ride from the shared clsDatiDevice state and lets the user pick a
 * number of minutes for it, cancel an existing participation in it, or leave. OnCreate fills
 * fourteen minute labels with values that depend on the ride, then checks whether the stored
 * participation is still running and belongs to this ride, which decides whether the labels are
 * locked and which one is highlighted. A tapped label's number goes through Conferma into
 * clsDatiDevice.CorseNoTaxiMinuti before the PartecipaCorseNoTaxi command is handed to AddCommand.
 * A one-second timer drives CountDown, which shows the ride's remaining seconds on the progress
 * bar and closes the screen when they run out, and OnDestroy stops that timer.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System;
using System.Timers;

namespace talvalix
{
    /// <summary>
    /// The screen follows the sensor between the two landscape orientations and has no title bar.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape)]
    public class zalnonixCorsaNoTaxiPartecipazione : Activity
    {
        RelativeLayout rlFill, rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel, rlContent;
        TextView txtDatiCorsa, lblAnnulla, lblIndietro;
        ProgressBar pbrTempo;
        RelativeLayout rlTempo;
        /// <summary>
        /// The fourteen minute choices. Their texts are set in OnCreate and read back as numbers by
        /// the click handlers and SetC, so every label those read must hold an integer.
        /// </summary>
        TextView lblTempo1, lblTempo2, lblTempo3, lblTempo4, lblTempo5, lblTempo6, lblTempo7;
        TextView lblTempo8, lblTempo9, lblTempo10, lblTempo11, lblTempo12, lblTempo13, lblTempo14;
        TextView btnDati;

        /// <summary>
        /// Wires the views, picks the minute grid, restores any matching participation, highlights
        /// the chosen minutes and starts the countdown. The steps that follow read
        /// clsDatiDevice.CorsaNoTaxiSelezionata throughout, so the selected ride must already be
        /// set when this activity opens.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);

                // Each cast assumes the layout holds a view of that type under that id. A view of
                // another type makes the cast throw, and control jumps to the catch at the end.
                SetContentView(Resource.Layout.layCorsaNoTaxiPartecipazione);
                rlFill = (RelativeLayout)FindViewById(Resource.Id.rlFill);
                rlTop = (RelativeLayout)FindViewById(Resource.Id.rlTop);
                imgClose = (ImageButton)FindViewById(Resource.Id.imgClose);
                txtTitolo = (TextView)FindViewById(Resource.Id.txtTitolo);
                rlPanel = (RelativeLayout)FindViewById(Resource.Id.rlPanel);
                rlContent = (RelativeLayout)FindViewById(Resource.Id.rlContent);
                txtDatiCorsa = (TextView)FindViewById(Resource.Id.txtDatiCorsa);
                lblIndietro = (TextView)FindViewById(Resource.Id.lblIndietro);
                lblAnnulla = (TextView)FindViewById(Resource.Id.lblAnnulla);
                pbrTempo = (ProgressBar)FindViewById(Resource.Id.pbrTempo);
                rlTempo = (RelativeLayout)FindViewById(Resource.Id.rlTempo);
                lblTempo1 = (TextView)FindViewById(Resource.Id.lblTempo1);
                lblTempo2 = (TextView)FindViewById(Resource.Id.lblTempo2);
                lblTempo3 = (TextView)FindViewById(Resource.Id.lblTempo3);
                lblTempo4 = (TextView)FindViewById(Resource.Id.lblTempo4);
                lblTempo5 = (TextView)FindViewById(Resource.Id.lblTempo5);
                lblTempo6 = (TextView)FindViewById(Resource.Id.lblTempo6);
                lblTempo7 = (TextView)FindViewById(Resource.Id.lblTempo7);
                lblTempo8 = (TextView)FindViewById(Resource.Id.lblTempo8);
                lblTempo9 = (TextView)FindViewById(Resource.Id.lblTempo9);
                lblTempo10 = (TextView)FindViewById(Resource.Id.lblTempo10);
                lblTempo11 = (TextView)FindViewById(Resource.Id.lblTempo11);
                lblTempo12 = (TextView)FindViewById(Resource.Id.lblTempo12);
                lblTempo13 = (TextView)FindViewById(Resource.Id.lblTempo13);
                lblTempo14 = (TextView)FindViewById(Resource.Id.lblTempo14);
                btnDati = (TextView)FindViewById(Resource.Id.btnDati);

                // Each clsResize call returns a view that is stored back into the same field, so
                // all later code works on the view those calls hand back.
                rlFill = clsResize.rPanelMain(rlFill);
                rlTop = clsResize.rPanelChild(rlTop);
                rlContent = clsResize.rPanelChild(rlContent);
                rlTempo = clsResize.rPanelChild(rlTempo);
                imgClose = clsResize.rImageButton(imgClose);
                txtTitolo = clsResize.rTextView(txtTitolo);
                rlPanel = clsResize.rPanelChild(rlPanel);
                txtDatiCorsa = clsResize.rTextView(txtDatiCorsa);
                lblIndietro = clsResize.rTextView(lblIndietro);
                lblAnnulla = clsResize.rTextView(lblAnnulla);
                pbrTempo = clsResize.rProgressBar(pbrTempo);
                lblTempo1 = clsResize.rTextView(lblTempo1);
                lblTempo2 = clsResize.rTextView(lblTempo2);
                lblTempo3 = clsResize.rTextView(lblTempo3);
                lblTempo4 = clsResize.rTextView(lblTempo4);
                lblTempo5 = clsResize.rTextView(lblTempo5);
                lblTempo6 = clsResize.rTextView(lblTempo6);
                lblTempo7 = clsResize.rTextView(lblTempo7);
                lblTempo8 = clsResize.rTextView(lblTempo8);
                lblTempo9 = clsResize.rTextView(lblTempo9);
                lblTempo10 = clsResize.rTextView(lblTempo10);
                lblTempo11 = clsResize.rTextView(lblTempo11);
                lblTempo12 = clsResize.rTextView(lblTempo12);
                lblTempo13 = clsResize.rTextView(lblTempo13);
                lblTempo14 = clsResize.rTextView(lblTempo14);
                btnDati = clsResize.rTextView(btnDati);

                // When the ride has notes, its text is drawn in this color instead of the layout's
                // own.
                if (clsDatiDevice.CorsaNoTaxiSelezionata.CaratNotePresenti) txtDatiCorsa.SetTextColor(Color.ParseColor("#FF8000"));
                // Three grids are possible: steps of 2 or steps of 1 inside the main city, and
                // coarser steps outside it.
                if (clsDatiDevice.CorsaNoTaxiSelezionata.IsInCittaPrincipale)
                {
                    // Only values above 10 choose this grid. With MaxSelMinuti 15 the labels read
                    // 2, 4, … 28, while exactly 10 falls to the 1–10 grid below.
                    if (clsDatiDevice.CorsaNoTaxiSelezionata.MaxSelMinuti > 10)
                    {
                        lblTempo1.Text = "2";
                        lblTempo2.Text = "4";
                        lblTempo3.Text = "6";
                        lblTempo4.Text = "8";
                        lblTempo5.Text = "10";
                        lblTempo6.Text = "12";
                        lblTempo7.Text = "14";
                        lblTempo8.Text = "16";
                        lblTempo9.Text = "18";
                        lblTempo10.Text = "20";
                        lblTempo11.Text = "22";
                        lblTempo12.Text = "24";
                        lblTempo13.Text = "26";
                        lblTempo14.Text = "28";
                    }
                    else
                    {
                        // Invisible rather than Gone keeps each hidden label's space in the
                        // layout. Values 1–5 therefore sit on labels 2–6 and 6–10 on labels 9–13.
                        lblTempo1.Visibility = ViewStates.Invisible;
                        lblTempo2.Text = "1";
                        lblTempo3.Text = "2";
                        lblTempo4.Text = "3";
                        lblTempo5.Text = "4";
                        lblTempo6.Text = "5";
                        lblTempo7.Visibility = ViewStates.Invisible;
                        lblTempo8.Visibility = ViewStates.Invisible;
                        lblTempo9.Text = "6";
                        lblTempo10.Text = "7";
                        lblTempo11.Text = "8";
                        lblTempo12.Text = "9";
                        lblTempo13.Text = "10";
                        lblTempo14.Visibility = ViewStates.Invisible;
                    }
                }
                else
                {
                    // Outside the main city the steps are 5 minutes up to 50, then 10 minutes from
                    // 60 to 90.
                    lblTempo1.Text = "5";
                    lblTempo2.Text = "10";
                    lblTempo3.Text = "15";
                    lblTempo4.Text = "20";
                    lblTempo5.Text = "25";
                    lblTempo6.Text = "30";
                    lblTempo7.Text = "35";
                    lblTempo8.Text = "40";
                    lblTempo9.Text = "45";
                    lblTempo10.Text = "50";
                    lblTempo11.Text = "60";
                    lblTempo12.Text = "70";
                    lblTempo13.Text = "80";
                    lblTempo14.Text = "90";
                }
                // Handlers are attached to all fourteen labels, hidden ones included. Each handler
                // parses its own label's text when tapped.
                lblTempo1.Click += new EventHandler(lblTempo1_OnClick);
                lblTempo2.Click += new EventHandler(lblTempo2_OnClick);
                lblTempo3.Click += new EventHandler(lblTempo3_OnClick);
                lblTempo4.Click += new EventHandler(lblTempo4_OnClick);
                lblTempo5.Click += new EventHandler(lblTempo5_OnClick);
                lblTempo6.Click += new EventHandler(lblTempo6_OnClick);
                lblTempo7.Click += new EventHandler(lblTempo7_OnClick);
                lblTempo8.Click += new EventHandler(lblTempo8_OnClick);
                lblTempo9.Click += new EventHandler(lblTempo9_OnClick);
                lblTempo10.Click += new EventHandler(lblTempo10_OnClick);
                lblTempo11.Click += new EventHandler(lblTempo11_OnClick);
                lblTempo12.Click += new EventHandler(lblTempo12_OnClick);
                lblTempo13.Click += new EventHandler(lblTempo13_OnClick);
                lblTempo14.Click += new EventHandler(lblTempo14_OnClick);
                btnDati.Click += BtnDati_Click;

                // Trailing whitespace is trimmed from city and address, which are joined with ",
                // ".
                txtDatiCorsa.Text = clsDatiDevice.CorsaNoTaxiSelezionata.Citta.TrimEnd() + ", " + clsDatiDevice.CorsaNoTaxiSelezionata.Indirizzo.TrimEnd();
                // The cancel option starts hidden and becomes visible only when the stored
                // participation is for this same ride.
                lblAnnulla.Visibility = ViewStates.Invisible;
                // The remaining time is TempoMax seconds minus the seconds elapsed since Dt. With
                // TempoMax 90 and Dt 100 s ago this gives -10, so the stale participation is
                // dropped before the checks below. At exactly 0 it is dropped too.
                if (clsDatiDevice.CorsaNoTaxiPartecipata != null)
                {
                    Int32 xDiff;
                    DateTime xDt = DateTime.Now;
                    
                    xDiff = (Int32)(xDt - clsDatiDevice.CorsaNoTaxiPartecipata.Dt).TotalSeconds;
                    xDiff = clsDatiDevice.CorsaNoTaxiPartecipata.TempoMax - xDiff;
                    if (xDiff <= 0) clsDatiDevice.CorsaNoTaxiPartecipata = null;
                }
                // -1 matches none of the label values set above, so the SetC pass below highlights
                // no label.
                if (clsDatiDevice.CorsaNoTaxiPartecipata == null)
                {
                    clsDatiDevice.CorseNoTaxiMinuti = -1;
                }
                else
                {
                    // Same ride: the minutes chosen earlier are restored for highlighting. All
                    // labels are disabled, so only cancelling changes the choice.
                    if (clsDatiDevice.CorsaNoTaxiSelezionata.idCorsa == clsDatiDevice.CorsaNoTaxiPartecipata.idCorsa)
                    {
                        clsDatiDevice.CorseNoTaxiMinuti = clsDatiDevice.CorseNoTaxiMinutiPartecipata;
                        lblAnnulla.Visibility = ViewStates.Visible;
                        lblTempo1.Enabled = false;
                        lblTempo2.Enabled = false;
                        lblTempo3.Enabled = false;
                        lblTempo4.Enabled = false;
                        lblTempo5.Enabled = false;
                        lblTempo6.Enabled = false;
                        lblTempo7.Enabled = false;
                        lblTempo8.Enabled = false;
                        lblTempo9.Enabled = false;
                        lblTempo10.Enabled = false;
                        lblTempo11.Enabled = false;
                        lblTempo12.Enabled = false;
                        lblTempo13.Enabled = false;
                        lblTempo14.Enabled = false;
                    }
                    else
                    {
                        // A live participation in a different ride leaves this one unhighlighted
                        // and open to a choice.
                        clsDatiDevice.CorseNoTaxiMinuti = -1;
                    }
                }

                // Each label gets the match color only if its number equals CorseNoTaxiMinuti. For
                // example, 6 on the step-of-2 grid highlights lblTempo3 alone.
                lblTempo1.SetBackgroundColor(SetC(lblTempo1, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo2.SetBackgroundColor(SetC(lblTempo2, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo3.SetBackgroundColor(SetC(lblTempo3, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo4.SetBackgroundColor(SetC(lblTempo4, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo5.SetBackgroundColor(SetC(lblTempo5, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo6.SetBackgroundColor(SetC(lblTempo6, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo7.SetBackgroundColor(SetC(lblTempo7, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo8.SetBackgroundColor(SetC(lblTempo8, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo9.SetBackgroundColor(SetC(lblTempo9, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo10.SetBackgroundColor(SetC(lblTempo10, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo11.SetBackgroundColor(SetC(lblTempo11, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo12.SetBackgroundColor(SetC(lblTempo12, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo13.SetBackgroundColor(SetC(lblTempo13, clsDatiDevice.CorseNoTaxiMinuti));
                lblTempo14.SetBackgroundColor(SetC(lblTempo14, clsDatiDevice.CorseNoTaxiMinuti));

                imgClose.Click += new EventHandler(imgClose_OnClick);
                lblAnnulla.Click += LblAnnulla_Click;
                lblIndietro.Click += LblIndietro_Click;

                // Run once before the timer exists so the progress bar is correct at once rather
                // than after the first second. If the ride has already run out, this call finishes
                // the activity straight away.
                CountDown();

                // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why OnTimer
                // hops to the UI thread. AutoReset keeps it ticking every 1000 ms until OnDestroy
                // stops it.
                Prv_oTimer = new System.Timers.Timer(1000);
                Prv_oTimer.Elapsed += new ElapsedEventHandler(OnTimer);
                Prv_oTimer.AutoReset = true;
                Prv_oTimer.Start();
            }
            catch (Exception ex)
            {
                // Any failure during setup shows only its message. Steps after the failing one,
                // the timer included, do not run.
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
            }

        }
        /// <summary>
        /// Hands the GetViewCorsa command to AddCommand with this activity, and the screen stays
        /// open.
        /// </summary>
        void BtnDati_Click(Object sender, EventArgs e)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetViewCorsa, this);
        }
        /// <summary>
        /// Leaves the screen without sending any command or changing the stored minutes.
        /// </summary>
        void LblIndietro_Click(Object sender, EventArgs e)
        {
            Finish();
        }

        /// <summary>
        /// Convert.ToInt16 turns the label text into the minutes, such as "14" into 14, which
        /// widens to the Int32 Conferma takes. The other thirteen handlers do the same with their
        /// own label.
        /// </summary>
        protected void lblTempo1_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo1.Text));
        }
        protected void lblTempo2_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo2.Text));
        }
        protected void lblTempo3_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo3.Text));
        }
        protected void lblTempo4_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo4.Text));
        }
        protected void lblTempo5_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo5.Text));
        }
        protected void lblTempo6_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo6.Text));
        }
        protected void lblTempo7_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo7.Text));
        }
        protected void lblTempo8_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo8.Text));
        }
        protected void lblTempo9_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo9.Text));
        }
        protected void lblTempo10_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo10.Text));
        }
        protected void lblTempo11_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo11.Text));
        }
        protected void lblTempo12_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo12.Text));
        }
        protected void lblTempo13_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo13.Text));
        }
        protected void lblTempo14_OnClick(object sender, EventArgs eventArgs)
        {
            Conferma(Convert.ToInt16(lblTempo14.Text));
        }
        /// <summary>
        /// Returns the match color when the label's number equals Ext_ITempo, otherwise the default
        /// color. The comparison parses the text each time, so it needs the label to hold an
        /// integer.
        /// </summary>
        private Color SetC(TextView Ext_TextView, Int32 Ext_ITempo)
        {
            return Color.ParseColor((Convert.ToInt16(Ext_TextView.Text) == Ext_ITempo) ? "#008F39" : "#434750");
        }
        /// <summary>
        /// Asks for confirmation before cancelling. The dialog cannot be dismissed by back or by an
        /// outside touch, so one of its two buttons must be pressed.
        /// </summary>
        void LblAnnulla_Click(Object sender, EventArgs e)
        {
            AlertDialog builder = new AlertDialog.Builder(this).Create();
            builder.SetTitle("TALVALIX");
            builder.SetMessage("Siete sicuri di annullare la partecipazione alla corsa?");
            builder.SetCancelable(false);
            builder.SetCanceledOnTouchOutside(false);
            // On SI, the PartecipaCorseNoTaxiAnnullamento command goes to AddCommand first, then
            // the screen closes.
            builder.SetButton("SI", (a, o) => { clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.PartecipaCorseNoTaxiAnnullamento, this); Finish(); });
            // The empty handler means ANNULLA just closes the dialog and leaves everything as it
            // was.
            builder.SetButton2("ANNULLA", (a, x) => { });
            builder.Show();
        }

        /// <summary>
        /// Created at the end of OnCreate and torn down in OnDestroy. It stays null if setup fails
        /// before it is created, which OnDestroy checks for.
        /// </summary>
        private System.Timers.Timer Prv_oTimer;
        /// <summary>
        /// Runs off the UI thread, so the view work in CountDown is posted to the UI thread.
        /// </summary>
        private void OnTimer(object source, ElapsedEventArgs e)
        {
            RunOnUiThread(() => { CountDown(); });
        }
        /// <summary>
        /// Recomputes the remaining seconds from the clock on every call instead of decrementing a
        /// counter, so missed or late ticks cause no drift.
        /// </summary>
        private void CountDown()
        {
            Int32 xDiff;
            DateTime xDt = DateTime.Now;

            // A tick that comes after zero was reached, before OnDestroy stops the timer, finds
            // the ride already cleared below.
            if (clsDatiDevice.CorsaNoTaxiSelezionata == null) return;

            // With TempoMax 120 and Dt 40 s ago, xDiff is 80 and the bar shows 80 of 120. Past the
            // end the value goes negative and is clamped to 0.
            xDiff = (Int32)(xDt - clsDatiDevice.CorsaNoTaxiSelezionata.Dt).TotalSeconds;
            xDiff = clsDatiDevice.CorsaNoTaxiSelezionata.TempoMax - xDiff;
            if (xDiff < 0) xDiff = 0;
            // Errors from the progress bar are swallowed so the zero check below still runs on
            // this tick.
            try
            {
                pbrTempo.Min = 0;
                pbrTempo.Max = clsDatiDevice.CorsaNoTaxiSelezionata.TempoMax;
                pbrTempo.Progress = xDiff;
            }
            catch (Exception)
            {
            }
            // Reaching zero clears the shared selection for the rest of the app as well, then
            // closes this screen.
            if (xDiff == 0)
            {
                clsDatiDevice.CorsaNoTaxiSelezionata = null;
                Finish();
            }
        }
        /// <summary>
        /// Stores the chosen minutes in the shared state before handing PartecipaCorseNoTaxi to
        /// AddCommand, then closes the screen. Failures show their message and keep the screen
        /// open.
        /// </summary>
        private void Conferma(Int32 Ext_Minuti)
        {
            try
            {
                clsDatiDevice.CorseNoTaxiMinuti = Ext_Minuti;
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.PartecipaCorseNoTaxi, this);
                Finish();
            }
            catch (Exception Err)
            {
                Toast.MakeText(this, Err.Message, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Back returns false before the base call, so it gets none of the Activity's default
        /// handling here. The screen is left through the close button, Indietro, a time choice or
        /// the countdown. Power calls clsFunz.ExitApplication and then still reaches the base call.
        /// </summary>
        public override bool OnKeyDown(Android.Views.Keycode keyCode, KeyEvent e)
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
        /// The window flags make the screen full-screen, keep it on, show it over the lock screen,
        /// dismiss the keyguard and turn the display on when the activity appears.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            this.Window.AddFlags(Android.Views.WindowManagerFlags.Fullscreen);
            this.Window.AddFlags(Android.Views.WindowManagerFlags.KeepScreenOn);
            this.Window.AddFlags(Android.Views.WindowManagerFlags.ShowWhenLocked);
            this.Window.AddFlags(Android.Views.WindowManagerFlags.DismissKeyguard);
            this.Window.AddFlags(Android.Views.WindowManagerFlags.TurnScreenOn);
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Stopping the timer here ends the ticks. A tick already posted may still run CountDown
        /// once after Finish.
        /// </summary>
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
        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
        }
        /// <summary>
        /// Closes the screen without sending any command or changing the stored minutes.
        /// </summary>
        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                Finish();
            }
            catch (Exception Err)
            {
                Toast.MakeText(this, Err.Message, ToastLength.Short).Show();
            }
        }

    }
}
