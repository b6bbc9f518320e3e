/*
 * Holds one station operator's record in memory (name, callsign, mailing address, coordinates,
 * notes and station defaults) and moves it between the Operator table, two Utilities lookups and
 * the caller. GetOperatorInformation loads the record through OLE DB, and WriteOperatorToDatabase
 * saves it, choosing INSERT or UPDATE by NewRecord; both read the same named connection string
 * from the application configuration. GetAddressFromWebService fills the name and address from a
 * callsign, and GetLatLongFromYahoo then reads those address properties to fill the coordinates,
 * so the address must be set before the coordinate lookup. Failures return false and either leave
 * a code or message in OperationResult or go to Utilities.ProcessError.
 */
using System;
using System.Text;

namespace BamLog
{
    /// <summary>
    /// A plain mutable record: every property is a bare get/set with no validation, so any value,
    /// null included, can be assigned and is kept as given.
    /// </summary>
    class Operator
    {
        #region Class Members

        private string _operatorFirstName;
        private string _operatorMiddleInitial;
        private string _operatorLastName;
        private string _operatorCallsign;
        private string _operatorAddressLine1;
        private string _operatorAddressLine2;
        private string _operatorAddressCity;
        private string _operatorAddressState;
        private string _operatorAddressZip;
        private double _operatorLatitude;
        private double _operatorLongitude;
        private string _operatorNotes;
        private string _operatorStationDefaultRadio;
        private string _operatorStationDefaultPower;
        private string _operatorAntenna;
        
        /// <summary>
        /// Holds the text of the last reported failure, either a lookup return code or a database
        /// error message. A successful address lookup and a successful write reset it to empty.
        /// Exceptions that go to Utilities.ProcessError leave it unchanged.
        /// </summary>
        private string _operationResult;
        /// <summary>
        /// Picks INSERT (true) or UPDATE (false) in WriteOperatorToDatabase. Nothing in this class
        /// sets it, so it stays false and a write is an UPDATE unless the caller sets it first.
        /// </summary>
        private bool _newRecord;
        private string _operatorPOBox;
        private string _operatorClass;
        private string _operatorSuffix;
        /// <summary>
        /// The constructor does not initialize this field, so it stays null until it is assigned or
        /// loaded. The write path turns that null into an empty string.
        /// </summary>
        private string _operatorEmailAddress;

        public string OperatorEmailAddress
        {
            get { return _operatorEmailAddress; }
            set { _operatorEmailAddress = value; }
        }
        
        public string OperatorSuffix
        {
            get { return _operatorSuffix; }
            set { _operatorSuffix = value; }
        }
        /// <summary>
        /// OperatorPOBox
        /// </summary>
        public string OperatorPOBox
        {
            get { return _operatorPOBox; }
            set { _operatorPOBox = value; }
        }
        /// <summary>
        /// OperatorClass
        /// </summary>
        public string OperatorClass
        {
            get { return _operatorClass; }
            set { _operatorClass = value; }
        }

        /// <summary>
        /// OperationResult
        /// </summary>
        public string OperationResult
        {
            get { return _operationResult; }
            set { _operationResult = value; }
        }

        /// <summary>
        /// NewRecord
        /// </summary>
        public bool NewRecord
        {
            get { return _newRecord; }
            set { _newRecord = value; }
        }

        /// <summary>
        /// OperatorFirstName
        /// </summary>
        public string OperatorFirstName
        {
            get { return _operatorFirstName; }
            set { _operatorFirstName = value; }
        }

        /// <summary>
        /// OperatorMiddleInitial
        /// </summary>
        public string OperatorMiddleInitial
        {
            get { return _operatorMiddleInitial; }
            set { _operatorMiddleInitial = value; }
        }

        /// <summary>
        /// OperatorLastName
        /// </summary>
        public string OperatorLastName
        {
            get { return _operatorLastName; }
            set { _operatorLastName = value; }
        }

        /// <summary>
        /// OperatorCallsign
        /// </summary>
        public string OperatorCallsign
        {
            get { return _operatorCallsign; }
            set { _operatorCallsign = value; }
        }

