using System;
using System.Linq;
using Android.Widget;
using StandIn;
using talvalix.TalvaLix.WebService;
using Xunit;
using static talvalix.clsDatiDevice;

namespace talvalix.Tests
{
    /// <summary>The driver's jobs on the main screen's status icons and at the stands, with the meter on the USB port.</summary>
    public abstract class DriverJobTest : JobTest
    {
        protected readonly Device.Taximeter Meter = new Device.Taximeter();

        public override void Dispose()
        {
            Meter.Unplug();
            base.Dispose();
        }

        private protected EngineServer.Tassista Driver(string sigla) => Server.State.TassistaBySigla(sigla);

        private protected EngineServer.Posteggio Stand(long id) => Server.State.Posteggi.Single(p => p.Id == id);

        /// <summary>The line the screen shows for the view (its id, type and what it shows), null while it is hidden.</summary>
        protected static string Shown(string id, int index = 0) =>
            Phone.Screen().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(id + " (")).ElementAtOrDefault(index);

        /// <summary>
        /// A substring match on that line; false while the view is hidden.
        /// </summary>
        protected static bool Shows(string id, string what) => Shown(id)?.Contains(what) == true;

        /// <summary>The message screen's text, closed with its OK button.</summary>
        protected static string Message()
        {
            On("zalnonixMsgApp");
            var text = Text("main_txtMessaggio");
            Phone.Tap("main_btnOk");
            On("zalnonixMain");
            return text;
        }

        /// <summary>Logged in, meter plugged and free, GPS fix at the point.</summary>
        protected void Ready(double lat = 45.4856, double lon = 9.2040)
        {
            Login();
            Hardware.Gps(lat, lon, 0);
            Meter.Plug();
            // imgTassametroBW is the free-meter icon; the meter's first reading can take a while,
            // hence 30.
            Until(() => Shows("imgTassametro", "imgTassametroBW"), 30);
        }

        /// <summary>Registered at STAZIONE CENTRALE from inside its corners, at the given place in its queue.</summary>
        protected void RegisterAtStand(string place = "1° di 1")
        {
            Ready();
            Phone.Tap("imgPosteggio");
            On("zalnonixRegPost");
            Phone.Tap("main_btnConferma");
            On("zalnonixMain");
            Until(() => Shows("txtPrenotazionePosizione", place));
        }

