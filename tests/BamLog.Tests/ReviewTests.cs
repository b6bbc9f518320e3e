/*
 * Logs contacts through Contact, then drives frmReview's grid, callsign filter and Save through
 * its private controls and handlers. It ends by counting the rows of frmMain's QSL report data for
 * two sent/received combinations, which shows whether the saved flags reached the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace BamLog.Tests
{
    public class ReviewTests
    {
        /// <summary>
        /// Writes a new contact with a start time five minutes before its end; if the write fails,
        /// OperationResult becomes the assertion's message.
        /// </summary>
        private static void Log(string callsign, decimal frequency, DateTime end)
        {
            Contact contact = new Contact();
            contact.CallSign = callsign;
            contact.Frequency = frequency;
            contact.Mode = "SSB";
            contact.TimeStart = end.AddMinutes(-5);
            contact.TimeEnd = end;
            Assert.True(contact.WriteContactToDB(true), contact.OperationResult);
        }

        /// <summary>
        /// Calls the private GenerateQSLReportData with the sent and received flags and returns the
        /// first table's row count; the form is disposed before the count is returned.
        /// </summary>
        private static int QSLReportRows(int sent, int received)
        {
            using (frmMain main = new frmMain())
            {
                DataSet ds = (DataSet)typeof(frmMain).GetMethod("GenerateQSLReportData", Members.Private)
                    .Invoke(main, new object[] { sent, received });
                return ds.Tables[0].Rows.Count;
            }
        }

        /// <summary>
        /// All contacts newest first (one outside every band), a callsign filter, and marking a
        /// contact's cards sent and received through Save.
        /// </summary>
        [Fact]
        public void ReviewListsFiltersAndMarksQSLCards()
        {
            TestDatabase.Fresh();
            DateTime now = new DateTime(2024, 5, 1, 12, 0, 0);
            Log("K1ABC", 14.070M, now.AddHours(-1));
            // This contact is logged an hour after K1ABC, so it heads the newest-first grid.
            Log("N2XYZ", 3000M, now);

            using (frmReview review = new frmReview())
            {
                review.Show();
                DataGridView grid = Members.Get<DataGridView>(review, "dgContacts");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("N2XYZ", grid.Rows[0].Cells["Call Sign"].Value);
                // The start time shown is the end time less the five minutes that Log subtracts.
                Assert.Equal("05/01/2024 11:55:00", grid.Rows[0].Cells["Start Time (UTC)"].Value);
                Assert.False(grid.Columns["ContactID"].Visible);

                // "1AB" matches K1ABC as part of the callsign but not N2XYZ, so the filter leaves
                // one row.
                Members.Get<TextBox>(review, "tbCallsign").Text = "1AB";
                Members.Handle(review, "btnFilter_Click", EventArgs.Empty);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("K1ABC", grid.Rows[0].Cells["Call Sign"].Value);
                Assert.False(Members.Get<CheckBox>(review, "cbQSLSent").Checked);

                Members.Get<CheckBox>(review, "cbQSLSent").Checked = true;
                Members.Get<CheckBox>(review, "cbQSLReceived").Checked = true;
                Members.Handle(review, "btnSave_Click", EventArgs.Empty);
                Assert.Equal("Yes", grid.Rows[0].Cells["QSL Sent"].Value);
                Assert.Equal("Yes", grid.Rows[0].Cells["QSL Rcvd"].Value);

                Members.Get<TextBox>(review, "tbCallsign").Text = string.Empty;
                Members.Handle(review, "btnFilter_Click", EventArgs.Empty);
                Assert.Equal("No", grid.Rows[0].Cells["QSL Sent"].Value);
                // Moving the current cell to the second row, K1ABC, reloads the check boxes from
                // that row, so they show the flags saved above.
                grid.CurrentCell = grid.Rows[1].Cells["Call Sign"];
                Assert.True(Members.Get<CheckBox>(review, "cbQSLReceived").Checked);
            }

            // After the save, K1ABC is the only row with both flags set and N2XYZ the only row
            // with neither.
            Assert.Equal(1, QSLReportRows(1, 1));
            Assert.Equal(1, QSLReportRows(0, 0));
        }
    }
}
