using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using StandIn;
using Xunit;
using static talvalix.clsDatiDevice;

namespace talvalix.Tests
{
    /// <summary>
    /// J28-J34, J36, J37: the menu's pages, closing, driver data and password, safety alarm, operating choices,
    /// stand corner survey, settings and device taps, the Basic screens and the launch statistics.
    /// </summary>
    public class DeviceJobTests : JobTest
    {
        /// <summary>A line of the screen as the Device prints it (background, text colour, web page).</summary>
        static bool Shows(string text) => Phone.Screen().Contains(text);

        /// <summary>
        /// Find called inside Ui runs inline, because Ui runs the function directly when already on
        /// the UI thread.
        /// </summary>
        static ViewStates Visibility(string id) => Phone.Ui(() => Phone.Find(id).Visibility);

        #region J28 pages
        [Fact]
        public void TheStatisticsPageShowsTheChosenDay()
        {
            Login();
            Menu("imgMenu07");
            On("zalnonixSelGiorno");
            Assert.Equal("STATISTICHE", Text("txtTitolo"));
            // The day is written day first, as the it-IT locale parses it when Phone.Type sets the
            // date picker.
            string day = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
            Phone.Type("dtpGiorno", day);
            Phone.Tap("btnConferma");

            On("zalnonixBrowserStat");
            // The chart page gets the same day text and fleet 1 in its query string.
            Until(() => Recorded("url: http://chart.example/wForms/frmGrafico.aspx?giorno=" + day + "&idFlotta=1"));
            Assert.Equal(day, DATI_STATISTICA.Data);
        }

        [Fact]
        public void TheFleetMapShowsTheFleetCountersOnRequest()
        {
            Login();
            Menu("imgMenu05");
            On("zalnonixBrowser");
            Until(() => Recorded("url: https://admin.portal.example/8888/maps_fleet/index_app.php?FlottaID=1"));
            // The counters show "-" until txtAggiorna asks for them; the server's fleet then gives
            // 3 in total and 1 at a stand.
            Until(() => Text("txtTotFlotta") == "-");

            Phone.Tap("txtAggiorna");
            Until(() => Text("txtTotFlotta") == "3");
            Assert.Equal("1", Text("txtInPiazza"));
        }

        [Fact]
        public void ThePaymentsPageIsTheDrivers()
        {
            Login();
            Menu("imgMenu08");

            On("zalnonixBrowser2");
            Until(() => Phone.Events.Any(e => e.StartsWith("url: https://www.portal.example/8888/pagamenti.php?id=101&cp=")));
        }
        #endregion

        #region J29 close
        [Fact]
        public void ClosingFromTheMenuLogsOutToTheLoginScreen()
        {
            Login();
            Menu("imgMenu04");
            // Cancelling leaves the menu in place. Only the second, confirmed tap logs out.
            Confirm("ANNULLA");
            Assert.Equal("zalnonixMenu", Screen);

            Phone.Tap("imgMenu04");
            Confirm();
            Until(() => Recorded("toast: Uscita da TALVALIX in corso ..."));
            // Logging out and returning to the login screen may take up to 20 seconds.
            On("zalnonixPWDAccess", 20);
            Assert.False(Server.State.TassistaBySigla("TX101").Connesso);
        }

        [Fact]
        public void ThePowerKeyClosesTheApp()
        {
            Login();
            Phone.Key(Keycode.Power);

            On("zalnonixCloseApplication");
            On("zalnonixPWDAccess", 20);
            Assert.False(Server.State.TassistaBySigla("TX101").Connesso);
        }
        #endregion

        #region J30 driver data and password
        static void DriverData(string password)
        {
            Until(() => Screen == "zalnonixMain");
            Phone.Tap("txtSiglaTaxi");
            On("zalnonixPWD");
            // Reached from the sigla, the page asks only for the current password. The
            // new-password field stays hidden.
            Assert.Equal(ViewStates.Invisible, Visibility("edtPasswordNew"));
            Phone.Type("edtPassword", password);
            Phone.Tap("btnConferma");
        }

