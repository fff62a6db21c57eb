using System.Linq;
using Android.Views;
using StandIn;
using Xunit;

namespace talvalix.Tests
{
    /// <summary>J23: tickets 8888, URI and ALTRI from the main screen's phone-notice icon, and the ticket list.</summary>
    public class TicketJobTests : JobTest
    {
        static void OpenTicketType(string code, string button)
        {
            Phone.Tap("imgAvvisoTelefonico");
            On("zalnonixTCKSelTipo");
            Phone.Type("txtCodice", code);
            Phone.Tap(button);
        }

        static ViewStates Visibility(string id, int index = 0) => Phone.Ui(() => Phone.Find(id, index).Visibility);

        [Fact]
        public void AVoucherIsCheckedAndItsAmountSentToTheCentre()
        {
            Login();
            OpenTicketType("88880001", "btnTicket8888");

            On("zalnonixTCKTicket8888");
            Assert.Equal("HOTEL EXCELSIOR", Text("txtCliente"));
            Assert.Equal("AL CONSUMO / IN CIRCOLO", Text("txtTipologiaStato"));
            Phone.Type("mskImporto", "12.50");
            Phone.Tap("btnInvia");
            Confirm();

            On("zalnonixMsgApp");
            Assert.Equal("Comunicazione Ticket eseguita correttamente!", Text("main_txtMessaggio"));
            var ticket = Server.State.Ticket.Single();
            Assert.Equal("88880001", ticket.Codice);
            // An amount typed as "12.50", with a dot, reaches the centre as 12.50.
            Assert.Equal(12.50m, ticket.Importo);
        }

        [Theory]
        [InlineData("88880001", "btnTicket8888", "zalnonixTCKTicket8888", "btnInvia")]
        [InlineData("ALB-77", "btnTicketALTRI", "zalnonixTCKTicketALTRI", "btnConferma")]
        public void AnAmountWithAThousandsDotIsSentAsTyped(string code, string button, string screen, string send)
        {
            Login();
            OpenTicketType(code, button);

            On(screen);
            // The ALTRI form confirms only once an origin is chosen.
            if (send == "btnConferma") Phone.Item("lswProvenienze", 1);
            // Here the dot is a thousands separator and the comma the decimal, so "1.234,50" is
            // sent as 1234.50.
            Phone.Type("mskImporto", "1.234,50");
            Phone.Tap(send);
            Confirm();

            On("zalnonixMsgApp");
            Assert.Equal(1234.50m, Server.State.Ticket.Single().Importo);
        }

        [Fact]
        public void AnUnknownCodeIsReportedAndAnEmptyOneSendsNothing()
        {
            Login();
            OpenTicketType("", "btnTicket8888");
            // An empty code leaves the selection screen open and sends nothing.
            Assert.Equal("zalnonixTCKSelTipo", Screen);

            Phone.Type("txtCodice", "88889999");
            Phone.Tap("btnTicket8888");

            On("zalnonixMsgApp");
            Assert.Equal("Ticket 88889999 inesistente.", Text("main_txtMessaggio"));
        }

        [Fact]
        public void AUriVoucherIsSentOnlyWithDepartureAndDestination()
        {
            Login();
            OpenTicketType("URI0001", "btnTicketURI");

            On("zalnonixTCKTicketURI");
            Assert.Equal("CONVENZIONE OSPEDALE NIGUARDA", Text("txtDescrizione"));
            Phone.Type("mskImporto", "30");
            Phone.Tap("btnInvia");
            // Without a departure and a destination, no confirmation dialog opens.
            Assert.Null(Phone.OpenDialog);

            Phone.Type("mskPartenza", "VIA ROMA 1");
            Phone.Type("mskDestinazione", "NIGUARDA");
            Phone.Tap("btnInvia");
            Confirm();

            On("zalnonixMsgApp");
            Assert.Equal("Ticket URI URI0001 comunicato correttamente.", Text("main_txtMessaggio"));
            var ticket = Server.State.Ticket.Single();
            Assert.Equal(("VIA ROMA 1", "NIGUARDA", 30m), (ticket.Partenza, ticket.Destinazione, ticket.Importo));
        }

        [Fact]
        public void AnOtherVoucherNeedsAnOriginAndIsDeletedFromTheList()
        {
            Login();
            OpenTicketType("ALB-77", "btnTicketALTRI");

            On("zalnonixTCKTicketALTRI");
            Assert.False(Phone.Ui(() => Phone.Find("btnConferma").Enabled));
            Phone.Item("lswProvenienze", 1);
            Phone.Type("mskImporto", "15,00");
            Phone.Tap("btnConferma");
            Confirm();
            On("zalnonixMsgApp");
            // Item 1 of the origin list is origin 2, which the ticket list later shows as
            // OSPEDALE.
            Assert.Equal(2, Server.State.Ticket.Single().IDProvenienza);
            Phone.Tap("main_btnOk");

            On("zalnonixMain");
            OpenTicketType("", "btnVerificaTicket");
            On("zalnonixTCKElencoShow");
            Assert.Equal("ALB-77", Text("lblCodice", 1));
            Assert.Equal("OSPEDALE", Text("lblTipo", 1));
            Phone.Tap("btnEdit");

            On("zalnonixTCKTicketALTRI");
            Assert.Equal("ALB-77 - OSPEDALE", Text("txtCodice"));
            Phone.Tap("btnElimina");
            Confirm();
            On("zalnonixMsgApp");
            Assert.Equal("Cancellazione ticket eseguita!", Text("main_txtMessaggio"));
            Assert.Empty(Server.State.Ticket);
        }

