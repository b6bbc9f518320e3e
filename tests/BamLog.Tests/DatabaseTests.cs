/*
 * Tests BamLog's database work: the update steps run at start, the export form and the saved
 * queries. Each test starts from TestDatabase.Fresh, then drives BamLog code or runs SQL directly.
 * The SQL goes through the OleDb classes taken from frmMain's assembly, created by reflection and
 * called through dynamic, so every call binds to the program's classes. LogOf returns only the
 * text that BamLog.log gained during one action, so a count of messages covers that run alone.
 * Fill leaves its connection closed for the adapter to open, while Execute opens and closes one
 * around a single statement.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace BamLog.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Private instance members, used to reach frmExport's pickers, check box and click
        /// handler.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private static readonly string LogFile = Environment.CurrentDirectory + @"\BamLog.log";
        /// <summary>
        /// Read from the configuration file on each use; ToString of the entry gives its connection
        /// string.
        /// </summary>
        private static string ConnectionString =>
            ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();

        /// <summary>
        /// The lines that BamLog.log gained while the action ran.
        /// </summary>
        private static string LogOf(Action action)
        {
            // The log's length before the action is the offset of the new text; a log that does
            // not exist yet counts as 0, so all of it is returned. For example, 1200 characters
            // before and 1350 after give the last 150.
            int start = File.Exists(LogFile) ? File.ReadAllText(LogFile).Length : 0;
            action();
            return File.ReadAllText(LogFile).Substring(start);
        }

        /// <summary>
        /// The program's OleDb types; the test project also sees the framework's types of the same names.
        /// </summary>
        private static dynamic New(string type, params object[] args)
        {
            // The name is looked up in the program's assembly only, and Activator picks the
            // constructor that fits the runtime types of args.
            return Activator.CreateInstance(typeof(frmMain).Assembly.GetType("System.Data.OleDb." + type), args);
        }

        private static dynamic Command(string sql, dynamic connection, object[] values)
        {
            dynamic command = New("OleDbCommand", sql, connection);
            foreach (object value in values)
            {
                // Every value gets the same name; OleDb binds parameters by position, so the
                // values must come in the order of the ? placeholders in the SQL.
                command.Parameters.AddWithValue("@p", value);
            }
            return command;
        }

        private static DataTable Fill(string sql, CommandType type, params object[] values)
        {
            // The connection is left closed here; the adapter's Fill opens it for the fill and
            // closes it again.
            dynamic command = Command(sql, New("OleDbConnection", ConnectionString), values);
            // With StoredProcedure, sql is the name of a saved query; with Text, it is run as
            // written.
            command.CommandType = type;
            DataTable table = new DataTable();
            // Through dynamic, this binds at run time to the adapter's Fill(DataTable).
            New("OleDbDataAdapter", command).Fill(table);
            return table;
        }

        private static void Execute(string sql, params object[] values)
        {
            dynamic connection = New("OleDbConnection", ConnectionString);
            // Opened here because ExecuteNonQuery, unlike the adapter's Fill, does not open the
            // connection itself.
            connection.Open();
            Command(sql, connection, values).ExecuteNonQuery();
            connection.Close();
        }

        [Fact]
        public void FirstStartRunsTheSixNewStepsAndTheSecondFindsAllThirteenDone()
        {
            // The first start runs the six new steps; the other seven report themselves done,
            // which makes the thirteen counted on the second start.
            string first = LogOf(TestDatabase.Fresh);
            foreach (string step in new[] { "CreateGetAllContactsForFilteredGridSP", "UpdateGetAllContactsForGridSP2",
                "UpdateGetAllContactsForFilteredGridSP2", "UpdateGetLastTenContactsForGridSP2",
                "UpdateCountryDistanceReportDataSP2", "UpdateQSLCardReprotsDataSP2" })
            {
                Assert.Contains(step + " successfully executed", first);
            }
            Assert.Equal(7, Regex.Matches(first, "has already been executed").Count);

            string second = LogOf(TestDatabase.RunUpdates);
            Assert.Equal(13, Regex.Matches(second, "has already been executed").Count);
            // On the second start, no step runs again.
            Assert.DoesNotContain("successfully", second);
        }

        /// <summary>
        /// A step whose SQL fails, and a database without UpdateMonitor, are logged and the start
        /// goes on.
        /// </summary>
        [Fact]
        public void AFailingStepOrAMissingUpdateMonitorIsLoggedAndTheStartGoesOn()
        {
            TestDatabase.Fresh();
            // Unrecorded, the step adds a column that exists already.
            Execute("Delete From UpdateMonitor Where DBOperationName = ?", "AddEmailColumnToOperatorTable");
            // RunUpdates retries the step whose record was deleted, and its SQL fails.
            string log = LogOf(TestDatabase.RunUpdates);
            Assert.Contains("Error executing AddEmailColumnToOperatorTable", log);
            // Thirteen steps less the one now unrecorded leave 12 found done; the failed step is
            // logged, not counted.
            Assert.Equal(12, Regex.Matches(log, "has already been executed").Count);

            // Without the table, RunUpdates must recreate it and still reach its end message.
            Execute("Drop Table UpdateMonitor");
            log = LogOf(TestDatabase.RunUpdates);
            Assert.Contains("The UpdateMonitor table does not exist yet, now creating.", log);
            Assert.Contains("finished RunNewVersionDatabaseUpdates", log);
        }

        [Fact]
        public void ExportWritesOneQsoLinePerContactInTheRangeOrForAllDates()
        {
            TestDatabase.Fresh();
            TestDatabase.SaveOperator("W1AW", 41.71, -72.72);
            // Contacts at 23:59 on April 30, midnight on May 1, 23:30 on May 2 and 00:30 on May 3,
            // placed around the range.
            DateTime[] starts = { new DateTime(2024, 4, 30, 23, 59, 0), new DateTime(2024, 5, 1, 0, 0, 0),
                new DateTime(2024, 5, 2, 23, 30, 0), new DateTime(2024, 5, 3, 0, 30, 0) };
            for (int i = 0; i < starts.Length; i++)
            {
                Contact contact = new Contact();
                contact.CallSign = "K2AA" + i;
                contact.Frequency = 14.07M;
                contact.Mode = "CW";
                contact.SigReportSent = "599";
                contact.SigReportRcvd = "579";
                contact.TimeStart = starts[i];
                contact.TimeEnd = starts[i].AddMinutes(5);
                // The contact's OperationResult is the message shown if the write fails.
                Assert.True(contact.WriteContactToDB(true), contact.OperationResult);
            }

            using (frmExport export = new frmExport())
            {
                ((DateTimePicker)typeof(frmExport).GetField("dtpFrom", Private).GetValue(export)).Value = new DateTime(2024, 5, 1, 15, 0, 0);
                ((DateTimePicker)typeof(frmExport).GetField("dtpTo", Private).GetValue(export)).Value = new DateTime(2024, 5, 2, 9, 0, 0);
                // The pickers run from May 1 15:00 to May 2 9:00, yet the May 1 00:00 and May 2
                // 23:30 contacts are exported and the two outside are not, so whole days are
                // compared and both ends are inclusive.
                string[] range = Export(export);
                Assert.Equal(2, range.Length);
                // 14.07 MHz is written as 14070, the start as date and hhmm, then the operator's
                // call with the report sent and the station's call with the report received.
                Assert.Equal("QSO: 14070 CW 2024-05-01 0000       W1AW           599      K2AA1           579", range[0]);
                Assert.Contains("2024-05-02 2330", range[1]);

                ((CheckBox)typeof(frmExport).GetField("cbAllDates", Private).GetValue(export)).Checked = true;
                // With all dates, the pickers are ignored and all four contacts are exported.
                Assert.Equal(4, Export(export).Length);
            }
        }

        /// <summary>
        /// Clicks Generate Export, closes the "Export Complete" message, and returns the QSO lines of
        /// the file written.
        /// </summary>
        private static string[] Export(frmExport export)
        {
            // Old exports are deleted so that Single below finds only the file of this click; it
            // throws if there is none or more than one.
            foreach (string old in Directory.GetFiles(Environment.CurrentDirectory, "LogData*.log"))
            {
                File.Delete(old);
            }
            using (new Dialogs("OK"))
            {
                // Invoke blocks while the message box is open; the timer of Dialogs ticks inside
                // that box's message loop and clicks OK.
                typeof(frmExport).GetMethod("btnGenerateExport_Click", Private).Invoke(export, new object[] { null, EventArgs.Empty });
            }
            string file = Directory.GetFiles(Environment.CurrentDirectory, "LogData*.log").Single();
            // Only QSO lines are kept, so the lines around them in the file are not counted.
            return File.ReadAllLines(file).Where(line => line.StartsWith("QSO:")).ToArray();
        }

        [Fact]
        public void SavedQueriesRunAsAccessRunsThem()
        {
            TestDatabase.Fresh();
            // Station 1 has no middle initial and no second address line (NULL); station 2 has both.
            Execute("INSERT INTO Station (StationID, Callsign, FirstName, LastName, AddressLine1, AddressCity, AddressState, AddressZip, CountryID) "
                + "VALUES (1, 'K2AAA', 'Ann', 'Lee', '1 Main St', 'Troy', 'NY', '12180', 4)");
            Execute("INSERT INTO Station (StationID, Callsign, FirstName, MiddleInitial, LastName, AddressLine1, AddressLine2, AddressCity, AddressState, AddressZip, CountryID) "
                + "VALUES (2, 'W3BBB', 'Bob', 'J', 'Ray', '2 Elm St', 'Apt 3', 'Erie', 'PA', '16501', 4)");
            // Eleven contacts, one a day from May 1; only the newest (station 1) has its card sent.
            for (int i = 0; i < 11; i++)
            {
                DateTime start = new DateTime(2024, 5, 1).AddDays(i);
                Execute("INSERT INTO Contact (StationID, Frequency, BandID, Mode, TimeStart, TimeEnd, QSOCardSent) VALUES (?, ?, ?, ?, ?, ?, ?)",
                    i % 2 + 1, 14.07M, 6, "CW", start, start.AddMinutes(5), i == 10 ? 1 : 0);
            }

            // Exec of a saved query; TOP 10; dates come back as DateTime.
            DataTable lastTen = Fill("Exec GetLastTenContactsForGrid2", CommandType.Text);
            // Eleven contacts, ten returned; row 0 is May 11, so the newest comes first.
            Assert.Equal(10, lastTen.Rows.Count);
            Assert.Equal(new DateTime(2024, 5, 11), lastTen.Rows[0]["QSO Start (UTC)"]);
            // Converted to double, so the stored numeric type does not matter.
            Assert.Equal(14.07, Convert.ToDouble(lastTen.Rows[0]["Frequency"]));

            // By name, [@qslreceived] then [@qslsent] bound by position; IIf, IsNull and & build the text.
            DataRow sent = Fill("QSLCardReportsData2", CommandType.StoredProcedure, 0, 1).Rows.Cast<DataRow>().Single();
            // Without a middle initial there is no double space, and the NULL second address line
            // is left out of the address.
            Assert.Equal("Ann Lee", sent["FullName"]);
            Assert.Equal("1 Main St, Troy, NY  12180  United States of America", sent["Address"]);
            // Received 0 and sent 0 match the ten other contacts; row 0 is station 2's.
            DataTable notSent = Fill("QSLCardReportsData2", CommandType.StoredProcedure, 0, 0);
            Assert.Equal("Bob J Ray", notSent.Rows[0]["FullName"]);
            Assert.Equal("2 Elm St, Apt 3, Erie, PA  16501  United States of America", notSent.Rows[0]["Address"]);

            // An extra parameter is ignored.
            Assert.Equal(11, Fill("ContactDistanceReportData2", CommandType.StoredProcedure, 0).Rows.Count);

            // "%" & [@callsign] & "%" matches part of a callsign; IIf of a 0/1 flag.
            DataTable filtered = Fill("GetAllContactsForFilteredGrid2", CommandType.StoredProcedure, "3bb");
            // The lower-case "3bb" matches W3BBB, so its five contacts are found.
            Assert.Equal(5, filtered.Rows.Count);
            // Station 2 has no card sent, so its flag shows as No.
            Assert.Equal("No", filtered.Rows[0]["QSL Sent"]);

            // CDate of date texts in the current culture and of OLE Automation date numbers; both ends inclusive.
            DateTime from = new DateTime(2024, 5, 2), to = new DateTime(2024, 5, 4);
            // Inclusive ends May 2 to May 4 take the contacts of May 2, 3 and 4 (three); the May 4
            // contact starts at 00:00, which equals the time in to.ToString().
            Assert.Equal(3, Fill("GetExportData", CommandType.StoredProcedure, from.ToShortDateString(), to.ToString()).Rows.Count);
            // The same three contacts are found with OLE Automation dates.
            Assert.Equal(3, Fill("GetExportData", CommandType.StoredProcedure, from.ToOADate(), to.ToOADate()).Rows.Count);

            // true and false.
            Assert.Equal(0, Fill("Select * From UpdateMonitor Where IsComplete = false Or IsComplete <> true", CommandType.Text).Rows.Count);
        }
    }
}
