/*
 * A landscape screen for recording, sending and playing short voice messages, listed from the
 * shared clsDatiDevice.ArrayAudioMessaggi. It shares state with the rest of the app through
 * clsDatiDevice's static members: the selected message, the download flag, the id of a message to
 * play at once, the chat type and the command queue. A one-second timer does all periodic work on
 * the UI thread: it plays a message flagged for immediate listening, counts recording seconds,
 * queues a message fetch every third tick and refreshes the list. Registra starts a recording,
 * Invia uploads it and queues AddAudioMessaggio, and Annulla discards it. Tapping a row downloads
 * and plays that message.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Timers;
using static talvalix.clsDatiDevice;
using talvalix.TalvaLix.WebService;

namespace talvalix
{
    [Activity(Label = "TalvaLix 8888", Icon = "@drawable/Icon", Theme = "@android:style/Theme.NoTitleBar", NoHistory = false, ScreenOrientation = ScreenOrientation.Landscape)]
    public class zalnonixRadioWeb : Activity, AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why OnTimer posts
        /// all of its work through RunOnUiThread.
        /// </summary>
        System.Timers.Timer Prv_oTimer;

        RelativeLayout rlFill;
        RelativeLayout rlTop;
        ImageButton imgClose;
        TextView txtTitolo;
        RelativeLayout rlCommand;
        Button btnRegistra;
        Button btnInvia;
        Button btnAnnulla;
        Button btnTutti;
        Button btnMe;
        RelativeLayout rlPanelList;
        TextView lblTitoloList;
        TextView lblTitoloListCentrale;
        TextView lblTitoloListTassista;
        ListView lswComunicazioni;
        TextView txtTimeRec;
        CheckBox chkNotifica;

        /// <summary>
        /// -1 means no row has been chosen yet; OnItemClick compares the tapped position with this
        /// value to detect a second tap on the same row.
        /// </summary>
        int Prv_ItemSelectedPosition = -1;
        /// <summary>
        /// Seconds counted while Invia is visible; the timer resets it whenever Invia is hidden or
        /// the 30-second limit is passed.
        /// </summary>
        int Prv_CountRegistrazione = 0;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                // Set before anything else and cleared in OnDestroy, so the shared flag is true
                // for the whole time this screen exists.
                clsDatiDevice.pageAudioOpen = true;

                this.SetContentView(Resource.Layout.Page_RadioWeb);

                rlFill = this.FindViewById<RelativeLayout>(Resource.Id.rlFill);
                rlTop = this.FindViewById<RelativeLayout>(Resource.Id.rlTop);
                imgClose = this.FindViewById<ImageButton>(Resource.Id.imgClose);
                txtTitolo = this.FindViewById<TextView>(Resource.Id.txtTitolo);
                rlCommand = this.FindViewById<RelativeLayout>(Resource.Id.rlCommand);
                btnRegistra = this.FindViewById<Button>(Resource.Id.btnRegistra);
                btnInvia = this.FindViewById<Button>(Resource.Id.btnInvia);
                btnAnnulla = this.FindViewById<Button>(Resource.Id.btnAnnulla);
                btnTutti = this.FindViewById<Button>(Resource.Id.btnTutti);
                btnMe = this.FindViewById<Button>(Resource.Id.btnMe);
                rlPanelList = this.FindViewById<RelativeLayout>(Resource.Id.rlPanelList);
                lblTitoloList = this.FindViewById<TextView>(Resource.Id.lblTitoloList);
                lblTitoloListCentrale = this.FindViewById<TextView>(Resource.Id.lblTitoloListCentrale);
                lblTitoloListTassista = this.FindViewById<TextView>(Resource.Id.lblTitoloListTassista);
                lswComunicazioni = this.FindViewById<ListView>(Resource.Id.lswComunicazioni);
                txtTimeRec = this.FindViewById<TextView>(Resource.Id.txtTimeRec);
                chkNotifica = this.FindViewById<CheckBox>(Resource.Id.chkNotifica);

                // Each field is replaced by what clsResize returns, and the handlers and adapter
                // below are attached to those returned references, so this block must stay between
                // FindViewById and the wiring.
                rlFill = clsResize.rPanelMain(rlFill);
                rlTop = clsResize.rPanelChild(rlTop);
                imgClose = clsResize.rImageButton(imgClose);
                txtTitolo = clsResize.rTextView(txtTitolo);
                rlCommand = clsResize.rPanelChild(rlCommand);
                btnRegistra = clsResize.rButton(btnRegistra);
                btnInvia = clsResize.rButton(btnInvia);
                btnAnnulla = clsResize.rButton(btnAnnulla);
                btnTutti = clsResize.rButton(btnTutti);
                btnMe = clsResize.rButton(btnMe);
                rlPanelList = clsResize.rPanelChild(rlPanelList);
                lblTitoloList = clsResize.rTextView(lblTitoloList);
                lblTitoloListCentrale = clsResize.rTextView(lblTitoloListCentrale);
                lblTitoloListTassista = clsResize.rTextView(lblTitoloListTassista);
                lswComunicazioni = clsResize.rListView(lswComunicazioni);
                txtTimeRec = clsResize.rTextView(txtTimeRec);
                chkNotifica = clsResize.rCheckBox(chkNotifica);

                imgClose.Click += new EventHandler(imgClose_OnClick);
                btnRegistra.Click += BtnRegistra_Click;
                btnInvia.Click += BtnInvia_Click;
                btnAnnulla.Click += BtnAnnulla_Click;
                btnTutti.Click += BtnTutti_Click;
                btnMe.Click += BtnMe_Click;

                // Writes "1" or "0" into the notification setting of whichever chat type is
                // current; SetColorSelectionType reads the same setting back when the type
                // changes, and any other ChatRadioType value stores nothing.
                chkNotifica.Click += (o, e) =>
                {
                    {
                        if (chkNotifica.Checked)
                        {
                            switch (clsDatiDevice.ChatRadioType)
                            {
                                case clsDatiDevice.En_ChatRadioType.aMe:
                                    clsDatiDevice.setNotificaAudio_aMe("1");
                                    break;
                                case clsDatiDevice.En_ChatRadioType.aTutti:
                                    clsDatiDevice.setNotificaAudio_aTutti("1");
                                    break;
                            }
                        }
                        else
                        {
                            switch (clsDatiDevice.ChatRadioType)
                            {
                                case clsDatiDevice.En_ChatRadioType.aMe:
                                    clsDatiDevice.setNotificaAudio_aMe("0");
                                    break;
                                case clsDatiDevice.En_ChatRadioType.aTutti:
                                    clsDatiDevice.setNotificaAudio_aTutti("0");
                                    break;
                            }
                        }
                    }
                };

                // The activity itself receives row taps through the IOnItemClickListener it
                // implements.
                lswComunicazioni.OnItemClickListener = this;

                // The adapter gets a new List holding the same items, but OnItemClick indexes
                // clsDatiDevice.ArrayAudioMessaggi by row position, not this list.
                List<Ret_AudioMessaggio> aList = new List<Ret_AudioMessaggio>();
                foreach (Ret_AudioMessaggio _Ret_AudioMessaggio in clsDatiDevice.ArrayAudioMessaggi)
                {
                    aList.Add(_Ret_AudioMessaggio);
                }
                lswComunicazioni.Adapter = new zalnonixRadioWebAdapter(this, aList);

                // Initial recording state: only Registra is shown. OnTimer and the button handlers
                // use these visibilities as the recording state.
                this.btnRegistra.Visibility = ViewStates.Visible;
                this.btnInvia.Visibility = ViewStates.Invisible;
                this.btnAnnulla.Visibility = ViewStates.Invisible;

                SetColorSelectionType();

                // Fires every 1000 ms and keeps repeating because AutoReset is true, until
                // OnDestroy stops it.
                Prv_oTimer = new System.Timers.Timer(1000);
                Prv_oTimer.Elapsed += OnTimer;
                Prv_oTimer.AutoReset = true;
                Prv_oTimer.Start();

                this.RunOnUiThread(() =>
                {
                    (lswComunicazioni.Adapter as zalnonixRadioWebAdapter).RefreshList();
                });
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Sets the checkbox from the stored notification setting of the current chat type and
        /// restyles the two selector buttons to show which one is chosen; other ChatRadioType
        /// values change nothing.
        /// </summary>
        private void SetColorSelectionType()
        {
            switch (clsDatiDevice.ChatRadioType)
            {
                case clsDatiDevice.En_ChatRadioType.aMe:
                    chkNotifica.Checked = clsDatiDevice.getNotificaAudio_aMe() == "1";
                    btnTutti.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.but_tutti_white));
                    btnTutti.SetTextColor(Color.ParseColor("#FFFFFF"));
                    btnMe.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.but_me_black));
                    btnMe.SetTextColor(Color.ParseColor("#000000"));
                    break;
                case clsDatiDevice.En_ChatRadioType.aTutti:
                    chkNotifica.Checked = clsDatiDevice.getNotificaAudio_aTutti() == "1";
                    btnTutti.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.but_tutti_yellow));
                    btnTutti.SetTextColor(Color.ParseColor("#000000"));
                    btnMe.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.but_tutti_white));
                    btnMe.SetTextColor(Color.ParseColor("#FFFFFF"));
                    break;
            }
        }

        /// <summary>
        /// Queues an immediate fetch and resets countTimer, so the periodic fetch comes three ticks
        /// after this one rather than right after it.
        /// </summary>
        private void BtnMe_Click(object sender, EventArgs e)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetAudioMessaggi, null);
            countTimer = 0;

            clsDatiDevice.ChatRadioType = clsDatiDevice.En_ChatRadioType.aMe;
            this.RunOnUiThread(() =>
            {
                SetColorSelectionType();
            });
        }

        /// <summary>
        /// Same steps as BtnMe_Click for the other chat type: immediate fetch, countTimer reset,
        /// then restyle.
        /// </summary>
        private void BtnTutti_Click(object sender, EventArgs e)
        {
            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetAudioMessaggi, null);
            countTimer = 0;

            clsDatiDevice.ChatRadioType = clsDatiDevice.En_ChatRadioType.aTutti;
            this.RunOnUiThread(() =>
            {
                SetColorSelectionType();
            });
        }
        /// <summary>
        /// Scans the shared array for the message whose id equals idAudioMessaggioAscoltoImmediato.
        /// If none matches, nothing changes and the id stays set, so each tick scans again until
        /// that message arrives in the array. Exceptions are swallowed so the timer keeps running.
        /// </summary>
        private void setSelectedItemToPlayImeddiateAudioMessage()
        {
            try
            {
                // Zero means no message is waiting to be played at once; the id is cleared to 0
                // only in the download callback, and no download starts while one runs, so the
                // following ticks do not start it twice.
                if (clsDatiDevice.idAudioMessaggioAscoltoImmediato != 0 && !clsDatiDevice.AudioInDownload)
                {
                    for (int i = 0; i < clsDatiDevice.ArrayAudioMessaggi.Count; i++)
                    {
                        Ret_AudioMessaggio _Ret_AudioMessaggio = (Ret_AudioMessaggio)clsDatiDevice.ArrayAudioMessaggi[i];
                        if (_Ret_AudioMessaggio.id == clsDatiDevice.idAudioMessaggioAscoltoImmediato)
                        {
                            // Keeps the row position in step with the selection, so a later tap on
                            // this row is treated as a second tap.
                            Prv_ItemSelectedPosition = i;
                            clsDatiDevice.AudioMessaggioSelezionato = _Ret_AudioMessaggio;

                            // Any playback is stopped before the new download starts.
                            if (csAudioRecord.isPlaying()) csAudioRecord.stop();
                            // Raised before the download starts, so OnItemClick ignores taps and
                            // later ticks skip the search until the callback clears it.
                            clsDatiDevice.AudioInDownload = true;
                            csAudioRecord.downloadAndSave((int)clsDatiDevice.AudioMessaggioSelezionato.idFile, "https://admin.radiodispatch.example/rec/download.php", (ok) => this.RunOnUiThread(() =>
                                {
                                    // Playback runs only when the download succeeds, but the read
                                    // marking and the clearing of both fields run either way. A
                                    // failed download therefore clears the id and is not tried
                                    // again.
                                    if (ok) csAudioRecord.play((int)clsDatiDevice.AudioMessaggioSelezionato.idFile);
                                    if (clsDatiDevice.AudioMessaggioSelezionato.Mittente == "0" && clsDatiDevice.AudioMessaggioSelezionato.stato == En_StatoAudioMessaggio.Leggere)
                                    {
                                        // The id travels to the queued SetAudioMessaggio command
                                        // through a shared field, because the command is queued
                                        // without an argument. It is set only for messages with
                                        // Mittente "0" still in the Leggere state.
                                        clsDatiDevice.idAudioMessaggioToSet = clsDatiDevice.AudioMessaggioSelezionato.id;
                                        clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.SetAudioMessaggio);
                                    }
                                    clsDatiDevice.AudioInDownload = false;
                                    clsDatiDevice.idAudioMessaggioAscoltoImmediato = 0;

                                }));
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each tick does its steps in this order on the UI thread: immediate play, recording
        /// counter, periodic fetch, list refresh.
        /// </summary>
        private void OnTimer(object source, ElapsedEventArgs e)
        {
            this.RunOnUiThread(() =>
            {
                setSelectedItemToPlayImeddiateAudioMessage();
                try
                {
                    // The Invia button is shown only while a recording is running (it is hidden as
                    // soon as it is tapped), so its visibility is what the timer uses to tell
                    // whether to count recording seconds.
                    if (btnInvia.Visibility == ViewStates.Visible)
                    {
                        Prv_CountRegistrazione++;
                        // The count is shown as seconds, for example 7 gives "00:07" and 30 gives
                        // "00:30".
                        txtTimeRec.Text = "00:" + Prv_CountRegistrazione.ToString().PadLeft(2, '0');

                        // The recording is cancelled when the count reaches 31, on the tick after
                        // "00:30" is shown. Annulla hides Invia, so the next tick takes the else
                        // branch.
                        if (Prv_CountRegistrazione > 30)
                        {
                            this.Annulla();
                            Toast.MakeText(this, "La registrazione non può durare più di 30 secondi.", ToastLength.Short).Show();
                            Prv_CountRegistrazione = 0;
                        }
                    }
                    else
                    {
                        txtTimeRec.Text = "";
                        Prv_CountRegistrazione = 0;
                    }

                    // Counts ticks: on the third one a fetch is queued if
                    // clsDatiDevice._ccConnesso is true, and the counter goes back to 0 either
                    // way, so a fetch is due about every three seconds.
                    countTimer++;

                    if (countTimer >= 3)
                    {
                        if (clsDatiDevice._ccConnesso)
                        {
                            clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.GetAudioMessaggi, null);
                        }
                        countTimer = 0;
                    }

                    (lswComunicazioni.Adapter as zalnonixRadioWebAdapter).RefreshList();
                }
                catch (Exception ex)
                {
                    Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
                }
            });
        }

        /// <summary>
        /// lastId holds the file id returned by the most recent upload callback; countTimer is the
        /// tick counter used by OnTimer.
        /// </summary>
        int lastId = 0;
        int countTimer = 0;

        /// <summary>
        /// Without the record-audio permission, this tap only asks for it and starts nothing. With
        /// the permission, it stops any playback and then tries to begin recording.
        /// </summary>
        private void BtnRegistra_Click(object sender, EventArgs e)
        {
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.RecordAudio) != Permission.Granted)
            {
                RequestPermissions(new string[] { Android.Manifest.Permission.RecordAudio }, 4532432);

            }
            else
            {
                if (csAudioRecord.isPlaying()) csAudioRecord.stop();
                // When begin reports success, Invia and Annulla replace Registra and the list is
                // disabled, so no row tap can start a download during recording.
                if (csAudioRecord.begin(1000))
                {
                    Toast.MakeText(this, "Registrazione in corso ...", ToastLength.Short).Show();
                    this.btnRegistra.Visibility = ViewStates.Invisible;
                    this.btnInvia.Visibility = ViewStates.Visible;
                    this.btnAnnulla.Visibility = ViewStates.Visible;
                    this.lswComunicazioni.Enabled = false;
                }
                else
                {
                    Toast.MakeText(this, "Impossibile avviare la registrazione", ToastLength.Short).Show();
                }
            }
        }

        /// <summary>
        /// Uploads the current recording with fixed post fields. The callback receives a success
        /// flag and the id of the stored file.
        /// </summary>
        private void BtnInvia_Click(object sender, EventArgs e)
        {
            string url = "https://admin.radiodispatch.example/rec/upload.php";
            Dictionary<String, String> postParams = new Dictionary<String, String>();
            postParams.Add("RecType", "centrale");
            postParams.Add("UserID", "54545");

            // The recording ends with this tap: its duration is the seconds counted so far, and
            // hiding Invia stops the count while the upload runs.
            int liDurata = Prv_CountRegistrazione;
            this.btnInvia.Visibility = ViewStates.Invisible;

            // The callback touches views, so its body runs through RunOnUiThread.
            csAudioRecord.commit(1000, url, postParams, (ok, id) => this.RunOnUiThread(() =>
            {
                lastId = id;
                if (ok)
                {
                    // The file id and the duration are stored in shared fields before
                    // AddAudioMessaggio is queued, because that command is queued without
                    // arguments.
                    clsDatiDevice._idFileAudioMessaggio = lastId;
                    clsDatiDevice.durataAudio = liDurata;
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.AddAudioMessaggio, null);
                    Toast.MakeText(this, "Audio inviato.", ToastLength.Short).Show();
                }
                else Toast.MakeText(this, "Impossibile inviare l'audio.\nRipeti la registrazione.", ToastLength.Short).Show();

                // The buttons and the list return to the idle state whether or not the upload
                // succeeded, so a failed send needs a new recording.
                this.btnRegistra.Visibility = ViewStates.Visible;
                this.btnInvia.Visibility = ViewStates.Invisible;
                this.btnAnnulla.Visibility = ViewStates.Invisible;
                this.lswComunicazioni.Enabled = true;
            }));
        }

        private void BtnAnnulla_Click(object sender, EventArgs e)
        {
            Annulla();
        }

        /// <summary>
        /// Used by the Annulla button and by the timer's 30-second limit. It stops the recording
        /// through stopRec and restores the idle buttons and the list.
        /// </summary>
        private void Annulla()
        {
            Toast.MakeText(this, "Registrazione annullata.", ToastLength.Short).Show();
            csAudioRecord.stopRec(1000);
            this.btnRegistra.Visibility = ViewStates.Visible;
            this.btnInvia.Visibility = ViewStates.Invisible;
            this.btnAnnulla.Visibility = ViewStates.Invisible;
            this.lswComunicazioni.Enabled = true;
        }

        /// <summary>
        /// Back returns false without reaching the base handler, so the default Back handling does
        /// not run here and the screen is closed with imgClose. Power calls clsFunz.ExitApplication
        /// and then still falls through to the base handler.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                return false;
            }
            else if (keyCode == Android.Views.Keycode.Power)
            {
                clsFunz.ExitApplication(this);
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// The window is made fullscreen, kept awake, shown over the lock screen and set to dismiss
        /// the keyguard before the base method runs.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.Window.AddFlags(Android.Views.WindowManagerFlags.Fullscreen);
            base.Window.AddFlags(Android.Views.WindowManagerFlags.KeepScreenOn);
            base.Window.AddFlags(Android.Views.WindowManagerFlags.ShowWhenLocked);
            base.Window.AddFlags(Android.Views.WindowManagerFlags.DismissKeyguard);
            base.OnAttachedToWindow();
        }

        protected override void OnDestroy()
        {
            // The timer is stopped and disposed first, so it raises no further ticks for this
            // activity.
            if (Prv_oTimer != null)
            {
                Prv_oTimer.Stop();
                Prv_oTimer.Close();
                Prv_oTimer.Dispose();
                Prv_oTimer = null;
            }

            // A recording still running when the screen closes is stopped and discarded, so the
            // microphone does not go on recording.
            csAudioRecord.stopRec(1000);

            // Cleared last, after the timer and the recording have been stopped.
            clsDatiDevice.pageAudioOpen = false;
            base.OnDestroy();
        }

        protected void imgClose_OnClick(object sender, EventArgs eventArgs)
        {
            // Finish closes the activity, and its OnDestroy cleanup follows.
            Finish();
        }

        /// <summary>
        /// Taps are ignored while a download runs. A second tap on the selected row stops playback,
        /// clears the selection and returns without playing. Any other tap selects that row and
        /// plays it. Example: tap row 2 and it plays; tap row 2 again and it stops; tap row 5 and
        /// row 5 plays.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            try
            {
                if (clsDatiDevice.AudioInDownload) return;
                if (clsDatiDevice.AudioMessaggioSelezionato != null)
                {
                    if (Prv_ItemSelectedPosition == position)
                    {
                        if (csAudioRecord.isPlaying()) csAudioRecord.stop();
                        clsDatiDevice.AudioMessaggioSelezionato = null;
                    }
                    else
                    {
                        Prv_ItemSelectedPosition = position;
                        clsDatiDevice.AudioMessaggioSelezionato = (Ret_AudioMessaggio)clsDatiDevice.ArrayAudioMessaggi[Prv_ItemSelectedPosition];
                    }
                }
                else
                {
                    // With nothing selected, the tapped row is selected even when it is the same
                    // position as before, so a third tap on a row replays it.
                    Prv_ItemSelectedPosition = position;
                    clsDatiDevice.AudioMessaggioSelezionato = (Ret_AudioMessaggio)clsDatiDevice.ArrayAudioMessaggi[Prv_ItemSelectedPosition];
                }

                
                // Reached only after the toggle cleared the selection, so that tap ends here.
                if (clsDatiDevice.AudioMessaggioSelezionato == null) return;
                if (csAudioRecord.isPlaying()) csAudioRecord.stop();
                clsDatiDevice.AudioInDownload = true;
                csAudioRecord.downloadAndSave((int)clsDatiDevice.AudioMessaggioSelezionato.idFile, "https://admin.radiodispatch.example/rec/download.php", (ok) => this.RunOnUiThread(() =>
                {
                    // The same steps as the immediate-play callback, except that
                    // idAudioMessaggioAscoltoImmediato is left untouched.
                    if (ok) csAudioRecord.play((int)clsDatiDevice.AudioMessaggioSelezionato.idFile);
                    if (clsDatiDevice.AudioMessaggioSelezionato.Mittente == "0" && clsDatiDevice.AudioMessaggioSelezionato.stato == En_StatoAudioMessaggio.Leggere)
                    {
                        clsDatiDevice.idAudioMessaggioToSet = clsDatiDevice.AudioMessaggioSelezionato.id;
                        clsDatiDevice.AddCommandIfNotExist(clsDatiDevice.En_Comandi.SetAudioMessaggio);
                    }
                    clsDatiDevice.AudioInDownload = false;

                }));
            }
            catch 
            {
            }
        }



    }
}
