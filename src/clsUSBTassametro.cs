/*
 * Drives a USB accessory link to a taximeter from a 600 ms timer whose tick runs a state machine
 * kept in the shared clsDatiDevice._USBAccessoryState. The machine finds the accessory, obtains
 * permission through a broadcast receiver, opens its file descriptor and sends a connect command,
 * then polls frames and sends presence commands. Each received frame updates the shared odometer,
 * the light flag and a five-slot history of free/occupied readings, and that history decides
 * clsDatiDevice._tsTassametro. Errors push the machine to disconnected, which closes the
 * descriptor and waits before retrying. _Start must run first, since it fills the buffers and gets
 * the UsbManager that every other method uses.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;

using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;

namespace talvalix
{
    //  CLASSE PER GESTIONE Tassametro
    class clsUSBTassametro
    {
        // Private
        UsbManager _usbManager;
        /// <summary>
        /// Set either by SelectUsbAccessory or by the permission callback; closeUsbAccessory
        /// disposes and clears it.
        /// </summary>
        UsbAccessory _usbAccessory;
        PendingIntent _permissionIntent;

        /// <summary>
        /// Static, so it is shared by every instance. It is true while a permission request is
        /// outstanding, which stops repeated timer ticks from asking again; setup and the
        /// permission callback clear it.
        /// </summary>
        public static bool _permissionRequestPending;

        /// <summary>
        /// Used both for the PendingIntent that comes back after a permission request and for the
        /// receiver's filter, so the two must stay equal.
        /// </summary>
        public string ACTION_USB_PERMISSION = "talvalix.italia.action.USB_PERMISSION"; // SERVE PER LA CONNESSIONE A USB
        /// <summary>
        /// Length of the free/occupied history read by StatoTassametroEvent; slot 0 holds the
        /// newest reading.
        /// </summary>
        int MAX_STATOTASSAMETRO = 5; // NUMERO MAX REGISTRAZIONI PER BUFFER DI entrata_tassametro

        /// <summary>
        /// Holds boxed clsDatiDevice.En_Tassametro values, hence the casts whenever it is read.
        /// </summary>
        ArrayList ArrayStatoTassametro;

        ParcelFileDescriptor _fileDescriptor;
        bool _opened;

        zalnonixUSB.USBBroadcastReceiver _USBBroadcastReceiver;

        /// <summary>
        /// Starts ten minutes in the past so the first pass through Scollegato does not wait the 60
        /// seconds that follow a real read or write error.
        /// </summary>
        DateTime Prv_DTInErrors = DateTime.Now.AddMinutes(-10);
        DateTime Prv_DTLastChangeOdometro = DateTime.Now;
        /// <summary>
        /// Time of the last real read; ReadValues skips a read that comes less than 550 ms after
        /// it.
        /// </summary>
        DateTime Prv_DTLastReadValues = DateTime.Now;

        System.Timers.Timer Prv_oTimer;
        /// <summary>
        /// Number of ticks after connecting during which the odometer is forced to zero; at 600 ms
        /// a tick, 8 ticks are about 4.8 seconds.
        /// </summary>
        const int Prv_CountCicli_AzzeramentoOdometro = 8;
        int Prv_CountCicli = 0;

        double Prv_VelocitaOdometrica = 0;

        /// <summary>
        /// Last state written to the log; each tick compares it with the shared state so a state is
        /// logged once when it changes, not on every tick.
        /// </summary>
        clsDatiDevice.En_USBAccessoryState Prv_USBAccessoryState = clsDatiDevice.En_USBAccessoryState.InAttesaCollegamento;

        // STRUTTURA DATI/ENUMERATIVO PER LOG OPERAZIONI USB
        public enum En_TypeLog { Empty = 0, Normal = 1, Error = 2 }

        public struct USBLOG { public DateTime DT; public En_TypeLog Type; public string TextLog; }
        /// <summary>
        /// Static log shared by all instances, newest entry at index 0. It can use _ArrayLogTot
        /// before its declaration because that is a const.
        /// </summary>
        public static USBLOG[] _ArrayLog = new USBLOG[_ArrayLogTot];
        public const int _ArrayLogTot = 100;

        //  EVENTO PER SEGNALARE LA RICEZIONE DI MESSAGGI
        public delegate void DatiAitHandler(string Ext_NSerie, string Ext_VersionSw);
        /// <summary>
        /// Raised with serial and version when permission arrives, and with two empty strings when
        /// the link is dropped.
        /// </summary>
        public event DatiAitHandler DatiAit;

        bool _inTimer = false;

        Context _Context;

        //  SERVIZI DI LOG
        public void _Log(En_TypeLog Ext_Type, string Ext_Text)
        {
            // Moves every entry down one place and drops the one at index 99, so the newest entry
            // always sits at index 0.
            for (int a = _ArrayLogTot - 1; a > 0; a--) _ArrayLog[a] = _ArrayLog[a - 1];
            _ArrayLog[0].DT = DateTime.Now;
            _ArrayLog[0].Type = Ext_Type;
            _ArrayLog[0].TextLog = Ext_Text;
        }

        //  SERVIZIO DI AVVIO CONNESSIONE CON ACCESSORIO USB
        public void _Start(Context Ext_Context)
        {
            // Order matters: the history and the log are filled before setupUsbAccessory gets the
            // UsbManager, and both happen before the timer starts, because OnTimer and
            // GetUsbAccessory use them.
            _Context = Ext_Context;
            ArrayStatoTassametro = new System.Collections.ArrayList();
            for (int i = 0; i < MAX_STATOTASSAMETRO; i++) ArrayStatoTassametro.Add(clsDatiDevice.En_Tassametro.NonCollegato);
            for (int i = 0; i < _ArrayLogTot; i++)
            {
                _ArrayLog[i].Type = En_TypeLog.Empty;
                _ArrayLog[i].DT = DateTime.Now;
                _ArrayLog[i].TextLog = "";
            }
            _Log(En_TypeLog.Normal, "SERVIZIO USB AVVIATO");
            setupUsbAccessory();
            Prv_oTimer = new System.Timers.Timer(600);
            Prv_oTimer.Elapsed += OnTimer;
            Prv_oTimer.Start();
            // If an accessory is already attached at start, the state becomes Collegato so the
            // next tick selects it without waiting for an attach broadcast.
            if (GetUsbAccessory() != null)
            {
                clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Collegato;
            }
        }

        //  TIMER USB
        private void OnTimer(Object source, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer fires on pool threads, so a slow tick could overlap the next
            // one; this flag, checked and set under the lock, skips the new tick while one is still
            // running, and is cleared however the tick ends.
            lock (this)
            {
                if (_inTimer) return;
                _inTimer = true;
            }
            try
            {
                // Logs the state name once on each change, using the copy kept in
                // Prv_USBAccessoryState.
                if (Prv_USBAccessoryState != clsDatiDevice._USBAccessoryState)
                {
                    Prv_USBAccessoryState = clsDatiDevice._USBAccessoryState;
                    _Log(En_TypeLog.Normal, clsDatiDevice._USBAccessoryState.ToString().ToUpper());
                }

                switch (clsDatiDevice._USBAccessoryState)
                {
                    case clsDatiDevice.En_USBAccessoryState.InAttesaCollegamento:
                        // While waiting, every tick clears the whole history, so the meter reports
                        // not connected.
                        StatoTassametroEvent(clsDatiDevice.En_Tassametro.NonCollegato);
                        break;

                    case clsDatiDevice.En_USBAccessoryState.Collegato:
                        // After selection the state becomes RichiestaPermessi, where ticks do
                        // nothing.
                        SelectUsbAccessory();
                        clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.RichiestaPermessi;
                        break;

                    case clsDatiDevice.En_USBAccessoryState.RichiestaPermessi:
                        // NELL'ATTESA DEL _USBPermissionDoneEventHandler
                        break;

                    case clsDatiDevice.En_USBAccessoryState.PermissiOttenuti:
                        // A failed open moves to Scollegato, which closes the link and retries
                        // after the error wait.
                        _opened = openUsbAccessory(_usbAccessory);
                        if (_opened) clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.ConnessioneApp;
                        else clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
                        break;

                    case clsDatiDevice.En_USBAccessoryState.ConnessioneApp:
                        // After the connect command succeeds, the tick count and the odometer are
                        // reset so the first 8 receiving ticks count from zero.
                        if (AppConnect())
                        {
                            Prv_CountCicli = 0;
                            clsDatiDevice.DATI_AIT.Odometro = 0;
                            clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.InRicezione;
                        }
                        else clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
                        break;

                    case clsDatiDevice.En_USBAccessoryState.InRicezione:
                        // During the first 8 ticks each one resends the start-counting command and
                        // zeroes the odometer; ReadValues also forces the frame value to 0 in this
                        // window.
                        if (Prv_CountCicli < Prv_CountCicli_AzzeramentoOdometro)
                        {
                            Prv_CountCicli++;
                            StartCounting();
                        }
                        // A successful read, or a skipped one, which also returns true, is
                        // followed by a presence command. If the odometer has not changed for 5
                        // minutes, counting is restarted.
                        if (ReadValues())
                        {
                            AppPresence();
                            if (clsFunz.GetTimeMinutes(Prv_DTLastChangeOdometro) >= 5) StartCounting();
                        }
                        break;

                    case clsDatiDevice.En_USBAccessoryState.DisconnessioneApp:
                        AppDisconnect();
                        clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
                        break;

                    case clsDatiDevice.En_USBAccessoryState.Scollegato:
                        // Every tick here closes the link. The state returns to waiting only once
                        // more than 60 seconds have passed since the last read or write error, and
                        // DatiAit is then raised with empty serial and version. For example, an
                        // error at time T keeps the machine here until T+60 s, about 100 ticks.
                        Prv_CountCicli = 0;
                        clsDatiDevice.DATI_AIT.Odometro = 0;
                        closeUsbAccessory();
                        if (clsFunz.GetTimeSeconds(Prv_DTInErrors) > 60)
                        {
                            DatiAitEvent("", "");
                            clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.InAttesaCollegamento;
                        }
                        break;

                    // An error state lasts one tick, then moves to Scollegato for the close and
                    // the wait.
                    case clsDatiDevice.En_USBAccessoryState.InErrore:
                        clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
                        break;
                }
            }
            finally
            {
                _inTimer = false;
            }
        }

        //
        //---------------------------------------------------------
        //
        //  SERVIZI USB
        //
        public void setupUsbAccessory()
        {
            // Builds the permission PendingIntent and registers one receiver for the permission
            // action and for accessory attach and detach broadcasts; the receiver reports
            // permission through _USBPermissionDoneEvent.
            _opened = false;
            _permissionRequestPending = false;
            _usbManager = (UsbManager)_Context.GetSystemService(Context.UsbService);
            _permissionIntent = PendingIntent.GetBroadcast(_Context, 0, new Intent(ACTION_USB_PERMISSION), 0);
            IntentFilter _USBIntentFilter = new IntentFilter(ACTION_USB_PERMISSION);
            _USBIntentFilter.AddAction("android.hardware.usb.action.USB_ACCESSORY_DETACHED");
            _USBIntentFilter.AddAction("android.hardware.usb.action.USB_ACCESSORY_ATTACHED");
            _USBBroadcastReceiver = new zalnonixUSB.USBBroadcastReceiver();
            _USBBroadcastReceiver._USBPermissionDoneEvent += _USBPermissionDoneEventHandler;
            _Context.RegisterReceiver(_USBBroadcastReceiver, _USBIntentFilter);
        }

        /// <summary>
        /// Called through the receiver's event. The serial is read as hex and passed on as a
        /// decimal string padded to five digits; for example serial "1A2B" becomes 6699 and then
        /// "06699".
        /// </summary>
        protected void _USBPermissionDoneEventHandler(UsbAccessory Ext_UsbAccessory)
        {
            _permissionRequestPending = false;
            _usbAccessory = Ext_UsbAccessory;
            _Log(En_TypeLog.Normal, "DISPOSITIVO: " + Ext_UsbAccessory.Description);
            DatiAitEvent(int.Parse(Ext_UsbAccessory.Serial, NumberStyles.HexNumber).ToString().PadLeft(5, '0'), Ext_UsbAccessory.Version);
        }

        protected void SelectUsbAccessory()
        {
            // Only the first accessory in the list is considered. A serial of zero marks an
            // unsupported device: the shared data are cleared, a dialog is shown on the UI thread
            // (so _Context must be an Activity) and the state goes to InErrore.
            UsbAccessory[] accessoryList = _usbManager.GetAccessoryList();
            UsbAccessory accessory = (accessoryList == null ? null : accessoryList[0]);
            if (accessory != null)
            {
                int _SerialNumber = int.Parse(accessory.Serial, NumberStyles.HexNumber);
                if (_SerialNumber != 0)
                {
                    // When permission is already held, the accessory is stored and a request is
                    // still sent through the same PendingIntent.
                    if (_usbManager.HasPermission(accessory))
                    {
                        _usbAccessory = accessory;
                        _usbManager.RequestPermission(accessory, _permissionIntent);
                        _Log(En_TypeLog.Normal, "PERMESSI OTTENUTI");
                    }
                    else
                    {
                        _Log(En_TypeLog.Normal, "RICHIESTA PERMESSI");
                        // The check and the set of _permissionRequestPending run under one lock so
                        // two ticks cannot both send a request; the flag stays set until the
                        // permission callback or setup clears it.
                        lock (this)
                        {
                            if (!_permissionRequestPending)
                            {
                                _usbManager.RequestPermission(accessory, _permissionIntent);
                                _permissionRequestPending = true;
                            }
                        }
                    }
                }
                else
                {
                    clsDatiDevice.DATI_AIT.NImpulsi = 0;
                    clsDatiDevice.DATI_AIT.Odometro = 0;
                    clsDatiDevice.DATI_AIT.NSerie = "";
                    clsDatiDevice.DATI_AIT.VersionSw = "";
                    clsDatiDevice.DATI_AIT.DevioLuci = false;
                    clsDatiDevice._tsTassametro = clsDatiDevice.En_Tassametro.NonCollegato;
                    ((Activity)_Context).RunOnUiThread(() => {
                        AlertDialog statoTassaDialog = new AlertDialog.Builder(_Context).SetTitle("TALVALIX").SetMessage("Dispositivo non supportato").SetCancelable(false).SetPositiveButton("OK", (object sender, DialogClickEventArgs eventArgs) =>
                        {
                            if (sender is AlertDialog) ((Dialog)sender).Dismiss();
                        }
                        ).Create();
                        statoTassaDialog.Show();
                    });
                    _Log(En_TypeLog.Normal, "DISPOSITIVO NON SUPPORTATO");
                    clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.InErrore;
                }
            }
            else
            {
                _Log(En_TypeLog.Normal, "DISPOSITIVO NON TROVATO");
                clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
            }
        }

        /// <summary>
        /// UsbManager.OpenAccessory returns null when the accessory cannot be opened; the
        /// descriptor it returns is kept for every later read and write.
        /// </summary>
        protected bool openUsbAccessory(UsbAccessory accessory)
        {
            _fileDescriptor = _usbManager.OpenAccessory(accessory);
            if (_fileDescriptor != null)
            {
                _Log(En_TypeLog.Normal, "CONNESSIONE CON SUCCESSO");
                return true;
            }
            else
            {
                _Log(En_TypeLog.Normal, "CONNESSIONE FALLITA");
                clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
                return false;
            }
        }
        
        protected void closeUsbAccessory()
        {
            // There is nothing to close when no accessory was chosen. Otherwise the finally block
            // clears the descriptor, the accessory and the open flag even if closing throws
            // IOException.
            if (_usbAccessory == null) return;
            try
            {
                if (_fileDescriptor != null)
                {
                    _fileDescriptor.Close();
                    _fileDescriptor.Dispose();
                    _fileDescriptor = null;
                }
                if (_usbAccessory != null)
                {
                    _usbAccessory.Dispose();
                    _usbAccessory = null;
                }
                _Log(En_TypeLog.Normal, "CHIUSURA CONNESSIONE");
            }
            catch (Java.IO.IOException e)
            {
                _Log(En_TypeLog.Error, "CHIUSURA CONNESSIONE IN ERRORE: " + e.Message);
            }
            finally
            {
                _fileDescriptor = null;
                _usbAccessory = null;
                _opened = false;
            }
        }

        /// <summary>
        /// Android throws when unregistering a receiver that is not registered, so any exception
        /// here is swallowed.
        /// </summary>
        protected void unregisterReceiver()
        {
            try
            {
                if (_USBBroadcastReceiver != null) _Context.UnregisterReceiver(_USBBroadcastReceiver);
            }
            catch { }
        }
        
        //
        //---------------------------------------------------------
        //
        //  SERVIZI APP --> TASSAMETRO
        //
        protected bool AppConnect()
        {
            // Each command is two bytes written by WriteCommand: connect sends 254,0, disconnect
            // 255,0, presence 4,0 and start counting 1,0.
            return WriteCommand(254, 0);
        }

        protected bool AppDisconnect()
        {
            return WriteCommand(255, 0);
        }

        protected bool AppPresence()
        {
            // Sent only in InRicezione; every other state returns false without writing.
            if (clsDatiDevice._USBAccessoryState != clsDatiDevice.En_USBAccessoryState.InRicezione) return false;

            return WriteCommand(0x04, 0);
        }

        public bool StartCounting()
        {
            // The local reset of timestamp and odometer happens in every state, but the command
            // reaches the meter only while receiving, and false is returned otherwise.
            _Log(En_TypeLog.Normal, "AZZERA ODOMETRO");
            Prv_DTLastChangeOdometro = DateTime.Now;
            clsDatiDevice.DATI_AIT.Odometro = 0;

            if (clsDatiDevice._USBAccessoryState != clsDatiDevice.En_USBAccessoryState.InRicezione) return false;

            return WriteCommand(0x01, 0);
        }

        protected bool WriteCommand(byte Ext_Byte1, byte Ext_Byte2)
        {
            bool _retVal = false;
            // A new output stream wraps the shared descriptor on each call. A write exception
            // records the error time and sets InErrore, which leads through Scollegato to a close
            // and a 60-second wait.
            using (Java.IO.FileOutputStream outputStream = new Java.IO.FileOutputStream(_fileDescriptor.FileDescriptor))
            {
                byte[] command = new byte[2];
                command[0] = Ext_Byte1;
                command[1] = Ext_Byte2;
                try
                {
                    outputStream.Write(command, 0, command.Length);
                    _retVal = true;
                }
                catch (System.Exception e)
                {
                    Prv_DTInErrors = DateTime.Now;
                    _Log(En_TypeLog.Error, "WRITE COMMAND: " + e.Message);
                    clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.InErrore;
                }
                outputStream.Close();
                outputStream.Dispose();
            }
            return _retVal;
        }

        protected bool ReadValues()
        {
            double _TimerReadValues = 0;
            try
            {
                // The millisecond gap is checked only when the last read is at most 10 minutes
                // old. A gap under 550 ms skips the read, logs the gap and reports success. An
                // exception from these time helpers falls through to a real read.
                if (clsFunz.GetTimeMinutes(Prv_DTLastReadValues) <= 10)
                {
                    _TimerReadValues = clsFunz.GetTimeMilliSeconds(Prv_DTLastReadValues);
                    if (_TimerReadValues < 550)
                    {
                        _Log(En_TypeLog.Normal, " **** " + ((int)_TimerReadValues).ToString());
                        return true;
                    }
                }
            }
            catch { }

            bool _retVal = false;
            string s = "";
            byte[] buffer = new byte[1024];
            int n = 0;

            using (Java.IO.FileInputStream inputSTream = new Java.IO.FileInputStream(_fileDescriptor.FileDescriptor))
            {
                try
                {
                    // A frame is used only if it starts with 0x02 and holds at least 6 bytes; a
                    // shorter one is read and left. The end of the stream (-1) is a read error.
                    n = inputSTream.Read(buffer);
                    byte[] Data = new byte[n];
                    for (int i = 0; i < n; i++) Data[i] = buffer[i];
                    // The received bytes are kept as hyphen-separated hex, such as
                    // "02-01-10-27-00-00", and logged together with the gap.
                    s += BitConverter.ToString(Data);

                    if (n >= 6 && buffer[0] == 0x02)
                    {
                        // Bit 0 of byte 1 chooses occupied or free for the history; bit 2 sets
                        // DevioLuci.
                        if ((Data[1] & 0x01) == 0x01) StatoTassametroEvent(clsDatiDevice.En_Tassametro.Occupato);
                        else StatoTassametroEvent(clsDatiDevice.En_Tassametro.Libero);
                        // Bytes 2 to 5 form a little-endian 32-bit count; for example hex 10 27 00
                        // 00 gives 16 + 39*256 = 10000.
                        long _lVal = Data[2] + Data[3] * 256 + Data[4] * 256 * 256 + Data[5] * 256 * 256 * 256;
                        // SIMULA VALORE ZERO PER I PRIMI CICLI
                        if (Prv_CountCicli < Prv_CountCicli_AzzeramentoOdometro) _lVal = 0;
                        // The last-change time moves only when the value differs, and that time
                        // feeds the 5-minute restart check in OnTimer.
                        if (_lVal != clsDatiDevice.DATI_AIT.Odometro)
                        {
                            clsDatiDevice.DATI_AIT.Odometro = _lVal;
                            Prv_DTLastChangeOdometro = DateTime.Now;
                        }
                        clsDatiDevice.DATI_AIT.DevioLuci = ((Data[1] & 0x04) == 0x04);
                        _Log(En_TypeLog.Normal, s + " : " + ((int)_TimerReadValues).ToString());
                    }
                    // Success means a read ended without exception, even if the frame was too
                    // short or lacked the 0x02 start byte.
                    _retVal = true;
                }
                catch (System.Exception e)
                {
                    // A read exception records the error time and moves the machine to InErrore.
                    Prv_DTInErrors = DateTime.Now;
                    _Log(En_TypeLog.Error, "LETTURA IN ERRORE: " + e.Message);
                    clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.InErrore;
                }
                inputSTream.Close();
                inputSTream.Dispose();
            }
            Prv_DTLastReadValues = DateTime.Now;
            return _retVal;
        }

        /// <summary>
        /// Returns the first attached accessory, or null; a null list or any exception from the
        /// manager also gives null.
        /// </summary>
        private UsbAccessory GetUsbAccessory()
        {
            UsbAccessory accessory = null;
            try
            {
                UsbAccessory[] accessoryList = _usbManager.GetAccessoryList();
                if (accessoryList.Length > 0)
                {
                    foreach (UsbAccessory _accessory in accessoryList)
                    {
                        accessory = _accessory;
                        break;
                    }
                }
            }
            catch
            {
            }
            return accessory;
        }
        
        /// <summary>
        /// NonCollegato clears every slot. A free or occupied reading shifts the history by one and
        /// goes into slot 0, dropping the oldest.
        /// </summary>
        private void StatoTassametroEvent(clsDatiDevice.En_Tassametro Ext_StatoTassametro)
        {
            switch (Ext_StatoTassametro)
            {
                case clsDatiDevice.En_Tassametro.NonCollegato:
                    for (int i = 0; i < MAX_STATOTASSAMETRO; i++) ArrayStatoTassametro[i] = clsDatiDevice.En_Tassametro.NonCollegato;
                    break;

                case clsDatiDevice.En_Tassametro.Libero:
                case clsDatiDevice.En_Tassametro.Occupato:
                    for (int i = MAX_STATOTASSAMETRO - 1; i > 0; i--) ArrayStatoTassametro[i] = ArrayStatoTassametro[i - 1];
                    ArrayStatoTassametro[0] = Ext_StatoTassametro;
                    break;
                default:
                    break;
            }
            //  ANALIZZA ARRAY ENtra_tassametroSTATO PER REGOLARE STATO TASSAMETRO
            bool _trovatoNonCollegato = false;
            bool _trovatoLibero = false;
            bool _trovatoOccupato = false;
            // With _prIDPosteggioReg equal to 0, a mix of free and occupied gives Occupato, only
            // free gives Libero and only not-connected gives NonCollegato. Otherwise an occupied
            // reading is accepted only when at least 3 occupied slots lead the history; for
            // example [Occ, Occ, Lib, Occ, Occ] counts 2, so counting is restarted instead. In
            // that mode a free reading is taken directly.
            int _checkOccupato = 0;
            for (int i = 0; i < MAX_STATOTASSAMETRO; i++)
            {
                if ((clsDatiDevice.En_Tassametro)ArrayStatoTassametro[i] == clsDatiDevice.En_Tassametro.NonCollegato)
                {
                    _trovatoNonCollegato = true;
                }
                if ((clsDatiDevice.En_Tassametro)ArrayStatoTassametro[i] == clsDatiDevice.En_Tassametro.Libero)
                {
                    _trovatoLibero = true;
                }
                if ((clsDatiDevice.En_Tassametro)ArrayStatoTassametro[i] == clsDatiDevice.En_Tassametro.Occupato)
                {
                    _trovatoOccupato = true;
                    // Counts only the run of Occupato readings starting at the newest (slot 0).
                    if (_checkOccupato == i) _checkOccupato++;
                }
            }
            //  REGOLAZIONE STATO PER ATTESA/OK ASSEGNAZIONE CORSE
            if (clsDatiDevice._prIDPosteggioReg == 0)
            {
                //  MODALITA' CORSA
                if (_trovatoNonCollegato && !_trovatoOccupato && !_trovatoLibero) clsDatiDevice._tsTassametro = clsDatiDevice.En_Tassametro.NonCollegato;
                else if (_trovatoLibero && _trovatoOccupato) clsDatiDevice._tsTassametro = clsDatiDevice.En_Tassametro.Occupato;
                else if (_trovatoLibero && !_trovatoOccupato) clsDatiDevice._tsTassametro = clsDatiDevice.En_Tassametro.Libero;
                else if (!_trovatoLibero && _trovatoOccupato) clsDatiDevice._tsTassametro = clsDatiDevice.En_Tassametro.Occupato;
                else { }
            }
            else
            {
                //CONTROLLO STATO DEL TASSAMETRO PER INIZIO CORSA
                if (Ext_StatoTassametro == clsDatiDevice.En_Tassametro.Occupato)
                {
                    //  CONTROLLO OCCUPATO PER 3 VOLTE CONSECUTIVE
                    if (_checkOccupato >= 3) clsDatiDevice._tsTassametro = Ext_StatoTassametro;
                    else StartCounting();
                }
                else clsDatiDevice._tsTassametro = Ext_StatoTassametro;
            }
        }
        /// <summary>
        /// Raises DatiAit only when a handler is attached.
        /// </summary>
        private void DatiAitEvent(string Ext_NSerie, string Ext_VersionSw)
        {
            if (DatiAit != null) DatiAit(Ext_NSerie, Ext_VersionSw);
        }

        /// <summary>
        /// Divides the odometer count by NImpulsi/1000; for example NImpulsi 5000 gives a divisor
        /// of 5, so an odometer of 25000 returns 5000. NImpulsi of 0 or less returns 0.
        /// </summary>
        public long MetriPercorsi()
        {
            long _retVal = 0;
            try
            {
                if (clsDatiDevice.DATI_AIT.NImpulsi > 0)
                {
                    double _Decimi = (double)clsDatiDevice.DATI_AIT.NImpulsi / 1000;
                    double _Odometro = (double)clsDatiDevice.DATI_AIT.Odometro;
                    _retVal = (long)(_Odometro / _Decimi);
                }
            }
            catch { }
            return _retVal;
        }

        /// <summary>
        /// Scales the pulse difference by 1000/(NImpulsi*0.6) and then by 3.6; with NImpulsi 5000 a
        /// difference of 100 gives 100*1000/3000*3.6 = 120. A current value of 0, or a previous
        /// value above the current one, gives 0.
        /// </summary>
        private double CalcSpeed(double Ext_ImpulsiCorrenti, double Ext_ImpulsiPrecedenti)
        {
            double _Differenza;
            double _Velocita;
            double _retVal;
            try
            {
                if (Ext_ImpulsiCorrenti == 0) { _retVal = 0; }
                else if (Ext_ImpulsiPrecedenti > Ext_ImpulsiCorrenti) { _retVal = 0; }
                else
                {
                    _Differenza = Ext_ImpulsiCorrenti - Ext_ImpulsiPrecedenti;
                    _Velocita = (_Differenza * 1000 / (clsDatiDevice.DATI_AIT.NImpulsi * 0.6)) * 3.6;     // 0,6 per tenere conto di ipotetico scivolamento 
                    _Log(En_TypeLog.Normal, "VELOCITA: " + _Velocita.ToString());
                    _retVal = _Velocita;
                }
            }
            catch
            {
                _retVal = 0;
            }
            return _retVal;
        }




        /// <summary>
        /// For a negative base with a fractional exponent whose reciprocal rounds to an odd
        /// integer, returns the real odd root where Math.Pow would give NaN; for example
        /// potenza(-8, 1/3.0) returns -2. Every other case goes to Math.Pow unchanged.
        /// </summary>
        public double potenza(double x, double y)
        {
            if (x < 0 && y < 1 && Convert.ToInt32(1 / y) % 2 != 0) return -System.Math.Pow(-x, y);
            else return System.Math.Pow(x, y);
        }
    }
}