        /// <summary>
        /// OperatorAddressLine1
        /// </summary>
        public string OperatorAddressLine1
        {
            get { return _operatorAddressLine1; }
            set { _operatorAddressLine1 = value; }
        }

        /// <summary>
        /// OperatorAddressLine2
        /// </summary>
        public string OperatorAddressLine2
        {
            get { return _operatorAddressLine2; }
            set { _operatorAddressLine2 = value; }
        }

        /// <summary>
        /// OperatorAddressCity
        /// </summary>
        public string OperatorAddressCity
        {
            get { return _operatorAddressCity; }
            set { _operatorAddressCity = value; }
        }

        /// <summary>
        /// OperatorAddressState
        /// </summary>
        public string OperatorAddressState
        {
            get { return _operatorAddressState; }
            set { _operatorAddressState = value; }
        }

        /// <summary>
        /// OperatorAddressZip
        /// </summary>
        public string OperatorAddressZip
        {
            get { return _operatorAddressZip; }
            set { _operatorAddressZip = value; }
        }

        /// <summary>
        /// OperatorLatitude
        /// </summary>
        public double OperatorLatitude
        {
            get { return _operatorLatitude; }
            set { _operatorLatitude = value; }
        }

        /// <summary>
        /// OperatorLongitude
        /// </summary>
        public double OperatorLongitude
        {
            get { return _operatorLongitude; }
            set { _operatorLongitude = value; }
        }

        /// <summary>
        /// OperatorNotes
        /// </summary>
        public string OperatorNotes
        {
            get { return _operatorNotes; }
            set { _operatorNotes = value; }
        }

        /// <summary>
        /// OperatorStationDefaultRadio
        /// </summary>
        public string OperatorStationDefaultRadio
        {
            get { return _operatorStationDefaultRadio; }
            set { _operatorStationDefaultRadio = value; }
        }

        /// <summary>
        /// OperatorStationDefaultPower
        /// </summary>
        public string OperatorStationDefaultPower
        {
            get { return _operatorStationDefaultPower; }
            set { _operatorStationDefaultPower = value; }
        }

        /// <summary>
        /// OperatorAntenna
        /// </summary>
        public string OperatorAntenna
        {
            get { return _operatorAntenna; }
            set { _operatorAntenna = value; }
        }
        #endregion

        /// <summary>
        /// Sets the text fields to empty strings so they read as "" rather than null after
        /// construction. The email address and OperationResult stay null, NewRecord stays false,
        /// and the coordinates are 0.0.
        /// </summary>
        public Operator()
        {
            _operatorFirstName = string.Empty;
            _operatorMiddleInitial = string.Empty;
            _operatorLastName = string.Empty;
            _operatorCallsign = string.Empty;
            _operatorAddressLine1 = string.Empty;
            _operatorAddressLine2 = string.Empty;
            _operatorPOBox = string.Empty;
            _operatorAddressCity = string.Empty;
            _operatorAddressState = string.Empty;
            _operatorAddressZip = string.Empty;
            _operatorLatitude = 0.0;
            _operatorLongitude = 0.0;
            _operatorNotes = string.Empty;
            _operatorStationDefaultRadio = string.Empty;
            _operatorStationDefaultPower = string.Empty;
            _operatorAntenna = string.Empty;
            _operatorClass = string.Empty;
            _operatorSuffix = string.Empty;
            
        }

