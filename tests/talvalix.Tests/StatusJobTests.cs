using System;
using System.Linq;
using StandIn;
using Xunit;

namespace talvalix.Tests
{
    /// <summary>The status screens and states of the main screen's top row: GPS, connection, meter log, availability, shift.</summary>
    public class StatusJobTests : DriverJobTest
    {
        // ---- J5 GPS status

        [Fact]
        public void TheGpsScreenShowsTheLastFix()
        {
            // The screen is opened only once the icon shows a fix, so the values below come from
            // that fix.
            Login();
            Hardware.Gps(45.4856, 9.2040, 36);
            Until(() => Shows("imgGps", "imgGpsOk"));
            Phone.Tap("imgGps");

            On("zalnonixGps");
            Assert.Equal("GPS ATTIVO", Text("txtStatus"));
            // Values use a decimal comma and drop trailing zeros, so 9.2040 is shown as "9,204".
            Assert.Equal(new[] { "45,4856", "9,204", "gps", "5" }, new[] { Text("txtLatitude"), Text("txtLongitude"), Text("txtProvider"), Text("txtAccuracy") });
            Assert.Equal("7", Text("txtSpeed"));   // km/h, the mean of the last five fixes: 36 and four zeros
            Assert.Equal("- - -", Text("txtAltitude"));
        }

        [Fact]
        public void WithTheGpsOffTheScreenShowsNoValues()
        {
            Login();
            // A fix is given before the GPS is turned off, so the screen must hide a position it
            // already holds.
            Hardware.Gps(45.4856, 9.2040, 0);
            Hardware.GpsOff();
            Until(() => Shows("imgGps", "imgGpsKo"));
            Phone.Tap("imgGps");

            On("zalnonixGps");
            Assert.Equal("GPS NON ATTIVO", Text("txtStatus"));
            Assert.Equal("- - -", Text("txtLatitude"));
            // The top bar takes the same colour that the not-visible label takes in the connection
            // test.
            Assert.Contains("#FFB32821", Shown("rlTop"));
        }

        // ---- J6 connection screen, visibility, USB log

        [Fact]
        public void TheConnectionScreenShowsTheSettingsAndSetsTheVisibility()
        {
            Login();
            Phone.Tap("imgGprs");
            On("zalnonixGprs");
            // The settings fill in after the screen opens, and four stands is the sign that they
            // have arrived.
            Until(() => Text("txtNumPost") == "4");
            Assert.Equal(new[] { "2.3.2", "TALVALIX", "TALVALIX 8888", "POSTEGGI-RAGGIO-VOCALSINT", "VERDE", "mario" },
                new[] { "txtVersion", "txtServer", "txtFlotta", "txtRicercaAutomatica", "txtCodiceLancio", "txtUSER" }.Select(id => Text(id)));
            Assert.StartsWith("CONNESSO", Text("txtStatoconnessione"));

            // Tapping the label returns to the main screen and sends visibility 0 to the centre,
            // so the screen is reopened to see the label's colour.
            Phone.Tap("lblNonVisibile");
            On("zalnonixMain");
            Until(() => Driver("TX101").Visibile == "0");
            Phone.Tap("imgGprs");
            On("zalnonixGprs");
            Assert.Contains("bg #FFB32821", Shown("lblNonVisibile"));
        }

        [Fact]
        public void TheMeterLogShowsTheMeterAndItsTalk()
        {
            Login();
            Phone.LongTap("imgTassametro");
            On("zalnonixUSBLog");
            Assert.Equal("NONCOLLEGATO", Text("txtTassametro"));

            Meter.Plug();
            Until(() => Text("txtTassametro") == "LIBERO" && Text("txtNSerie") == "00026", 30);
            Assert.Equal("INRICEZIONE", Text("txtStatoUSB"));
            Until(() => Text("txtNImpulsi") == "1000");   // pulses per km, from the centre (Ait)
            Assert.Contains(Phone.Screen().Split('\n'), l => l.Contains("CONNESSIONE CON SUCCESSO"));
        }

