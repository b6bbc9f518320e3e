/*
 * Drives frmMain as a user would, with Dialogs answering each message box in turn and recording
 * its caption. The first test starts from a new database, shows the window so that its Load
 * handler runs, then checks that the registration is refused and that the background version check
 * reveals the new-version menu item. The second calls the closing handler with a No answer and
 * then a Yes answer, and checks whether the close is cancelled.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BamLog.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartUpdatesTheDatabaseChecksTheRegistrationAndFindsTheNewVersion()
        {
            // A new database gives the Load handler's start-up steps a known state to work from.
            TestDatabase.Fresh();
            using (frmMain main = new frmMain())
            using (Dialogs dialogs = new Dialogs("Continue"))
            {
                // Showing the main window runs its Load handler, as at the program's start.
                main.Show();

                // The stand-in of the vendor service refuses every registration.
                Assert.Equal(new[] { "BamLog Registration" }, dialogs.Captions);
                Assert.False(main.IsRegistrationValid);

                // The version check's thread shows the menu item through the message loop.
                ToolStripMenuItem item = Members.Get<ToolStripMenuItem>(main, "getNewVersionToolStripMenuItem");
                // This waits at most 100 rounds of 100 ms, about ten seconds. DoEvents lets the
                // version-check thread's change to the menu item run on this thread, and the loop
                // ends as soon as the item becomes Available.
                for (int i = 0; i < 100 && !item.Available; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                // The version is read only after the wait, so the thread has had time to set it.
                Assert.Equal("2.2.0.0", main.LatestVersionNumber);
                Assert.True(item.Available);
            }
        }

        [Fact]
        public void ExitAsksForConfirmation()
        {
            using (frmMain main = new frmMain())
            {
                // Cancel starts false, so a true value afterwards can only come from the handler
                // acting on the No answer.
                FormClosingEventArgs answeredNo = new FormClosingEventArgs(CloseReason.UserClosing, false);
                using (new Dialogs("No"))
                {
                    Members.Handle(main, "frmMain_FormClosing", answeredNo);
                }
                Assert.True(answeredNo.Cancel);

                FormClosingEventArgs answeredYes = new FormClosingEventArgs(CloseReason.UserClosing, false);
                using (new Dialogs("Yes"))
                {
                    Members.Handle(main, "frmMain_FormClosing", answeredYes);
                }
                Assert.False(answeredYes.Cancel);
            }
        }
    }
}