        [Fact]
        public void TheDriverDataAreShownAfterThePassword()
        {
            Login();
            DriverData("9999");
            On("zalnonixMsgApp");
            Assert.Equal("Password errata.", Text("main_txtMessaggio"));
            Phone.Tap("main_btnOk");

            DriverData("1234");
            On("zalnonixDatiTassistaShow");
            Until(() => Phone.Find("txtNominativo") != null);
            Assert.Equal("MARIO ROSSI", Text("txtNominativo"));
            Assert.Equal("FT123AB", Text("txtTargaAuto"));
        }

        [Fact]
        public void ThePasswordIsChangedFromTheDriverData()
        {
            Login();
            // The first pass gives a wrong current password and fails. The second gives 1234 and
            // changes it to 4321.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                DriverData("1234");
                On("zalnonixDatiTassistaShow");
                Phone.Item("lstDati", 0);
                On("zalnonixPWD");
                Assert.Equal("Vecchia Password", Text("lblPassword"));
                Phone.Type("edtPassword", attempt == 0 ? "0000" : "1234");
                Phone.Type("edtPasswordNew", "4321");
                Phone.Tap("btnConferma");
                On("zalnonixMsgApp");
                Assert.Equal(attempt == 0 ? "Password attuale errata." : "Password modificata con successo.", Text("main_txtMessaggio"));
                Phone.Tap("main_btnOk");
            }

            Assert.Equal("4321", Server.State.TassistaBySigla("TX101").Password);
            On("zalnonixDatiTassistaShow");
            // After the successful change, OK returns to the driver data and the change-password
            // flag is cleared.
            Assert.False(ChangePwd);
        }
        #endregion

        #region J31 safety alarm
        [Fact]
        public void ALongPressArmsTheAlarmAndTheSiglaSendsIt()
        {
            Login();
            Hardware.Gps(45.4856, 9.2040, 0);
            // The fix must arrive before the alarm is armed so that the message carries the
            // position. 45.4856 is written with five decimals, 45.48560.
            Until(() => _gpFixed);
            Phone.LongTap("rlFill");
            Until(() => InPrepareAllarmeSicurezza && Screen == "zalnonixMain");
            System.Threading.Thread.Sleep(1000);

            Phone.Tap("txtSiglaTaxi");
            Assert.Equal("zalnonixMain", Screen);
            // While armed, the sigla tap does not open the password page. It turns the sigla red
            // and sends the help message.
            Assert.True(Shows("txtSiglaTaxi (TextView) \"TX101\" color #FFFF2301"));
            Until(() => Server.State.Messaggi.Any());
            Assert.Equal("Situazione di pericolo. Richiesta d'aiuto!\nMi trovo in: 45.48560, 9.20400", Server.State.Messaggi.Single().Testo);
        }

        [Fact]
        public void TheAlarmDisarmsFifteenSecondsAfterTheLongPress()
        {
            Login();
            var armed = DateTime.Now;
            Phone.LongTap("rlFill");
            Until(() => InPrepareAllarmeSicurezza);

            Until(() => !InPrepareAllarmeSicurezza, 25);
            // The alarm disarms about 15 s after the long press. The 14-20 s range allows for
            // polling every 20 ms and for the UI thread.
            Assert.InRange((DateTime.Now - armed).TotalSeconds, 14, 20);
            Phone.Tap("txtSiglaTaxi");
            // Once disarmed, the sigla opens the password page as usual and no message has been
            // sent.
            On("zalnonixPWD");
            Assert.Empty(Server.State.Messaggi);
        }
        #endregion

        #region J32 operating choices
        [Fact]
        public void TheOperatingChoicesAreListedAndSaved()
        {
            Login();
            Phone.Launch(typeof(zalnonixScelteOperativeShow));

            // Waiting for the fourth row (index 3) makes sure the list has been filled.
            Until(() => Screen == "zalnonixScelteOperativeShow" && Phone.Find("chkScelta", 3) != null);
            Assert.Equal("ANIMALI AMMESSI", Text("chkScelta"));
            Assert.True(Phone.Ui(() => Phone.Find<CheckedTextView>("chkScelta").Checked));
            Phone.Item("lswScelte", 0);
            Phone.Item("lswScelte", 3);
            Phone.Tap("btnConferma");

            var mario = Server.State.TassistaBySigla("TX101");
            // Row 0 starts checked. Toggling rows 0 and 3 leaves the server with choices 3 and 4.
            Until(() => mario.Scelte.SetEquals(new[] { 3, 4 }));
            On("zalnonixDatiTassistaShow");
            Until(() => Phone.Find("txtCaratteristicheAltre") != null);
            Assert.Equal("ANIMALI AMMESSI, SEGGIOLINO BAMBINI, CORSE FUORI COMUNE", Text("txtCaratteristicheAltre"));
        }
        #endregion

