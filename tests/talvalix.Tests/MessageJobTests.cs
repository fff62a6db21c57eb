using System;
using System.IO;
using System.Linq;
using Android.Views;
using Android.Widget;
using StandIn;
using Xunit;
using static talvalix.clsDatiDevice;

namespace talvalix.Tests
{
    /// <summary>J24, J25, J26, J35: messages to and from the centre, voice notes, and the message box every job speaks through.</summary>
    public class MessageJobTests : JobTest
    {
        /// <summary>
        /// Find gives null past the last view with that id.
        /// </summary>
        static bool HasRow(string id, int index) => Phone.Ui(() => Phone.Find(id, index) != null);

        #region J24 send a message
        [Fact]
        public void AFreeMessageReachesTheCentre()
        {
            Login();
            Phone.Tap("imgMessaggiInviati");
            On("zalnonixMessaggioInvia");
            Phone.Type("edtTesto", "SONO IN CODA ALLA STAZIONE");
            Phone.Tap("btnInviaInCentrale");
            Confirm();

            On("zalnonixMsgApp");
            Assert.Equal("Messaggio inviato in Centrale correttamente.", Text("main_txtMessaggio"));
            var sent = Server.State.Messaggi.Single();
            // The sender is the logged-in driver, id 101.
            Assert.Equal(("SONO IN CODA ALLA STAZIONE", 101L, EngineServer.Centrale.ACentrale), (sent.Testo, sent.Mittente, sent.Destinatario));
        }

        [Fact]
        public void AnEmptyTextIsNotSentAndAReadyMadeOneGoesToEveryone()
        {
            Login();
            Phone.Tap("imgMessaggiInviati");
            On("zalnonixMessaggioInvia");
            // A text of spaces only counts as empty, so no confirmation dialog opens.
            Phone.Type("edtTesto", "   ");
            Phone.Tap("btnInviaTutti");
            Assert.Null(Phone.OpenDialog);

            Phone.Tap("btnPrecompilati");
            On("zalnonixMessaggioPrecompList");
            Phone.Tap("txtTesto", 1);
            On("zalnonixMessaggioInvia");
            Assert.Equal("CLIENTE NON PRESENTE", Text("edtTesto"));
            Phone.Tap("btnInviaTutti");
            Confirm();

            On("zalnonixMsgApp");
            var sent = Server.State.Messaggi.Single();
            // Destination 0 is what a message to everyone carries.
            Assert.Equal(("CLIENTE NON PRESENTE", 0L), (sent.Testo, sent.Destinatario));
        }
        #endregion

        #region J25 read messages
        void TwoMessagesArrive()
        {
            Server.Operator("msg TX101 AVVISO | STRADA CHIUSA IN VIA ROMA");
            Server.Operator("msg all TURNI | RIUNIONE ALLE 18");
            // Both texts being spoken shows both messages reached the phone. The spoken text ends
            // with an added period.
            Until(() => Recorded("speak: STRADA CHIUSA IN VIA ROMA.") && Recorded("speak: RIUNIONE ALLE 18."), 20);
        }

        void OpenList(int rows)
        {
            Until(() => Screen == "zalnonixMain");
            Phone.Tap("imgMessaggiRicevuti");
            ListShows(rows);
        }

        static void ListShows(int rows)
        {
            On("zalnonixMessaggioListShow");
            // Index 0 of txtTitolo is not a message card, so n cards use indices 1 to n. This
            // waits for exactly that many.
            Until(() => HasRow("txtTitolo", rows) && !HasRow("txtTitolo", rows + 1));
        }

        [Fact]
        public void IncomingMessagesAreSpokenListedAsCardsAndRead()
        {
            Login();
            TwoMessagesArrive();
            OpenList(2);

            // The newest message is listed first: TURNI arrived second but is shown on top.
            Assert.Equal(new[] { "TURNI", "AVVISO" }, new[] { Text("txtTitolo", 1), Text("txtTitolo", 2) });
            Assert.Equal(new[] { "TUTTI", "TX101" }, new[] { Text("txtDestinatario", 0), Text("txtDestinatario", 1) });
            Assert.False(HasRow("imgClose", 1));
            Phone.Tap("txtTitolo", 2);

            On("zalnonixMessaggioShow");
            Assert.Equal("STRADA CHIUSA IN VIA ROMA", Text("txtTesto"));
        }

