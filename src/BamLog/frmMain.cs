/*
 * Main MDI window of the logging application. At load it brings the local database schema up to
 * date, checks registration and starts a background lookup for a newer release; after that it
 * routes menu commands to child forms or to the embedded report viewer. Schema changes are SQL
 * text returned by the build* methods. Each is passed to UpdateDatabase with a step name that is
 * recorded in the UpdateMonitor table, and any step already recorded there is skipped on later
 * starts. The QSL and distance reports fill a DataSet from a stored query and hand it, with the
 * operator's call sign, to a report object shown in crystalReportViewer1, which Close Report hides
 * again. Menu handlers that open child forms first look for an existing MDI child by Name so they
 * do not open a second copy.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Data.OleDb;
using System.Threading;






namespace BamLog
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set in frmMain_Load from the registration form's result and passed to the frmLog and
        /// frmConfig constructors, so it only holds a meaningful value after Load has run.
        /// </summary>
        public bool IsRegistrationValid { get; set; }
        /// <summary>
        /// Starts as "0" from the constructor and is overwritten by GetLatestVersionNumber, on the
        /// version-check thread, with the string returned for "BAMLOG".
        /// </summary>
        public string LatestVersionNumber { get; set; }
        public bool IsSQLExpressStopped { get; set; } 
        public frmMain()
        {
            InitializeComponent(); 
            // The clock label is filled once here so it shows the time straight away; after that,
            // tmrCLock refreshes it every 1000 ms as set in the designer.
            statusLabelClock.Text = System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString();
            LatestVersionNumber = "0";
            IsSQLExpressStopped = false;
        }

        private void RunNewVersionDatabaseUpdates(string installedVersion)
        {  
            Utilities.WriteLog("starting RunNewVersionDatabaseUpdates");

            string strSQL = string.Empty;

           // base 1.1.0.0 build
           
            #region Version 1.1.0.0 Updates     
            Utilities.WriteLog("Starting Version 1.1.0.0 Updates");

            // CreateUpdateTrackingTable
            strSQL = buildCreateUpdateMonitorTableQueryString();
            // This step must stay first. Every later step records itself with an insert into
            // UpdateMonitor, which fails if the table does not exist yet. On a database without
            // the table, the lookup fails with the missing-table message, the CREATE runs, and the
            // same call then records this step in the new table.
            UpdateDatabase(strSQL, installedVersion, "CreateUpdateTrackingTable");            
            
            // Create the UpdateWriteContactSP
            strSQL = buildUpdateWriteContactSPQueryString();
            // Each name passed as the third argument is the key stored in UpdateMonitor. Existing
            // databases already hold these exact strings, so changing one makes its SQL run again.
            // If two steps shared a name, only the first would ever run.
            UpdateDatabase(strSQL, installedVersion, "UpdateWriteContactSP");
        
            Utilities.WriteLog("Finished Version 1.1.0.0 Updates");
#endregion Version 1.1.0.0 Updates

            #region Version 1.2.0.0 Updates  
            Utilities.WriteLog("Starting Version 1.2.0.0 Updates");

            // UpdateGetLastTenContactsForGrid
            strSQL = buildUpdateGetLastTenContactsForGrid();
            UpdateDatabase(strSQL, installedVersion, "UpdateGetLastTenContactsForGridSP");
         
            // UpdateGetAllContactsForGrid
            strSQL = buildUpdateGetAllContactsForGrid();
            UpdateDatabase(strSQL, installedVersion, "UpdateGetAllContactsForGridSP");
       
            Utilities.WriteLog("Finished Version 1.2.0.0 Updates");
#endregion Version 1.2.0.0 Updates

            #region Version 1.3.0.0 Updates

            Utilities.WriteLog("Starting Version 1.3.0.0 Updates");

            // Add the email column to the operator table
            strSQL = buildAddEmailColumnToOperatorTable();
            // ALTER TABLE ADD fails if the column already exists, so this step relies on its
            // UpdateMonitor record to keep it from running twice on the same database.
            UpdateDatabase(strSQL, installedVersion, "AddEmailColumnToOperatorTable");        

            // Update Get Contact History for past contacts
            strSQL = buildUpdateGetContactHistoryForPastContacts();
            UpdateDatabase(strSQL, installedVersion, "UpdateGetContactHistorySP");

            // Create Get Export Data for Report
            strSQL = buildCreateGetExportDataForReport();
            UpdateDatabase(strSQL, installedVersion, "CreateGetExportSP");

            Utilities.WriteLog("Finished Version 1.3.0.0 Updates");
            #endregion Version 1.3.0.0 Updates

            #region Version 2.1.0.0 Updates

            Utilities.WriteLog("Starting Version 2.1.0.0 Updates");

            // CreateGetAllContactsForFiltereGridSP
            strSQL = buildUpdateAddGetAllContactsForFilteredGrid();
            UpdateDatabase(strSQL, installedVersion, "CreateGetAllContactsForFilteredGridSP");

            // UpdateGetAllContactsSP
            strSQL = buildUpdateGetAllContacts2();
            UpdateDatabase(strSQL, installedVersion, "UpdateGetAllContactsForGridSP2");

            // UpdateGetAllContactsForFilteredGridSP
            strSQL = buildUpdateGetAllContactsForFilteredGrid2();
            UpdateDatabase(strSQL, installedVersion, "UpdateGetAllContactsForFilteredGridSP2");

            // UpdateGetLastTenContactsForGrid
            strSQL = buildUpdateGetLastTenContactsForGrid2();
            UpdateDatabase(strSQL, installedVersion, "UpdateGetLastTenContactsForGridSP2");

            // UpdateCountryDistanceReportData2
            strSQL = buildUpdateCountryDistanceReportData2();
            // ContactDistanceReportData2 and QSLCardReportsData2, created by this step and the
            // next, are the stored query names that the distance and QSL report handlers in this
            // class execute.
            UpdateDatabase(strSQL, installedVersion, "UpdateCountryDistanceReportDataSP2");

            // UpdateQSLCardReportsData2
            strSQL = buildUpdateQSLCardReportsData2();
            UpdateDatabase(strSQL, installedVersion, "UpdateQSLCardReprotsDataSP2");

            Utilities.WriteLog("Finished Version 2.1.0.0 Updates");
#endregion Version 2.1.0.0 Updates 
           
            Utilities.WriteLog("finished RunNewVersionDatabaseUpdates");
        }

        /// <summary>
        /// Builds the query behind GenerateQSLReportData. FullName puts the middle initial between
        /// first and last name only when MiddleInitial is not null, and Address includes
        /// AddressLine2 only when it is not null. Rows are filtered on both card flags and sorted
        /// newest TimeStart first. The received condition comes before the sent one, and that fixes
        /// the order in which callers must add the parameters.
        /// </summary>
        private string buildUpdateQSLCardReportsData2()
        {
            string strSQL = string.Empty;

            strSQL = "CREATE PROCEDURE QSLCardReportsData2 ";
            strSQL += "AS ";
            strSQL += "SELECT IIf(IsNull(Station.MiddleInitial),Station.FirstName & ' ' & Station.LastName,Station.FirstName & ' ' & Station.MiddleInitial & ' ' & Station.LastName) AS FullName, "; 
            strSQL += "IIf(IsNull(Station.AddressLine2),Station.AddressLine1 & ', ' & Station.AddressCity & ', ' & Station.AddressState & '  ' & Station.AddressZip & '  ' & Countries.CountryName,Station.AddressLine1 & ', ' & Station.AddressLine2 & ', ' & Station.AddressCity & ', ' & Station.AddressState & '  ' & Station.AddressZip & '  ' & Countries.CountryName) AS Address, ";
            strSQL += "Contact.TimeStart, Contact.TimeEnd, Contact.Frequency, Contact.Mode, Station.Callsign "; 
            strSQL += "FROM (Contact INNER JOIN Station ON Contact.StationID=Station.StationID) INNER JOIN Countries ON Station.CountryID=Countries.CountryID ";
            strSQL += "WHERE (((Contact.QSOCardReceived)=[@qslreceived]) AND ((Contact.QSOCardSent)=[@qslsent])) ";
            strSQL += "ORDER BY Contact.TimeStart DESC";

            return strSQL;
        }

        /// <summary>
        /// Builds the query read by distanceReportToolStripMenuItem_Click, which reaches columns by
        /// position: Latitude is index 7, Longitude index 8 and Distance index 9. Distance comes
        /// back as 0.0 on every row and the handler overwrites it with the computed miles, so
        /// inserting or reordering select columns here shifts those indexes. Only stations whose
        /// CountryID equals 4 are returned.
        /// </summary>
        private string buildUpdateCountryDistanceReportData2()
        {
            string strSQL = string.Empty;

            strSQL = "CREATE PROCEDURE ContactDistanceReportData2 "; 
            strSQL += "AS ";
            strSQL += "SELECT Station.Callsign, IIf(IsNull(Station.MiddleInitial),Station.FirstName & ' ' & Station.LastName,Station.FirstName & ' ' & Station.MiddleInitial & ' ' & Station.LastName) AS FullName, "; 
            strSQL += "IIf(IsNull(Station.AddressLine2),Station.AddressLine1 & ', ' & Station.AddressCity & ', ' & Station.AddressState & '  ' & Station.AddressZip & '  ' & Countries.CountryName,Station.AddressLine1 & ', ' & Station.AddressLine2 & ', ' & Station.AddressCity & ', ' & Station.AddressState & '  ' & Station.AddressZip & '  ' & Countries.CountryName) AS Address, ";
            strSQL += "Contact.TimeStart, Contact.TimeEnd, Contact.Frequency, Contact.Mode, Station.Latitude, Station.Longitude, 0.0 AS Distance ";
            strSQL += "FROM Countries INNER JOIN (Contact INNER JOIN Station ON Contact.StationID=Station.StationID) ON Countries.CountryID=Station.CountryID ";
            strSQL += "WHERE Countries.CountryID=4 ";
            strSQL += "ORDER BY Distance";

            return strSQL;
        }

        /// <summary>
        /// Returns the ten contacts with the latest TimeEnd. The two trailing constant columns,
        /// [Start Time (UTC)] and [End Time (UTC)], take no data from the tables and are the same
        /// on every row.
        /// </summary>
        private string buildUpdateGetLastTenContactsForGrid2()
        {
            string strSQL = string.Empty;

            strSQL = "CREATE PROCEDURE GetLastTenContactsForGrid2 "; 
            strSQL += "AS ";
            strSQL += "SELECT TOP 10 Station.Callsign, Contact.Frequency, Contact.Mode, Contact.TimeStart AS [QSO Start (UTC)], Contact.TimeEnd AS [QSO End (UTC)], '' AS [Start Time (UTC)], ' ' AS [End Time (UTC)] ";
            strSQL += "FROM Bands INNER JOIN (Station INNER JOIN Contact ON Station.StationID=Contact.StationID) ON Bands.BandID=Contact.BandID ";
            strSQL += "ORDER BY Contact.TimeEnd DESC ";
            
            return strSQL;
        }

        /// <summary>
        /// Same columns in the same order as GetAllContactsForGrid2, plus a call sign filter. The
        /// parameter is wrapped in % on both sides of the Like pattern, so "K1" selects any call
        /// sign that contains "K1", not only an exact match.
        /// </summary>
        private string buildUpdateGetAllContactsForFilteredGrid2()
        {
            string strSQL = string.Empty;
            
            strSQL = "CREATE PROCEDURE GetAllContactsForFilteredGrid2 "; 
            strSQL += "AS ";
            strSQL += "SELECT Station.Callsign AS [Call Sign], Contact.Frequency AS [Frequency (Mhz)], Contact.Mode, Contact.Power, Contact.TimeStart AS [QSO Start (UTC)], "; 
            strSQL += "Contact.TimeEnd AS [QSO End (UTC)], ' ' AS [Start Time (UTC)], ' ' As [End Time (UTC)], Contact.SigReportSent AS [Sig Rep Sent], "; 
            strSQL += "Contact.SigReportReceived AS [Sig Rep Rcvd], Contact.ContactID, IIf(Contact.QSOCardSent,'Yes','No') AS [QSL Sent], "; 
            strSQL += "IIf(Contact.QSOCardReceived,'Yes','No') AS [QSL Rcvd], Bands.BandID ";
            strSQL += "FROM (Bands INNER JOIN Contact ON Bands.BandID=Contact.BandID) INNER JOIN Station ON Contact.StationID=Station.StationID ";
            strSQL += "WHERE Station.Callsign Like \"%\" & [@callsign] & \"%\" ";
            strSQL += "ORDER BY Contact.TimeEnd DESC ";

            return strSQL;
        }

        /// <summary>
        /// Unfiltered twin of GetAllContactsForFilteredGrid2 with an identical column list.
        /// QSOCardSent and QSOCardReceived are turned into 'Yes' or 'No' text for display, and
        /// BandID is returned last.
        /// </summary>
        private string buildUpdateGetAllContacts2()
        {
            string strSQL = string.Empty;
          
            strSQL = "CREATE PROCEDURE GetAllContactsForGrid2 "; 
            strSQL += "AS ";
            strSQL += "SELECT Station.Callsign AS [Call Sign], Contact.Frequency AS [Frequency (Mhz)], Contact.Mode, Contact.Power, Contact.TimeStart AS [QSO Start (UTC)], "; 
            strSQL += "Contact.TimeEnd AS [QSO End (UTC)], ' ' AS [Start Time (UTC)], ' ' As [End Time (UTC)], Contact.SigReportSent AS [Sig Rep Sent], "; 
            strSQL += "Contact.SigReportReceived AS [Sig Rep Rcvd], Contact.ContactID, IIf(Contact.QSOCardSent,'Yes','No') AS [QSL Sent], "; 
            strSQL += "IIf(Contact.QSOCardReceived,'Yes','No') AS [QSL Rcvd], Bands.BandID ";
            strSQL += "FROM (Bands INNER JOIN Contact ON Bands.BandID=Contact.BandID) INNER JOIN Station ON Contact.StationID=Station.StationID ";
            strSQL += "ORDER BY Contact.TimeEnd DESC ";
           
            return strSQL;
        }

        private string buildUpdateAddGetAllContactsForFilteredGrid()
        {
            string strSQL = string.Empty;

            strSQL = "CREATE PROCEDURE GetAllContactsForFilteredGrid ";
            strSQL += "AS ";
            strSQL += "SELECT Station.Callsign AS [Call Sign], Contact.Frequency AS [Frequency (Mhz)], Contact.Mode, Contact.Power, Contact.TimeStart AS [QSO Start (UTC)], ";
            strSQL += "Contact.TimeEnd AS [QSO End (UTC)], Contact.SigReportSent AS [Sig Rep Sent], ";
            strSQL += "Contact.SigReportReceived AS [Sig Rep Rcvd], Contact.ContactID, IIf(Contact.QSOCardSent,'Yes','No') AS [QSL Sent], ";
            strSQL += "IIf(Contact.QSOCardReceived,'Yes','No') AS [QSL Rcvd], Bands.BandID ";
            strSQL += "FROM (Bands INNER JOIN Contact ON Bands.BandID=Contact.BandID) INNER JOIN Station ON Contact.StationID=Station.StationID ";
            strSQL += "WHERE Station.Callsign=[@callsign] ";
            strSQL += "ORDER BY Contact.TimeEnd DESC ";
            
            return strSQL;
        }

        /// <summary>
        /// Both dates are optional and have defaults. A contact is included when its TimeStart lies
        /// between them, inclusive at both ends, and rows come out oldest first. Only frequency,
        /// remote call sign, mode, start time and the two signal reports are exported.
        /// </summary>
        private string buildCreateGetExportDataForReport()
        {
            string strSQL = string.Empty;
            strSQL = "CREATE PROCEDURE dbo.GetExportData "; 
            strSQL += "( "; 
            strSQL += "@startdate datetime = '1/1/1900', "; 
            strSQL += "@enddate datetime = '1/1/2075' "; 
            strSQL += ") "; 
            strSQL += "AS "; 
            strSQL += "Select "; 
            strSQL += "Contact.Frequency As [Frequency], ";
            strSQL += "Station.CallSign As [Remote Callsign], ";            
            strSQL += "Contact.Mode As [Mode], "; 
            strSQL += "Contact.TimeStart As [Start Time], "; 
            strSQL += "Contact.SigReportSent As [Sig Report Sent], "; 
            strSQL += "Contact.SigReportReceived As [Sig Report Received] "; 
            strSQL += "From Contact Inner Join Station On Contact.StationID = Station.StationID ";
            strSQL += "Where ";
            strSQL += "Contact.TimeStart >= @startdate And Contact.TimeStart <= @enddate ";
            strSQL += "Order By Contact.TimeStart ";
            strSQL += "RETURN "; 
            
            return strSQL;
        }

        /// <summary>
        /// Replaces the existing GetContactHistory procedure. Grouping on every selected column
        /// makes Count(*) the number of identical rows for each contact. The Case maps a
        /// QSOCardSent or QSOCardReceived of 0 to 'No' and 1 to 'Yes'; any other value yields null.
        /// The inner join to Countries drops stations whose CountryID has no match.
        /// </summary>
        private string buildUpdateGetContactHistoryForPastContacts()
        {
            string strSQL = string.Empty;
            strSQL = "ALTER PROCEDURE dbo.GetContactHistory "; 
            strSQL += "( "; 
            strSQL += "@callsign nvarchar(15) "; 
            strSQL += ") "; 
            strSQL += "AS "; 
            strSQL += "Select "; 
            strSQL += "Count(*), "; 
            strSQL += "Station.CallSign, ";
            strSQL += "Station.FirstName As [First Name], ";
            strSQL += "Station.MiddleInitial As [Middle Name], ";
            strSQL += "Station.LastName As [Last Name], ";
            strSQL += "Station.AddressLine1 As [Address 1], ";
            strSQL += "Station.AddressLine2 As [Address 2], ";
            strSQL += "Station.AddressCity As [City], ";
            strSQL += "Station.AddressState As [State], ";
            strSQL += "Station.AddressZip As [Zip], ";
            strSQL += "Countries.CountryName As [Country], ";
            strSQL += "Contact.TimeStart As [QSO Start], "; 
            strSQL += "Contact.TimeEnd As [QSO End], "; 
            strSQL += "Contact.Frequency As [Frequency], "; 
            strSQL += "Contact.Mode As [Mode],  ";
            strSQL += "Station.Latitude, ";
            strSQL += "Station.Longitude, ";
            strSQL += "Case Contact.QSOCardSent "; 
            strSQL += "When 0 Then 'No' "; 
            strSQL += "When 1 Then 'Yes' "; 
            strSQL += "End As [QSL Card Sent], "; 
            strSQL += "Case Contact.QSOCardReceived "; 
            strSQL += "When 0 Then 'No' "; 
            strSQL += "When 1 THen 'Yes' ";
            strSQL += "End As [QSL Card Rcvd], ";
            strSQL += "Contact.Notes As [Notes] "; 
            strSQL += "From "; 
            strSQL += "Station Inner Join Contact "; 
            strSQL += "On Station.StationID = Contact.StationID ";
            strSQL += "Inner Join Countries ";
            strSQL += "On Station.CountryID = Countries.CountryID ";
            strSQL += "WHERE Station.CallSign = @callsign ";
            strSQL += "Group By Station.Callsign, Station.FirstName, Station.MiddleInitial, Station.LastName, Station.AddressLine1, ";
            strSQL += "Station.AddressLine2, Station.AddressCity, Station.AddressState, Station.AddressZip, Countries.CountryName, Contact.TimeStart, ";
            strSQL += "Contact.TimeEnd, Contact.Frequency, Contact.Mode, Station.Latitude, Station.Longitude, Contact.QSOCardSent, Contact.QSOCardReceived, Contact.Notes  ";
            strSQL += "RETURN ";

            return strSQL;
        }

        
        /// <summary>
        /// Runs one schema step and records it. It opens its own connection from the
        /// loggedDataConnectionString setting and looks for an UpdateMonitor row with this step
        /// name and IsComplete true; if there is none, it runs strSQL and then inserts that row.
        /// Every path closes the connection before returning. Failures are only logged, never
        /// thrown, so the start-up sequence carries on with the next step.
        /// </summary>
        private void UpdateDatabase(string strSQL, string installedVersion, string dbOperationName)
        {
            bool isComplete = false;

            string conString = System.Configuration.ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
            OleDbConnection con = new OleDbConnection(conString);
            con.Open();

            // The ? placeholders are positional in OLE DB. The name given to AddWithValue is not
            // used for matching, so the AddWithValue calls must follow the order of the ? marks.
            string lookForComplete = "Select * from UpdateMonitor Where DBOperationName = ? And IsComplete = true";
            OleDbCommand checkCompleteCmd = new OleDbCommand();
            checkCompleteCmd.CommandText = lookForComplete;
            checkCompleteCmd.Connection = con;
            checkCompleteCmd.Parameters.AddWithValue("@dbOperationName", dbOperationName);

            try
            {
                OleDbDataReader aReader = checkCompleteCmd.ExecuteReader();
                // Any returned row marks the step complete; the row's contents are never read.
                while (aReader.Read())
                {
                    isComplete = true;
                }
                aReader.Close();
            }

            catch(OleDbException sqlErr)
            {
                // A missing UpdateMonitor table is recognised only by this text in the provider's
                // error message, and it is the one lookup error that lets the step go ahead. Any
                // other lookup error skips the step for this start without running its SQL.
                if (sqlErr.Message.ToString().Contains("find the input table or query 'UpdateMonitor'"))
                {
                    Utilities.WriteLog("The UpdateMonitor table does not exist yet, now creating.");
                    isComplete = false;
                }
                else
                {
                    Utilities.WriteLog("Error in UpdateDatabase: " + sqlErr.Message.ToString());
                    con.Close();
                    return;
                }
            }

            // if it is not complete, then run the SQL
            if (isComplete == false)
            {                
                // The lookup command is reused, so its step-name parameter is cleared first; the
                // schema SQL carries no ? placeholders.
                checkCompleteCmd.Parameters.Clear();
                checkCompleteCmd.CommandText = strSQL;
                // The step is recorded only after its SQL returns without throwing. A step whose
                // SQL throws is logged, leaves no row and is tried again on the next start.
                try
                {
                    checkCompleteCmd.ExecuteNonQuery();
                }
                catch(Exception er)
                {
                    Utilities.WriteLog("Error executing " + dbOperationName + " - message: " + er.Message);
                    con.Close();
                    return;
                }

                // Parameters are added name first and version second to match the column list. If
                // this insert fails, the step's SQL has already taken effect but no row is
                // written, so the next start runs that SQL again.
                lookForComplete = "Insert Into UpdateMonitor (DBOperationName, ApplicationVersion, IsComplete)";
                lookForComplete += " Values (?, ?, 1)";
                checkCompleteCmd.CommandText = lookForComplete;
                checkCompleteCmd.Parameters.AddWithValue("@dbOperationName", dbOperationName);
                checkCompleteCmd.Parameters.AddWithValue("@installedVersion", installedVersion);
                try
                {
                    checkCompleteCmd.ExecuteNonQuery();
                }
                catch(Exception er)
                {
                    Utilities.WriteLog("Error executing " + dbOperationName + " - message: " + er.Message);
                    con.Close();
                    return;
                }
                
                Utilities.WriteLog(dbOperationName + " successfully executed");
            }
            else
            {
                Utilities.WriteLog(dbOperationName + " has already been executed");
            }

            con.Close();
        }
        /// <summary>
        /// Adds a nullable OperatorEmailAddress column of up to 75 characters to the Operator
        /// table.
        /// </summary>
        private string buildAddEmailColumnToOperatorTable()
        {
            string strSQL = string.Empty;

            strSQL = "ALTER TABLE Operator ADD OperatorEmailAddress nvarchar(75);";
            
            return strSQL;
        }

        /// <summary>
        /// Replaces GetAllContactsForGrid. Here any QSOCardSent or QSOCardReceived value other than
        /// 0 shows as 'Yes', unlike the strict 0/1 mapping in GetContactHistory.
        /// </summary>
        private string buildUpdateGetAllContactsForGrid()
        {
            string strSQL = string.Empty;

            strSQL = "ALTER PROCEDURE dbo.GetAllContactsForGrid "; 
            strSQL += "AS "; 
            strSQL += "Select "; 
            strSQL += "Station.CallSign As 'Call Sign', "; 
            strSQL += "Contact.Frequency As 'Frequency (Mhz)', "; 
            strSQL += "Contact.Mode, "; 
            strSQL += "Contact.Power, "; 
            strSQL += "Contact.TimeStart As 'QSO Start (UTC)', "; 
            strSQL += "Contact.TimeEnd As 'QSO End (UTC)', "; 
            strSQL += "Contact.SigReportSent As 'Sig Rep Sent', "; 
            strSQL += "Contact.SigReportReceived As 'Sig Rep Rcvd', "; 
            strSQL += "Contact.ContactID, "; 
            strSQL += "Case When QSOCardSent = 0 Then 'No' Else 'Yes' End As 'QSL Sent', "; 
            strSQL += "Case When QSOCardReceived = 0 Then 'No' Else 'Yes' End As 'QSL Rcvd', "; 
            strSQL += "Contact.BandID ";
            strSQL += "From "; 
            strSQL += "Station "; 
            strSQL += "Inner Join Contact "; 
            strSQL += "On Station.StationID = Contact.StationID ";
            strSQL += "Inner Join Bands ";
            strSQL += "On Contact.BandID = Bands.BandID ";
            strSQL += "ORDER BY Contact.TimeEnd DESC ";
            strSQL += "RETURN ";
            
            return strSQL;
        }

        /// <summary>
        /// Replaces GetLastTenContactsForGrid with a query that returns the ten contacts with the
        /// latest TimeEnd.
        /// </summary>
        private string buildUpdateGetLastTenContactsForGrid()
        {
            string strSQL = string.Empty;

            strSQL = "ALTER PROCEDURE dbo.GetLastTenContactsForGrid "; 
            strSQL += "AS "; 
            strSQL += "Select TOP (10) ";
            strSQL += "Station.CallSign As 'Call Sign', ";
            strSQL += "Contact.Frequency, "; 
            strSQL += "Contact.Mode, "; 
            strSQL += "Contact.Power, "; 
            strSQL += "Contact.TimeStart As 'QSO Start (UTC)', ";
            strSQL += "Contact.TimeEnd As 'QSO End (UTC)' ";
            strSQL += "From "; 
            strSQL += "Station "; 
            strSQL += "Inner Join Contact "; 
            strSQL += "On Station.StationID = Contact.StationID ";
            strSQL += "Inner Join Bands "; strSQL += "On Contact.BandID = Bands.BandID ";
            strSQL += "ORDER BY Contact.TimeEnd DESC ";
            strSQL += "RETURN";             
            
            return strSQL;
        }
        private string buildUpdateWriteContactSPQueryString()
        {
            string strSQL = string.Empty;

            strSQL = "ALTER PROCEDURE dbo.WriteContact ";
            strSQL += "( ";
            strSQL += "@contactid int = -1, ";
            strSQL += "@stationid int, ";
            strSQL += "@frequency numeric(18, 5), ";
            strSQL += "@bandid int, ";
            strSQL += "@mode nvarchar(25), ";
            strSQL += "@power nvarchar(50), ";
            strSQL += "@sigreportsent nvarchar(15), ";
            strSQL += "@sigreportrcvd nvarchar(15), ";
            strSQL += "@timestart datetime, ";
            strSQL += "@timeend datetime, ";
            strSQL += "@notes nvarchar(MAX), ";
            strSQL += "@qsocardsent int = 0, ";
            strSQL += "@qsocardrcvd int = 0 ";
            strSQL += ") ";
            strSQL += "AS ";
            strSQL += "if @contactid = -1 ";
            strSQL += "Begin ";
            strSQL += "Insert Into Contact (StationID, Frequency, BandID, Mode, Power, SigReportSent, SigReportReceived, TimeStart, TimeEnd, Notes) ";
            strSQL += "Values ";
            strSQL += "(@stationid, @frequency, @bandid, @mode, @power, @sigreportsent, @sigreportrcvd, @timestart, @timeend, @notes) ";
            strSQL += "End ";
            strSQL += "else ";
            strSQL += "Begin ";
            strSQL += "Update Contact Set ";
            strSQL += "StationID = @stationid, ";
            strSQL += "Frequency = @frequency, ";
            strSQL += "BandID = @bandid, ";
            strSQL += "Mode = @mode, ";
            strSQL += "Power = @power, ";
            strSQL += "SigReportSent = @sigreportsent, ";
            strSQL += "SigReportReceived = @sigreportrcvd, ";
            strSQL += "Notes = @notes, ";
            strSQL += "QSOCardSent = @qsocardsent, ";
            strSQL += "QSOCardReceived = @qsocardrcvd, ";
            strSQL += "TimeStart = @timestart, ";
            strSQL += "TimeEnd = @timeend ";
            strSQL += "Where ContactID = @contactid ";
            strSQL += "End ";
            strSQL += "RETURN ";
            
            return strSQL;
        }

        

        /// <summary>
        /// id is an identity column starting at 1. IsComplete defaults to 0, but UpdateDatabase
        /// always inserts 1 and its lookup selects only rows where the flag is true.
        /// </summary>
        private string buildCreateUpdateMonitorTableQueryString()
        {
            string strSQL = string.Empty;

            strSQL = "CREATE TABLE [UpdateMonitor]( ";
            strSQL += "[id] [int] IDENTITY(1,1) NOT NULL, ";
            strSQL += "[DBOperationName] [nvarchar](100) NOT NULL, ";
            strSQL += "[ApplicationVersion] [nvarchar](50) NOT NULL, ";
            strSQL += "[IsComplete] [bit] NOT NULL CONSTRAINT [DF_UpdateMonitor_IsComplete]  DEFAULT ((0)) ";
            strSQL += ") ON [PRIMARY]";
                        
            return strSQL;
        }

        /// <summary>
        /// The start form stays up while the schema steps and the registration check run
        /// synchronously on the UI thread. It is closed before any registration dialog appears.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            frmStartApp frmStart = new frmStartApp();
            frmStart.Show();

            Utilities.WriteLog("*****Starting Application*****");

            Utilities.WriteLog("Running local database maintenance...");
            RunNewVersionDatabaseUpdates(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            Utilities.WriteLog("Now getting registration information");
            frmSpalsh registrationCheck = new frmSpalsh();
            frmSpalsh.ScreenState spalshStatus = registrationCheck.SetDisplayFormStatus();
            frmStart.Close();
            Utilities.WriteLog("Completed initial setup");

            // Only the UNREGISTERED and REGISTEREDSHAREWARE states show the registration form as a
            // dialog. For other states it is never shown, but its IsRegistrationValid is still
            // read.
            if ((spalshStatus == frmSpalsh.ScreenState.UNREGISTERED) || (spalshStatus == frmSpalsh.ScreenState.REGISTEREDSHAREWARE))
            {
                registrationCheck.ShowDialog();
            }
            
            IsRegistrationValid = registrationCheck.IsRegistrationValid;

            // Lets see if we need to display the new version notification
           System.Threading.Thread versionCheckThread = new Thread(GetLatestVersionNumber);
           // The version lookup runs on its own thread so the main window appears without waiting
           // for it; GetLatestVersionNumber then marshals its menu change back to the UI thread.
           versionCheckThread.Start();
        }       

        #region Application Level Events

        /// <summary>
        /// The report viewer is hidden first because it is docked to fill the window and would
        /// otherwise cover the child form. Only one configuration window may be open; a second
        /// request shows a message instead of activating the open one.
        /// </summary>
        private void stationConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            crystalReportViewer1.Visible = false;
            if (CheckMdiClientDuplicates("frmConfig") == false)
            {
                frmConfig config = new frmConfig(IsRegistrationValid);
                config.MdiParent = this;
                config.Show();
            }
            else
            {
                MessageBox.Show(
                    "Please close the currently open form first.",
                     "Already Open",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information,
                     MessageBoxDefaultButton.Button1);
            }
        }

        #endregion


        /// <summary>
        /// Rewrites the status bar clock with the long date and long time on each tick.
        /// </summary>
        private void tmrCLock_Tick(object sender, EventArgs e)
        {
            statusLabelClock.Text = System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString();
        }

        #region Methods
        public void GetLatestVersionNumber()
        {
            string applicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ApplicationUtilities appUtils = new ApplicationUtilities();
            LatestVersionNumber = appUtils.GetLatestApplicationVersion("BAMLOG");
            // This runs on the version check's thread, so the menu item is shown on the UI thread.
            if (applicationVersion != LatestVersionNumber)
            {
                this.Invoke((MethodInvoker)delegate { getNewVersionToolStripMenuItem.Visible = true; });
            }
        }
        #endregion
        /// <summary>
        /// If a form named "frmLog" is already an MDI child, it is brought to the front instead of
        /// opening another. A new frmLog whose IsOperatorSetup is false is built but neither
        /// parented nor shown, so nothing opens until an operator is set up.
        /// </summary>
        private void loggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            crystalReportViewer1.Visible = false;
            if (CheckMdiClientDuplicates("frmLog") == false)
            {
                frmLog logMain = new frmLog(IsRegistrationValid);

                // without an operator, we cannot create a valid contact, plus the database tables
                // will also not have a source for the contact.
                if (logMain.IsOperatorSetup)
                {
                    logMain.MdiParent = this;                    
                    logMain.Show();
                }
            }
            else
            {
                Form[] forms = MdiChildren;

                foreach (Form frm in forms)
                {
                    string clsName = frm.Name;

                    if (clsName.CompareTo("frmLog") == 0)
                    {
                        frm.Activate();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the review form as an MDI child, or activates the existing one found by the name
        /// "frmReview".
        /// </summary>
        private void reviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            crystalReportViewer1.Visible = false;
            if (CheckMdiClientDuplicates("frmReview") == false)
            {
                frmReview reviewMain = new frmReview();
                reviewMain.MdiParent = this;
                reviewMain.Show();
            }
            else
            {
                Form[] forms = MdiChildren;

                foreach (Form frm in forms)
                {
                    string clsName = frm.Name;

                    if ( clsName.CompareTo("frmReview") == 0)
                    {
                        frm.Activate();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any MDI child's Name equals WndCls by a case-sensitive CompareTo. It
        /// tests the Name property, not the type, so a child whose Name differs from its class name
        /// is never found. With no children it returns false at once.
        /// </summary>
        internal bool CheckMdiClientDuplicates(String WndCls)
        {
            bool ExistOpenWindow = false;

            Form[] windowList = MdiChildren;
            if (MdiChildren.Length == 0)
            {
                return ExistOpenWindow;
            }

            foreach (Form frm in windowList)
            {
                String clsName = frm.Name;

                if (clsName.CompareTo(WndCls) == 0)
                {
                    ExistOpenWindow = true;
                }
            }

            return ExistOpenWindow;
        }

        /// <summary>
        /// Close raises FormClosing, so the exit confirmation applies here just as it does to the
        /// window's close button.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each QSL handler passes (sent, received) flags and a ReportType number to the same
        /// report. This one uses (1, 0) and type 1; Sent And Received uses (1, 1) and type 2; Not
        /// Sent And Not Received uses (0, 0) and type 3; Not Sent But Received uses (0, 1) and type
        /// 4. GetOperatorInformation must run before OperatorCallsign is read for the report
        /// parameter.
        /// </summary>
        private void sentButNotReceivedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Operator op = new Operator();
            op.GetOperatorInformation();
            DataSet crsReportDataSet = GenerateQSLReportData(1, 0);

            QSLReports report = new QSLReports();
            report.SetDataSource(crsReportDataSet);
            report.SetParameterValue("ReportType", 1);
            report.SetParameterValue("operatorCallsign", op.OperatorCallsign.ToUpper());
            // Showing the viewer and the Close Report item together lets
            // exitReportToolStripMenuItem_Click hide both again.
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.Visible = true;
            exitReportToolStripMenuItem.Visible = true;            
        }

        private void sentAndReceivedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Operator op = new Operator();
            op.GetOperatorInformation();
            DataSet crsReportDataSet = GenerateQSLReportData(1, 1);

            QSLReports report = new QSLReports();
            report.SetDataSource(crsReportDataSet);
            report.SetParameterValue("ReportType", 2);
            report.SetParameterValue("operatorCallsign", op.OperatorCallsign.ToUpper());
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.Visible = true;
            exitReportToolStripMenuItem.Visible = true;            
        }

        private void notSentAndNotReceivedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Operator op = new Operator();
            op.GetOperatorInformation();
            DataSet crsReportDataSet = GenerateQSLReportData(0, 0);

            QSLReports report = new QSLReports();
            report.SetDataSource(crsReportDataSet);
            report.SetParameterValue("ReportType", 3);
            report.SetParameterValue("operatorCallsign", op.OperatorCallsign.ToUpper());
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.Visible = true;
            exitReportToolStripMenuItem.Visible = true;            
        }

        private void notSentButReceivedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Operator op = new Operator();
            op.GetOperatorInformation();
            DataSet crsReportDataSet = GenerateQSLReportData(0, 1);

            QSLReports report = new QSLReports();
            report.SetDataSource(crsReportDataSet);
            report.SetParameterValue("ReportType", 4);
            report.SetParameterValue("operatorCallsign", op.OperatorCallsign.ToUpper());
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.Visible = true;
            exitReportToolStripMenuItem.Visible = true;            
        }

        private DataSet GenerateQSLReportData(int qslCardSent, int qslCardReceived)
        {
            string conString = System.Configuration.ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();

            string strSQL = "QSLCardReportsData2";
            OleDbConnection con = new OleDbConnection(conString);
            OleDbCommand cmd = new OleDbCommand(strSQL, con);
            cmd.Parameters.AddWithValue("@qslreceived", qslCardReceived);
            cmd.Parameters.AddWithValue("@qslsent", qslCardSent);

            DataSet ds = new DataSet();
            cmd.CommandType = CommandType.StoredProcedure;
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds, "QSLCardReportsData");
            ds.DataSetName = "QSLCardReportsData"; 

            return ds;
        }

        /// <summary>
        /// Loads every row from ContactDistanceReportData2, works out each station's distance in
        /// miles from the operator's coordinates, and hands the DataSet to the distance report.
        /// </summary>
        private void distanceReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Operator op = new Operator();
            op.GetOperatorInformation();

            string conString = System.Configuration.ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();

            OleDbConnection con = new OleDbConnection(conString);

            string strSQL = "ContactDistanceReportData2";
            OleDbCommand cmd = new OleDbCommand(strSQL, con);
            DataSet ds = new DataSet();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("Distance", 0);
            
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(ds, "ContactDistanceReportData");
            ds.DataSetName = "ContactDistanceReportData";

            DataRow dr;
            double dLatitude;
            double dLongitude = 0.0;
            Utilities.Distance distBetweenPoints = new Utilities.Distance();            

            for(int i = 0; i < ds.Tables[0].Rows.Count; ++i)
            {
                dr = ds.Tables[0].Rows[i];
                dLatitude = Convert.ToDouble(dr[7]);
                dLongitude = Convert.ToDouble(dr[8]);

                // A latitude of exactly 0 is treated as no location: the distance is set to 0
                // without calling the calculation, and the row is then deleted below.
                if(dLatitude == 0)
                {
                    distBetweenPoints.InKilometers = 0.0;
                    distBetweenPoints.InMiles = 0.0;
                }
                else
                { 
                    distBetweenPoints = Utilities.CalculateDistanceBetweenTwoPoints(op.OperatorLatitude, op.OperatorLongitude, dLatitude, dLongitude);
                }

                // Rows with a distance of 0 miles are marked deleted, whether from a missing
                // latitude or a station at the operator's own coordinates. Delete on a filled row
                // only changes its RowState, so the Rows count and the loop index stay valid.
                // Other rows get their miles rounded to two places, so 1234.5678 becomes 1234.57.
                if(distBetweenPoints.InMiles == 0)
                {
                    dr.Delete();
                }
                else
                {
                    dr[9] = Math.Round(distBetweenPoints.InMiles,2);                    
                }
            }

            

            ContactDistanceReport report = new ContactDistanceReport();
            report.SetDataSource(ds);
            report.SetParameterValue("operatorCallsign", op.OperatorCallsign.ToUpper());
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.Visible = true;
            exitReportToolStripMenuItem.Visible = true;            
        }

        /// <summary>
        /// Only reveals the Close Report item; no report is loaded into the viewer here.
        /// </summary>
        private void wASReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitReportToolStripMenuItem.Visible = true;            
        }

        /// <summary>
        /// Hides the viewer and its Close Report item. The report object stays assigned as
        /// ReportSource until another report replaces it.
        /// </summary>
        private void exitReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitReportToolStripMenuItem.Visible = false;
            crystalReportViewer1.Visible = false;
        }

        private void menuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
           
        }

        /// <summary>
        /// Opens the new release page through the shell's default handler for the address.
        /// </summary>
        private void getNewVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string newReleasePath = "http://www.vendor.example/bamlog/newrelease.aspx";
            System.Diagnostics.Process.Start(newReleasePath);
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Anything that needs cleaned up on exit, should be put here.
        }

        /// <summary>
        /// Runs for every close request, including Exit and the window's close button; answering No
        /// cancels the close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = MessageBox.Show(
                "Are you sure you want to exit?",
                "Exit?",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);

            if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unlike the logging and review handlers, this does nothing when an export form is already
        /// open. The viewer is hidden only when a new export form opens.
        /// </summary>
        private void exportLogBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckMdiClientDuplicates("frmExport") == false)
            {

                crystalReportViewer1.Visible = false;
                frmExport formExport = new frmExport();
                formExport.MdiParent = this;
                formExport.Show();
            }
        }

        private void backupDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// GetBamCallStatus runs synchronously under a wait cursor before the form appears. A
        /// non-empty Status leads to FillInStatusInformation and an empty one to
        /// StatusInformationNotAvailable. The form is then shown modally with ShowDialog rather
        /// than as an MDI child.
        /// </summary>
        private void bamCallServerStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckMdiClientDuplicates("frmBamCallStatus") == false)
            {
                this.Cursor = Cursors.WaitCursor;
                frmBamCallStatus bamStatus = new frmBamCallStatus();
                bamStatus.GetBamCallStatus();
                if (bamStatus.Status.Length > 0)
                {
                    bamStatus.FillInStatusInformation();
                }
                else
                {
                    bamStatus.StatusInformationNotAvailable();
                }                
                
                this.Cursor = Cursors.Default;
                bamStatus.ShowDialog();
            }          
        }
    }
}