        /// <summary>luigi (TX102) waits at the stand, as if he had registered minutes ago.</summary>
        protected void LuigiQueuedAt(long stand, int shift)
        {
            var luigi = Driver("TX102");
            luigi.IDPosteggio = stand;
            // Registered five minutes ago, which the queue shows as "00:05".
            luigi.DtReg = DateTime.Now.AddMinutes(-5);
            luigi.PosizioneVerificata = true;
            luigi.Turno = shift;
            // Appended to the queue, so luigi is ahead of anyone who registers after him.
            Stand(stand).Coda.Add(luigi.Id);
        }
    }

    public class StandJobTests : DriverJobTest
    {
        // ---- J9 register at a stand

        [Fact]
        public void RegisteringInsideAStandShowsItsPanel()
        {
            RegisterAtStand();

            Assert.Equal("STAZIONE CENTRALE", Text("txtPrenotazionePosteggio"));
            Assert.True(Shows("imgPosteggio", "imgPosteggioBLOK"));
            Assert.Equal(new[] { 101L }, Stand(1).Coda);
            Assert.True(Driver("TX101").PosizioneVerificata);
        }

        [Fact]
        public void RegistrationWaitsForTheMeterTheDriverAndTheGps()
        {
            Login();
            Phone.Tap("imgPosteggio");
            // The checks come in this order: meter, then availability, then GPS. Each fails with
            // its own message and registers nothing.
            Assert.Contains("Stato Tassametro NON COLLEGATO", Message());

            Meter.Plug();
            Until(() => Shows("imgTassametro", "imgTassametroBW"), 30);
            Phone.Tap("imgDisponibilita");
            Phone.DialogButton("SI");
            Until(() => Shows("imgDisponibilita", "imgDisponibilitaN"));
            Phone.Tap("imgPosteggio");
            Assert.Contains("Stato Tassista NON DISPONIBILE", Message());

            Phone.Tap("imgDisponibilita");
            Hardware.GpsOff();
            Until(() => Shows("imgGps", "imgGpsKo") && Shows("imgDisponibilita", "imgDisponibilitaO"));
            Phone.Tap("imgPosteggio");
            Assert.Contains("Geolocalizzazione non attiva", Message());
            Assert.Empty(Stand(1).Coda);
        }

        [Fact]
        public void OutsideTheCornersTheDriverPicksTheStandAndTheFixVerifiesItLater()
        {
            Ready(45.48655, 9.2040);   // 86 m north of STAZIONE CENTRALE
            Phone.Tap("imgPosteggio");
            On("zalnonixRegPostSel");
            Phone.Type("main_txtNomePosteggio", "ZZZ");
            // "ZZZ" filters the stand list down to no rows.
            Assert.Null(Phone.Find("txtAdapterPosteggio"));
            Phone.Tap("main_lblPosteggioVicino");
            On("zalnonixRegPost");
            Assert.Equal("STAZIONE CENTRALE", Text("main_lblNomePosteggio"));
            Phone.Tap("main_btnConferma");
            On("zalnonixMain");
            Until(() => Shows("txtPrenotazionePosizione", "1° di 1"));
            // Registered from outside the corners, so the position stays unverified until a fix
            // inside arrives.
            Assert.False(Driver("TX101").PosizioneVerificata);

            Hardware.Gps(45.4856, 9.2040, 0);
            Until(() => Driver("TX101").PosizioneVerificata);
        }

        [Fact]
        public void ARideNotYetPickedUpIsAskedAboutBeforeRegistering()
        {
            Ready();
            var ride = Server.State.CorsaById(9004);
            // An accepted ride not yet picked up makes the app ask first; the queue stays empty
            // until the answer.
            ride.Stato = EngineServer.StatoCorsa.Accettata;
            ride.DtAccettata = DateTime.Now;
            Phone.Tap("imgPosteggio");
            On("zalnonixRegPost");
            Phone.Tap("main_btnConferma");

            On("zalnonixMsgApp");
            Assert.Equal("DOMANDA", Text("main_txtTitolo"));
            Assert.Contains("corsa 9004", Text("main_txtMessaggio"));
            Assert.Empty(Stand(1).Coda);
            Phone.Tap("main_btnOk");
            On("zalnonixMain");
            Until(() => Shows("txtPrenotazionePosizione", "1° di 1"));
        }

        // ---- J10 stand queue and reorder

        [Fact]
        public void TheQueueShowsTheCarsAndTheDriverMovesHimselfUp()
        {
            LuigiQueuedAt(1, 0);
            RegisterAtStand("2° di 2");
            Phone.Tap("rlPrenotazione");
            On("zalnonixListaRegistratiShow");
            Assert.Equal(new[] { "TX102", "TX101" }, new[] { Text("lblSigla"), Text("lblSigla", 1) });
            Assert.Equal("00:05", Text("lblAttesa"));

            Phone.Tap("rlFill", 1);   // luigi's row: not the driver's own
            // The driver's own row, second in the queue, opens the change-position panel.
            Phone.Tap("rlFill", 2);
            Until(() => Shown("rlCP") != null);
            Assert.Equal("2", Text("lblCPNuovaPosizione"));
            // Confirm stays hidden until the position differs from the current one.
            Assert.Null(Shown("btnCPConferma"));
            Phone.Tap("btnCPGiu");
            Phone.Tap("btnCPConferma");
            Phone.DialogButton("SI");

            // After the move the driver is first and luigi second.
            Until(() => Stand(1).Coda.SequenceEqual(new[] { 101L, 102L }));
            On("zalnonixListaRegistratiShow");
            Until(() => Text("lblSigla") == "TX101");
        }

        // ---- J11 cancel the registration

        [Fact]
        public void CancellingByHandTakesThePanelAway()
        {
            RegisterAtStand();
            Phone.Tap("imgPosteggio");
            On("zalnonixRegPostCanc");
            Phone.Tap("btnAnnulla");
            On("zalnonixMain");
            Assert.Equal(new[] { 101L }, Stand(1).Coda);

            Phone.Tap("imgPosteggio");
            On("zalnonixRegPostCanc");
            Assert.Equal("STAZIONE CENTRALE", Text("lblNomePosteggio"));
            Phone.Tap("btnConferma");

            On("zalnonixMain");
            Until(() => Shown("rlPrenotazione") == null && Shows("imgPosteggio", "imgPosteggioBL"));
            Assert.Empty(Stand(1).Coda);
            Assert.Equal(En_TipoDeregistrazione.Manuale, TipoDeregistrazione);
        }

        [Theory]
        [InlineData("gps off", En_TipoDeregistrazione.Manuale)]
        [InlineData("meter occupied, car moves", En_TipoDeregistrazione.Occupato)]
        [InlineData("car leaves", En_TipoDeregistrazione.FuoriPosteggio)]
        public void TheRegistrationEndsByItself(string what, En_TipoDeregistrazione type)
        {
            RegisterAtStand();
            if (what == "gps off") Hardware.GpsOff();
            // A fix away from the stand with the car moving.
            if (what == "car leaves") Hardware.Gps(45.4900, 9.2040, 30);
            if (what.StartsWith("meter"))
            {
                Meter.Occupied = true;
                Until(() => Shows("imgTassametro", "imgTassametroWR"));
                // Pulses on an occupied meter stand for the car moving.
                Meter.Pulses = 20;
            }

            Until(() => Shown("rlPrenotazione") == null && !Stand(1).Coda.Any());
            Assert.Equal(type, TipoDeregistrazione);
            // Every way of ending the registration plays this sound.
            Assert.Contains("sound: NotificaCorsaInviata", Phone.Events);
        }

        // ---- J12 stand priority

        /// <summary>The seed ride 9004 was taken at STAZIONE CENTRALE: the driver asks for priority there from its action menu.</summary>
        void PriorityFromTheLastRide()
        {
            Login();
            // A fix away from the stand, so the priority does not depend on being there.
            Hardware.Gps(45.4700, 9.1950, 30);
            AskPriorityFromTheLastRide();
        }

        static void AskPriorityFromTheLastRide()
        {
            Phone.Tap("imgUltimaCorsa");
            On("zalnonixCorsaShow");
            Phone.Tap("btnAzioni");
            On("zalnonixCorsaM");
            Phone.Tap("btnPrioritaPosteggio");
            On("zalnonixPrioritaPosteggio");
        }

        [Fact]
        public void ARideFromAStandGivesPriorityThere()
        {
            PriorityFromTheLastRide();

            Assert.Equal("STAZIONE CENTRALE", Text("txtPosteggio"));
            Until(() => Shown("pbrTempo") != null);
            Assert.Equal(9004, Driver("TX101").Priorita.IDCorsa);
            Phone.Tap("imgClose");
            On("zalnonixMain");
            Until(() => Shown("imgPrioritaPosteggio") != null);
        }

        [Fact]
        public void APriorityOfTenHoursIsShownAgainFromTheRideActions()
        {
            // 600 minutes is ten hours. Asking again only shows the same priority; it is not
            // renewed.
            Server.State.Flotta.MinutiPriorita = 600;
            PriorityFromTheLastRide();
            Phone.Tap("imgClose");
            On("zalnonixMain");
            AskPriorityFromTheLastRide();

            Assert.Equal(0, Driver("TX101").Priorita.Rinnovi);
        }

        [Theory]
        [InlineData("by hand")]
        [InlineData("gps off")]
        public void ThePriorityIsCancelled(string how)
        {
            PriorityFromTheLastRide();
            if (how == "by hand") Phone.Tap("btnAnnulla");
            else { Phone.Tap("imgClose"); Hardware.GpsOff(); }

            On("zalnonixMain");
            // Both the server's priority and the app's prioritaPosteggio must be cleared.
            Until(() => Driver("TX101").Priorita == null && prioritaPosteggio.idPriorita == 0);
            Until(() => Shown("imgPrioritaPosteggio") == null);
        }

        [Fact]
        public void ARideNotFromAStandGivesNoPriority()
        {
            Login();
            Hardware.Gps(45.4700, 9.1950, 30);
            // No assign or transmit keyword, so the ride arrives with a countdown to answer.
            Server.Operator("ride TX101 Via Roma 1 | Rossi");
            On("zalnonixCorsaShow");
            Until(() => Shown("btnRispondi") != null);
            Phone.Tap("btnRispondi");
            On("zalnonixCorsaDisponibile");
            Until(() => Shown("lblT10") == null);   // the countdown runs while the driver decides
            Phone.Tap("btnConferma");
            On("zalnonixCorsaShow");
            Until(() => Shown("btnAzioni") != null);
            Phone.Tap("btnAzioni");
            On("zalnonixCorsaM");
            Phone.Tap("btnPrioritaPosteggio");

            Assert.Contains("non e' partita da un posteggio", Message());
            Assert.Null(Driver("TX101").Priorita);
            // while the ride came in the driver touched nothing else: no "not available now" notice
            Assert.DoesNotContain(Phone.Events, e => e.Contains("RICEZIONE CORSA in corso"));
        }

        // ---- J13 stand options

        [Fact]
        public void StandOptionsAreSentAndLitOnThePanel()
        {
            RegisterAtStand();
            Phone.Tap("rlSOAlPosteggio");
            On("zalnonixSOAlPosteggioShow");
            // Radius starts checked; Check toggles a box, so the second round unchecks it.
            Assert.Contains("[x]", Shown("chkSOR"));
            Phone.Check("chkSO2P");
            Phone.Tap("imgClose");   // closed: nothing is sent
            On("zalnonixMain");
            Assert.False(Driver("TX101").OpzPost2);

            Phone.Tap("rlSOAlPosteggio");
            On("zalnonixSOAlPosteggioShow");
            Phone.Check("chkSO2P");
            Phone.Check("chkSOR");
            Phone.Tap("btnConferma");

            On("zalnonixMain");
            Until(() => Driver("TX101").OpzPost2 && !Driver("TX101").OpzRaggio);
            // The panel lights follow what was sent: 2P as lbl_IlluminatoA, R as lbl_IlluminatoD,
            // and 3P stays lbl_IlluminatoD.
            Until(() => Shows("lblSO2P", "lbl_IlluminatoA") && Shows("lblSOR", "lbl_IlluminatoD"));
            Assert.True(Shows("lblSO3P", "lbl_IlluminatoD"));
        }

        // ---- J14 stand situation and stand shifts

        [Fact]
        public void TheSituationOfAStandLeadsToItsShifts()
        {
            // Shift 2 puts luigi's booking under "2° Turno", counted as one OK booking.
            LuigiQueuedAt(1, 2);
            Login();
            Phone.Tap("imgSituazionePosteggi");
            On("zalnonixSitPostSelPost");
            Phone.Item("main_lswPosteggi", 0);

            On("zalnonixSitPostShow");
            Until(() => Text("txtPosteggio1") == "STAZIONE CENTRALE");
            // Cars, cars in ride, bookings OK, bookings KO.
            Assert.Equal(new[] { "1", "0", "1", "0" }, new[] { Text("txtAuto1"), Text("txtAutoInC1"), Text("txtPrenotOK1"), Text("txtPrenotKO1") });
            Assert.Null(Shown("trSitPost2"));
            Phone.Tap("trSitPost1");

            On("zalnonixTurniPosteggioShow");
            Assert.Equal("STAZIONE CENTRALE", Text("lblPosteggio"));
            // Index 1 is the second shift row.
            Assert.Equal("2°   2° Turno:  14:00 - 22:00   Prenot. OK: 1   KO: 0", Text("lblTurno", 1));
        }

        [Fact]
        public void TheNearestStandIsFoundFromTheFix()
        {
            Login();
            Hardware.Gps(45.4700, 9.1950, 0);
            // The nearest stand needs a fix, so this waits for the app to have one.
            Until(() => _gpFixed);
            Phone.Tap("imgSituazionePosteggi");
            On("zalnonixSitPostSelPost");
            Phone.Tap("main_lblPosteggioVicino");

            On("zalnonixSitPostShow");
            Assert.Equal("SITUAZIONE POSTEGGIO VICINO", Text("txtTitolo"));
            Until(() => Text("txtPosteggio1") == "PIAZZA DUOMO");
        }
    }
}
