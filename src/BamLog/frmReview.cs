/*
 * Lists logged contacts in a grid and lets the user change the QSL card marks of one contact.
 * BindData runs a saved query, which is filtered when the callsign box has text. It copies each
 * start and end time into a display column, hides the raw columns and binds the table through
 * bsContacts. Moving the selection fires bsContacts_CurrentChanged, which sets the two check boxes
 * from the current row. Save writes the boxes back for that row's ContactID, refills the grid and
 * selects the same contact again.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Windows.Forms;

namespace BamLog
{
    public partial class frmReview : Form
    {
        public frmReview()
        {
            InitializeComponent();
        }

        private void frmReview_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Fills the grid with every contact, newest first, or with the contacts whose callsign
        /// contains the text in the callsign box.
        /// </summary>
        private void BindData()
        {
            try
            {
                string connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
                OleDbConnection conn = new OleDbConnection(connectionString);
                OleDbCommand cmd;

                // An empty box loads every contact; any text, even a single space, runs the
                // filtered query instead.
                if (tbCallsign.Text.Length == 0)
                {
                    cmd = new OleDbCommand("GetAllContactsForGrid2", conn);
                }
                else
                {
                    cmd = new OleDbCommand("GetAllContactsForFilteredGrid2", conn);
                    // Parameters bind by position, not by name, so this value fills the query's
                    // only marker whatever the name says.
                    cmd.Parameters.AddWithValue("@callsign", tbCallsign.Text);
                }
                cmd.CommandType = CommandType.StoredProcedure;

                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);

                foreach (DataRow currentRow in dt.Rows)
                {
                    // The raw times stay in their own columns so they can be hidden below; the
                    // visible columns get month/day/year and 24-hour text.
                    currentRow["Start Time (UTC)"] = Convert.ToDateTime(currentRow["QSO Start (UTC)"]).ToString("MM/dd/yyyy HH:mm:ss");
                    currentRow["End Time (UTC)"] = Convert.ToDateTime(currentRow["QSO End (UTC)"]).ToString("MM/dd/yyyy HH:mm:ss");
                }

                bsContacts.DataSource = dt;
                dgContacts.DataSource = bsContacts;
                dgContacts.Columns["QSO Start (UTC)"].Visible = false;
                dgContacts.Columns["QSO End (UTC)"].Visible = false;
                // ContactID stays in the table though hidden, because btnSave_Click and Find both
                // read it.
                dgContacts.Columns["ContactID"].Visible = false;
                dgContacts.Columns["BandID"].Visible = false;
            }
            catch (Exception ex)
            {
                Utilities.ProcessError(ex, "frmReview.BindData()");
            }
        }

        /// <summary>
        /// The check boxes show the QSL card marks of the selected contact.
        /// </summary>
        private void bsContacts_CurrentChanged(object sender, EventArgs e)
        {
            DataRowView row = bsContacts.Current as DataRowView;
            if (row != null)
            {
                // Only the exact text "Yes" checks a box; any other value, including an empty one,
                // clears it.
                cbQSLSent.Checked = row["QSL Sent"].ToString().Equals("Yes");
                cbQSLReceived.Checked = row["QSL Rcvd"].ToString().Equals("Yes");
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataRowView row = bsContacts.Current as DataRowView;
            if (row == null)
            {
                return;
            }

            Contact contact = new Contact();
            contact.ContactID = Convert.ToInt32(row["ContactID"]);
            contact.QSLCardSent = cbQSLSent.Checked ? 1 : 0;
            contact.QSLCardReceived = cbQSLReceived.Checked ? 1 : 0;

            if (!contact.WriteContactToDB(false))
            {
                MessageBox.Show(contact.OperationResult,
                    "Error!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
            }

            // The grid is refilled even after a failed write, so it shows the marks as stored
            // rather than as typed.
            BindData();
            // Keep the saved contact selected after the grid is refilled.
            bsContacts.Position = bsContacts.Find("ContactID", contact.ContactID);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
