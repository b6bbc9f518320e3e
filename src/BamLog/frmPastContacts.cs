/*
 * Shows the logged contacts for one callsign in a read-only grid. The callsign comes from the
 * constructor or the CallSign property and must be set before the form loads, because Load sets
 * the caption and calls BindData. BindData runs the query from BuildPastContactQuery with the
 * callsign as its one parameter, then copies each row into a table of display strings, merging
 * name and address parts. That table is bound through the binding source to the grid. Result
 * columns are read by position, so the SELECT list and the indexes in BindData must change
 * together.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Configuration;

namespace BamLog
{
    public partial class frmPastContacts : Form
    {
        private string _callsign;

        public OleDbDataReader PreviousContactData
        {
            get { return _previousContactData; }
            set { _previousContactData = value; }
        }
        private OleDbDataReader _previousContactData;

        public string CallSign
        {
            get { return _callsign; }
            set { _callsign = value; }
        }

        public frmPastContacts()
        {
            InitializeComponent();
        }

        public frmPastContacts(string callsign)
        {
            InitializeComponent();
            // The callsign is stored after InitializeComponent and is read only when the form
            // loads.
            CallSign = callsign;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPastContacts_Load(object sender, EventArgs e)
        {
            this.Text = "Past contacts with " + CallSign;
            BindData();
        }

        private void BindData()
        {
            string connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();

            string pastContactSql = BuildPastContactQuery(CallSign);

            OleDbDataAdapter oDBDataAdapter = new OleDbDataAdapter(pastContactSql, connectionString);
            // The query text uses a positional ? placeholder, so this value fills it whatever the
            // parameter is named. A null CallSign is sent as an empty string.
            oDBDataAdapter.SelectCommand.Parameters.AddWithValue("@callsign", CallSign ?? string.Empty);
            OleDbCommandBuilder oCB = new OleDbCommandBuilder(oDBDataAdapter);

            DataTable dt = new DataTable();
            // dt holds the raw rows in SELECT order. Index 0 is the count, 1 the callsign, 2 to 4
            // the name parts, 5 to 10 the address parts and country, 11 and 12 the start and end,
            // 13 the frequency, 14 the mode, and 17 and 18 the QSL Yes or No text.
            oDBDataAdapter.Fill(dt);

            DataTable masterTable = new DataTable();
            masterTable.Columns.Add("Name", typeof(string));
            masterTable.Columns.Add("Address", typeof(string));
            masterTable.Columns.Add("Frequency", typeof(string));
            masterTable.Columns.Add("Mode", typeof(string));
            masterTable.Columns.Add("QSO Start (UTC)", typeof(string));
            masterTable.Columns.Add("QSO End (UTC)", typeof(string));
            masterTable.Columns.Add("QSL Sent", typeof(string));
            masterTable.Columns.Add("QSL Rcvd", typeof(string));

            string nameField = string.Empty;
            string addressField = string.Empty;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = masterTable.NewRow();
                nameField = string.Empty;
                addressField = string.Empty;

                // Null fields convert to empty strings and are skipped. A missing first name
                // leaves a leading space, so only Q and Smith give ' Q Smith'.
                if (dt.Rows[i].ItemArray[2].ToString().Length > 0) { nameField = dt.Rows[i].ItemArray[2].ToString(); }
                if (dt.Rows[i].ItemArray[3].ToString().Length > 0) { nameField = nameField + " " + dt.Rows[i].ItemArray[3].ToString(); }
                if (dt.Rows[i].ItemArray[4].ToString().Length > 0) { nameField = nameField + " " + dt.Rows[i].ItemArray[4].ToString(); }

                dr["Name"] = nameField;

                // Address 2, city and state follow a comma and space, while zip and country follow
                // two spaces. For example, parts Line1, empty, City, ST, Zip and Country give
                // 'Line1, City, ST  Zip  Country'.
                if (dt.Rows[i].ItemArray[5].ToString().Length > 0) { addressField = dt.Rows[i].ItemArray[5].ToString(); }
                if (dt.Rows[i].ItemArray[6].ToString().Length > 0) { addressField = addressField + ", " + dt.Rows[i].ItemArray[6].ToString(); }
                if (dt.Rows[i].ItemArray[7].ToString().Length > 0) { addressField = addressField + ", " + dt.Rows[i].ItemArray[7].ToString(); }
                if (dt.Rows[i].ItemArray[8].ToString().Length > 0) { addressField = addressField + ", " + dt.Rows[i].ItemArray[8].ToString(); }
                if (dt.Rows[i].ItemArray[9].ToString().Length > 0) { addressField = addressField + "  " + dt.Rows[i].ItemArray[9].ToString(); }
                if (dt.Rows[i].ItemArray[10].ToString().Length > 0) { addressField = addressField + "  " + dt.Rows[i].ItemArray[10].ToString(); }

                dr["Address"] = addressField;

                // Columns are filled in display order rather than source order, with each value
                // shown in its default text form.
                dr["Frequency"] = dt.Rows[i].ItemArray[13].ToString();
                dr["Mode"] = dt.Rows[i].ItemArray[14].ToString();
                dr["QSO Start (UTC)"] = dt.Rows[i].ItemArray[11].ToString();
                dr["QSO End (UTC)"] = dt.Rows[i].ItemArray[12].ToString();
                dr["QSL Sent"] = dt.Rows[i].ItemArray[17].ToString();
                dr["QSL Rcvd"] = dt.Rows[i].ItemArray[18].ToString();

                masterTable.Rows.Add(dr);
            }

            bsPastContacts.DataSource = masterTable;
            dgPastContacts.ReadOnly = true;
            // The grid binds through the binding source, whose AllowNew is false, to the display
            // table rather than the raw query result.
            dgPastContacts.DataSource = bsPastContacts;
        }

        /// <summary>
        /// Builds an Access query that filters on one callsign. Count(*) with GROUP BY on every
        /// other selected column merges identical contact rows into one, and IIf turns the QSL
        /// flags into Yes or No. Inner joins keep only contacts whose station and country rows both
        /// exist, and the callsign value is bound to the ? separately rather than written into the
        /// text.
        /// </summary>
        private string BuildPastContactQuery(string callSign)
        {
            string returnValue = string.Empty;

            returnValue = "SELECT Count(*) AS Expr1, Station.Callsign, Station.FirstName AS [First Name], Station.MiddleInitial AS [Middle Name], Station.LastName AS [Last Name], Station.AddressLine1 AS [Address 1], Station.AddressLine2 AS [Address 2], Station.AddressCity AS City, Station.AddressState AS State, Station.AddressZip AS Zip, Countries.CountryName AS Country, Contact.TimeStart AS [QSO Start], Contact.TimeEnd AS [QSO End], Contact.Frequency AS Frequency, Contact.Mode AS Mode, Station.Latitude, Station.Longitude, IIf(Contact.QSOCardSent,'Yes','No') AS [QSL Card Sent], IIf(Contact.QSOCardReceived,'Yes','No') AS [QSL Card Rcvd], Contact.Notes ";
            returnValue += "FROM (Contact INNER JOIN Station ON Contact.StationID=Station.StationID) INNER JOIN Countries ON Station.CountryID=Countries.CountryID ";
            returnValue += "WHERE Station.Callsign=? ";
            returnValue += "GROUP BY Station.Callsign, Station.FirstName, Station.MiddleInitial, Station.LastName, Station.AddressLine1, Station.AddressLine2, Station.AddressCity, Station.AddressState, Station.AddressZip, Countries.CountryName, Contact.TimeStart, Contact.TimeEnd, Contact.Frequency, Contact.Mode, Station.Latitude, Station.Longitude, Contact.QSOCardSent, Contact.QSOCardReceived, Contact.Notes;";

            return returnValue;
        }
    }

}