        // ---- J7 availability

        [Fact]
        public void AvailabilityIsAskedForAndSent()
        {
            Login();
            Phone.Tap("imgDisponibilita");
            Assert.Contains("Siete sicuri di rendervi NON DISPONIBILE?", Phone.Screen());
            // Cancelling leaves the driver available, so the icon keeps its available image.
            Phone.DialogButton("ANNULLA");
            Assert.True(Shows("imgDisponibilita", "imgDisponibilitaO"));

            Phone.Tap("imgDisponibilita");
            Phone.DialogButton("SI");
            Until(() => Shows("imgDisponibilita", "imgDisponibilitaN") && Driver("TX101").Disponibilita == "0");

            Phone.Tap("imgDisponibilita");   // back to free: no question
            Until(() => Shows("imgDisponibilita", "imgDisponibilitaO") && Driver("TX101").Disponibilita == "1");
        }

        // ---- J8 shift

        /// <summary>Shift 2 of the centre runs from the given minutes from now to the other given minutes.</summary>
        void ShiftTwo(int fromMinutes, int toMinutes)
        {
            var t = Server.State.TurnoByCodice(2);
            t.Inizio = DateTime.Now.AddMinutes(fromMinutes).ToString("HH:mm");
            t.Fine = DateTime.Now.AddMinutes(toMinutes).ToString("HH:mm");
        }

        void ChooseShiftTwo()
        {
            Phone.Tap("imgTurno");
            On("zalnonixTurni");
            Assert.False(Phone.Find("btnConferma").Enabled);   // nothing chosen yet
            Phone.Item("lswTurni", 1);
            Phone.Tap("btnConferma");
            On("zalnonixMain");
            // Waits for the centre to record shift 2, so callers check the icon against a choice
            // that was sent.
            Until(() => Driver("TX101").Turno == 2);
        }

        [Fact]
        public void AChosenShiftIsSentAndShown()
        {
            // The times are set before Login, so the centre already holds them when the driver
            // logs in.
            ShiftTwo(-60, 60);
            Login();
            ChooseShiftTwo();

            Until(() => Shows("imgTurno", "imgTurnoBLOK"));
            Phone.Tap("imgTurno");
            On("zalnonixTurni");
            var t = Server.State.TurnoByCodice(2);
            Assert.Equal("2° TURNO: " + t.Inizio + " - " + t.Fine + "\n\nTURNO ATTIVO", Text("lblTurnoSelezionato"));
            // Once a shift is chosen, the list is no longer shown.
            Assert.Null(Shown("lswTurni"));
        }

        [Fact]
        public void JustAfterItsEndTheShiftIsInCollaboration()
        {
            ShiftTwo(-120, -10);   // ended ten minutes ago, thirty minutes of collaboration after it
            Login();
            ChooseShiftTwo();

            Until(() => Shows("imgTurno", "imgTurnoYBL"));
            Phone.Tap("imgTurno");
            On("zalnonixTurni");
            Assert.EndsWith("TURNO IN COLLABORAZIONE", Text("lblTurnoSelezionato"));
        }

        [Fact]
        public void AtAShiftsStartTheHourIsSpoken()
        {
            // this minute or, should it end meanwhile, the next
            Server.State.TurnoByCodice(1).Inizio = DateTime.Now.ToString("HH:mm");
            Server.State.TurnoByCodice(3).Inizio = DateTime.Now.AddMinutes(1).ToString("HH:mm");
            Login();

            Until(() => Phone.Events.Any(e => e.StartsWith("speak: SONO LE ORE ")));
            var said = Phone.Events.First(e => e.StartsWith("speak: SONO LE ORE "));
            // The hour is read from the message as five characters (HH:mm) because it may be this
            // minute or the next.
            var hour = said.Substring("speak: SONO LE ORE ".Length, 5);
            Assert.Equal("speak: SONO LE ORE " + hour + ", RIPETO SONO LE ORE " + hour + ".", said);
        }
    }
}
