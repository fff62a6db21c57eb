using System.Linq;
using Android.Views;
using EngineServer;
using StandIn;
using Xunit;

namespace talvalix.Tests
{
    /// <summary>Rides as the driver gets them: offer, voice broadcast, working the ride, last ride, destination stand, box rides.</summary>
    public class RideJobTests : JobTest
    {
        /// <summary>
        /// Single throws unless exactly one ride has this address, so each test gives every ride
        /// its own address. The centre stores addresses upper-cased: "Via Roma 1" is found as "VIA
        /// ROMA 1".
        /// </summary>
        Corsa Ride(string address) => Server.State.Corse.Single(c => c.Indirizzo == address);

        /// <summary>
        /// Visibility belongs to a view, so it is read on the UI thread through Phone.Ui.
        /// </summary>
        static bool Shown(string id) => Phone.Ui(() => Phone.Find(id).Visibility == ViewStates.Visible);

        /// <summary>
        /// Checks the whole message text, then closes the message screen with OK.
        /// </summary>
        void Message(string text)
        {
            On("zalnonixMsgApp");
            Assert.Equal(text, Text("main_txtMessaggio"));
            Phone.Tap("main_btnOk");
        }

        [Fact]
        public void J15_AnAssignedRideIsShownAndAcceptedWithinTheCountdown()
        {
            Login();
            Server.Operator("ride TX101 assign Via Roma 1 | Rossi | citofono 3");

            On("zalnonixCorsaShow");
            Assert.Equal("CORSA IN ASSEGNAZIONE", Text("txtTitolo"));
            Assert.Equal("MILANO\nVIA ROMA 1", Text("txtIndirizzo"));
            Assert.Equal("ROSSI", Text("txtCliente"));
            Assert.Equal("CITOFONO 3", Text("txtNote"));
            Phone.Tap("btnRispondi");
            On("zalnonixCorsaDisponibile");
            Phone.Tap("btnConferma");

            var ride = Ride("VIA ROMA 1");
            // The title changes from "CORSA IN ASSEGNAZIONE" to "CORSA <id>" only once the centre
            // has taken the accept, so this waits instead of asserting at once.
            Until(() => Screen == "zalnonixCorsaShow" && Text("txtTitolo") == "CORSA " + ride.Id);
            Assert.Equal(StatoCorsa.Accettata, ride.Stato);
            Assert.True(Shown("btnAzioni"));
            // Accepting inside the countdown must raise no toast at all.
            Assert.DoesNotContain(Phone.Events, e => e.StartsWith("toast:"));
        }

        [Theory]
        [InlineData(true, "Corsa rifiutata volontariamente.")]
        [InlineData(false, "Corsa rifiutata automaticamente.")]
        public void J15_ARefusalOrTheEndOfTheCountdownGivesTheRideBack(bool refuse, string message)
        {
            Login();
            Server.Operator("ride TX101 assign Via Verdi 7 | Bianchi");
            On("zalnonixCorsaShow");
            Phone.Tap("btnRispondi");
            On("zalnonixCorsaDisponibile");
            // Without a refusal the driver does nothing and the countdown runs out; the longer
            // wait of 20 below covers that.
            if (refuse)
            {
                Phone.Tap("btnAnnulla");
                Phone.DialogButton("SI");
            }

            On("zalnonixMsgApp", 20);
            Assert.Equal(message, Text("main_txtMessaggio"));
            Assert.Equal(StatoCorsa.Attesa, Ride("VIA VERDI 7").Stato);
            // Either way the ride goes back to waiting, with taxi 101 recorded among its refusals.
            Assert.Contains(101L, Ride("VIA VERDI 7").Rifiuti);
        }

        [Fact]
        public void J15_ATransmittedRideOpensWithItsActions()
        {
            Login();
            Server.Operator("ride TX101 transmit Via Dante 3 | Neri");

            On("zalnonixCorsaShow");
            Assert.Equal("CORSA " + Ride("VIA DANTE 3").Id, Text("txtTitolo"));
            Assert.True(Shown("btnAzioni") && Shown("btnNavigatore"));
            Assert.Equal(StatoCorsa.Accettata, Ride("VIA DANTE 3").Stato);
        }

        [Fact]
        public void J16_AVoiceRideIsSpokenAndJoined()
        {
            Login();
            Server.Operator("voice Via Manzoni 4 | Verdi");

            On("zalnonixVocalsynt");
            Assert.Equal("MILANO, VIA MANZONI 4", Text("txtDatiCorsa"));
            // The spoken line puts the street before the city, the reverse of the screen text.
            Until(() => Recorded("speak: CORSA VOCALE VIA MANZONI 4 MILANO"));
            Phone.Tap("btnPartecipa");

            On("zalnonixCorsaShow");
            Assert.Equal("CORSA IN ASSEGNAZIONE", Text("txtTitolo"));
            Assert.Contains(101L, Ride("VIA MANZONI 4").PartecipantiVS);
        }

