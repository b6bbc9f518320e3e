/*
 * Drives frmLog as a user would: it types into its controls through Members.Get, runs the callsign
 * key-up handler and clicks buttons, while Dialogs answers each message box. Click returns the
 * captions of the answered boxes, so an empty string means no box appeared. The log form is shown
 * as an MDI child of a plain form. The stored result is then read from loggedData.accdb straight
 * through SQLite, bypassing the program's own data code. For the online lookup, AwaitLookup pumps
 * the message loop until the lookup's thread has filled the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace BamLog.Tests
{
    public class LoggingTests
    {
        private static void Type(frmLog log, string field, string text)
        {
            // Setting Text raises no key events, so TypeCallsign calls the key-up handler itself.
            Members.Get<Control>(log, field).Text = text;
        }

        /// <summary>
        /// Types a callsign; its key-up enables Begin Contact and Lookup Callsign.
        /// </summary>
        private static void TypeCallsign(frmLog log, string callsign)
        {
            Type(log, "tbCallSign", callsign);
            // Called with null sender and event args.
            log.GetType().GetMethod("tbCallSign_KeyUp", Members.Private).Invoke(log, new object[] { null, null });
        }

        /// <summary>
        /// Clicks a button of the form as the user does (focus first), answering the message
        /// boxes that show; returns their captions.
        /// </summary>
        private static string Click(Form form, string button, params string[] answers)
        {
            using (Dialogs dialogs = new Dialogs(answers))
            {
                // Focus moves off the control typed into last, so its leave handlers run before
                // the click, as with a mouse.
                Members.Get<Button>(form, button).Focus();
                Members.Get<Button>(form, button).PerformClick();
                // Joined with ';'; only boxes that Dialogs clicked are recorded.
                return string.Join(";", dialogs.Captions);
            }
        }

        private static long Count(string table)
        {
            // The file is opened directly with SQLite, outside the program, to count the rows it
            // wrote.
            using (SqliteConnection db = new SqliteConnection("Data Source=loggedData.accdb"))
            {
                db.Open();
                // SQLite's Count(*) comes back as a 64-bit integer, hence the cast to long.
                return (long)new SqliteCommand("SELECT Count(*) FROM " + table, db).ExecuteScalar();
            }
        }

        /// <summary>
        /// A new station typed by hand and End QSO, then a second contact with it: history fills
        /// the form, Past Contacts opens, the last contact gives the defaults, a missing frequency
        /// keeps the contact open, and the station row is reused and updated.
        /// </summary>
        [Fact]
        public void EndQSOLogsContactAndSecondContactUsesHistory()
        {
            TestDatabase.Fresh();
            TestDatabase.SaveOperator("W1AW", 41.71, -72.72);
            using (Form main = new Form())
            using (frmLog log = new frmLog(false))
            {
                main.IsMdiContainer = true;
                main.Show();
                log.MdiParent = main;
                log.Show();
                Assert.Equal("United States of America", Members.Get<ComboBox>(log, "cbCountries").Text);

                TypeCallsign(log, "K1");
                // "K1" leaves Begin Contact disabled, and "K1ABC" enables it.
                Assert.False(Members.Get<Button>(log, "btnNewContact").Enabled);
                TypeCallsign(log, "K1ABC");
                Assert.True(Members.Get<Button>(log, "btnNewContact").Enabled);
                // The copy built with false shows "Invalid Registration" when a contact begins;
                // after OK, the test goes on filling the form.
                Assert.Equal("Invalid Registration", Click(log, "btnNewContact", "OK"));
                Type(log, "tbName", "John Smith");
                Type(log, "tbAddressCity", "Boston");
                Type(log, "tbAddressState", "MA");
                Type(log, "tbAddressZip", "02101");
                Type(log, "tbLatitude", "42.36");
                Type(log, "tbLongitude", "-71.06");
                Type(log, "tbFrequency", "14.070");
                // Focus into and out of the frequency box sets the band label: 14.070 gives
                // "(20m)".
                Members.Get<Control>(log, "tbFrequency").Focus();
                Members.Get<Control>(log, "cbMode").Focus();
                Assert.Equal("(20m)", Members.Get<Label>(log, "lblBand").Text);
                Type(log, "cbMode", "CW");
                Type(log, "tbPower", "100");
                Type(log, "tbSigRepSent", "599");
                Type(log, "tbSigRptRcvd", "579");
                Type(log, "rtComments", "first QSO");
                Assert.Equal(string.Empty, Click(log, "btnEndQSO"));

                // After End QSO, the history shows the station and its one contact.
                Assert.Equal("K1ABC", Members.Get<Label>(log, "lblHistoryCallSign").Text);
                Assert.Contains("John Smith", Members.Get<Label>(log, "lblHistoryOperator").Text);
                Assert.Equal(1, Members.Get<DataGridView>(log, "dgContacts").Rows.Count);

                TypeCallsign(log, "K1ABC");
                Assert.Equal(string.Empty, Click(log, "btnNewContact"));
                // The second contact fills name, city and position from the station's history;
                // distance is worked out from them, and power and report received come from the
                // last contact.
                Assert.Equal("John Smith", Members.Get<TextBox>(log, "tbName").Text);
                Assert.Equal("Boston", Members.Get<TextBox>(log, "tbAddressCity").Text);
                Assert.Equal("42.36", Members.Get<TextBox>(log, "tbLatitude").Text);
                Assert.StartsWith("About ", Members.Get<Label>(log, "lblDistance").Text);
                Assert.Equal("100", Members.Get<TextBox>(log, "tbPower").Text);
                Assert.Equal("579", Members.Get<TextBox>(log, "tbSigRptRcvd").Text);
                Form past = Application.OpenForms["frmPastContacts"];
                Assert.Equal(1, Members.Get<DataGridView>(past, "dgPastContacts").Rows.Count);
                past.Close();

                Type(log, "tbFrequency", string.Empty);
                // With no frequency, End QSO shows "Invalid Frequency" and stays visible, so the
                // contact is still open.
                Assert.Equal("Invalid Frequency", Click(log, "btnEndQSO", "OK"));
                Assert.True(Members.Get<Button>(log, "btnEndQSO").Visible);
                Type(log, "tbFrequency", "7.040");
                Type(log, "tbAddressCity", "Cambridge");
                Assert.Equal(string.Empty, Click(log, "btnEndQSO"));

                // Each past contact shows its own address, which has no street line here.
                TypeCallsign(log, "K1ABC");
                Click(log, "btnNewContact");
                past = Application.OpenForms["frmPastContacts"];
                DataGridViewRowCollection rows = Members.Get<DataGridView>(past, "dgPastContacts").Rows;
                Assert.Equal(2, rows.Count);
                // The text starts with ", " because no street line was ever typed, and both
                // contacts show Cambridge.
                Assert.Equal(", Cambridge, MA  02101  United States of America", rows[0].Cells["Address"].Value);
                Assert.Equal(rows[0].Cells["Address"].Value, rows[1].Cells["Address"].Value);
                past.Close();
            }

            // One station row reused and updated, two contacts.
            Assert.Equal(1L, Count("Station"));
            Assert.Equal(2L, Count("Contact"));
            Contact last = new Contact();
            Assert.True(last.GetLastContact(), last.OperationResult);
            Assert.Equal("K1ABC", last.CallSign);
            Assert.Equal("Cambridge", last.AddressCity);
            Assert.Equal("United States of America", last.AddressCountry);
            // The frequency reads back as the decimal 7.04.
            Assert.Equal(7.04M, last.Frequency);
        }

        private static string Station(string callsign)
        {
            using (SqliteConnection db = new SqliteConnection("Data Source=loggedData.accdb"))
            {
                db.Open();
                // First and last name with the city; ExecuteScalar gives null when no row has the
                // callsign.
                SqliteCommand command = new SqliteCommand("SELECT FirstName || ' ' || LastName || ', ' || AddressCity FROM Station WHERE Callsign = ?", db);
                command.Parameters.Add(new SqliteParameter { Value = callsign });
                return (string)command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Lets the online lookup's thread fill the form through the message loop; it enables End
        /// QSO last.
        /// </summary>
        private static void AwaitLookup(frmLog log)
        {
            // At most 200 rounds of 50 ms, about 10 seconds; the loop stops when latitude is
            // filled and End QSO is enabled. A timeout does not fail here, only the assertions
            // after it.
            for (int i = 0; i < 200 && (Members.Get<TextBox>(log, "tbLatitude").Text.Length == 0 || !Members.Get<Button>(log, "btnEndQSO").Enabled); i++)
            {
                // DoEvents runs the updates that the lookup's thread posts to the form.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            TestDatabase.RestoreConfiguration();
        }

        /// <summary>
        /// A registered copy looks up a station without history; End QSO stores the form as the
        /// user corrected it, and a later lookup outside a contact leaves the next contact's
        /// history as it is.
        /// </summary>
        [Fact]
        public void EndQSOStoresTheFormAfterAnOnlineLookup()
        {
            TestDatabase.Fresh();
            TestDatabase.SaveOperator("W1AW", 41.71, -72.72);
            using (Form main = new Form())
            using (frmLog log = new frmLog(true))
            {
                main.IsMdiContainer = true;
                main.Show();
                log.MdiParent = main;
                log.Show();

                TypeCallsign(log, "KB1TST");
                Assert.Equal(string.Empty, Click(log, "btnNewContact"));
                AwaitLookup(log);
                Assert.Equal("Alice M Walker", Members.Get<TextBox>(log, "tbName").Text);
                Type(log, "tbAddressCity", "Chicopee");
                Type(log, "tbFrequency", "14.070");
                Assert.Equal(string.Empty, Click(log, "btnEndQSO"));
                // The stored row holds the city as corrected, and this select leaves out the
                // middle initial "M".
                Assert.Equal("Alice Walker, Chicopee", Station("KB1TST"));

                TypeCallsign(log, "W7BOX");
                Assert.Equal(string.Empty, Click(log, "btnLookupCallsign"));
                AwaitLookup(log);
                // A lookup outside a contact fills the form (Bend) but stores nothing, as the null
                // for W7BOX below shows.
                Assert.Equal("Bend", Members.Get<TextBox>(log, "tbAddressCity").Text);
                TypeCallsign(log, "KB1TST");
                Assert.Equal(string.Empty, Click(log, "btnNewContact"));
                Application.OpenForms["frmPastContacts"].Close();
                // The new contact takes KB1TST's stored Chicopee, not the Bend left in the form.
                Assert.Equal("Chicopee", Members.Get<TextBox>(log, "tbAddressCity").Text);
                Assert.Equal(string.Empty, Click(log, "btnEndQSO"));
            }
            Assert.Equal("Alice Walker, Chicopee", Station("KB1TST"));
            Assert.Null(Station("W7BOX"));
        }

        [Fact]
        public void BandFromFrequencyAndEmptyLog()
        {
            TestDatabase.Fresh();
            Contact contact = new Contact();
            // 14.35 still counts as 20m; 12.0 and 5000 fall in no band.
            Assert.Equal("20m", contact.GetBandFromFrequency(14.35));
            Assert.Equal("Out of Band", contact.GetBandFromFrequency(12.0));
            Assert.Equal("Out of Band", contact.GetBandFromFrequency(5000));

            // With no contacts logged, GetLastContact still returns true and leaves CallSign
            // empty.
            Assert.True(contact.GetLastContact(), contact.OperationResult);
            Assert.Equal(string.Empty, contact.CallSign);
        }
    }
}
