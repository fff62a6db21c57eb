using System;
using System.Linq;
using talvalix.TalvaLix.WebService;
using Xunit;
using static talvalix.clsDatiDevice;

namespace talvalix.Tests
{
    /// <summary>The app's clsWebService calls through the real SOAP client to the central service.</summary>
    public class ServiceTests : AppTest
    {
        readonly Server server = new Server();
        readonly clsWebService ws;

        public ServiceTests() { ws = new clsWebService(); }

        /// <summary>
        /// Timers stop first so no call starts while the app and the server shut down; the server
        /// goes last.
        /// </summary>
        public override void Dispose()
        {
            StopTimers(ws);
            base.Dispose();
            server.Dispose();
        }

        /// <summary>
        /// The clsWebService calls finish in the background; _ccOperazioneInCorso stays set until
        /// they are done.
        /// </summary>
        void Call(Action call)
        {
            call();
            Until(() => !_ccOperazioneInCorso);
        }

        void Login()
        {
            // _Access reads the user and password from these static device fields.
            _dtUSER = "mario";
            TXString = "1234";
            Call(ws._Access);
            Assert.True(AccessExecuted);
        }

        bool Queued(En_Comandi command) => ArrayCodaComandi.Cast<En_Comandi>().Contains(command);

        [Fact]
        public void ALoginFromAnotherPhoneEndsTheSession()
        {
            Login();
            // A second login for mario from another client replaces his token, so _VerToken on
            // this phone finds its session gone.
            new Engine { Url = IP_PRODUZIONE }.Access("mario", "1234", "", 1, clsDatiDevice.Version, "");
            Call(ws._VerToken);

            Assert.False(_ccConnesso);
            Assert.Equal("0", _dtIDTaxista);
            Assert.Equal(En_Comandi.CloseApplication, _maComandoSuccessivo);
        }

        [Theory]
        [InlineData("upgrade on", "mario", En_Comandi.UpgradeApplication)]
        [InlineData("upgrade off", "nessuno", En_Comandi.Nessuno)]
        public void ConnectingFollowsTheCentresAnswer(string operatorCommand, string user, En_Comandi expected)
        {
            server.Operator(operatorCommand);
            _dtUSER = user;
            System.Threading.Thread.Sleep(5100);
            Call(ws._ConnettiNew);

            // Only the upgrade case stays connected, with the upgrade queued as a command.
            Assert.Equal(expected == En_Comandi.UpgradeApplication, _ccConnesso);
            if (expected == En_Comandi.UpgradeApplication) Assert.True(Queued(expected));
            else Assert.Equal(En_Comandi.CloseApplication, _maComandoSuccessivo);
        }

        [Fact]
        public void AWatchEventReportsTheBoxRidesOfTheCentre()
        {
            Login();
            server.Operator("box Via Torino 5 | Rossi");
            System.Threading.Thread.Sleep(3100);
            Call(ws._WatchEvent);

            Assert.True(CorseNoTaxiPresenti);
        }

        [Fact]
        public void AMoveAloneIsSentAsAPositionOnly()
        {
            Login();
            _gpFixed = true;
            _gpLatitudine = 45.4800;
            _gpLongitudine = 9.2000;
            Call(() => ws._RefreshDataMobile(false));
            // Clears the command queue so only the second refresh is checked.
            InitCommands();

            // A move of 0.001° alone is queued as RefreshLatLon; the server keeps 45.4800 until
            // that command runs.
            _gpLatitudine = 45.4810;
            Call(() => ws._RefreshDataMobile(false));

            Assert.True(Queued(En_Comandi.RefreshLatLon));
            Assert.Equal(45.4800, server.State.Tassisti.Single(t => t.Sigla == "TX101").Lat);
            Call(ws._RefreshLatLon);
            Assert.Equal(45.4810, server.State.Tassisti.Single(t => t.Sigla == "TX101").Lat);
        }

        [Fact]
        public void TheStandListLandsInTheDeviceData()
        {
            Login();
            Call(ws._GetListPosteggi);

            var stands = ArrayPosteggi.Cast<Posteggio>().ToList();
            Assert.Equal(server.State.Posteggi.Select(p => p.Nome), stands.Select(p => p.Descrizione));
            var first = server.State.Posteggi[0];
            // LatV and LonV indices match the numbered fields: LatV[1] is Lat1, LonV[4] is Lon4.
            Assert.Equal(first.LatV[1], stands[0].Lat1);
            Assert.Equal(first.LonV[4], stands[0].Lon4);
        }

        [Fact]
        public void TheRidesOfADayComeAsAList()
        {
            Login();
            // The day is passed in the current culture's short date format.
            GiornoSelezionato = DateTime.Now.ToShortDateString();
            Call(ws._GetElencoCorse);

            Assert.Contains(ARRAY_DATI_CORSA.Cast<clsDatiDevice.Corsa>(), c => c.IDCorsa == "9004");
            Assert.True(Queued(En_Comandi.ShowElencoCorse));
        }
    }
}