        [Fact]
        public void J16_AJoinTooLateGetsTheCentresAnswerAndFreesTheApp()
        {
            Login();
            Server.Operator("voice Via Manzoni 8 | Gialli");
            On("zalnonixVocalsynt");
            // The centre cancels the ride before the driver joins, so the join arrives too late.
            Server.Operator("cancel " + Ride("VIA MANZONI 8").Id);
            Phone.Tap("btnPartecipa");

            Message("Corsa " + Ride("VIA MANZONI 8").Id + " gia' assegnata ad un altro taxi.");
            On("zalnonixMain");
            // The failed join assigned nothing: the last ride is still the seed ride 9004.
            Phone.Tap("imgUltimaCorsa");
            On("zalnonixCorsaShow");
            Assert.Equal("CORSA 9004", Text("txtTitolo"));
        }

        [Fact]
        public void J17_PickupAndNavigatorFromTheRideScreen()
        {
            Login();
            // The "@lat,lon" prefix gives the ride a position; the navigator's daddr is taken from
            // it.
            Server.Operator("ride TX101 transmit @45.47,9.19 Via Dante 3 | Neri");
            On("zalnonixCorsaShow");

            Phone.Tap("btnNavigatore");
            // A second tap on purpose: the assertion at the end requires the route intent to be
            // recorded exactly once.
            Phone.Tap("btnNavigatore");
            const string route = "intent: android.intent.action.VIEW http://maps.google.com/maps?daddr=45.47,9.19";
            Until(() => Recorded(route));
            Phone.Tap("btnAzioni");
            On("zalnonixCorsaM");
            Phone.Tap("btnConfermaPrelevamento");

            Message("Prelevamento confermato.");
            On("zalnonixCorsaShow");
            Assert.Equal(StatoCorsa.Prelevata, Ride("VIA DANTE 3").Stato);
            Assert.Single(Phone.Events, route);
        }

        [Fact]
        public void J17_AMissedPickupAfterThePickupIsRefusedByTheCentre()
        {
            Login();
            Server.Operator("ride TX101 transmit Via Dante 3 | Neri");
            On("zalnonixCorsaShow");
            // Set on the server behind the app's back, so the centre refuses the missed pickup.
            Ride("VIA DANTE 3").Stato = StatoCorsa.Prelevata;
            Phone.Tap("btnAzioni");
            On("zalnonixCorsaM");
            Phone.Tap("btnMancatoPrelevamento");

            Message("Il cliente della corsa " + Ride("VIA DANTE 3").Id + " risulta gia' prelevato.");
            On("zalnonixCorsaShow");
            Assert.Equal(StatoCorsa.Prelevata, Ride("VIA DANTE 3").Stato);
        }

        [Fact]
        public void J17_RelaunchingHandsTheRideBackToTheCentre()
        {
            Login();
            Server.Operator("ride TX101 transmit Via Dante 3 | Neri");
            On("zalnonixCorsaShow");
            Phone.Tap("btnRilancia");
            Phone.DialogButton("SI");

            Message("Corsa Rilanciata!");
            Until(() => Ride("VIA DANTE 3").Stato == StatoCorsa.Attesa);
        }

        [Fact]
        public void J18_TheLastRideIsShown()
        {
            Login();
            Phone.Tap("imgUltimaCorsa");

            On("zalnonixCorsaShow");
            Assert.Equal("CORSA 9004", Text("txtTitolo"));
            Assert.Equal("MILANO\nVIA TORINO 21", Text("txtIndirizzo"));
            Assert.Equal("DUE VALIGIE", Text("txtNote"));
        }

        [Fact]
        public void J18_WithoutRidesTheLastRideSaysSo()
        {
            // Runs before login so the app finds no ride for taxi 101.
            Server.State.Corse.RemoveAll(c => c.IDTaxista == 101);
            Login();
            Phone.Tap("imgUltimaCorsa");

            Message("Nessuna corsa presente!");
            On("zalnonixMain");
        }

