using Android.Content;
using Android.Hardware.Usb;

namespace talvalix
{
    //  RICEZIONE EVENTI USB DEL TASSAMETRO
    public class zalnonixUSB
    {
        /// <summary>
        /// Receives the broadcasts clsUSBTassametro registers it for: the answer to its permission
        /// request, and the accessory being attached or detached. It moves the shared
        /// _USBAccessoryState on, and hands the permitted accessory to the event.
        /// </summary>
        public class USBBroadcastReceiver : BroadcastReceiver
        {
            public delegate void USBPermissionDoneHandler(UsbAccessory Ext_UsbAccessory);
            public event USBPermissionDoneHandler _USBPermissionDoneEvent;

            public override void OnReceive(Context context, Intent intent)
            {
                switch (intent.Action)
                {
                    case "android.hardware.usb.action.USB_ACCESSORY_ATTACHED":
                        clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Collegato;
                        break;

                    case "android.hardware.usb.action.USB_ACCESSORY_DETACHED":
                        clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
                        break;

                    // RISPOSTA ALLA RICHIESTA PERMESSI
                    default:
                        // Any answer ends the pending request, so a refused one can be asked again.
                        clsUSBTassametro._permissionRequestPending = false;
                        UsbAccessory accessory = (UsbAccessory)intent.GetParcelableExtra(UsbManager.ExtraAccessory);
                        if (accessory != null && intent.GetBooleanExtra(UsbManager.ExtraPermissionGranted, false))
                        {
                            if (_USBPermissionDoneEvent != null) _USBPermissionDoneEvent(accessory);
                            clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.PermissiOttenuti;
                        }
                        else clsDatiDevice._USBAccessoryState = clsDatiDevice.En_USBAccessoryState.Scollegato;
                        break;
                }
            }
        }
    }
}