        [Fact]
        public void SelectedMessagesAreArchived()
        {
            Login();
            TwoMessagesArrive();
            OpenList(2);
            // The archive action stays hidden until a card is checked.
            Assert.Equal(ViewStates.Invisible, Phone.Ui(() => Phone.Find("lblArchivia").Visibility));

            // Check boxes count from 0, so index 1 is the AVVISO card.
            Phone.Tap("imgCheck", 1);
            Until(() => Phone.Ui(() => Phone.Find("lblArchivia").Visibility) == ViewStates.Visible);
            Phone.Tap("lblArchivia");
            Confirm();

            // The archive reloads the list by itself.
            ListShows(1);
            Assert.Equal("TURNI", Text("txtTitolo", 1));
            // Archiviato holds the ids of the drivers who archived the message.
            Assert.Contains(101L, Server.State.Messaggi.Single(m => m.Titolo == "AVVISO").Archiviato);
        }

        /// <summary>The list as the centre may send it: an entry without an id ahead of the two messages, which is not listed.</summary>
        static void ListBehindAnUnlistedEntry()
        {
            // Slot 0 stays as the id-less entry, so listed row n comes from array slot n + 1.
            ArrayMessaggi[1] = new Messaggio { IDMessaggio = 7, IDTaxista = 101, DTSpedizione = "2026-01-01 10:00:00", TXTitolo = "AVVISO" };
            ArrayMessaggi[2] = new Messaggio { IDMessaggio = 5, IDTaxista = 101, DTSpedizione = "2026-01-01 09:00:00", TXTitolo = "TURNI" };
            Phone.Launch(typeof(zalnonixMessaggioListShow));
            ListShows(2);
        }

        [Fact]
        public void ATappedRowOpensItsOwnMessage()
        {
            ListBehindAnUnlistedEntry();
            Phone.Tap("txtTitolo", 2);
            // The second listed card is TURNI, id 5, even though it sits in array slot 2.
            Assert.Equal(5, DATI_MESSAGGIO.IDMessaggio);
        }

        [Fact]
        public void ACheckedRowIsTheOneArchived()
        {
            ListBehindAnUnlistedEntry();
            Phone.Tap("imgCheck", 0);
            Until(() => Phone.Ui(() => Phone.Find("lblArchivia").Visibility) == ViewStates.Visible);
            Phone.Tap("lblArchivia");
            Confirm();
            // The first check box must archive the first listed message, id 7, not the unlisted
            // entry.
            Assert.Equal(new[] { 7L }, ArrayID.Cast<long>());
        }

        [Fact]
        public void ARehookedRideOpensByItselfAndTheAnswerReachesTheCentre()
        {
            Login();
            Server.Operator("rehook 9004");

            // The rehook opens the message screen without a tap, so the wait is longer.
            On("zalnonixMessaggioShow", 20);
            Assert.Equal("CORSA RIAGGANCIATA", Text("txtTitolo", 1));
            Phone.Tap("btnSiPorta");

            On("zalnonixMsgApp");
            Assert.Equal("Comunicato alla Centrale: ti porti sulla corsa 9004.", Text("main_txtMessaggio"));
            Assert.Equal("SI TX101", Server.State.CorsaById(9004).Riagganciata);
        }
        #endregion

        #region J26 voice notes
        static bool Played(long idFile) => Recorded("sound: " + Path.Combine(Path.GetTempPath(), "rec_" + idFile + ".3gp"));

        void OpenNotes(int rows)
        {
            Phone.Tap("imgNoteVocali");
            On("zalnonixRadioWeb");
            Until(() => Phone.Ui(() => Phone.Find<ListView>("lswComunicazioni").ChildCount) == rows);
        }

        [Fact]
        public void ANoteFromTheCentreIsPlayedAndARecordedOneSent()
        {
            Login();
            Server.Operator("note me TX101");
            var note = Server.State.Note.Single();
            OpenNotes(1);

            Phone.Item("lswComunicazioni", 0);
            // Playback alone is not enough. The server must also have recorded driver 101 as a
            // listener.
            Until(() => Played(note.IdFile) && note.Ascoltata.Contains(101));

            Phone.Tap("btnRegistra");
            Until(() => Text("txtTimeRec") == "00:02");
            Phone.Tap("btnInvia");
            Until(() => Server.State.Note.Count == 2);
            var sent = Server.State.Note.Last();
            Assert.Equal((true, 101L), (sent.DaTassista, sent.IDTaxista));
            // The recording may run slightly past 00:02 before the send tap.
            Assert.True(sent.Durata >= 2);
            Assert.NotEmpty(Server.State.FileAudio[sent.IdFile].Dati);
            Until(() => Phone.Ui(() => Phone.Find<ListView>("lswComunicazioni").ChildCount) == 2);
        }

