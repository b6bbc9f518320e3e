/*
 * Drives frmConfig inside an MDI parent to check how Station Configuration validates, stores and
 * reloads the operator record through Operator, and how a registered copy fills the form from
 * online lookups. Open and Update wrap opening the form and clicking Update in Dialogs, which
 * answers message boxes in order and records their captions; Stored reads back what Operator loads
 * from the database. The answers each call passes have to match the boxes that appear, so a change
 * to the form's messages means changing those lists.
 */
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace BamLog.Tests
{
    public class StationConfigurationTests
    {
        /// <summary>
        /// Reads a private field as Control, so one helper serves text boxes, buttons and labels
        /// alike.
        /// </summary>
        private static Control Box(frmConfig config, string field)
        {
            return Members.Get<Control>(config, field);
        }

        /// <summary>
        /// Opens Station Configuration as the main window does, with a callsign typed unless it is
        /// null, answering the message boxes that show: the first run's welcome, and those of the
        /// callsign box's Leave, which Mono raises twice while it shows the form.
        /// </summary>
        private static frmConfig Open(Form main, bool isRegistrationValid, string callsign, params string[] answers)
        {
            using (new Dialogs(answers))
            {
                // The callsign is typed before Show, so the Leave events raised while the form
                // shows already see it.
                frmConfig config = new frmConfig(isRegistrationValid);
                if (callsign != null)
                {
                    Box(config, "tbCallsign").Text = callsign;
                }
                // The form gets an MDI parent before it is shown, as it does in the main window.
                config.MdiParent = main;
                config.Show();
                return config;
            }
        }

        /// <summary>
        /// Clicks Update, answering the message boxes that show; returns their captions.
        /// </summary>
        private static string[] Update(frmConfig config, params string[] answers)
        {
            using (Dialogs dialogs = new Dialogs(answers))
            {
                Members.Get<Button>(config, "btnUpdate").PerformClick();
                // The captions are copied before Dialogs is disposed at the end of the using
                // block.
                return dialogs.Captions.ToArray();
            }
        }

        /// <summary>
        /// Fails the test unless an operator record can be loaded, then returns it.
        /// </summary>
        private static Operator Stored()
        {
            Operator op = new Operator();
            Assert.True(op.GetOperatorInformation());
            return op;
        }

        [Fact]
        public void UpdateStoresTheTypedAddressAndCoordinatesOnlyWhenTheAddressChangeIsConfirmed()
        {
            TestDatabase.Fresh();
            using (Form main = new Form())
            {
                main.IsMdiContainer = true;
                main.Show();
                // In a new database, three OK answers cover the welcome box and the two Leave
                // boxes for the empty callsign.
                frmConfig config = Open(main, false, null, "OK", "OK", "OK");
                // With every box empty, Update shows only Setup Error and stores nothing, which
                // the next line confirms.
                Assert.Equal(new[] { "Setup Error" }, Update(config, "OK"));
                Assert.False(new Operator().GetOperatorInformation());

                Box(config, "tbCallsign").Text = "KB1AAA";
                Box(config, "tbName").Text = "John Q Public Jr";
                Box(config, "tbAddressLine1").Text = "1 Main Street";
                Box(config, "tbAddressCity").Text = "Boston";
                Box(config, "tbAddressState").Text = "MA";
                Box(config, "tbAddressZip").Text = "02108";
                Box(config, "tbLatitude").Text = "42.3601";
                Box(config, "tbLongitude").Text = "-71.0589";
                // Yes confirms the address change and OK closes Success!. The typed name is split
                // into first name, middle initial, last name and suffix, and the coordinate text
                // is stored as doubles.
                Assert.Equal(new[] { "Possible Data Modification", "Success!" }, Update(config, "Yes", "OK"));
                Operator op = Stored();
                Assert.Equal(new object[] { "KB1AAA", "John", "Q", "Public", "Jr", "1 Main Street", "Boston", "MA", "02108", 42.3601, -71.0589 },
                    new object[] { op.OperatorCallsign, op.OperatorFirstName, op.OperatorMiddleInitial, op.OperatorLastName, op.OperatorSuffix, op.OperatorAddressLine1,
                        op.OperatorAddressCity, op.OperatorAddressState, op.OperatorAddressZip, op.OperatorLatitude, op.OperatorLongitude });

                // With an operator already stored there is no welcome box, only the two from the
                // callsign box's Leave, and the fields are filled from the database.
                config = Open(main, false, null, "OK", "OK");
                Assert.Equal("John Q Public Jr", Box(config, "tbName").Text);
                Assert.Equal("1 Main Street", Box(config, "tbAddressLine1").Text);
                Assert.Equal("Boston", Box(config, "tbAddressCity").Text);
                Assert.Equal("42.3601", Box(config, "tbLatitude").Text);
                Assert.Equal("-71.0589", Box(config, "tbLongitude").Text);
                Box(config, "tbAddressCity").Text = "Cambridge";
                // Answering No to the address-change question stops the save before Success!, so
                // the stored city stays Boston.
                Assert.Equal(new[] { "Possible Data Modification" }, Update(config, "No"));
                Assert.Equal("Boston", Stored().OperatorAddressCity);

                // The same edit, confirmed with Yes this time, is saved.
                Assert.Equal(new[] { "Possible Data Modification", "Success!" }, Update(config, "Yes", "OK"));
                Assert.Equal("Cambridge", Stored().OperatorAddressCity);
                using (SqliteConnection db = new SqliteConnection("Data Source=loggedData.accdb"))
                {
                    db.Open();
                    // Count(*) comes back as a long. A count of 1 shows that each Update rewrote
                    // the one operator row rather than adding a new one.
                    Assert.Equal(1L, new SqliteCommand("SELECT Count(*) FROM Operator", db).ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// A registered copy looks the callsign up when the focus leaves its box; the expected
        /// values come from the web-service stand-in's data files.
        /// </summary>
        [Fact]
        public void CallsignLookupFillsTheFormFromTheOnlineServices()
        {
            TestDatabase.Fresh();
            using (Form main = new Form())
            {
                main.IsMdiContainer = true;
                main.Show();
                // Typed before the form shows, so that the lookups Mono starts while showing it
                // look up the same callsign.
                frmConfig config = Open(main, true, "kb1tst", "OK");
                // Moving the focus from the callsign box to the name box raises the callsign box's
                // Leave, which starts the lookups.
                Box(config, "tbCallsign").Focus();
                Box(config, "tbName").Focus();

                // The e-mail address comes last; the other lookups are given time to finish too.
                for (int i = 0; i < 240 && (i < 40 || Box(config, "tbEmail").Text.Length == 0); i++)
                {
                    // Each round handles pending messages, so lookup results reach the controls,
                    // then sleeps 50 ms. The loop runs at least 40 rounds, about two seconds, and
                    // at most 240, about twelve, stopping after the first 40 once the e-mail box
                    // has text.
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // The lowercase callsign typed into the box is shown in upper case.
                Assert.Equal("KB1TST", Box(config, "tbCallsign").Text);
                Assert.Equal("Alice M Walker", Box(config, "tbName").Text);
                Assert.Equal("12 Elm Street", Box(config, "tbAddressLine1").Text);
                Assert.Equal("Springfield", Box(config, "tbAddressCity").Text);
                Assert.Equal("MA", Box(config, "tbAddressState").Text);
                Assert.Equal("01103", Box(config, "tbAddressZip").Text);
                Assert.Equal("42.1029", Box(config, "tbLatitude").Text);
                Assert.Equal("-72.5887", Box(config, "tbLongitude").Text);
                Assert.Equal("alice.walker@example.com", Box(config, "tbEmail").Text);
                // Once the lookups finish, Update is enabled and lblWebCall is hidden.
                Assert.True(Members.Get<Button>(config, "btnUpdate").Enabled);
                Assert.False(Members.Get<Control>(config, "lblWebCall").Visible);
            }
        }
    }
}