        [Fact]
        public void AReceivedOtherVoucherCanBeSentAgain()
        {
            // The ticket is seeded as already received by the centre, so sending it again is
            // answered with a message.
            Server.State.Ticket.Add(new EngineServer.TicketRicevuto { Id = 77, IDTaxista = 101, Tipo = "ALTRI", Codice = "ALB-77", IDProvenienza = 2, Importo = 15m, Data = System.DateTime.Now });
            Login();
            OpenTicketType("", "btnVerificaTicket");
            On("zalnonixTCKElencoShow");
            // The seeded ticket is the only row, so edit button 0 opens it.
            Phone.Tap("btnEdit");

            On("zalnonixTCKTicketALTRI");
            Assert.Equal("ALB-77 - OSPEDALE", Text("txtCodice"));
            Phone.Tap("btnConferma");
            Confirm();
            On("zalnonixMsgApp");
            Assert.Equal("Ticket ALB-77 gia' comunicato.", Text("main_txtMessaggio"));
        }
    }

    /// <summary>The 8888 form's rules: what the voucher's type, state and cancellation allow, and the list's total.</summary>
    public class TicketFormTests : AppTest
    {
        /// <summary>
        /// The static TICKET_8888 is filled before the screen is launched.
        /// </summary>
        static void Show(byte tipologia, byte stato, byte annullato)
        {
            clsDatiDevice.TICKET_8888.TXID = "88880009";
            clsDatiDevice.TICKET_8888.ITipologia = tipologia;
            clsDatiDevice.TICKET_8888.IStato = stato;
            clsDatiDevice.TICKET_8888.BLAnnullato = annullato;
            clsDatiDevice.TICKET_8888.MNImporto = 25;
            Phone.Launch(typeof(zalnonixTCKTicket8888));
            Until(() => Phone.Top is zalnonixTCKTicket8888);
        }

        /// <summary>
        /// A prepaid voucher keeps its amount fixed but can still be sent. A voucher back at the
        /// centre, or cancelled, can be neither edited nor sent.
        /// </summary>
        [Theory]
        [InlineData(1, 2, 0, "AL CONSUMO / IN CIRCOLO", true, true)]
        [InlineData(3, 2, 0, "PREPAGATO / IN CIRCOLO", false, true)]
        [InlineData(0, 4, 0, "NON DEFINITA / GIA' COMUNICATO", true, true)]
        [InlineData(1, 3, 0, "AL CONSUMO / RIENTRATO IN CENTRALE", false, false)]
        [InlineData(1, 2, 1, "AL CONSUMO / IN CIRCOLO", false, false)]
        public void TheFormFollowsTypeStateAndCancellation(byte tipologia, byte stato, byte annullato, string shown, bool amountEditable, bool sendable)
        {
            Show(tipologia, stato, annullato);

            Phone.Ui(() =>
            {
                Assert.Equal(shown, Phone.Find<Android.Widget.TextView>("txtTipologiaStato").Text);
                Assert.Equal(amountEditable, Phone.Find("mskImporto").Enabled);
                Assert.Equal(sendable, Phone.Find("btnInvia").Visibility == ViewStates.Visible);
                Assert.Equal(annullato == 1 ? "*** TICKET ANNULLATO ***" : "", Phone.Find<Android.Widget.TextView>("txtAnnullato").Text);
            });
        }

        [Fact]
        public void AZeroOrUnreadableAmountIsNotSent()
        {
            Show(1, 2, 0);
            // An empty, zero or non-numeric amount opens no confirmation dialog.
            foreach (var amount in new[] { "", "0", "abc" })
            {
                Phone.Type("mskImporto", amount);
                Phone.Tap("btnInvia");
                Assert.Null(Phone.OpenDialog);
            }
        }

        [Fact]
        public void TheListAddsUpTheAmountsAndOffersNoEditForUri()
        {
            clsDatiDevice.ArrayTicket.Add(new clsDatiDevice.TicketInElenco { IDRicezioneTicket = 1, Codice = "88880001", Tipo = "8888", Importo = 12.5m, Data = System.DateTime.Today });
            clsDatiDevice.ArrayTicket.Add(new clsDatiDevice.TicketInElenco { IDRicezioneTicket = 2, Codice = "URI0001", Tipo = "URI", Importo = 30m, Data = System.DateTime.Today });
            Phone.Launch(typeof(zalnonixTCKElencoShow));
            Until(() => Phone.Top is zalnonixTCKElencoShow);

            Phone.Ui(() =>
            {
                // 12.5 + 30 = 42.50, shown with the euro sign and a decimal comma.
                Assert.Equal("€ 42,50", Phone.Find<Android.Widget.TextView>("txtTotale").Text);
                Assert.Equal(ViewStates.Visible, Phone.Find("btnEdit", 0).Visibility);
                // Row 1 is the URI voucher. Its edit button is Invisible rather than Gone, so it
                // keeps its space.
                Assert.Equal(ViewStates.Invisible, Phone.Find("btnEdit", 1).Visibility);
            });
        }
    }
}