        [Fact]
        public void ASlowUploadIsNotCountedInTheNoteLength()
        {
            Login();
            OpenNotes(0);
            Phone.Tap("btnRegistra");
            Until(() => Text("txtTimeRec") == "00:02");
            // The server answers 3 s late. Counting that wait would give about 5 s, which is
            // outside the 2–3 s range.
            Server.Slow(3000, () => Phone.Tap("btnInvia"));

            Until(() => Server.State.Note.Count == 1);
            Assert.InRange(Server.State.Note.Single().Durata, 2, 3);
        }

        [Fact]
        public void TheTabsSplitNotesToTheDriverFromNotesToEveryone()
        {
            Login();
            Server.Operator("note me TX101");
            Server.Operator("note all");
            Server.Operator("note all");
            // The default tab lists only the note to the driver. The tab for everyone lists the
            // two notes sent to all.
            OpenNotes(1);

            Phone.Tap("btnTutti");
            Until(() => Phone.Ui(() => Phone.Find<ListView>("lswComunicazioni").ChildCount) == 2);
            Assert.Equal(En_ChatRadioType.aTutti, ChatRadioType);
        }

        [Fact]
        public void ACancelledRecordingIsNotSent()
        {
            Login();
            OpenNotes(0);
            Phone.Tap("btnRegistra");
            // The list is locked while a recording runs.
            Assert.False(Phone.Ui(() => Phone.Find("lswComunicazioni").Enabled));

            Phone.Tap("btnAnnulla");
            Assert.True(Recorded("toast: Registrazione annullata."));
            Assert.Equal(ViewStates.Visible, Phone.Ui(() => Phone.Find("btnRegistra").Visibility));
            // Gives a late upload time to arrive before asserting that nothing was sent.
            System.Threading.Thread.Sleep(1500);
            Assert.Empty(Server.State.FileAudio);
        }

        [Fact]
        public void ClosingTheScreenStopsARunningRecording()
        {
            Login();
            OpenNotes(0);
            Phone.Tap("btnRegistra");
            Phone.Tap("imgClose");

            On("zalnonixMain");
            // Lets pending UI work run before the stop is checked.
            Phone.Idle();
            Assert.True(Recorded("recording stopped: " + Path.Combine(Path.GetTempPath(), "rec_1000.3gp")));
        }

        [Fact]
        public void ANoteForImmediateListeningOpensThePlayerByItself()
        {
            Login();
            // The app holds such notes back for the first 20 s after the login.
            DT_LOGIN = DateTime.Now.AddSeconds(-30);
            Server.Operator("note me TX101 now");
            var note = Server.State.Note.Single();

            On("zalnonixRadioWeb", 20);
            Until(() => Played(note.IdFile));
            Assert.True(Recorded("sound: NotificaChatRadio"));
        }

        [Fact]
        public void ANoteForImmediateListeningIsDownloadedOnceOnASlowLine()
        {
            Login();
            Server.Operator("note me TX101");
            var note = Server.State.Note.Single();
            OpenNotes(1);

            // Requests to the centre are written to the console, so they are captured here. The
            // console is restored even if the wait fails.
            var centre = new StringWriter();
            var console = Console.Out;
            Console.SetOut(centre);
            try
            {
                // What the centre's answer sets for a note to be heard at once, while the line is slow.
                Server.Slow(3000, () => idAudioMessaggioAscoltoImmediato = note.Id);
                Until(() => Played(note.IdFile));
                System.Threading.Thread.Sleep(1500);
            }
            finally { Console.SetOut(console); }
            // The trailing space keeps ID 12 from also matching ID 123. Exactly one download is
            // allowed.
            Assert.Single(centre.ToString().Split('\n'), l => l.Contains("download.php?ID=" + note.IdFile + " "));
        }
        #endregion