        [Fact]
        public void J19_TheDestinationStandIsChosenWhileTheMeterIsOccupied()
        {
            // Occupied before plugging, so the meter reports occupied from its first reading. The
            // finally unplugs it even when an assertion fails.
            var meter = new Device.Taximeter { Occupied = true };
            try
            {
                Login();
                meter.Plug();
                Until(() => Icon("imgTassametro") == "imgTassametroWR", 20);
                Phone.Tap("imgTassametro");
                On("zalnonixSelPostDest");
                // "XYZ" matches no stand, so the screen must stay open.
                Phone.Type("main_txtNomePosteggio", "XYZ");
                Assert.Equal("zalnonixSelPostDest", Screen);
                // "DUO" matches only PIAZZA DUOMO, stand 2, which is chosen and sent.
                Phone.Type("main_txtNomePosteggio", "DUO");

                var mario = Server.State.TassistaById(101);
                Until(() => Screen == "zalnonixMain" && Text("lblPrenotazionePosteggio") == "Posteggio della zona di termine corsa:");
                Assert.Equal("PIAZZA DUOMO", Text("txtPrenotazionePosteggio"));
                Until(() => mario.IDPosteggioDest == 2);

                // Freeing the meter must clear the destination stand on the server (back to 0) and
                // hide the panel.
                meter.Occupied = false;
                Until(() => mario.IDPosteggioDest == 0 && Screen == "zalnonixMain" && !Shown("rlPrenotazione"), 20);
            }
            finally { meter.Unplug(); }
        }

        [Fact]
        public void J20_BoxRidesAreListedJoinedViewedAndWithdrawn()
        {
            Login();
            Server.Operator("box Via Torino 5 | Rossi | 2 valigie");
            Server.Operator("box Corso Como 2 | Bianchi");
            Until(() => Icon("imgNavigatore") == "imgNavigatoreO");
            Phone.Tap("imgNavigatore");
            On("zalnonixCorsaNoTaxiElenco");
            Until(() => Text("txtNCorse") == "2");
            // Item 0 is the first box ride posted, Via Torino 5.
            Phone.Item("lswCorse", 0);
            On("zalnonixCorsaNoTaxiPartecipazione");
            // lblTempo3 registers 6 minutes here; lblTempo5 registers 10 in the tests below.
            Phone.Tap("lblTempo3");

            var ride = Ride("VIA TORINO 5");
            Message("Partecipazione registrata: arrivo in 6 minuti.");
            // Partecipanti maps taxi id to the arrival minutes it announced.
            Assert.Equal(6, ride.Partecipanti[101]);
            On("zalnonixCorsaNoTaxiElenco");
            Phone.Item("lswCorse", 0);
            On("zalnonixCorsaNoTaxiPartecipazione");
            Phone.Tap("btnDati");
            On("zalnonixCorsaVis");
            Assert.Equal("2 VALIGIE", Text("txtNote"));
            Phone.Tap("imgClose");
            On("zalnonixCorsaNoTaxiPartecipazione");
            Phone.Tap("lblAnnulla");
            Phone.DialogButton("SI");

            Message("Partecipazione annullata.");
            Assert.Empty(ride.Partecipanti);
        }

        [Fact]
        public void J20_TheClosedBoxSendsTheRideToTheTaxiThatJoined()
        {
            // A short box time, so the box closes within the 20 wait below.
            Server.State.Flotta.SecondiBox = 6;
            Login();
            Server.Operator("box Corso Como 2 | Bianchi");
            Phone.Tap("imgNavigatore");
            On("zalnonixCorsaNoTaxiElenco");
            Phone.Item("lswCorse", 0);
            On("zalnonixCorsaNoTaxiPartecipazione");
            Phone.Tap("lblTempo5");

            Until(() => Screen == "zalnonixCorsaShow" && Text("txtTitolo") == "CORSA " + Ride("CORSO COMO 2").Id, 20);
            Assert.Equal("MILANO\nCORSO COMO 2", Text("txtIndirizzo"));
        }

        [Fact]
        public void J20_ABoxRideWithdrawnByTheCentreIsAnnounced()
        {
            Login();
            Server.Operator("box Corso Como 2 | Bianchi");
            Phone.Tap("imgNavigatore");
            On("zalnonixCorsaNoTaxiElenco");
            Phone.Item("lswCorse", 0);
            On("zalnonixCorsaNoTaxiPartecipazione");
            Phone.Tap("lblTempo5");
            Message("Partecipazione registrata: arrivo in 10 minuti.");
            // The centre withdraws the ride after the driver has joined it.
            Server.Operator("box del " + Ride("CORSO COMO 2").Id);

            Until(() => Screen == "zalnonixMsgApp" && Text("main_txtMessaggio") == "Corsa ritirata dal Box");
            // The withdrawal is both shown and spoken.
            Until(() => Recorded("speak: Corsa ritirata dal Box"));
        }
    }
}
