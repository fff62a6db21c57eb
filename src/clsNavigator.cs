/*
 * Launches an external navigator through Android view intents, either just showing it or starting
 * a drive to the static target _Latitudine/_Longitudine. CurrentType picks the navigator; it is
 * private and never reassigned in this class. NavShow and NavStartDrive share _LastCallTime, so a
 * call to either within 5 seconds of the last one is ignored.
 */
using System;

namespace talvalix
{
    class clsNavigator
    {
        enum En_Type
        {
            Sygic = 0,
            MapFactor = 1,
            BeOnRoad = 2,
            GoogleMaps = 3
        };
        /// <summary>
        /// These are the target coordinates read when a drive starts, so callers set them before
        /// calling NavStartDrive.
        /// </summary>
        public static double _Latitudine = 0, _Longitudine = 0;
        /// <summary>
        /// Set one minute in the past so that the first call passes the 5-second guard.
        /// </summary>
        private static DateTime _LastCallTime = DateTime.Now.AddMinutes(-1);
        private static En_Type CurrentType = En_Type.GoogleMaps;
        /// <summary>
        /// Returns the package name for CurrentType, or an empty string for any value not listed.
        /// </summary>
        public static string NavPackageName()
        {
            switch (CurrentType)
            {
                case En_Type.Sygic:
                    return "com.sygic.aura";
                case En_Type.MapFactor:
                    return "com.mapfactor.navigator";
                case En_Type.BeOnRoad:
                    return "cz.aponia.bor3";
                case En_Type.GoogleMaps:
                    return "com.google.android.apps.maps";
                default:
                    return "";
            }
        }
        public static void NavShow(Android.App.Activity Ext_Context)
        {
            if  (clsFunz.GetTimeSeconds(_LastCallTime) < 5) return; //Per evitare multipli lanci
            // Stamped before the launch, so even a launch that throws blocks further calls for 5
            // seconds.
            _LastCallTime = DateTime.Now;
            switch (CurrentType)
            {
                case En_Type.Sygic:
                    Sygic_Show(Ext_Context);
                    break;
                case En_Type.MapFactor:
                    MapFactor_Show(Ext_Context);
                    break;
                case En_Type.BeOnRoad:
                    BeOnRoad_Show(Ext_Context);
                    break;
                case En_Type.GoogleMaps:
                    GoogleMaps_Show(Ext_Context);
                    break;
                default:
                    break;
            }
        }
        public static void NavStartDrive(Android.App.Activity Ext_Context)
        {
            if (clsFunz.GetTimeSeconds(_LastCallTime) < 5) return; //Per evitare multipli lanci
            _LastCallTime = DateTime.Now;
            switch (CurrentType)
            {
                case En_Type.Sygic:
                    // This branch uses the Corsa variant, which may skip resending the coordinate.
                    Sygic_StartDriveCorsa(Ext_Context, _Latitudine, _Longitudine);
                    break;
                case En_Type.MapFactor:
                    MapFactor_StartDrive(Ext_Context, _Latitudine, _Longitudine);
                    break;
                case En_Type.BeOnRoad:
                    BeOnRoad_StartDrive(Ext_Context);
                    break;
                case En_Type.GoogleMaps:
                    GoogleMaps_StartDrive(Ext_Context);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// PACKAGE NAME : com.google.android.apps.maps
        /// </summary>
        /// <param name="Ext_Context"></param>
        private static void GoogleMaps_Show(Android.App.Activity Ext_Context)
        {
            string wCall = "geo:";
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        private static void GoogleMaps_StartDrive(Android.App.Activity Ext_Context)
        { 
            // Replace(",", ".") keeps a decimal point under cultures that write doubles with a
            // comma, so 45,5 becomes 45.5. Latitude comes first in daddr.
            string wCall = "http://maps.google.com/maps?daddr=" + _Latitudine.ToString().Replace(",", ".") + "," + _Longitudine.ToString().Replace(",", ".");
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        /// <summary>
        /// PACKAGE NAME : cz.aponia.bor3
        /// </summary>
        /// <param name="Ext_Context"></param>
        private static void BeOnRoad_Show(Android.App.Activity Ext_Context)
        {
            string wCall = "geo:";
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        private static void BeOnRoad_StartDrive(Android.App.Activity Ext_Context)
        {
            // Uses a plain geo:lat,lon URI, and the system picks the app that handles the view
            // intent.
            string wCall = "geo:" + _Latitudine.ToString().Replace(",", ".") + "," + _Longitudine.ToString().Replace(",", ".");
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        /// <summary>
        /// Package Name : com.mapfactor.navigator
        /// </summary>
        /// <param name="Ext_Context"></param>
        private static void MapFactor_Show(Android.App.Activity Ext_Context)
        {
            string wCall = "geo:";
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        private static void MapFactor_StartDrive(Android.App.Activity Ext_Context, double Ext_Lat, double Ext_Lon)
        {
            // Same URI form as the previous method, but built from the parameters rather than the
            // static fields.
            string wCall = "geo:" + Ext_Lat.ToString().Replace(",", ".") + "," + Ext_Lon.ToString().Replace(",", ".");
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        /// <summary>
        /// Package Name : com.sygic.aura
        /// </summary>
        /// <param name="Ext_Context"></param>
        private static void Sygic_Show(Android.App.Activity Ext_Context)
        {
            string wCall = "http://com.sygic.aura/address|||||show";
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        private static void Sygic_StartDrive(Android.App.Activity Ext_Context, double Ext_Lat, double Ext_Lon)
        {
            string wCall = "";
            // A running instance is stopped and given one second before the relaunch; each Sleep
            // blocks the calling thread.
            if (zalnonixMain.IsNavOn(Ext_Context))
            {
                zalnonixMain.KillNav(Ext_Context);
                System.Threading.Thread.Sleep(1000);
            }
            //
            wCall = "http://com.sygic.aura/address|||||show";
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
            //
            System.Threading.Thread.Sleep(1000);
            //
            clsDatiDevice.IsCoordPassedToNav = true;
            // This scheme takes longitude before latitude, the reverse of the geo: URIs.
            wCall = "http://com.sygic.aura/coordinate|" + Ext_Lon.ToString().Replace(",", ".") + "|" + Ext_Lat.ToString().Replace(",", ".") + "|drive";
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
        }
        private static void Sygic_StartDriveCorsa(Android.App.Activity Ext_Context, double Ext_Lat, double Ext_Lon)
        {
            // The flag is cleared when the navigator is no longer running, so a fresh instance
            // receives the coordinate again.
            if (clsDatiDevice.IsCoordPassedToNav) if (!zalnonixMain.IsNavOn(Ext_Context))
                {
                    clsDatiDevice.IsCoordPassedToNav = false;
                }
            //
            string wCall = "";
            // On the first drive after a reset: restart, show, wait one second, set the flag and
            // build the coordinate URI. Otherwise only the show URI is sent and no new coordinate
            // goes out.
            if (!clsDatiDevice.IsCoordPassedToNav)
            {
                if (zalnonixMain.IsNavOn(Ext_Context))
                {
                    zalnonixMain.KillNav(Ext_Context);
                    System.Threading.Thread.Sleep(1000);
                }
                //
                wCall = "http://com.sygic.aura/address|||||show";
                Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));
                System.Threading.Thread.Sleep(1000);
                //
                clsDatiDevice.IsCoordPassedToNav = true;
                wCall = "http://com.sygic.aura/coordinate|" + Ext_Lon.ToString().Replace(",", ".") + "|" + Ext_Lat.ToString().Replace(",", ".") + "|drive";
            }
            else
            {
                wCall = "http://com.sygic.aura/address|||||show";
            }
            // A single final launch serves both branches, sending either the coordinate URI or the
            // show URI.
            Ext_Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(wCall)));

        }
    }

}
