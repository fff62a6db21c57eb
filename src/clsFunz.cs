/*
 * Looks up Posteggio records in the shared clsDatiDevice.ArrayPosteggi list by GPS position, by id
 * or by name. Every geometric test measures in metres through CalcDist2P, and the quadrilateral
 * test also uses clsIsInPoligons. Each lookup starts from an all-zero Posteggio and returns that
 * record when nothing matches. The rest covers a shift-time check, a one-line shutdown-state file,
 * SharedPreferences helpers, elapsed-time helpers and a 30-second reception window kept in
 * clsDatiDevice.DTRicezioneCorsa.
 */
using System;
using System.Text;

namespace talvalix
{
    /// <summary>
    /// Holds only static methods with no fields of their own; all shared state is read from or
    /// written to clsDatiDevice.
    /// </summary>
    class clsFunz
    {
        /// <summary>
        /// Ritorna il primo posteggio che si trova nel raggio GPS
        /// </summary>
        /// <param name="Ext_Latitudine"></param>
        /// <param name="Ext_Longitudine"></param>
        /// <returns></returns>
        public static clsDatiDevice.Posteggio GetPosteggioByGpsCerchio(double Ext_Latitudine, double Ext_Longitudine)
        {
            // wPosteggioScelto stays this all-zero record if no entry is in range, and that is
            // what the caller receives.
            clsDatiDevice.Posteggio wPosteggio = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            clsDatiDevice.Posteggio wPosteggioScelto = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            for (int i = 0; i <= clsDatiDevice.ArrayPosteggi.Count - 1; i++)
            {
                wPosteggio = (clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[i];
                // An entry matches when the point lies within its Lunghezza plus 20 metres of its
                // centre; for example, Lunghezza 30 accepts up to 50 m. The first match in list
                // order wins, even if a later entry is nearer.
                if (CalcDist2P(Ext_Latitudine, Ext_Longitudine, wPosteggio.Latitudine, wPosteggio.Longitudine) <= wPosteggio.Lunghezza + 20)
                {
                    wPosteggioScelto = wPosteggio;
                    break;
                }
            }
            return wPosteggioScelto;
        }


        /// <summary>
        /// Returns the first entry whose four corners enclose the point, or else the first with a
        /// side within Ext_Tolleranza metres. Meanwhile Ext_Distanza and Ext_NomePosteggio report
        /// the closest side under 300 m seen up to the moment the search ends.
        /// </summary>
        public static clsDatiDevice.Posteggio GetPosteggioByGpsQuadrilatero(double Ext_Latitudine, double Ext_Longitudine, double Ext_Tolleranza, out double Ext_Distanza, out string Ext_NomePosteggio)
        {
            // 999 and an empty name mean that no side came within 300 m; these values also come
            // back for an empty list.
            Ext_Distanza = 999; Ext_NomePosteggio = "";

            clsDatiDevice.Posteggio wPosteggio = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            clsDatiDevice.Posteggio wPosteggioScelto = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };

            for (int i = 0; i <= clsDatiDevice.ArrayPosteggi.Count - 1; i++)
            {
                wPosteggio = (clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[i];
                // The corners are used in the order 1 to 4, so they must run around the perimeter
                // for both the containment test and the side loop below.
                clsIsInPoligons.VERTICE[] wPoint = clsIsInPoligons.GetPoints(wPosteggio.Lat1, wPosteggio.Lon1, wPosteggio.Lat2, wPosteggio.Lon2, wPosteggio.Lat3, wPosteggio.Lon3, wPosteggio.Lat4, wPosteggio.Lon4);
                // A containment hit ends the search at once, and Ext_Distanza keeps whatever
                // earlier entries produced.
                if (clsIsInPoligons.IsInPolygon(wPoint, Ext_Latitudine, Ext_Longitudine))
                {
                    wPosteggioScelto = wPosteggio;
                    break;
                }
                // Entries whose centre is 300 m or more away skip the side check, so the 101
                // distance samples per side are only spent on nearby areas.
                if (CalcDist2P(Ext_Latitudine, Ext_Longitudine, wPosteggio.Latitudine, wPosteggio.Longitudine) < 300) //PULIAMO L'ARRAY DA POSTI TROPPO LONTANI
                {
                    double wDist = 0; int I2 = 0;
                    for (int I1 = 0; I1 <= 3; I1++)
                    {
                        // I2 wraps to 0 so that the fourth side closes the shape from corner 4
                        // back to corner 1.
                        I2 = I1 + 1; if (I2 == 4) I2 = 0;
                        // The arguments go longitude first, to match the parameter order of
                        // DistanzaDaLatiPoligono.
                        wDist = DistanzaDaLatiPoligono(wPoint[I1].Longitudine, wPoint[I1].Latitudine, wPoint[I2].Longitudine, wPoint[I2].Latitudine, Ext_Longitudine, Ext_Latitudine);
                        if (wDist < 300) //SE PASSA IL PRIMO TEST ALLORA CONTROLLIAMO DISTANZA GPS DAL LATO POSTEGGIO
                        {
                            if (wDist < Ext_Distanza)
                            {
                                Ext_Distanza = wDist; Ext_NomePosteggio = wPosteggio.Descrizione;
                            }
                        }
                        // This is checked on every side, apart from the under-300 bookkeeping
                        // above, so the first side within tolerance returns immediately.
                        if (wDist <= Ext_Tolleranza)
                        {
                            wPosteggioScelto = wPosteggio;
                            return wPosteggioScelto;
                        }
                    }
                }
            }
            return wPosteggioScelto;
        }
        /// <summary>
        /// Approximates the metre distance from point P to the segment between two corners. It
        /// samples 101 evenly spaced points along the segment, ends included, and keeps the
        /// smallest CalcDist2P result. Accuracy is about half a step: on a 50 m side the samples
        /// are 0.5 m apart.
        /// </summary>
        private static double DistanzaDaLatiPoligono(double Ext_Lon1, double Ext_Lat1, double Ext_Lon2, double Ext_Lat2, double Ext_LonP, double Ext_LatP)
        {
            // Stays 99999 only if an exception is swallowed before any sample is measured.
            double wReturn = 99999;
            try
            {
                //CALCOLIAMO POINT DI CONTROLLO
                double wDeltaLon = 0; double wFLon = 0;
                double wDeltaLat = 0; double wFLat = 0;
                // The walk starts from the corner with the smaller longitude, and the latitude
                // step may be negative. Both branches cover the same segment, so the choice does
                // not change the result; equal longitudes take the else branch with a zero
                // longitude step.
                if (Ext_Lon1 < Ext_Lon2)
                {
                    wDeltaLon = (Ext_Lon2 - Ext_Lon1) / 100;
                    wFLon = Ext_Lon1;
                    wDeltaLat = (Ext_Lat2 - Ext_Lat1) / 100;
                    wFLat = Ext_Lat1;
                }
                else
                {
                    wDeltaLon = (Ext_Lon1 - Ext_Lon2) / 100;
                    wFLon = Ext_Lon2;
                    wDeltaLat = (Ext_Lat1 - Ext_Lat2) / 100;
                    wFLat = Ext_Lat2;
                }
                //ELABORIAMO LE COORDINATE
                double wLon = 0; double wLat = 0; double wDist = 0;
                // i runs from 0 to 100 inclusive, so the last sample lands exactly on the far
                // corner.
                for (int i = 0; i <= 100; i++)
                {
                    wLon = wFLon + (wDeltaLon * i);
                    wLat = wFLat + (wDeltaLat * i);
                    wDist = CalcDist2P(wLat, wLon, Ext_LatP, Ext_LonP);
                    if (wDist < wReturn)
                    {
                        wReturn = wDist;
                    }
                }
            }
            catch
            {
            }
            return wReturn;
        }

        /// <summary>
        /// Returns the entry nearest to the point and passes its distance back through
        /// Ext_Distanza. The distance is measured to the centre when Ext_NumberPoint is 0, or to
        /// corner 1 to 4. Any other Ext_NumberPoint leaves every distance at 0, so the first entry
        /// is chosen with distance 0. An empty list gives the zeroed record and double.MaxValue.
        /// </summary>
        public static clsDatiDevice.Posteggio GetPosteggioByGpsNear(double Ext_Latitudine, double Ext_Longitudine, int Ext_NumberPoint, ref double Ext_Distanza)
        {
            double wDistanza = double.MaxValue;
            double wDistanzaTmp;

            clsDatiDevice.Posteggio wPosteggio = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            clsDatiDevice.Posteggio wPosteggioScelto = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            for (int i = 0; i <= clsDatiDevice.ArrayPosteggi.Count - 1; i++)
            {
                wPosteggio = (clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[i];
                wDistanzaTmp = 0;
                switch (Ext_NumberPoint)
                {
                    case 0:
                        wDistanzaTmp = CalcDist2P(Ext_Latitudine, Ext_Longitudine, wPosteggio.Latitudine, wPosteggio.Longitudine);
                        break;
                    case 1:
                        wDistanzaTmp = CalcDist2P(Ext_Latitudine, Ext_Longitudine, wPosteggio.Lat1, wPosteggio.Lon1);
                        break;
                    case 2:
                        wDistanzaTmp = CalcDist2P(Ext_Latitudine, Ext_Longitudine, wPosteggio.Lat2, wPosteggio.Lon2);
                        break;
                    case 3:
                        wDistanzaTmp = CalcDist2P(Ext_Latitudine, Ext_Longitudine, wPosteggio.Lat3, wPosteggio.Lon3);
                        break;
                    case 4:
                        wDistanzaTmp = CalcDist2P(Ext_Latitudine, Ext_Longitudine, wPosteggio.Lat4, wPosteggio.Lon4);
                        break;
                }
                // The comparison is strict, so on equal distances the earlier entry in the list is
                // kept.
                if (wDistanzaTmp < wDistanza)
                {
                    wDistanza = wDistanzaTmp;
                    wPosteggioScelto = wPosteggio;
                }
            }
            Ext_Distanza = wDistanza;
            return wPosteggioScelto;
        }

        /// <summary>
        /// Returns the first entry whose IDPosteggio equals the argument, or the zeroed record if
        /// none does.
        /// </summary>
        public static clsDatiDevice.Posteggio GetPosteggioByID(long Ext_IDPsoteggio)
        {
            clsDatiDevice.Posteggio wPosteggio = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            clsDatiDevice.Posteggio wPosteggioScelto = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            for (int i = 0; i <= clsDatiDevice.ArrayPosteggi.Count - 1; i++)
            {
                wPosteggio = (clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[i];
                if (wPosteggio.IDPosteggio == Ext_IDPsoteggio)
                {
                    wPosteggioScelto = wPosteggio;
                    break;
                }
            }
            return wPosteggioScelto;
        }


        public static clsDatiDevice.Posteggio GetPosteggioByName(string Ext_Name)
        {
            clsDatiDevice.Posteggio wPosteggio = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            clsDatiDevice.Posteggio wPosteggioScelto = new clsDatiDevice.Posteggio { IDPosteggio = 0, Descrizione = "", Lunghezza = 0, Latitudine = 0, Longitudine = 0, Lat1 = 0, Lon1 = 0, Lat2 = 0, Lon2 = 0, Lat3 = 0, Lon3 = 0, Lat4 = 0, Lon4 = 0 };
            for (int i = 0; i <= clsDatiDevice.ArrayPosteggi.Count - 1; i++)
            {
                wPosteggio = (clsDatiDevice.Posteggio)clsDatiDevice.ArrayPosteggi[i];
                // The == operator on strings is an exact, case-sensitive comparison, and the first
                // equal Descrizione wins.
                if (wPosteggio.Descrizione == Ext_Name)
                {
                    wPosteggioScelto = wPosteggio;
                    break;
                }
            }
            return wPosteggioScelto;
        }
        /// <summary>
        /// Calcola la distanza da due coppie di coordinate Gps
        /// </summary>
        /// <param name="Ext_Lat1"></param>
        /// <param name="Ext_Lon1"></param>
        /// <param name="Ext_Lat2"></param>
        /// <param name="Ext_Lon2"></param>
        /// <returns></returns>
        public static double CalcDist2P(double Ext_Lat1, double Ext_Lon1, double Ext_Lat2, double Ext_Lon2)
        {
            // A swallowed exception leaves the result at 0, which reads the same as two identical
            // points.
            double distance = 0;
            try
            {
                double DegreesToRadians = 57.3;/* FACTOR FOR CONVERTING DEGREES TO RADIANS */
                // 57.3 is close to 180/π (about 57.2958), so each input is turned into radians
                // before the trigonometric calls.
                Ext_Lat1 = Ext_Lat1 / DegreesToRadians;
                Ext_Lat2 = Ext_Lat2 / DegreesToRadians;
                Ext_Lon1 = Ext_Lon1 / DegreesToRadians;
                Ext_Lon2 = Ext_Lon2 / DegreesToRadians;
                // Spherical law of cosines. Rounding can push the argument just over 1 for
                // identical points, so it is held at 1 (distance 0) rather than giving NaN.
                distance = (Math.Acos(Math.Min(1, (Math.Sin(Ext_Lat1) * Math.Sin(Ext_Lat2)) + (Math.Cos(Ext_Lat1) * Math.Cos(Ext_Lat2) * Math.Cos(Ext_Lon1 - Ext_Lon2)))));
                // 3437.7387 nautical miles per radian of arc times 1852 metres per nautical mile,
                // rounded to whole metres. Example: 0.001 rad gives about 6366 m.
                distance = Convert.ToInt64((distance * 3437.7387 * 1852)); /* convert to meters */
            }
            catch
            {
            }
            // The result is a double holding whole metres, because of the Int64 rounding above.
            return distance;
        }
        /// <summary>
        /// Ritorna se il turno e' attivo
        /// </summary>
        /// <param name="Ext_Turno"></param>
        /// <returns></returns>
        public static bool IsTurnoAttivo(clsDatiDevice.Turno Ext_Turno)
        {
            // Stays false if parsing the shift times throws, because the exception is swallowed
            // here.
            bool isTurnoAttivo = false;
            try
            {
                DateTime wOraIni = DateTime.Now, wOraFin = DateTime.Now;
                // Only the first time pair of the shift, TXOraIni1 and TXOraFin1, is used.
                ValorizzaOraInizioFine(Ext_Turno.TXOraIni1, Ext_Turno.TXOraFin1, ref wOraIni, ref wOraFin);
                // Both bounds are inclusive, and the window may span midnight as
                // ValorizzaOraInizioFine arranges.
                if (DateTime.Now >= wOraIni && DateTime.Now <= wOraFin) isTurnoAttivo = true;
            }
            catch
            {
            }
            return isTurnoAttivo;
        }
        /// <summary>
        /// Turns two time-of-day strings into start and end DateTimes, shifting one of them by a
        /// day when the range crosses midnight. Parsing uses the current culture, and an unreadable
        /// string throws to the caller. Example: for 22:00 to 06:00, at 23:30 it gives today 22:00
        /// to tomorrow 06:00, and at 03:00 it gives yesterday 22:00 to today 06:00.
        /// </summary>
        public static void ValorizzaOraInizioFine(string Ext_InOraIni, string Ext_InOraFin, ref DateTime Ext_OutOraIni, ref DateTime Ext_OutOraFin)
        {
            DateTime wOraIni, wOraFin;
            wOraIni = Convert.ToDateTime(DateTime.Now.Date.ToShortDateString() + " " + Ext_InOraIni);
            wOraFin = Convert.ToDateTime(DateTime.Now.Date.ToShortDateString() + " " + Ext_InOraFin);
            //
            if (wOraIni < wOraFin) { Ext_OutOraIni = wOraIni; Ext_OutOraFin = wOraFin; }
            else //ORA < e > 
            {
                // Equal start and end also land in this branch and produce a full 24-hour window.
                if (DateTime.Now >= wOraIni) //SE SONO NELLE ORE POSITIVE 
                {
                    Ext_OutOraIni = wOraIni;
                    Ext_OutOraFin = wOraFin.AddDays(1);
                }
                else //SE SONO NELLE ORE NEGATIVE :  
                {
                    Ext_OutOraIni = wOraIni.AddDays(-1);
                    Ext_OutOraFin = wOraFin;
                }
            }
        }
        /// <summary>
        /// Writes the shutdown state and then queues a command. When clsDatiDevice._ccConnesso is
        /// set it writes "1" and queues Disconnetti; otherwise it writes "2" and queues
        /// CloseApplication. Any exception is swallowed.
        /// </summary>
        public static void ExitApplication(Android.Content.Context Ext_Context)
        {
            try
            {
                // Cleared first, so this flag is reset even if a later step throws.
                clsDatiDevice._SettedDateTimeTurnOffMobileDate = false;
                //
                if (clsDatiDevice._ccConnesso)
                {
                    WriteShutdownStateApp("1");
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.Disconnetti, null);
                }
                else
                {
                    WriteShutdownStateApp("2");
                    clsDatiDevice.AddCommand(clsDatiDevice.En_Comandi.CloseApplication, null);
                }
                //
                if (clsDatiDevice.BatteryLevel <= 5) WriteShutdownStateApp("3");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads from the private SharedPreferences file named ApplicationName; a missing key gives
        /// an empty string.
        /// </summary>
        public static string GetStorageString(string ApplicationName, string key)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(ApplicationName, Android.Content.FileCreationMode.Private);
            return prefs.GetString(key, string.Empty);
        }
        public static void SaveStorageString(string ApplicationName, string key, string value)
        {
            var prefs = Android.App.Application.Context.GetSharedPreferences(ApplicationName, Android.Content.FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.PutString(key, value);
            // Commit saves the change synchronously before the method returns.
            prefEditor.Commit();
        }
        /// <summary>
        /// Returns the whole file content, including the line ending that WriteShutdownStateApp
        /// adds, so a stored "2" does not equal "2" unless it is trimmed. A missing or unreadable
        /// file gives "1".
        /// </summary>
        public static string ReadShutdownStateApp()
        {
            string wState = "1";
            try
            {
                string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string filePath = System.IO.Path.Combine(documentsPath, "Talvalix.txt");
                using (var streamReader = new System.IO.StreamReader(filePath))
                {
                    wState = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                string wErr = ex.Message;
            }
            return wState;
        }
        /// <summary>
        /// Replaces the content of the state file in the Personal folder; if the write fails, the
        /// error is swallowed and the old content stays.
        /// </summary>
        public static void WriteShutdownStateApp(string Ext_State)
        {
            try
            {
                string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string filePath = System.IO.Path.Combine(documentsPath, "Talvalix.txt");
                using (var streamWriter = new System.IO.StreamWriter(filePath, false))
                {
                    streamWriter.WriteLine(Ext_State);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// These three helpers give the time elapsed since Ext_Time as a fractional count, which is
        /// negative if Ext_Time is in the future.
        /// </summary>
        public static double GetTimeMinutes(DateTime Ext_Time)
        {
            return DateTime.Now.Subtract(Ext_Time).TotalMinutes;
        }
        public static double GetTimeSeconds(DateTime Ext_Time)
        {
            return DateTime.Now.Subtract(Ext_Time).TotalSeconds;
        }
        public static double GetTimeMilliSeconds(DateTime Ext_Time)
        {
            return DateTime.Now.Subtract(Ext_Time).TotalMilliseconds;
        }
        /// <summary>
        /// Together with InRicezioneCorsa and FineRicezioneCorsa, this forms a 30-second window
        /// that starts at the stamp set here.
        /// </summary>
        public static void InizioRicezioneCorsa()
        {
            clsDatiDevice.DTRicezioneCorsa = DateTime.Now;
        }
        public static bool InRicezioneCorsa()
        {
            // True until 30 seconds after the stamp, boundary included.
            return clsFunz.GetTimeSeconds(clsDatiDevice.DTRicezioneCorsa) <= 30;
        }
        public static void FineRicezioneCorsa()
        {
            // Moving the stamp back 5 minutes makes InRicezioneCorsa false at once.
            clsDatiDevice.DTRicezioneCorsa = DateTime.Now.AddMinutes(-5);
        }
        /// <summary>
        /// Zero saturation makes the colour filter draw the image in grey; any exception, such as
        /// one from a null view, is swallowed.
        /// </summary>
        public static void ImageViewGrayScale(Android.Widget.ImageView imageview)
        {
            try
            {
                Android.Graphics.ColorMatrix matrix = new Android.Graphics.ColorMatrix();
                matrix.SetSaturation(0); //0 means grayscale  
                Android.Graphics.ColorMatrixColorFilter cf = new Android.Graphics.ColorMatrixColorFilter(matrix);
                imageview.SetColorFilter(cf);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies the same grey filter as ImageViewGrayScale to an ImageButton.
        /// </summary>
        public static void ImageButtonGrayScale(Android.Widget.ImageButton imagebutton)
        {
            try
            {
                Android.Graphics.ColorMatrix matrix = new Android.Graphics.ColorMatrix();
                matrix.SetSaturation(0); //0 means grayscale  
                Android.Graphics.ColorMatrixColorFilter cf = new Android.Graphics.ColorMatrixColorFilter(matrix);
                imagebutton.SetColorFilter(cf);
            }
            catch
            {
            }
        }
    }
}
