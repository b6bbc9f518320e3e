using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BamLog.Tests
{
    public class ReviewTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        private static void Click(frmReview review, string handler)
        {
            typeof(frmReview).GetMethod(handler, Private).Invoke(review, new object[] { null, EventArgs.Empty });
        }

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

        private static int QSLReportRows(int sent, int received)
        {
            using (frmMain main = new frmMain())
            {
                DataSet ds = (DataSet)typeof(frmMain).GetMethod("GenerateQSLReportData", Private)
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
            Log("N2XYZ", 3000M, now);

            using (frmReview review = new frmReview())
            {
                review.Show();
                DataGridView grid = Get<DataGridView>(review, "dgContacts");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("N2XYZ", grid.Rows[0].Cells["Call Sign"].Value);
                Assert.Equal("05/01/2024 11:55:00", grid.Rows[0].Cells["Start Time (UTC)"].Value);
                Assert.False(grid.Columns["ContactID"].Visible);

                Get<TextBox>(review, "tbCallsign").Text = "1AB";
                Click(review, "btnFilter_Click");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("K1ABC", grid.Rows[0].Cells["Call Sign"].Value);
                Assert.False(Get<CheckBox>(review, "cbQSLSent").Checked);

                Get<CheckBox>(review, "cbQSLSent").Checked = true;
                Get<CheckBox>(review, "cbQSLReceived").Checked = true;
                Click(review, "btnSave_Click");
                Assert.Equal("Yes", grid.Rows[0].Cells["QSL Sent"].Value);
                Assert.Equal("Yes", grid.Rows[0].Cells["QSL Rcvd"].Value);

                Get<TextBox>(review, "tbCallsign").Text = string.Empty;
                Click(review, "btnFilter_Click");
                Assert.Equal("No", grid.Rows[0].Cells["QSL Sent"].Value);
                grid.CurrentCell = grid.Rows[1].Cells["Call Sign"];
                Assert.True(Get<CheckBox>(review, "cbQSLReceived").Checked);
            }

            Assert.Equal(1, QSLReportRows(1, 1));
            Assert.Equal(1, QSLReportRows(0, 0));
        }
    }
}