        #region J33 stand corner survey
        [Fact]
        public void TheStandCornerSurveySendsThePointWhereTheTaxiStands()
        {
            Login();
            Phone.Launch(typeof(zalnonixCoordPost));
            On("zalnonixCoordPost");
            // Without a GPS fix there are no coordinates, and the set button stays hidden.
            Assert.Equal("COORDINATE ASSENTI - FUNZIONALITA' NON DISPONIBILE", Text("txtCoordinate"));
            Assert.Equal(ViewStates.Invisible, Visibility("btnImposta"));

            Hardware.Gps(45.48550, 9.20350, 0);
            Until(() => Text("txtPosteggio") == "STAZIONE CENTRALE");
            Phone.Check("rdbPunto2");
            Phone.Tap("btnImposta");
            Confirm();

            var stand = Server.State.PosteggioById(1);
            // rdbPunto2 writes index 2 of the stand's corner arrays.
            Until(() => stand.LatV[2] == 45.48550 && stand.LonV[2] == 9.20350);
            On("zalnonixCoordPost");
        }

        [Fact]
        public void TheSurveyKeepsTheStandNearestByItsCentre()
        {
            Login();
            Hardware.Gps(45.4851, 9.1960, 0);   // STAZIONE CENTRALE's centre is nearer, PORTA GARIBALDI's corner 4
            Until(() => _gpFixed);
            Phone.Launch(typeof(zalnonixCoordPost));
            On("zalnonixCoordPost");
            Until(() => Text("txtPosteggio") != "");
            Assert.Equal("STAZIONE CENTRALE", Text("txtPosteggio"));
            // The distances are in metres to the centre and to each corner. The stand is chosen by
            // its centre.
            Assert.StartsWith("Centro = 626, P1 = 584, P2 = 588, P3 = 667, P4 = 664,", Text("txtDistanza"));
            Phone.Check("rdbPunto4");
            Phone.Tap("btnImposta");
            Confirm();

            var stand = Server.State.PosteggioById(1);
            Until(() => stand.LatV[4] == 45.4851 && stand.LonV[4] == 9.1960);
            // Stand 3's corner 4 keeps its value; only the chosen stand is changed.
            Assert.Equal(45.484520, Server.State.PosteggioById(3).LatV[4]);
        }
        #endregion

        #region J34 settings and device taps
        [Fact]
        public void TheWallpaperAndVolumeAreSet()
        {
            Login();
            Menu("imgMenu06");
            On("zalnonixVolume");
            Assert.Equal("PREDEFINITO", Text("txtSfondo"));
            Phone.Tap("btnVolumeMeno");
            Phone.Tap("btnVolumeMeno");
            Assert.Equal("5", Text("txtVolume"));
            Phone.Tap("imgSfondo03");
            Assert.Equal("3", Text("txtSfondo"));
            Phone.Tap("imgClose");

            On("zalnonixMain");
            Until(() => Shows("rlFill (RelativeLayout) bg background_03"));
            Assert.Equal(5, _vlVolume);
        }

        [Fact]
        public void TheClockBatteryAndSignalTell()
        {
            Login();
            Phone.BatteryLevel = 42;
            Hardware.Signal(12);
            // The screen may take up to 15 s to pick up the new battery and signal levels.
            Until(() => Shows("imgBattery (ImageView) level 42") && Shows("imgSignal (ImageView) level 12"), 15);

            Phone.Tap("imgBattery");
            Phone.Tap("imgSignal");
            Assert.True(Recorded("toast: Livello batteria 42%."));
            // Signal 12 ASU is told as 36%, battery 42 as 42%.
            Assert.True(Recorded("toast: Livello segnale 36%."));

            Phone.Tap("dgtClock");
            On("zalnonixMsgApp");
            // The date comes from the phone's it-IT locale, in upper case, followed by " ORE " and
            // the time.
            Assert.StartsWith(DateTime.Now.ToLongDateString().ToUpper() + " ORE ", Text("main_txtMessaggio"));
        }
        #endregion

