/*
 * Announces a ride through a 100 ms timer that reads shared clsDatiDevice values. When VS_IDCorsa
 * is positive, the first tick copies VS_Testo into the speech text, marks participation and queues
 * a ride notification, and the 25th tick stops the timer and queues speech. Otherwise the first
 * tick stops the timer, posts the text as an info message and as speech, and clears the waiting
 * flag.
 */
using System;
using System.Threading;

namespace talvalix
{
    class clsVocalsynt
    {
        System.Timers.Timer Prv_oTimer;
        int Prv_CountTime = 0;

        public clsVocalsynt()
        {
            Prv_oTimer = new System.Timers.Timer(100);
            Prv_oTimer.Elapsed += OnTimer;
            Prv_oTimer.AutoReset = true;
        }

        public void _Start()
        {
            try
            {
                // Resetting the count lets each start replay the whole sequence from the first
                // tick.
                Prv_CountTime = 0;
                Prv_oTimer.Start();
            }
            catch
            {}
        }


        private void OnTimer(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (clsDatiDevice.VS_IDCorsa > 0)
            {
                Prv_CountTime++;
                // Ticks 2 to 24 only count, which spaces the notification and the speech about 2.4
                // seconds apart.
                if (Prv_CountTime == 1)
                {
                    //  PARTECIPA
                    clsDatiDevice.TEXT_TTS = clsDatiDevice.VS_Testo;
                    clsDatiDevice.VS_Partecipa = true;
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.NotificaCorsa, null);
                }
                else if (Prv_CountTime == 25)
                {
                    Prv_oTimer.Stop();
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.TTS, null);
                }
            }
            else
            {
                Prv_oTimer.Stop();
                clsDatiDevice._maTipoMessaggio = clsDatiDevice.En_TipoMessaggio.Info;
                clsDatiDevice._ccMsgErrToRead_FromWebService = false;
                clsDatiDevice._maMessaggio = clsDatiDevice.VS_Testo;
                clsDatiDevice.TEXT_TTS = clsDatiDevice.VS_Testo;
                clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.TTS, null);
                clsDatiDevice.CORSA_IN_ATTESA_ASSEGNAZIONE_VOCALSINT = false;
            }
        }
    }
}
