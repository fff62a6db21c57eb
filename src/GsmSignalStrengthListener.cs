using Android.Content;
using Android.Telephony;


namespace talvalix
{
    /// <summary>
    /// Forwards GSM signal strength changes to subscribers.
    /// </summary>
    public class GsmSignalStrengthListener : PhoneStateListener
    {
        public delegate void SignalStrengthChangedDelegate(int strength);
        public event SignalStrengthChangedDelegate SignalStrengthChanged;

        public override void OnSignalStrengthsChanged(SignalStrength newSignalStrength)
        {
            if (newSignalStrength.IsGsm)
            {
                if (SignalStrengthChanged != null)
                {
                    // The raw GsmSignalStrength value is passed on unchanged; non-GSM updates are
                    // dropped.
                    SignalStrengthChanged(newSignalStrength.GsmSignalStrength);
                }
            }
        }
    }

}