        #region J36 Basic screens
        [Fact]
        public void TheBasicAccessLogsInWithTheBasicUser()
        {
            Start();
            Phone.Launch(typeof(zalnonixBasicAccess));
            On("zalnonixBasicAccess");
            Phone.Type("edtUser", "demo");
            // A wrong password first shows the error message. The second try uses demo/demo.
            Phone.Type("edtPassword", "sbagliata");
            Phone.Tap("btnConferma");
            On("zalnonixMsgApp");
            Assert.Equal("Utente o password errati.", Text("main_txtMessaggio"));
            Phone.Tap("main_btnOk");

            On("zalnonixBasicAccess");
            Phone.Type("edtPassword", "demo");
            Phone.Tap("btnConferma");
            Until(() => Basic_Access);
            On("zalnonixPWDAccess");
        }

        [Fact]
        public void TheBasicRegistrationNeedsEveryFieldAndThePrivacy()
        {
            Start();
            Phone.Launch(typeof(zalnonixBasicAccess));
            On("zalnonixBasicAccess");
            Phone.Tap("btnRegistra");
            On("zalnonixBasicRegistrazione");
            // Every field except the password is filled. The missing password is reported first,
            // then the missing privacy consent.
            foreach (var (id, text) in new[] { ("edtNome", "PAOLO"), ("edtCognome", "GIALLI"), ("edtCellulare", "3330001112"),
                ("edtEmail", "paolo@example.org"), ("edtComune", "MILANO"), ("edtLicenza", "4521"), ("edtUser", "paolo") })
                Phone.Type(id, text);
            Phone.Tap("btnConferma");
            Assert.True(Recorded("dialog: TALVALIX - Compilare il campo: Password."));
            Phone.DialogButton("OK");
            Phone.Type("edtPassword", "segreta");
            Phone.Tap("btnConferma");
            Assert.True(Recorded("dialog: TALVALIX - Per proseguire è neccessario accettere l'informativa sulla Privacy"));
            Phone.DialogButton("OK");

            // Tapping the privacy box opens the privacy page. Accepting there returns to the form
            // with the box checked.
            Phone.Tap("chkPrivacy");
            On("zalnonixPrivacy");
            Until(() => Recorded("url: file:///android_asset/privacy.htm"));
            Phone.Tap("btnAccetta");
            On("zalnonixBasicRegistrazione");
            Until(() => Phone.Ui(() => Phone.Find<CheckBox>("chkPrivacy").Checked));
            Phone.Tap("btnConferma");

            Until(() => Server.State.UtentiBasic.ContainsKey("paolo"));
            On("zalnonixPWDAccess");
        }
        #endregion

        #region J37 launch statistics
        [Fact]
        public void TheLaunchStatisticsShowTheCountsPerStand()
        {
            // The day comes from ride 9004, so the chosen statistics day has rides. It is picked
            // on the selection page, and Back returns to the main screen.
            var ride = Server.State.CorsaById(9004);
            string day = ride.Dt.ToString("dd/MM/yyyy");
            Login();
            Menu("imgMenu07");
            On("zalnonixSelGiorno");
            Phone.Type("dtpGiorno", day);
            Phone.Tap("btnConferma");
            On("zalnonixBrowserStat");
            Phone.Key(Keycode.Back);
            On("zalnonixMain");

            Phone.Launch(typeof(zalnonixStatisticheLancioShow));
            On("zalnonixStatisticheLancioShow");
            Assert.StartsWith("STATISTICA DI LANCIO DEL GIORNO " + day, Text("textViewTitle"));
            var ofTheDay = Server.State.Corse.Where(c => c.Dt.Date == ride.Dt.Date).ToList();
            Assert.Equal(ofTheDay.Count.ToString(), Text("lblTotaleV"));
            Assert.Equal("STAZIONE CENTRALE", Phone.Ui(() => Phone.Find<TextView>("lblPosteggio", 1).Text));
            // Hour labels are named lblOra followed by the two-digit hour, for example lblOra09.
            Assert.Equal(ofTheDay.Count(c => c.IDPosteggioPartenza == 1 && c.Dt.Hour == ride.Dt.Hour).ToString(),
                Phone.Ui(() => Phone.Find<TextView>("lblOra" + ride.Dt.Hour.ToString("00"), 1).Text));
        }
        #endregion
    }
}
