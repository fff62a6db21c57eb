using System;
using System.Linq;
using StandIn;
using Xunit;

namespace talvalix.Tests
{
    /// <summary>From the menu: the rides of a day, the fares of rides refunded at the office and the credits.</summary>
    public class FareJobTests : JobTest
    {
        /// <summary>
        /// Opens the day picker from the menu and confirms a day. The picker takes the date typed
        /// as dd/MM/yyyy, so 5 March 2026 goes in as "05/03/2026".
        /// </summary>
        static void Day(DateTime day)
        {
            Menu("imgMenu01");
            On("zalnonixSelGiorno");
            Phone.Type("dtpGiorno", day.ToString("dd/MM/yyyy"));
            Phone.Tap("btnConferma");
        }

        [Fact]
        public void J21_TheRidesOfADayAreListedWithTheirInfo()
        {
            Login();
            // Yesterday is the day whose rides the fresh server lists as the single ride 9002.
            Day(DateTime.Today.AddDays(-1));

            On("zalnonixCorsaElencoShow");
            Assert.Equal("1 CORSE TROVATE", Text("lblSpazio"));
            Assert.Equal("9002", Text("txtIDCorsa"));
            Phone.Tap("lblInfo");
            On("zalnonixCorsaInfo");
            Assert.Equal("CLIENTE CON DEAMBULATORE: AIUTARE A SALIRE", Text("lblTesto"));
        }

        [Fact]
        public void J21_EachRowShowsItsOwnInfo()
        {
            var other = Server.State.CorsaById(9001);
            // Ride 9001 is moved to one hour before 9002 so that both rides are listed for the
            // same day.
            other.Dt = Server.State.CorsaById(9002).Dt.AddHours(-1);
            other.Info = "PORTARE IL SEGGIOLINO";
            Login();
            Day(DateTime.Today.AddDays(-1));

            On("zalnonixCorsaElencoShow");
            Assert.Equal("2 CORSE TROVATE", Text("lblSpazio"));
            // The list order is not asserted. Each row's expected info is looked up from the id
            // that row shows.
            for (int row = 0; row < 2; row++)
            {
                string info = Server.State.CorsaById(long.Parse(Text("txtIDCorsa", row))).Info;
                Phone.Tap("lblInfo", row);
                On("zalnonixCorsaInfo");
                Assert.Equal(info, Text("lblTesto"));
                Phone.Tap("imgClose");
                On("zalnonixCorsaElencoShow");
            }
        }

        [Fact]
        public void J21_TheInfoIsShownWholeAlsoWhenTheScreenIsCreatedAgain()
        {
            // The semicolon tests that the text after it is still shown and the info is not cut
            // there.
            Server.State.CorsaById(9002).Info = "CLIENTE CON DEAMBULATORE; AIUTARE A SALIRE";
            Login();
            Day(DateTime.Today.AddDays(-1));
            On("zalnonixCorsaElencoShow");
            Phone.Tap("lblInfo");
            On("zalnonixCorsaInfo");
            Assert.Equal("CLIENTE CON DEAMBULATORE; AIUTARE A SALIRE", Text("lblTesto"));
            Phone.Tap("imgClose");
            On("zalnonixCorsaElencoShow");

            // A screen created again with nothing passed to it must still show the same whole
            // text.
            Phone.Launch(typeof(zalnonixCorsaInfo));
            On("zalnonixCorsaInfo");
            Assert.Equal("CLIENTE CON DEAMBULATORE; AIUTARE A SALIRE", Text("lblTesto"));
        }

        [Theory]
        [InlineData(1, "Non e' possibile consultare le corse di un giorno futuro.")]
        [InlineData(-5, "Nessuna corsa trovata per il giorno {0:dd/MM/yyyy}.")]
        public void J21_ADayWithoutRidesIsToldByTheCentre(int days, string message)
        {
            var day = DateTime.Today.AddDays(days);
            Login();
            Day(day);

            On("zalnonixMsgApp");
            // Only the second message has a placeholder, which is filled with the day. The
            // future-day message passes through string.Format unchanged.
            Assert.Equal(string.Format(message, day), Text("main_txtMessaggio"));
        }

        [Fact]
        public void J22_TheFareOfARideRefundedAtTheOfficeIsSent()
        {
            Login();
            Menu("imgMenu03");
            On("zalnonixCorsaImportoMenu");
            Phone.Tap("btnComunica");
            On("zalnonixCorsaImportoShow");
            Assert.Equal("9002", Text("txtIDCorsa"));
            // A zero fare must open no confirmation dialog, so nothing is sent.
            Phone.Type("mskImporto", "0");
            Phone.Tap("btnInvia");
            Assert.Null(Phone.OpenDialog);
            // The comma is the decimal separator, so "27,50" is stored as 27.50.
            Phone.Type("mskImporto", "27,50");
            Phone.Tap("btnInvia");
            Phone.DialogButton("SI");

            On("zalnonixMsgApp");
            Assert.Equal("Non ci sono altri Rimborsi in Sede per i quali comunicare l'importo!", Text("main_txtMessaggio"));
            Assert.Equal(27.50m, Server.State.CorsaById(9002).Importo);
        }

        [Fact]
        public void J22_AFareWithAThousandsDotIsSentAsTyped()
        {
            Login();
            Menu("imgMenu03");
            On("zalnonixCorsaImportoMenu");
            Phone.Tap("btnComunica");
            On("zalnonixCorsaImportoShow");
            // The dot groups thousands and the comma marks decimals, so "1.234,50" must arrive as
            // 1234.50 and not as 1.23450.
            Phone.Type("mskImporto", "1.234,50");
            Phone.Tap("btnInvia");
            Phone.DialogButton("SI");

            On("zalnonixMsgApp");
            Assert.Equal(1234.50m, Server.State.CorsaById(9002).Importo);
        }

        [Theory]
        [InlineData("btnCreditiMaturati", "CREDITI MATURATI", 1, "€ 32,50")]
        [InlineData("btnCreditiNonMaturati", "CREDITI NON MATURATI", 0, "€ 0,00")]
        public void J22_TheCreditsAreListedWithTheirTotal(string button, string title, int rows, string total)
        {
            Login();
            Menu("imgMenu03");
            On("zalnonixCorsaImportoMenu");
            Phone.Tap(button);

            On("zalnonixCreditiShow");
            Assert.Equal(title, Text("txtTitolo"));
            // Counts the adapter's entries rather than drawn rows, and reads them on the UI
            // thread.
            Assert.Equal(rows, Phone.Ui(() => Phone.Find<Android.Widget.ListView>("lstCrediti").Adapter.Count));
            Assert.Equal(total, Text("txtTotale"));
        }
    }
}