        #region J35 messages to the driver
        [Fact]
        public void AQuestionFromTheCentreIsAnsweredBeforeTheRegistrationGoesOn()
        {
            // An accepted ride 9004 is still open, which makes the rank registration ask first.
            Server.State.CorsaById(9004).Stato = EngineServer.StatoCorsa.Accettata;
            var meter = new Device.Taximeter();
            try
            {
                Login();
                meter.Plug();
                Hardware.Gps(45.4856, 9.2040, 0);
                // Registration is tried only once the meter reads free and the GPS has a fix.
                Until(() => _tsTassametro == En_Tassametro.Libero && _gpFixed, 20);

                // The first pass cancels and the second goes on, so the question must come back
                // after a cancel.
                for (int answer = 0; answer < 2; answer++)
                {
                    Until(() => Screen == "zalnonixMain");
                    Phone.Tap("imgPosteggio");
                    On("zalnonixRegPost");
                    Phone.Tap("main_btnConferma");
                    On("zalnonixMsgApp");
                    Assert.Equal("DOMANDA", Text("main_txtTitolo"));
                    Assert.StartsWith("Risulta ancora in corso la corsa 9004", Text("main_txtMessaggio"));
                    Assert.Equal("PROCEDI", Text("main_btnOk"));
                    Phone.Tap(answer == 0 ? "main_btnAnnulla" : "main_btnOk");
                }

                var mario = Server.State.TassistaBySigla("TX101");
                // The driver is registered at rank 1 only after PROCEDI.
                Until(() => mario.IDPosteggio == 1);
                Until(() => Phone.Ui(() => Phone.Find("rlPrenotazione").Visibility) == ViewStates.Visible);
                Assert.Equal("STAZIONE CENTRALE", Text("txtPrenotazionePosteggio"));
            }
            finally { meter.Unplug(); }
        }
        #endregion
    }

    /// <summary>The message box's own rules: information closes by itself, a cancelled question drops its follow-up.</summary>
    public class MessageBoxTests : AppTest
    {
        static void Show(En_TipoMessaggio tipo, En_Comandi poi)
        {
            // Sets the fields the message box reads when it opens.
            _ccConnesso = true;
            _maTipoMessaggio = tipo;
            _maMessaggio = "TESTO";
            _maComandoSuccessivo = poi;
            Phone.Launch(typeof(zalnonixMsgApp));
            Until(() => Phone.Top is zalnonixMsgApp);
        }

        static bool Queued(En_Comandi c) => ArrayCodaComandi.Cast<En_Comandi>().Contains(c);

        [Fact]
        public void AnInformationClosesByItselfAndRunsItsFollowUp()
        {
            Show(En_TipoMessaggio.Info, En_Comandi.GetTCKElenco);
            Assert.Equal("INFORMAZIONE", Phone.Ui(() => Phone.Find<TextView>("main_txtTitolo").Text));
            Assert.Equal(ViewStates.Invisible, Phone.Ui(() => Phone.Find("main_btnAnnulla").Visibility));

            // An information closes without a tap within 15 s.
            Until(() => !(Phone.Top is zalnonixMsgApp), 15);
            Assert.True(Queued(En_Comandi.GetTCKElenco));
        }

        [Fact]
        public void ACancelledQuestionDropsItsFollowUp()
        {
            Show(En_TipoMessaggio.Question, En_Comandi.RegistrazioneAlPosteggio);
            Phone.Tap("main_btnAnnulla");

            Until(() => !(Phone.Top is zalnonixMsgApp));
            Assert.False(Queued(En_Comandi.RegistrazioneAlPosteggio));
            // The cancelled follow-up is also cleared, not just left out of the queue.
            Assert.Equal(En_Comandi.Nessuno, _maComandoSuccessivo);
        }

        [Fact]
        public void AnErrorOffersOnlyOk()
        {
            Show(En_TipoMessaggio.Error, En_Comandi.Nessuno);

            Assert.Equal("ERRORE", Phone.Ui(() => Phone.Find<TextView>("main_txtTitolo").Text));
            Assert.Equal(ViewStates.Invisible, Phone.Ui(() => Phone.Find("main_btnAnnulla").Visibility));
            // The message type is reset once the box has taken it.
            Assert.Equal(En_TipoMessaggio.Nessuno, _maTipoMessaggio);
        }
    }
}