        /// <summary>
        /// Looks up a callsign through Utilities.GetAddressFromWebService and copies the result
        /// into this object. It returns true only when the lookup gives an empty return code and
        /// nothing throws.
        /// </summary>
        public bool GetAddressFromWebService(string callSign)
        {
            bool operationSuccess;

            operationSuccess = true;

            try
            {

                Utilities.PersonAddress addr = Utilities.GetAddressFromWebService(callSign);

                // Ok if no retCode - successful lookup
                if (addr.retCode.Equals(string.Empty))
                {
                    // Copies only the name and address fields; the callsign, coordinates, notes,
                    // station defaults and email keep whatever values they already had.
                    this.OperatorFirstName = addr.FirstName;
                    this.OperatorMiddleInitial = addr.MiddleInitial;
                    this.OperatorLastName = addr.LastName;
                    this.OperatorSuffix = addr.Suffix;
                    this.OperatorAddressLine1 = addr.AddressLine1;
                    this.OperatorAddressLine2 = addr.AddressLine2;
                    this.OperatorPOBox = addr.POBox;
                    this.OperatorAddressCity = addr.AddressCity;
                    this.OperatorAddressState = addr.AddressState;
                    this.OperatorAddressZip = addr.AddressZip;
                    this.OperationResult = string.Empty;
                }
                // Error in lookup
                else
                {
                    // On a non-empty return code no fields are copied, so the object keeps its
                    // earlier values and the code is exposed through OperationResult.
                    operationSuccess = false;
                    this.OperationResult = addr.retCode;
                }
            }

            catch (Exception ex)
            {
                // An exception here sets no OperationResult; the caller sees only the false
                // return, and the details go to Utilities.ProcessError.
                operationSuccess = false;
                Utilities.ProcessError(ex, "GetAddressFromWebService()");
            }

            return operationSuccess;
        }

        /// <summary>
        /// Geocodes the current address properties through Utilities.GetLatLongFromYahoo. It
        /// returns true when the return code is empty, and on success it writes only the two
        /// coordinate properties.
        /// </summary>
        public bool GetLatLongFromYahoo()
        {
            bool operationSuccess;

            operationSuccess = true;

            try
            {

                // Passes only AddressLine1, city, state and zip. AddressLine2 and the PO box are
                // not part of the query, so an address held only in those fields gives the lookup
                // just city, state and zip.
                Utilities.LatLong latlong = Utilities.GetLatLongFromYahoo(this.OperatorAddressLine1,
                    this.OperatorAddressCity, this.OperatorAddressState, this.OperatorAddressZip);

                if (latlong.retCode.Equals(string.Empty))
                {
                    this.OperatorLatitude = latlong.Latitude;
                    this.OperatorLongitude = latlong.Longitude;
                }
                else
                {
                    // The coordinates keep their previous values (0.0 on a new object) when the
                    // lookup reports a code.
                    operationSuccess = false;
                    this.OperationResult = latlong.retCode;
                }
            }

            catch (Exception ex)
            {
                operationSuccess = false;
                Utilities.ProcessError(ex, "GetLatLongFromYahoo()");
            }

            return operationSuccess;
        }

