using System.Collections.Generic;
using Xunit;
using static talvalix.clsDatiDevice;

namespace talvalix.Tests
{
    public class CommandQueueTests : AppTest
    {
        [Fact]
        public void CommandsComeOutInTheOrderTheyWentIn()
        {
            _ccConnesso = true;
            AddCommand(En_Comandi.GetListTurni);
            AddCommand(En_Comandi.GetListPosteggi);
            // The command is already queued, so nothing is added and exactly two come out. Nessuno
            // means the queue is empty.
            AddCommandIfNotExist(En_Comandi.GetListTurni);

            Assert.Equal(En_Comandi.GetListTurni, GetCommand());
            Assert.Equal(En_Comandi.GetListPosteggi, GetCommand());
            Assert.Equal(En_Comandi.Nessuno, GetCommand());
        }

        [Fact]
        public void WhileDisconnectedOnlyClosingAndTheRideAreQueued()
        {
            // While disconnected, GetListTurni is refused with an error message naming it in
            // brackets. ShowCorsa and CloseApplication are still queued.
            _ccConnesso = false;
            AddCommand(En_Comandi.GetListTurni);
            AddCommand(En_Comandi.ShowCorsa);
            AddCommand(En_Comandi.CloseApplication);

            Assert.Equal(En_TipoMessaggio.Error, _maTipoMessaggio);
            Assert.Contains("[GetListTurni]", _maMessaggio);
            Assert.Equal(En_Comandi.ShowCorsa, GetCommand());
            Assert.Equal(En_Comandi.CloseApplication, GetCommand());
            Assert.Equal(En_Comandi.Nessuno, GetCommand());
        }

        [Fact]
        public void AFullQueueIsWipedAndTheNewCommandDropped()
        {
            _ccConnesso = true;
            // The queue is filled to MAX_COMMANDS, then one more is added. The whole queue is
            // emptied, the extra command is lost, and no close request survives.
            for (int i = 0; i < MAX_COMMANDS; i++) AddCommand(En_Comandi.WatchEvent);
            AddCommand(En_Comandi.GetListTurni);

            Assert.Equal(En_Comandi.Nessuno, GetCommand());
            Assert.False(CloseApplicationRequested());
        }
    }

    public class StandTests : AppTest
    {
        // Two stands side by side, 0.001 degrees of longitude wide (about 78 m here), 0.0004 apart.
        static Posteggio Stand(int id, double lon) => new Posteggio
        {
            IDPosteggio = id, Descrizione = "P" + id, Lunghezza = 50, Latitudine = 45.0005, Longitudine = lon + 0.0005,
            Lat1 = 45.000, Lon1 = lon, Lat2 = 45.001, Lon2 = lon, Lat3 = 45.001, Lon3 = lon + 0.001, Lat4 = 45.000, Lon4 = lon + 0.001
        };

        /// <summary>
        /// Stand 1 spans longitude 9.000-9.001 and stand 2 spans 9.0014-9.0024, both at latitude
        /// 45.000-45.001.
        /// </summary>
        public StandTests()
        {
            ArrayPosteggi.Add(Stand(1, 9.000));
            ArrayPosteggi.Add(Stand(2, 9.0014));
        }

        [Fact]
        public void APointInsideTheCornersFindsThatStand()
        {
            // 9.0019 lies inside stand 2's corners, so a zero tolerance still finds it.
            var p = clsFunz.GetPosteggioByGpsQuadrilatero(45.0005, 9.0019, 0, out double dist, out string name);
            Assert.Equal(2, p.IDPosteggio);
        }

        [Fact]
        public void BetweenTwoStandsWithinToleranceTheFirstInTheListWins()
        {
            // 9.0012 lies in the gap, 0.0002 degrees (about 16 m) from both stands' edges. That is
            // within 25 for both, so the list order decides.
            var p = clsFunz.GetPosteggioByGpsQuadrilatero(45.0005, 9.0012, 25, out double dist, out string name);
            Assert.Equal(1, p.IDPosteggio);
        }

        [Fact]
        public void FarFromEveryStandNoneIsFound()
        {
            // 45.01 is about 1 km north of both stands. No stand gives ID 0 and distance 999.
            var p = clsFunz.GetPosteggioByGpsQuadrilatero(45.01, 9.0005, 25, out double dist, out string name);
            Assert.Equal(0, p.IDPosteggio);
            Assert.Equal(999, dist);
        }

        [Fact]
        public void TheNearestStandIsMeasuredToTheCornerAsked()
        {
            double dist = 0;
            // 45.000, 9.0024 is exactly stand 2's corner 4, and 45.001, 9.000 is stand 1's corner
            // 2.
            Assert.Equal(2, clsFunz.GetPosteggioByGpsNear(45.000, 9.0024, 4, ref dist).IDPosteggio);
            Assert.Equal(0, dist);
            Assert.Equal(1, clsFunz.GetPosteggioByGpsNear(45.001, 9.000, 2, ref dist).IDPosteggio);
        }

        [Fact]
        public void DistanceIsInMetres()
        {
            // One thousandth of a degree of latitude is about 111 m.
            Assert.InRange(clsFunz.CalcDist2P(45.000, 9.000, 45.001, 9.000), 110, 112);
        }
    }

    public class ShiftTests : AppTest
    {
        [Fact]
        public void AShiftIsActiveOnlyInsideItsHours()
        {
            var now = System.DateTime.Now;
            Turno t(int from, int to) => new Turno { TXOraIni1 = now.AddHours(from).ToString("HH:mm"), TXOraFin1 = now.AddHours(to).ToString("HH:mm") };

            Assert.True(clsFunz.IsTurnoAttivo(t(-1, 1)));
            Assert.False(clsFunz.IsTurnoAttivo(t(1, 2)));
        }

        [Fact]
        public void AShiftEndingBeforeItStartsCrossesMidnight()
        {
            System.DateTime ini = System.DateTime.MinValue, fin = System.DateTime.MinValue;
            // The end is earlier than the start, so it falls on the next day. That gives 23:59 to
            // 00:01 as 2 minutes, not minus 23 h 58 min.
            clsFunz.ValorizzaOraInizioFine("23:59", "00:01", ref ini, ref fin);

            Assert.Equal(System.TimeSpan.FromMinutes(2), fin - ini);
        }
    }
}
