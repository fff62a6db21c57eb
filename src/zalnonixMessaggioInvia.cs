/*
 * Implements the message screens: composing a free-text message, listing received messages,
 * showing one message, and the list adapters behind them. The screens share no state of their own;
 * they exchange data only through static members of clsDatiDevice (MSG_LIBERO, DATI_MESSAGGIO,
 * ArrayMessaggi, ArrayID, TEXT_TTS) and request work by queuing commands with
 * clsDatiDevice.AddCommand. Most actions queue a command and then finish the current activity. A
 * tap on a precompiled text stores it in MSG_LIBERO and opens the compose screen, which sends it
 * after confirmation. The list screen shows the ArrayMessaggi entries with IDMessaggio > 0, lets
 * the user tick rows to archive them, and a tap on a row queues a fetch of that message, which the
 * show screen then displays from DATI_MESSAGGIO.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using AlertDialog = Android.App.AlertDialog;
using Android.Views;
using Android.Widget;
using Keycode = Android.Views.Keycode;
using WindowManagerFlags = Android.Views.WindowManagerFlags;
using ScreenOrientation = Android.Content.PM.ScreenOrientation;


namespace talvalix
{
    /// <summary>
    /// Orientation follows the sensor but stays landscape. NoHistory drops the activity from the
    /// back stack once the user leaves it, so coming back always means a fresh start and a new
    /// OnCreate.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixMessaggioInvia : Activity
    {
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel;
        TextView lblSpazio;
        EditText edtTesto;
        Button btnInviaInCentrale;
        Button btnInviaTutti;
        Button btnPrecompilati;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ldMessaggioInvia);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblSpazio = FindViewById<TextView>(Resource.Id.lblSpazio);
            edtTesto = FindViewById<EditText>(Resource.Id.edtTesto);
            btnInviaInCentrale = FindViewById<Button>(Resource.Id.btnInviaInCentrale);
            btnInviaTutti = FindViewById<Button>(Resource.Id.btnInviaTutti);
            btnPrecompilati = FindViewById<Button>(Resource.Id.btnPrecompilati);

            // Each field is reassigned to the view that clsResize returns. This must run after
            // every FindViewById and before any handler or property is set, so that later code
            // works on the returned objects.
            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblSpazio = clsResize.rTextView(lblSpazio);
            edtTesto = clsResize.rEditText(edtTesto);
            btnInviaInCentrale = clsResize.rButton(btnInviaInCentrale);
            btnInviaTutti = clsResize.rButton(btnInviaTutti);
            btnPrecompilati = clsResize.rButton(btnPrecompilati);

            // The header bar and the close button are given the same color string, so both share
            // one background.
            rlTop.SetBackgroundColor(Android.Graphics.Color.ParseColor("#4C9141"));

            imgClose.SetBackgroundColor(Android.Graphics.Color.ParseColor("#4C9141"));

            // StateAlwaysHidden keeps the soft keyboard closed when the window gains focus, even
            // though the screen holds an EditText.
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            // Handlers are attached once per creation. Because of NoHistory, each visit to the
            // screen is a new instance, so they are never attached twice.
            imgClose.Click += new System.EventHandler(imgClose_OnClick);
            btnInviaInCentrale.Click += new System.EventHandler(btnInviaInCentrale_OnClick);
            btnInviaTutti.Click += new System.EventHandler(btnInviaTutti_OnClick);
            btnPrecompilati.Click += new System.EventHandler(btnPrecompilati_OnClick);

            // Prefills the editor from the shared MSG_LIBERO. It holds a precompiled text when
            // this screen is opened from zalnonixMessaggiPrecompCard, or whatever a previous send
            // left in it.
            edtTesto.Text = clsDatiDevice.MSG_LIBERO;
        }

        /// <summary>
        /// Volume keys fall through to the base handler unchanged, and Back is swallowed. Power
        /// queues the application exit through clsFunz and then also reaches the base handler.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.VolumeUp:
                case Keycode.VolumeDown: break;
                // Returning false here means base.OnKeyDown never runs, so the activity's default
                // back handling is not reached and the user must leave through the on-screen
                // buttons.
                case Keycode.Back: return false;
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// The flags are added before the base call so they are in place when the window is shown:
        /// fullscreen, screen kept on, and the screen shown over the lock screen with the keyguard
        /// dismissed.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Clearing MSG_LIBERO makes a later opening of this screen start with an empty editor
        /// instead of the abandoned text.
        /// </summary>
        protected void imgClose_OnClick(object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.MSG_LIBERO = "";
            this.Finish();
        }

        protected void btnInviaInCentrale_OnClick(object sender, System.EventArgs eventArgs)
        {
            // Empty or whitespace-only text does nothing and shows no dialog. Text that passes the
            // check is sent untrimmed.
            if (edtTesto.Text.Trim() == "") return;

            // The dialog can't be cancelled with Back or by touching outside it, so the user must
            // choose one of its two buttons.
            AlertDialog dlg = new AlertDialog.Builder(this).Create();
            dlg.SetTitle("TALVALIX");
            dlg.SetMessage("Confermate l'invio del messaggio?");
            dlg.SetCancelable(false);
            dlg.SetCanceledOnTouchOutside(false);
            // Only the positive button sends. The empty ANNULLA delegate just lets the dialog
            // close and leaves the screen and its text as they were.
            dlg.SetButton("SI", delegate
            {
                ConfermaInviaInCentrale();
            });
            dlg.SetButton2("ANNULLA", delegate
            {
            });
            dlg.Show();
        }

        /// <summary>
        /// MSG_LIBERO is filled before AddCommand, so it already holds the text when the command is
        /// queued. This activity is passed as the command's context and is then closed.
        /// </summary>
        private void ConfermaInviaInCentrale()
        {
            clsDatiDevice.MSG_LIBERO = edtTesto.Text;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.InviaMessaggioInCentrale, this);
            this.Finish();
        }

        /// <summary>
        /// Same flow as btnInviaInCentrale_OnClick: the same empty check and confirmation. Only the
        /// queued command differs.
        /// </summary>
        protected void btnInviaTutti_OnClick(object sender, System.EventArgs eventArgs)
        {
            if (edtTesto.Text.Trim() == "") return;

            AlertDialog dlg = new AlertDialog.Builder(this).Create();
            dlg.SetTitle("TALVALIX");
            dlg.SetMessage("Confermate l'invio del messaggio?");
            dlg.SetCancelable(false);
            dlg.SetCanceledOnTouchOutside(false);
            dlg.SetButton("SI", delegate
            {
                ConfermaInviaTutti();
            });
            dlg.SetButton2("ANNULLA", delegate
            {
            });
            dlg.Show();
        }

        /// <summary>
        /// Stores the text and queues InviaMessaggioTutti instead of InviaMessaggioInCentrale, then
        /// closes the screen.
        /// </summary>
        private void ConfermaInviaTutti()
        {
            clsDatiDevice.MSG_LIBERO = edtTesto.Text;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.InviaMessaggioTutti, this);
            this.Finish();
        }

        /// <summary>
        /// Opens the precompiled-message list and closes this screen. Any text typed here is not
        /// saved to MSG_LIBERO.
        /// </summary>
        protected void btnPrecompilati_OnClick(object sender, System.EventArgs eventArgs)
        {
            this.StartActivity(typeof(zalnonixMessaggioPrecompList));
            this.Finish();
        }
    }


    /// <summary>
    /// Builds the rows of the received-message list. Each row shows recipient, send time, title,
    /// read-state icon and a selection checkbox. Taps on a row's text or icon open that message,
    /// and taps on the checkbox toggle its selection.
    /// </summary>
    public class zalnonixMessaggioListCardAdapter : BaseAdapter<clsDatiDevice.Messaggio>
    {
        /// <summary>
        /// Starts as the list passed in by the activity. imgCheck_OnClick replaces it with a
        /// freshly filtered copy of ArrayMessaggi.
        /// </summary>
        List<clsDatiDevice.Messaggio> items;
        Activity context;

        /// <summary>
        /// The view fields are scratch references that point to the row currently being bound in
        /// GetView. They carry nothing between rows.
        /// </summary>
        RelativeLayout rlPanel;

        ImageButton imgMessaggio;
        TextView txtDestinatario;
        TextView txtData;
        TextView txtTitolo;
        ImageButton imgCheck;
        TextView lblLineBottom;

        public zalnonixMessaggioListCardAdapter(Activity context, List<clsDatiDevice.Messaggio> items)
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// The row position doubles as the item id; no message field is used as the id.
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
        /// Reuses convertView when the ListView offers one and inflates the card layout otherwise.
        /// It then fills the row from items[position] and stores the position in each clickable
        /// view's Tag for the click handlers.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            bool mbNew = false;
            View view = convertView;
            if (view == null)
            { // no view to re-use, create new
                mbNew = true;
                view = context.LayoutInflater.Inflate(Resource.Layout.zalnonixMessaggioListCard, null);
            }

            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            imgMessaggio = view.FindViewById<ImageButton>(Resource.Id.imgMessaggio);
            txtDestinatario = view.FindViewById<TextView>(Resource.Id.txtDestinatario);
            txtData = view.FindViewById<TextView>(Resource.Id.txtData);
            txtTitolo = view.FindViewById<TextView>(Resource.Id.txtTitolo);
            imgCheck = view.FindViewById<ImageButton>(Resource.Id.imgCheck);
            lblLineBottom = view.FindViewById<TextView>(Resource.Id.lblLineBottom);

            // Resizing runs only on a freshly inflated view. A recycled view was already resized
            // when it was first created, so it is not passed through clsResize again.
            if (mbNew)
            {
                rlPanel = clsResize.rPanelChild(rlPanel);
                imgMessaggio = clsResize.rImageButton(imgMessaggio);
                txtDestinatario = clsResize.rTextView(txtDestinatario);
                txtData = clsResize.rTextView(txtData);
                txtTitolo = clsResize.rTextView(txtTitolo);
                lblLineBottom = clsResize.rTextView(lblLineBottom);
                imgCheck = clsResize.rImageButton(imgCheck);
            }

            // Entries with IDMessaggio <= 0 are shown with blank texts. Their icon, colors and
            // checkbox are left as the recycled view had them.
            if (item.IDMessaggio > 0)
            {
                // IDTaxista 0 marks a message sent to everyone and shows "TUTTI". Any other value
                // shows the shared _dtSiglaEstesa text for every such row.
                txtDestinatario.Text = item.IDTaxista == 0 ? "TUTTI" : clsDatiDevice._dtSiglaEstesa;
                // The format gives a two-digit day, the abbreviated month name in the current
                // culture, and 24-hour time. Convert.ToDateTime throws if DTSpedizione can't be
                // converted.
                txtData.Text = Convert.ToDateTime(item.DTSpedizione).ToString("dd MMM HH:mm");
                txtTitolo.Text = item.TXTitolo;

                // IStato 0 selects the posta_in_arrivo icon and one text color. Any other state
                // selects posta_interna and a second color.
                if (item.IStato == 0)
                {
                    imgMessaggio.SetImageResource(Resource.Drawable.posta_in_arrivo);
                    txtDestinatario.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    txtData.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    txtTitolo.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                    lblLineBottom.SetTextColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                }
                else
                {
                    imgMessaggio.SetImageResource(Resource.Drawable.posta_interna);
                    txtDestinatario.SetTextColor(Android.Graphics.Color.ParseColor("#F5F5F5"));
                    txtData.SetTextColor(Android.Graphics.Color.ParseColor("#F5F5F5"));
                    txtTitolo.SetTextColor(Android.Graphics.Color.ParseColor("#F5F5F5"));
                    lblLineBottom.SetTextColor(Android.Graphics.Color.ParseColor("#F5F5F5"));
                }

                // The checkbox image mirrors the item's Selected flag; it is redrawn on each bind,
                // not kept in the view.
                if (item.Selected) imgCheck.SetImageResource(Resource.Drawable.cb1);
                else imgCheck.SetImageResource(Resource.Drawable.cb0);
            }
            else
            {
                txtDestinatario.Text = "";
                txtData.Text = "";
                txtTitolo.Text = "";
            }

            // Removing the handler before adding it keeps exactly one subscription on a recycled
            // view. Otherwise each rebind would add another, and one tap would run GetMsg or the
            // toggle several times.
            imgMessaggio.Click -= this.ImgButton_OnClick;
            imgMessaggio.Click += this.ImgButton_OnClick;

            txtDestinatario.Click -= this.TextView_OnClick;
            txtDestinatario.Click += this.TextView_OnClick;

            txtData.Click -= this.TextView_OnClick;
            txtData.Click += this.TextView_OnClick;

            txtTitolo.Click -= this.TextView_OnClick;
            txtTitolo.Click += this.TextView_OnClick;

            imgCheck.Click -= this.imgCheck_OnClick;
            imgCheck.Click += this.imgCheck_OnClick;

            //appoggio posizione sul tag dei datawhitdh
            txtDestinatario.Tag = position;
            // Tags are rewritten on every bind because a recycled view may now stand for a
            // different position.
            txtData.Tag = position;
            txtTitolo.Tag = position;
            imgMessaggio.Tag = position;
            imgCheck.Tag = position;

            return view;
        }

        /// <summary>
        /// The handlers read the position back from the tapped view's Tag. That is why every
        /// clickable view gets a Tag in GetView.
        /// </summary>
        protected void ImgButton_OnClick(object sender, System.EventArgs eventArgs)
        {
            int liPos = (int)((ImageButton)sender).Tag;
            GetMsg(liPos);
        }

        protected void TextView_OnClick(object sender, System.EventArgs eventArgs)
        {
            int liPos = (int)((TextView)sender).Tag;
            GetMsg(liPos);
        }

        protected void Messaggio_OnClick(object sender, System.EventArgs eventArgs)
        {
            int liPos = (int)((TextView)sender).Tag;
            GetMsg(liPos);
        }

        /// <summary>
        /// Only the IDMessaggio of the shared DATI_MESSAGGIO is overwritten; its other fields stay
        /// as they were until the queued GetMessaggio command changes them. The hosting list
        /// activity is then closed.
        /// </summary>
        protected void GetMsg(int position)
        {
            clsDatiDevice.DATI_MESSAGGIO.IDMessaggio = items[position].IDMessaggio;
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetMessaggio, context);
            context.Finish();
        }

        /// <summary>
        /// Toggles the tapped entry's Selected flag in ArrayMessaggi, makes that entry the shared
        /// DATI_MESSAGGIO, then rebuilds this adapter's list from ArrayMessaggi and redraws.
        /// </summary>
        protected void imgCheck_OnClick(object sender, System.EventArgs eventArgs)
        {
            // The tag is the row's position in this adapter's filtered list; the same entry is
            // found again in ArrayMessaggi, which also holds the entries that are not listed.
            int liPos = clsDatiDevice.ArrayMessaggi.IndexOf(items[(int)((ImageButton)sender).Tag]);

            // The entry is read, flipped and stored back at the same index, so ArrayMessaggi, not
            // the adapter's copy, holds the selection that RefreshUI and Conferma read.
            clsDatiDevice.DATI_MESSAGGIO = (clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[liPos];
            clsDatiDevice.DATI_MESSAGGIO.Selected = !clsDatiDevice.DATI_MESSAGGIO.Selected;
            clsDatiDevice.ArrayMessaggi[liPos] = clsDatiDevice.DATI_MESSAGGIO;

            // The rebuild uses the same IDMessaggio > 0 filter as the activity, so row positions
            // still match the rows on screen after the refresh.
            List<clsDatiDevice.Messaggio> lstMess = new List<clsDatiDevice.Messaggio>();
            clsDatiDevice.Messaggio mess;
            for (int i = 0; i < clsDatiDevice.ArrayMessaggi.Count; i++)
            {
                mess = (clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[i];
                if (mess.IDMessaggio > 0)
                    lstMess.Add(mess);
            }
            this.items = lstMess;
            // Redraws the list with the new items, so each row's checkbox image is set again from
            // Selected.
            this.NotifyDataSetChanged();
        }

        #region BaseAdapter
        public override clsDatiDevice.Messaggio this[int position]
        {
            get { return items[position]; }
        }
        #endregion

    }

    /// <summary>
    /// Shows the received messages. The archive action appears only while at least one message is
    /// selected, and a timer keeps that label up to date.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixMessaggioListShow : Activity
    {
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel;
        TextView lblDestinatario;
        TextView lblData;
        TextView lblTitolo;
        TextView lblSelTutti;
        TextView lblArchivia;
        TextView lblLineBottom;
        ListView lstMessaggi;

        /// <summary>
        /// Filled once in OnCreate. Later refreshes go through the adapter's own list or a new
        /// adapter, not through this field.
        /// </summary>
        private List<clsDatiDevice.Messaggio> ListaMessaggio = new List<clsDatiDevice.Messaggio>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ldMessaggioList);

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            lblDestinatario = FindViewById<TextView>(Resource.Id.lblDestinatario);
            lblData = FindViewById<TextView>(Resource.Id.lblData);
            lblTitolo = FindViewById<TextView>(Resource.Id.lblTitolo);
            lblSelTutti = FindViewById<TextView>(Resource.Id.lblSelTutti);
            lblArchivia = FindViewById<TextView>(Resource.Id.lblArchivia);
            lstMessaggi = FindViewById<ListView>(Resource.Id.lstMessaggi);
            lblLineBottom = FindViewById<TextView>(Resource.Id.lblLineBottom);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            lblDestinatario = clsResize.rTextView(lblDestinatario);
            lblData = clsResize.rTextView(lblData);
            lblTitolo = clsResize.rTextView(lblTitolo);
            lblSelTutti = clsResize.rTextView(lblSelTutti);
            lblArchivia = clsResize.rTextView(lblArchivia);
            lstMessaggi = clsResize.rListView(lstMessaggi);
            lblLineBottom = clsResize.rTextView(lblLineBottom);

            lblSelTutti.Click += new System.EventHandler(lblSelTutti_OnClick);
            lblArchivia.Click += new System.EventHandler(lblArchivia_OnClick);
            imgClose.Click += new System.EventHandler(imgClose_OnClick);

            // Only entries with IDMessaggio > 0 are listed. For example, if ArrayMessaggi holds
            // ids 0, 12 and 15, the list shows two rows, at positions 0 and 1.
            clsDatiDevice.Messaggio mess;
            for (int i = 0; i < clsDatiDevice.ArrayMessaggi.Count; i++)
            {
                mess = (clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[i];
                if (mess.IDMessaggio > 0)
                    ListaMessaggio.Add(mess);
            }

            lstMessaggi.Adapter = new zalnonixMessaggioListCardAdapter(this, ListaMessaggio);

            // Every 250 ms the timer checks whether any message is selected and shows or hides the
            // archive label. AutoReset keeps it firing until OnPause stops it.
            mTimerRefreshUI = new System.Timers.Timer(250);
            mTimerRefreshUI.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerRefreshUIEvent);
            mTimerRefreshUI.AutoReset = true;
            mTimerRefreshUI.Start();

            // The archive label starts hidden; the first timer tick shows it if any entry is
            // already selected.
            lblArchivia.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, and views may only be
        /// changed on the UI thread, so the work is posted there.
        /// </summary>
        private void OnTimerRefreshUIEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            this.RunOnUiThread(() =>
            {
                RefreshUI();
            });
        }

        /// <summary>
        /// Scans all of ArrayMessaggi, including entries with IDMessaggio &lt;= 0, and stops at the
        /// first selected one. The archive label is visible only when one is found.
        /// </summary>
        private void RefreshUI()
        {
            bool mbSel = false;
            for (int i = 0; i < clsDatiDevice.ArrayMessaggi.Count; i++)
            {
                if (((clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[i]).Selected)
                {
                    mbSel = true;
                    break;
                }
            }

            if(mbSel) lblArchivia.Visibility = ViewStates.Visible;
            else lblArchivia.Visibility = ViewStates.Invisible;
        }
        System.Timers.Timer mTimerRefreshUI;

        /// <summary>
        /// Restarts the polling that OnPause stopped, so the label is not updated while the
        /// activity is in the background.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            mTimerRefreshUI.Start();
        }

        protected override void OnPause()
        {
            base.OnPause();
            mTimerRefreshUI.Stop();
        }

        /// <summary>
        /// Same key handling as the compose screen: volume keys pass through, Back is swallowed,
        /// and Power exits the application.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.VolumeUp:
                case Keycode.VolumeDown: break;
                case Keycode.Back: return false;
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            // Unlike the compose screen, this screen also sets TurnScreenOn, so showing it can
            // wake the display.
            Window.AddFlags(WindowManagerFlags.TurnScreenOn);
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Queues a forced data refresh with no context, then closes the list.
        /// </summary>
        protected void imgClose_OnClick(object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobileForced, null);
            this.Finish();
        }

        /// <summary>
        /// The label's own text holds the toggle state. A tap sets Selected on every listed entry
        /// to the same value, writes each one back to ArrayMessaggi, and rebinds the list.
        /// </summary>
        protected void lblSelTutti_OnClick(object sender, System.EventArgs eventArgs)
        {
            bool mbSel;
            // "SELEZIONA TUTTI" starts with S and "DESELEZIONA TUTTI" with D, so a label that
            // starts with S means the next tap selects all and changes the label to its opposite.
            if (lblSelTutti.Text.StartsWith("S"))
            {
                lblSelTutti.Text = "DESELEZIONA TUTTI";
                mbSel = true;
            }
            else
            {
                lblSelTutti.Text = "SELEZIONA TUTTI";
                mbSel = false;
            }

            List<clsDatiDevice.Messaggio> lstMess = new List<clsDatiDevice.Messaggio>();
            clsDatiDevice.Messaggio mess;
            for (int i = 0; i < clsDatiDevice.ArrayMessaggi.Count; i++)
            {
                mess = (clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[i];
                if (mess.IDMessaggio > 0)
                {
                    mess.Selected = mbSel;
                    clsDatiDevice.ArrayMessaggi[i] = mess;
                    lstMess.Add(mess);
                }
            }
            // A new adapter over the new list replaces the old one, which redraws every row with
            // the new checkbox state.
            lstMessaggi.Adapter = new zalnonixMessaggioListCardAdapter(this, lstMess);
        }

        /// <summary>
        /// Asks for confirmation before archiving. The dialog can only be closed with one of its
        /// buttons.
        /// </summary>
        protected void lblArchivia_OnClick(object sender, System.EventArgs eventArgs)
        {
            AlertDialog dlg = new AlertDialog.Builder(this).Create();
            dlg.SetTitle("TALVALIX");
            dlg.SetMessage("Confermate l'eliminazione dei messaggi selezionati?");
            dlg.SetCancelable(false);
            dlg.SetCanceledOnTouchOutside(false);
            dlg.SetButton("SI", delegate
            {
                Conferma();
            });
            dlg.SetButton2("ANNULLA", delegate
            {
            });
            dlg.Show();
        }

        /// <summary>
        /// Collects the ids of the selected entries with IDMessaggio &gt; 0 into the shared
        /// ArrayID, which is cleared first so no ids from an earlier request remain.
        /// </summary>
        private void Conferma()
        {
            clsDatiDevice.ArrayID.Clear();
            for (int i = 0; i < clsDatiDevice.ArrayMessaggi.Count; i++)
            {
                if (((clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[i]).IDMessaggio > 0)
                    if (((clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[i]).Selected)
                        clsDatiDevice.ArrayID.Add(((clsDatiDevice.Messaggio)clsDatiDevice.ArrayMessaggi[i]).IDMessaggio);
            }

            // With no matching ids, no command is queued and the list stays open. Otherwise
            // SetMessaggioArchiviato is queued with the ids in ArrayID and the list is closed.
            if (clsDatiDevice.ArrayID.Count > 0)
            {
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetMessaggioArchiviato, this);
                this.Finish();
            }
        }
    }

    /// <summary>
    /// Shows the single message held in DATI_MESSAGGIO, with buttons to close it, archive it, or
    /// read it aloud.
    /// </summary>
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = ScreenOrientation.SensorLandscape, NoHistory = true)]
    public class zalnonixMessaggioShow : Activity
    {
        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlPanel;
        ImageButton imgElimina;
        ImageButton imgTTS;
        ListView lstMessaggio;

        private List<clsDatiDevice.Messaggio> ListaMessaggio = new List<clsDatiDevice.Messaggio>();

        /// <summary>
        /// Records whether the screen was off when the activity was created. It must be set in
        /// OnCreate, before OnAttachedToWindow reads it.
        /// </summary>
        bool _isInStandby = false;
        PowerManager StandbyMessaggio;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ldMessaggioShow);

            StandbyMessaggio = (PowerManager)this.GetSystemService(Context.PowerService);
            _isInStandby = !StandbyMessaggio.IsScreenOn;

            rlFill = FindViewById<RelativeLayout>(Resource.Id.rlFill);
            rlTop = FindViewById<RelativeLayout>(Resource.Id.rlTop);
            imgClose = FindViewById<ImageButton>(Resource.Id.imgClose);
            txtTitolo = FindViewById<TextView>(Resource.Id.txtTitolo);
            rlPanel = FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            imgElimina = FindViewById<ImageButton>(Resource.Id.imgElimina);
            imgTTS = FindViewById<ImageButton>(Resource.Id.imgTTS);
            lstMessaggio = FindViewById<ListView>(Resource.Id.lstMessaggio);

            rlFill = clsResize.rPanelMain(rlFill);
            rlTop = clsResize.rPanelChild(rlTop);
            imgClose = clsResize.rImageButton(imgClose);
            txtTitolo = clsResize.rTextView(txtTitolo);
            rlPanel = clsResize.rPanelChild(rlPanel);
            imgElimina = clsResize.rImageButton(imgElimina);
            imgTTS = clsResize.rImageButton(imgTTS);
            lstMessaggio = clsResize.rListView(lstMessaggio);

            // A message with a nonzero IDCorsa can't be archived from here: its delete button is
            // hidden.
            if (clsDatiDevice.DATI_MESSAGGIO.IDCorsa != 0) imgElimina.Visibility = ViewStates.Invisible;

            imgClose.Click += new System.EventHandler(imgClose_OnClick);
            imgElimina.Click += new System.EventHandler(imgElimina_OnClick);
            imgTTS.Click += new System.EventHandler(imgTTS_OnClick);

            // The adapter takes a list, so the one current message is wrapped in a single-item
            // list.
            ListaMessaggio.Add(clsDatiDevice.DATI_MESSAGGIO);

            lstMessaggio.Adapter = new zalnonixMessaggioCardAdapter(this, ListaMessaggio);

            // Opening a message queues a forced data refresh right away.
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.RefreshDataMobileForced, null);
        }

        /// <summary>
        /// Volume keys have no case here and simply reach the base handler; Back and Power behave
        /// as on the other screens.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            switch (keyCode)
            {
                case Keycode.Back: return false;
                case Keycode.Power:
                    clsFunz.ExitApplication(this);
                    break;
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override void OnAttachedToWindow()
        {
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            // KeepScreenOn is added only if the screen was on at creation. A message that arrives
            // while the screen is off still turns it on through TurnScreenOn, but does not keep it
            // on.
            if (!_isInStandby)
                Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.ShowWhenLocked);
            Window.AddFlags(WindowManagerFlags.DismissKeyguard);
            Window.AddFlags(WindowManagerFlags.TurnScreenOn);
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Releases the PowerManager wrapper after the base teardown and clears the field.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (StandbyMessaggio != null)
            {
                StandbyMessaggio.Dispose();
                StandbyMessaggio = null;
            }
        }
        
        protected void imgClose_OnClick(object sender, System.EventArgs eventArgs)
        {
            // Returns to the message list only when _msPresenti is set; otherwise the screen just
            // closes.
            if (clsDatiDevice._msPresenti)
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetListMessaggi, this);
            
            //x bloccare lo spam
            clsDatiDevice.DTLastMessageToShow = System.DateTime.Now.AddSeconds(-30);
            this.Finish();
        }

        /// <summary>
        /// Uses the same ArrayID channel as bulk archiving in the list: the array is cleared and
        /// refilled with only this message's id before the command is queued.
        /// </summary>
        protected void imgElimina_OnClick(object sender, System.EventArgs eventArgs)
        {
            clsDatiDevice.ArrayID.Clear();
            clsDatiDevice.ArrayID.Add(clsDatiDevice.DATI_MESSAGGIO.IDMessaggio);
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.SetMessaggioArchiviato, this);
            this.Finish();
        }

        protected void imgTTS_OnClick(object sender, System.EventArgs eventArgs)
        {
            TtsMessage();
        }

        /// <summary>
        /// Appends a period to the message text, stores it in TEXT_TTS, and queues the TTS command
        /// with no context. The screen stays open, so the text can be read again.
        /// </summary>
        protected void TtsMessage()
        {
            clsDatiDevice.TEXT_TTS = clsDatiDevice.DATI_MESSAGGIO.TXTesto + ".";
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.TTS, null);
        }
    }

    /// <summary>
    /// Builds the rows of the precompiled-message list. A tap on a row's text sends that text to
    /// the compose screen.
    /// </summary>
    public class zalnonixMessaggiPrecompCard : BaseAdapter<string>
    {
        List<string> items;
        Activity context;

        RelativeLayout rlPanel;

        TextView txtTesto;

        public zalnonixMessaggiPrecompCard(Activity context, List<string> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            bool mbNew = false;
            View view = convertView;
            if (view == null)
            { // no view to re-use, create new
                mbNew = true;
                // The row layout is inflated with no parent. Resizing then runs only on these new
                // views, as in the received-message adapter.
                view = context.LayoutInflater.Inflate(Resource.Layout.ldMessaggiPrecompilatiList, null);
            }

            rlPanel = view.FindViewById<RelativeLayout>(Resource.Id.rlPanel);
            txtTesto = view.FindViewById<TextView>(Resource.Id.txtTesto);

            if (mbNew)
            {
                rlPanel = clsResize.rPanelChild(rlPanel);
                txtTesto = clsResize.rTextView(txtTesto);
            }

            // Each row shows its string from items as it is.
            txtTesto.Text = item;

            //appoggio posizione sul tag dei datawhitdh
            txtTesto.Tag = position;

            // The handler is removed and added again so a recycled row keeps exactly one
            // subscription.
            txtTesto.Click -= this.txtTesto_OnClick;
            txtTesto.Click += this.txtTesto_OnClick;

            return view;
        }

        /// <summary>
        /// Reads the tapped row's position from its Tag, stores the matching text in MSG_LIBERO for
        /// zalnonixMessaggioInvia to prefill, opens that screen, and closes the host activity.
        /// </summary>
        protected void txtTesto_OnClick(object sender, System.EventArgs eventArgs)
        {
            int liPos = (int)((TextView)sender).Tag;

            // The text is taken from ArrayMessaggiPrecompilati at the row position, not from
            // items, so the two must list the same strings in the same order.
            clsDatiDevice.MSG_LIBERO = (string)clsDatiDevice.ArrayMessaggiPrecompilati[liPos];
            context.StartActivity(typeof(zalnonixMessaggioInvia));
            context.Finish();
        }

        #region BaseAdapter
        public override string this[int position]
        {
            get { return items[position]; }
        }
        #endregion

    }

}