        /// <summary>
        /// Reads the Operator table into this object's properties. It returns true when at least
        /// one row was read and false for an empty table or any exception.
        /// </summary>
        public bool GetOperatorInformation()
        {
            // Starts false so that a query with no rows, where the loop body never runs, reports
            // failure and leaves every property untouched.
            bool operationSuccess = false;
            
            try
            {
                string conn = System.Configuration.ConfigurationManager.ConnectionStrings[
                "BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
                System.Data.OleDb.OleDbConnection dbInfo = new System.Data.OleDb.OleDbConnection(conn);

                // The query has no filter, so every row in the table is returned.
                System.Data.OleDb.OleDbCommand dbCommand = new System.Data.OleDb.OleDbCommand("Select * From Operator", dbInfo);

                dbInfo.Open();

                System.Data.OleDb.OleDbDataReader operatorDataReader = dbCommand.ExecuteReader();
                // Each row overwrites every property it maps, so with several rows the object ends
                // up holding the values from the last row read. For example, with two rows A and
                // B, the callsign ends as B's.
                while (operatorDataReader.Read())
                {
                    // Each text column goes through ToString, so a database null arrives as an
                    // empty string rather than null.
                    OperatorCallsign = operatorDataReader["OperatorCallsign"].ToString();
                    OperatorFirstName = operatorDataReader["OperatorFirstName"].ToString();
                    OperatorMiddleInitial = operatorDataReader["OperatorMiddleInitial"].ToString();
                    OperatorLastName = operatorDataReader["OperatorLastName"].ToString();
                    OperatorAddressLine1 = operatorDataReader["OperatorAddressLine1"].ToString();
                    OperatorAddressLine2 = operatorDataReader["OperatorAddressLine2"].ToString();
                    // The property and column names differ here: the city, state and zip
                    // properties map to the OperatorCity, OperatorState and OperatorZip columns.
                    // The same mapping is used in both SQL statements of WriteOperatorToDatabase.
                    OperatorAddressCity = operatorDataReader["OperatorCity"].ToString();
                    OperatorAddressState = operatorDataReader["OperatorState"].ToString();
                    OperatorAddressZip = operatorDataReader["OperatorZip"].ToString();
                    OperatorLatitude = Convert.ToDouble(operatorDataReader["OperatorLatitude"]);
                    OperatorLongitude = Convert.ToDouble(operatorDataReader["OperatorLongitude"]);
                    OperatorNotes = operatorDataReader["OperatorNotes"].ToString();
                    OperatorStationDefaultRadio = operatorDataReader["OperatorStationDefaultRadio"].ToString();
                    OperatorStationDefaultPower = operatorDataReader["OperatorStationDefaultPower"].ToString();
                    // The OperatorAntenna property is stored in the OperatorStationAntenna column,
                    // and the write path uses the same pairing.
                    OperatorAntenna = operatorDataReader["OperatorStationAntenna"].ToString();
                    OperatorSuffix = operatorDataReader["OperatorSuffix"].ToString();
                    OperatorPOBox = operatorDataReader["OperatorPOBox"].ToString();
                    OperatorEmailAddress = operatorDataReader["OperatorEmailAddress"].ToString();
                    operationSuccess = true;
                }

                dbInfo.Close();

            }

            catch (Exception ex)
            {
                Utilities.ProcessError(ex, "GetOperatorInformation()");
            }

            return operationSuccess;
        }

        /// <summary>
        /// Inserts a new row when NewRecord is true, otherwise updates the existing row. Returns
        /// false when it fails; a failure of the command puts its message into OperationResult.
        /// </summary>
        public bool WriteOperatorToDatabase()
        {
            // The outer try catches failures that happen before the command runs, such as reading
            // the connection string or building the connection. The inner try handles errors from
            // the command itself, so the two kinds are reported differently.
            try
            {
                // Based on update of add
                StringBuilder operatorSqlCommand = new StringBuilder();

                // ConnectionStrings returns null for an unknown name, so a missing entry makes
                // ToString throw here, and that lands in the outer catch.
                string conn = System.Configuration.ConfigurationManager.ConnectionStrings[
                "BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
                System.Data.OleDb.OleDbConnection dbInfo = new System.Data.OleDb.OleDbConnection(conn);
       
                
                // Only the SQL text depends on NewRecord; both branches share one parameter list,
                // so each must use exactly eighteen placeholders in the same column order.
                if (this.NewRecord == true)
                {
                    operatorSqlCommand.Append("INSERT INTO [Operator] ([OperatorCallsign], [OperatorFirstName], [OperatorMiddleInitial], ");
                    operatorSqlCommand.Append("[OperatorLastName], [OperatorAddressLine1], [OperatorAddressLine2], [OperatorCity], [OperatorState], ");
                    operatorSqlCommand.Append("[OperatorZip], [OperatorLatitude], [OperatorLongitude], [OperatorNotes], [OperatorStationDefaultRadio], ");
                    operatorSqlCommand.Append("[OperatorStationDefaultPower], [OperatorStationAntenna], [OperatorEmailAddress], [OperatorSuffix], [OperatorPOBox]) ");
                    operatorSqlCommand.Append(" VALUES (");
                    // The eighteen placeholders are positional: OLE DB binds "?" by the order of
                    // Parameters.Add calls, not by name. The column lists here and in the UPDATE
                    // must keep the same order as the AddWithValue calls below, or values land in
                    // the wrong columns.
                    operatorSqlCommand.Append("?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?");
                    operatorSqlCommand.Append(")");
                    
                }
                else
                {
                    // The SET list repeats the INSERT column order one to one. A column added to
                    // one statement must be added at the same position in the other and in the
                    // AddWithValue list.
                    operatorSqlCommand.Append("UPDATE [Operator] Set ");

                    operatorSqlCommand.Append("OperatorCallsign = ?");
                    operatorSqlCommand.Append(", OperatorFirstName = ?");
                    operatorSqlCommand.Append(", OperatorMiddleInitial = ?");
                    operatorSqlCommand.Append(", OperatorLastName = ?");
                    operatorSqlCommand.Append(", OperatorAddressLine1 = ?");
                    operatorSqlCommand.Append(", OperatorAddressLine2 = ?");
                    operatorSqlCommand.Append(", OperatorCity = ?");
                    operatorSqlCommand.Append(", OperatorState = ?");
                    operatorSqlCommand.Append(", OperatorZip = ?");
                    operatorSqlCommand.Append(", OperatorLatitude = ?");
                    operatorSqlCommand.Append(", OperatorLongitude = ?");
                    operatorSqlCommand.Append(", OperatorNotes = ?");
                    operatorSqlCommand.Append(", OperatorStationDefaultRadio = ?");
                    operatorSqlCommand.Append(", OperatorStationDefaultPower = ?");
                    operatorSqlCommand.Append(", OperatorStationAntenna = ?");
                    operatorSqlCommand.Append(", OperatorEmailAddress = ?");
                    operatorSqlCommand.Append(", OperatorSuffix = ?");
                    operatorSqlCommand.Append(", OperatorPOBox = ?");
               }

                // Wraps parameter setup, open, execute and close, so any database error becomes a
                // message in OperationResult instead of a call to Utilities.ProcessError.
                try
                {
                    System.Data.OleDb.OleDbCommand dbCommand = new System.Data.OleDb.OleDbCommand();
                    dbCommand.CommandType = System.Data.CommandType.Text;
                    dbCommand.Connection = dbInfo;
                    dbCommand.CommandText = operatorSqlCommand.ToString();
                    // Each text property is replaced by an empty string when null, so an unset
                    // value such as the email address is stored as empty text and never passed to
                    // the parameter as null.
                    dbCommand.Parameters.AddWithValue("OperatorCallsign", this.OperatorCallsign ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorFirstName", this.OperatorFirstName ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorMiddleInitial", this.OperatorMiddleInitial ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorLastName", this.OperatorLastName ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorAddressLine1", this.OperatorAddressLine1 ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorAddressLine2", this.OperatorAddressLine2 ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorCity", this.OperatorAddressCity ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorState", this.OperatorAddressState ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorZip", this.OperatorAddressZip ?? string.Empty);
                    // The coordinates are added as doubles with no substitution, so a new object
                    // writes 0.0 for both.
                    dbCommand.Parameters.AddWithValue("OperatorLatitude", this.OperatorLatitude);
                    dbCommand.Parameters.AddWithValue("OperatorLongitude", this.OperatorLongitude);
                    dbCommand.Parameters.AddWithValue("OperatorNotes", this.OperatorNotes ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorStationDefaultRadio", this.OperatorStationDefaultRadio ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorStationDefaultPower", this.OperatorStationDefaultPower ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorStationAntenna", this.OperatorAntenna ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorEmailAddress", this.OperatorEmailAddress ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorSuffix", this.OperatorSuffix ?? string.Empty);
                    dbCommand.Parameters.AddWithValue("OperatorPOBox", this.OperatorPOBox ?? string.Empty);
                    // The connection is opened only after the command is fully built and closed
                    // right after the single statement runs, so it is held open only for that one
                    // statement.
                    dbInfo.Open();
                    dbCommand.ExecuteNonQuery();
                    dbInfo.Close();
                }
                    

                catch (Exception ex)
                {
                    // Closes the connection that may have been opened before the failure, then
                    // records the provider's message with the method name as a prefix for the
                    // caller to show.
                    dbInfo.Close();
                    this.OperationResult = "Method: WriteOperatorToDatabase - Error: " + ex.Message.ToString();
                    return false;
                }
                    
                // Clearing OperationResult on success lets a caller check it without first
                // resetting text left by an earlier failed write.
                this.OperationResult = string.Empty;
                return true;
            }
            

            catch (Exception ex)
            {
                // Failures caught here report through Utilities.ProcessError only; OperationResult
                // keeps its earlier value.
                Utilities.ProcessError(ex, "WriteOperatorToDatabase");
            }

            // Reached only after the outer catch, because both successful and failed command paths
            // return inside the try.
            return false;
        }
    }
}
