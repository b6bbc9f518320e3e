using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace BamLog.Tests
{
    /// <summary>
    /// The QSL card reports and the distance report, run through frmMain's menu handlers and read
    /// back from its report viewer.
    /// </summary>
    public class ReportTests
    {
        [Fact]
        public void EachQslReportShowsTheContactsWithItsFlags()
        {
            TestDatabase.Fresh();
            TestDatabase.SaveOperator("k1ops", 40.0, -75.0);
            AddContact(1, "W1SR", 4, 41.0, -75.0, 1, 0);
            AddContact(2, "W2SS", 4, 41.0, -75.0, 1, 1);
            AddContact(3, "VE3NN", 1, 41.0, -75.0, 0, 0);
            AddContact(4, "W4NR", 4, 41.0, -75.0, 0, 1);

            string[] menuItems = { "sentButNotReceived", "sentAndReceived", "notSentAndNotReceived", "notSentButReceived" };
            string[] callsigns = { "W1SR", "W2SS", "VE3NN", "W4NR" };
            using (frmMain main = new frmMain())
            {
                for (int i = 0; i < menuItems.Length; i++)
                {
                    ReportClass report = RunReport(main, menuItems[i] + "ToolStripMenuItem_Click");
                    DataTable table = report.DataSource.Tables[0];

                    Assert.Equal(1, table.Rows.Count);
                    Assert.Equal(callsigns[i], table.Rows[0]["Callsign"]);
                    Assert.Equal(i + 1, report.ParameterValues["ReportType"]);
                    Assert.Equal("K1OPS", report.ParameterValues["operatorCallsign"]);
                }
            }
        }

        [Fact]
        public void DistanceReportListsUnitedStatesContactsInMilesWithoutZeroDistances()
        {
            TestDatabase.Fresh();
            TestDatabase.SaveOperator("k1ops", 45.0, -75.0);
            AddContact(1, "W1AW", 4, 42.3601, -71.0589, 0, 0);
            // No location (latitude 0), and the operator's own position: a zero distance, so the
            // rows are deleted.
            AddContact(2, "W2NL", 4, 0.0, -80.0, 0, 0);
            AddContact(3, "K1OPS", 4, 45.0, -75.0, 0, 0);
            // Not in the United States.
            AddContact(4, "VE3DX", 1, 43.0, -79.0, 0, 0);

            using (frmMain main = new frmMain())
            {
                ReportClass report = RunReport(main, "distanceReportToolStripMenuItem_Click");
                // Select() leaves out the rows marked Deleted, as the viewer does.
                DataRow[] rows = report.DataSource.Tables[0].Select();

                Assert.Single(rows);
                Assert.Equal("W1AW", rows[0]["Callsign"]);
                Assert.Equal(268.35, Convert.ToDouble(rows[0]["Distance"]));
                Assert.Equal("K1OPS", report.ParameterValues["operatorCallsign"]);
            }
        }

        private static ReportClass RunReport(frmMain main, string menuHandler)
        {
            Members.Handle(main, menuHandler, EventArgs.Empty);
            return (ReportClass)Members.Get<CrystalReportViewer>(main, "crystalReportViewer1").ReportSource;
        }

        /// <summary>
        /// Logs a contact as End QSO does, then marks its QSL cards as Review does. Contacts get
        /// ContactID 1, 2, ... in a fresh database.
        /// </summary>
        private static void AddContact(int contactID, string callsign, int countryID, double latitude, double longitude, int qslSent, int qslReceived)
        {
            Contact contact = new Contact();
            contact.CallSign = callsign;
            contact.NameFirst = "Pat";
            contact.NameLast = "Doe";
            contact.AddressLine1 = "1 Main St";
            contact.AddressCity = "Town";
            contact.CountryID = countryID;
            contact.Latitude = latitude;
            contact.Longitude = longitude;
            contact.Frequency = 14.2M;
            contact.Mode = "SSB";
            Assert.True(contact.WriteContactToDB(true), contact.OperationResult);

            contact.ContactID = contactID;
            contact.QSLCardSent = qslSent;
            contact.QSLCardReceived = qslReceived;
            Assert.True(contact.WriteContactToDB(false), contact.OperationResult);
        }
    }
}
