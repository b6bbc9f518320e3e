/*
 * Holds one logged radio contact with its station's name, address and position, and moves that
 * data between online lookups and an OLE DB database. Utilities.GetAddressFromWebService fills the
 * name and address, and Utilities.GetLatLongFromYahoo then geocodes the address just filled. Both
 * lookups report an error through OperationResult and a false return. WriteContactToDB stores the
 * station before the contact because the contact row needs the station's key, and GetLastContact
 * reads the newest contact back. The public database methods open their own connections from one
 * configured connection string; GetStationID and BuildBandCommand work on the connection their
 * caller already opened.
 */
using System;
using System.Data.OleDb;

namespace BamLog
{
    /// <summary>
    /// The constructor gives every string field an empty value, so these read as null only after a
    /// caller assigns null.
    /// </summary>
    class Contact
    {
        #region Class Members

        private string _callSign;
        private string _namePrefix;
        private string _nameFirst;
        private string _nameMiddle;
        private string _nameLast;
        private string _nameSuffix;
        private string _addressLine1;
        private string _addressLine2;
        private string _addressCity;
        private string _addressState;
        private string _addressZip;
        private string _addressCountry;
        private string _addressPOBox;
        /// <summary>
        /// Latitude and longitude stay 0.0 until GetLatLongFromYahoo succeeds, and WriteContactToDB
        /// writes them as they are, so a station saved before a lookup gets 0,0.
        /// </summary>
        private double _latitude;
        private double _longitude;
        /// <summary>
        /// Starts at today's date with no time of day.
        /// </summary>
        private DateTime _lastContact;
        /// <summary>
        /// GetLastContact orders contacts by TimeEnd, so the stored end time decides which contact
        /// counts as the last one.
        /// </summary>
        private DateTime _timeStart;
        private DateTime _timeEnd;
        /// <summary>
        /// WriteContactToDB, GetLastContact and a successful address lookup clear this to empty.
        /// GetLatLongFromYahoo sets it only on failure, so an older message can remain after that
        /// method succeeds.
        /// </summary>
        private string _operationResult;
        /// <summary>
        /// Kept as decimal for storage; the band lookup converts it to double, so 14.074M is
        /// compared as 14.074.
        /// </summary>
        private decimal _frequency;
        private string _mode;
        private string _power;
        private string _sigReportSent;
        private string _sigReportRcvd;
        private string _comments;
        /// <summary>
        /// Written to Station.CountryID; GetLastContact reads the country name into AddressCountry
        /// and leaves this field unchanged.
        /// </summary>
        private int _countryID;
        private string _operatorClass;
        /// <summary>
        /// Only the update branch of WriteContactToDB writes the two card flags.
        /// </summary>
        private int _qslCardReceived;
        private int _qslCardSent;
        /// <summary>
        /// Selects the row in the QSL card update; the insert path and GetLastContact leave it as
        /// it is.
        /// </summary>
        private int _contactID;

        /// <summary>
        /// CallSign
        /// </summary>
        public string CallSign
        {
            get { return _callSign; }
            set { _callSign = value; }
        }

        /// <summary>
        /// NamePrefix
        /// </summary>
        public string NamePrefix
        {
            get { return _namePrefix; }
            set { _namePrefix = value; }
        }

        /// <summary>
        /// NameFirst
        /// </summary>
        public string NameFirst
        {
            get { return _nameFirst; }
            set { _nameFirst = value; }
        }

        /// <summary>
        /// NameMiddle
        /// </summary>
        public string NameMiddle
        {
            get { return _nameMiddle; }
            set { _nameMiddle = value; }
        }

        /// <summary>
        /// NameLast
        /// </summary>
        public string NameLast
        {
            get { return _nameLast; }
            set { _nameLast = value; }
        }

        /// <summary>
        /// NameSuffix
        /// </summary>
        public string NameSuffix
        {
            get { return _nameSuffix; }
            set { _nameSuffix = value; }
        }

        /// <summary>
        /// AddressLine1
        /// </summary>
        public string AddressLine1
        {
            get { return _addressLine1; }
            set { _addressLine1 = value; }
        }

        /// <summary>
        /// AddressLine2
        /// </summary>
        public string AddressLine2
        {
            get { return _addressLine2; }
            set { _addressLine2 = value; }
        }

        /// <summary>
        /// AddressCity
        /// </summary>
        public string AddressCity
        {
            get { return _addressCity; }
            set { _addressCity = value; }
        }

        /// <summary>
        /// AddressState
        /// </summary>
        public string AddressState
        {
            get { return _addressState; }
            set { _addressState = value; }
        }

        /// <summary>
        /// AddressZip
        /// </summary>
        public string AddressZip
        {
            get { return _addressZip; }
            set { _addressZip = value; }
        }

        /// <summary>
        /// AddressCountry, the country name
        /// </summary>
        public string AddressCountry
        {
            get { return _addressCountry; }
            set { _addressCountry = value; }
        }

        /// <summary>
        /// AddressPOBox
        /// </summary>
        public string AddressPOBox
        {
            get { return _addressPOBox; }
            set { _addressPOBox = value; }
        }

        /// <summary>
        /// Latitude
        /// </summary>
        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>
        /// Longitude
        /// </summary>
        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>
        /// LastContact
        /// </summary>
        public DateTime LastContact
        {
            get { return _lastContact; }
            set { _lastContact = value; }
        }

        /// <summary>
        /// TimeStart (UTC)
        /// </summary>
        public DateTime TimeStart
        {
            get { return _timeStart; }
            set { _timeStart = value; }
        }

        /// <summary>
        /// TimeEnd (UTC)
        /// </summary>
        public DateTime TimeEnd
        {
            get { return _timeEnd; }
            set { _timeEnd = value; }
        }

        /// <summary>
        /// OperationResult, the error text of the last failed call
        /// </summary>
        public string OperationResult
        {
            get { return _operationResult; }
            set { _operationResult = value; }
        }

        /// <summary>
        /// Frequency in MHz
        /// </summary>
        public decimal Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        /// <summary>
        /// Mode
        /// </summary>
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// Power
        /// </summary>
        public string Power
        {
            get { return _power; }
            set { _power = value; }
        }

        /// <summary>
        /// SigReportSent
        /// </summary>
        public string SigReportSent
        {
            get { return _sigReportSent; }
            set { _sigReportSent = value; }
        }

        /// <summary>
        /// SigReportRcvd
        /// </summary>
        public string SigReportRcvd
        {
            get { return _sigReportRcvd; }
            set { _sigReportRcvd = value; }
        }

        /// <summary>
        /// Comments, stored as the contact's Notes
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// CountryID of the station
        /// </summary>
        public int CountryID
        {
            get { return _countryID; }
            set { _countryID = value; }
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
        /// QSLCardReceived, 1 when the station's card has come in
        /// </summary>
        public int QSLCardReceived
        {
            get { return _qslCardReceived; }
            set { _qslCardReceived = value; }
        }

        /// <summary>
        /// QSLCardSent, 1 when our card has gone out
        /// </summary>
        public int QSLCardSent
        {
            get { return _qslCardSent; }
            set { _qslCardSent = value; }
        }

        /// <summary>
        /// ContactID
        /// </summary>
        public int ContactID
        {
            get { return _contactID; }
            set { _contactID = value; }
        }
        #endregion

        /// <summary>
        /// Starts with the values frmLog.ResetContactObject gives between contacts: empty strings,
        /// zero coordinates and frequency, and the United States (CountryID 4).
        /// </summary>
        public Contact()
        {
            _callSign = string.Empty;
            _namePrefix = string.Empty;
            _nameFirst = string.Empty;
            _nameMiddle = string.Empty;
            _nameLast = string.Empty;
            _nameSuffix = string.Empty;
            _addressLine1 = string.Empty;
            _addressLine2 = string.Empty;
            _addressCity = string.Empty;
            _addressState = string.Empty;
            _addressZip = string.Empty;
            _addressCountry = string.Empty;
            _addressPOBox = string.Empty;
            _latitude = 0.0;
            _longitude = 0.0;
            // Today has no time of day, unlike TimeStart and TimeEnd, which take the current clock
            // time below.
            _lastContact = DateTime.Today;
            _operationResult = string.Empty;
            _frequency = 0.00M;
            _mode = string.Empty;
            _power = string.Empty;
            _sigReportSent = string.Empty;
            _sigReportRcvd = string.Empty;
            _comments = string.Empty;
            // The start and end times are read from the clock separately, so they can differ by a
            // few ticks.
            _timeStart = DateTime.Now;
            _timeEnd = DateTime.Now;
            _countryID = 4;
            _operatorClass = string.Empty;
            _qslCardReceived = 0;
            _qslCardSent = 0;
            _contactID = 0;
        }

        /// <summary>
        /// Fills name and address fields from the online callsign lookup. Returns false when the
        /// lookup reports an error.
        /// </summary>
        public bool GetAddressFromWebService(string callSign)
        {
            bool operationSuccess;

            // Becomes false only when the lookup returns error text; an exception goes to
            // Utilities.ProcessError and leaves it true.
            operationSuccess = true;

            try
            {
                // The returned record carries its own error text in retCode, and an empty retCode
                // marks success.
                Utilities.PersonAddress addr = Utilities.GetAddressFromWebService(callSign);

                // Ok if no retCode - successful lookup
                if (addr.retCode.Equals(string.Empty))
                {
                    // On success each of these fields is overwritten, even with empty values the
                    // lookup returns; NamePrefix, AddressCountry and the coordinates are not
                    // touched.
                    this.NameFirst = addr.FirstName;
                    this.NameMiddle = addr.MiddleInitial;
                    this.NameLast = addr.LastName;
                    this.NameSuffix = addr.Suffix;
                    this.AddressLine1 = addr.AddressLine1;
                    this.AddressLine2 = addr.AddressLine2;
                    this.AddressPOBox = addr.POBox;
                    this.AddressCity = addr.AddressCity;
                    this.AddressState = addr.AddressState;
                    this.AddressZip = addr.AddressZip;
                    this.OperationResult = string.Empty;
                }
                // Error in lookup
                else
                {
                    operationSuccess = false;
                    // On this path the name and address keep their earlier values.
                    this.OperationResult = addr.retCode;
                }
            }

            catch (Exception ex)
            {
                Utilities.ProcessError(ex, "GetAddressFromWebService()");
            }

            return operationSuccess;
        }

        /// <summary>
        /// Looks up coordinates for the current street line, city, state and zip.
        /// </summary>
        public bool GetLatLongFromYahoo()
        {
            bool operationSuccess;

            operationSuccess = true;

            try
            {
                // Only the first street line goes to the geocoder; AddressLine2 and the PO box are
                // left out, so the address should already be filled, for example by
                // GetAddressFromWebService.
                Utilities.LatLong latlong = Utilities.GetLatLongFromYahoo(this.AddressLine1,
                    this.AddressCity, this.AddressState, this.AddressZip);

                // Coordinates change only on success; a failure leaves the previous Latitude and
                // Longitude, which are 0.0 after construction.
                if (latlong.retCode.Equals(string.Empty))
                {
                    this.Latitude = latlong.Latitude;
                    this.Longitude = latlong.Longitude;
                }
                else
                {
                    operationSuccess = false;
                    this.OperationResult = latlong.retCode;
                }
            }

            catch (Exception ex)
            {
                Utilities.ProcessError(ex, "GetLatLongFromYahoo()");
            }

            return operationSuccess;
        }

        /// <summary>
        /// Returns the name of the band that holds the frequency (MHz), or the name of band 0
        /// ("Out of Band") when no band holds it.
        /// </summary>
        public string GetBandFromFrequency(double frequency)
        {
            // Stays empty when the query throws or returns no row; if Bands holds a BandID 0 row,
            // that row matches any frequency.
            string band = string.Empty;

            try
            {
                OleDbConnection dbInfo = new OleDbConnection(GetConnectionString());
                // The command is built before Open because an OLE DB command needs an open
                // connection only when it runs.
                OleDbCommand dbCommand = BuildBandCommand(dbInfo, frequency);

                dbInfo.Open();
                OleDbDataReader dr = dbCommand.ExecuteReader();
                // TOP 1 returns at most one row, so a single Read is enough.
                if (dr.Read())
                {
                    band = dr["BandName"].ToString();
                }
                dbInfo.Close();
            }

            catch (Exception ex)
            {
                Utilities.ProcessError(ex, "GetBandFromFrequency()");
            }

            return band;
        }

        /// <summary>
        /// With newContact true, writes the station (inserted when its callsign is new, else
        /// updated) and then inserts the contact. With newContact false, updates only the QSL card
        /// flags of the contact with ContactID. Returns false with the error in OperationResult
        /// when the database refuses.
        /// </summary>
        public bool WriteContactToDB(bool newContact)
        {
            // Created outside the try so the catch block can close it.
            OleDbConnection dbInfo = new OleDbConnection(GetConnectionString());

            try
            {
                dbInfo.Open();
                OleDbCommand dbCommand;

                if (newContact)
                {
                    // Looked up first to choose between inserting a new station and updating the
                    // one that already has this callsign.
                    object stationID = GetStationID(dbInfo);

                    if (stationID == null)
                    {
                        // OLE DB binds the ? markers by position, not by name, so the parameters
                        // below must be added in the column order written here.
                        dbCommand = new OleDbCommand("INSERT INTO Station (FirstName, MiddleInitial, LastName, AddressLine1, AddressLine2, "
                            + "AddressCity, AddressState, AddressZip, CountryID, Latitude, Longitude, Callsign) "
                            + "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", dbInfo);
                    }
                    else
                    {
                        // Callsign comes last here so that it binds to the WHERE clause, which
                        // lets the insert and the update share one parameter list.
                        dbCommand = new OleDbCommand("UPDATE Station Set FirstName = ?, MiddleInitial = ?, LastName = ?, AddressLine1 = ?, "
                            + "AddressLine2 = ?, AddressCity = ?, AddressState = ?, AddressZip = ?, CountryID = ?, Latitude = ?, Longitude = ? "
                            + "WHERE Callsign = ?", dbInfo);
                    }
                    // The insert and the update take the same values in the same order.
                    dbCommand.Parameters.AddWithValue("FirstName", this.NameFirst);
                    dbCommand.Parameters.AddWithValue("MiddleInitial", this.NameMiddle);
                    dbCommand.Parameters.AddWithValue("LastName", this.NameLast);
                    dbCommand.Parameters.AddWithValue("AddressLine1", this.AddressLine1);
                    dbCommand.Parameters.AddWithValue("AddressLine2", this.AddressLine2);
                    dbCommand.Parameters.AddWithValue("AddressCity", this.AddressCity);
                    dbCommand.Parameters.AddWithValue("AddressState", this.AddressState);
                    dbCommand.Parameters.AddWithValue("AddressZip", this.AddressZip);
                    dbCommand.Parameters.AddWithValue("CountryID", this.CountryID);
                    dbCommand.Parameters.AddWithValue("Latitude", this.Latitude);
                    dbCommand.Parameters.AddWithValue("Longitude", this.Longitude);
                    dbCommand.Parameters.AddWithValue("Callsign", this.CallSign);
                    dbCommand.ExecuteNonQuery();

                    // A fresh insert has no key in hand yet, so the station is read back by
                    // callsign to get the key the database assigned.
                    if (stationID == null)
                    {
                        stationID = GetStationID(dbInfo);
                    }

                    // Runs on the same open connection, with the frequency converted from decimal
                    // to double for the range test; when no band range holds it, the BandID 0 row
                    // is the match.
                    OleDbDataReader band = BuildBandCommand(dbInfo, Convert.ToDouble(this.Frequency)).ExecuteReader();
                    band.Read();

                    dbCommand = new OleDbCommand("INSERT INTO Contact (StationID, Frequency, BandID, Mode, Power, SigReportSent, "
                        + "SigReportReceived, TimeStart, TimeEnd, Notes) "
                        + "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", dbInfo);
                    // Holds either the key found before the station write or the one read back
                    // after the insert.
                    dbCommand.Parameters.AddWithValue("StationID", stationID);
                    dbCommand.Parameters.AddWithValue("Frequency", this.Frequency);
                    dbCommand.Parameters.AddWithValue("BandID", band["BandID"]);
                    dbCommand.Parameters.AddWithValue("Mode", this.Mode);
                    dbCommand.Parameters.AddWithValue("Power", this.Power);
                    dbCommand.Parameters.AddWithValue("SigReportSent", this.SigReportSent);
                    dbCommand.Parameters.AddWithValue("SigReportReceived", this.SigReportRcvd);
                    // The times are stored exactly as the properties hold them, with no conversion
                    // between local time and UTC.
                    dbCommand.Parameters.AddWithValue("TimeStart", this.TimeStart);
                    dbCommand.Parameters.AddWithValue("TimeEnd", this.TimeEnd);
                    dbCommand.Parameters.AddWithValue("Notes", this.Comments);
                    dbCommand.ExecuteNonQuery();
                }
                else
                {
                    // Only the two card flags change; the property QSLCardSent goes to the column
                    // QSOCardSent. The parameters again bind by position: sent, then received,
                    // then the ID.
                    dbCommand = new OleDbCommand("UPDATE Contact Set QSOCardSent = ?, QSOCardReceived = ? WHERE ContactID = ?", dbInfo);
                    dbCommand.Parameters.AddWithValue("QSOCardSent", this.QSLCardSent);
                    dbCommand.Parameters.AddWithValue("QSOCardReceived", this.QSLCardReceived);
                    dbCommand.Parameters.AddWithValue("ContactID", this.ContactID);
                    dbCommand.ExecuteNonQuery();
                }

                // Reached only when every statement succeeded. The station write and the contact
                // insert are not in a transaction, so an error in the contact insert leaves the
                // station row written.
                dbInfo.Close();
            }

            catch (Exception ex)
            {
                dbInfo.Close();
                // The message goes to OperationResult rather than Utilities.ProcessError, so the
                // caller decides how to show it.
                this.OperationResult = "Method: WriteContactToDB - Error: " + ex.Message.ToString();
                return false;
            }

            // A success clears any message left from an earlier failure.
            this.OperationResult = string.Empty;
            return true;
        }

        /// <summary>
        /// Loads the most recently logged contact (latest TimeEnd, then latest ContactID) with its
        /// station's name, address and country. Returns true with an empty CallSign when nothing is
        /// logged yet.
        /// </summary>
        public bool GetLastContact()
        {
            OleDbConnection dbInfo = new OleDbConnection(GetConnectionString());

            try
            {
                // The LEFT JOIN keeps a contact whose station has no matching country row, and its
                // CountryName then reads as an empty string. ContactID DESC breaks ties: when two
                // contacts end at the same time, the one with the larger ContactID is returned.
                OleDbCommand dbCommand = new OleDbCommand("SELECT TOP 1 Station.Callsign, Station.FirstName, Station.MiddleInitial, "
                    + "Station.LastName, Station.AddressLine1, Station.AddressLine2, Station.AddressCity, Station.AddressState, "
                    + "Station.AddressZip, Countries.CountryName, Contact.TimeStart, Contact.TimeEnd, Contact.Frequency, Contact.Mode "
                    + "FROM (Contact INNER JOIN Station ON Contact.StationID=Station.StationID) "
                    + "LEFT JOIN Countries ON Station.CountryID=Countries.CountryID "
                    + "ORDER BY Contact.TimeEnd DESC, Contact.ContactID DESC", dbInfo);

                dbInfo.Open();
                OleDbDataReader dr = dbCommand.ExecuteReader();

                if (dr.Read())
                {
                    // Only the selected fields are replaced; power, signal reports, comments, IDs
                    // and QSL flags keep whatever values the object held before.
                    CallSign = dr["Callsign"].ToString();
                    NameFirst = dr["FirstName"].ToString();
                    NameMiddle = dr["MiddleInitial"].ToString();
                    NameLast = dr["LastName"].ToString();
                    AddressLine1 = dr["AddressLine1"].ToString();
                    AddressLine2 = dr["AddressLine2"].ToString();
                    AddressCity = dr["AddressCity"].ToString();
                    AddressState = dr["AddressState"].ToString();
                    AddressZip = dr["AddressZip"].ToString();
                    AddressCountry = dr["CountryName"].ToString();
                    // Convert.ToDateTime and Convert.ToDecimal throw on a null column value, which
                    // lands in the catch block and makes the method return false.
                    TimeStart = Convert.ToDateTime(dr["TimeStart"]);
                    TimeEnd = Convert.ToDateTime(dr["TimeEnd"]);
                    Frequency = Convert.ToDecimal(dr["Frequency"]);
                    Mode = dr["Mode"].ToString();
                }
                else
                {
                    // An empty log is not treated as an error. CallSign is cleared to signal it,
                    // and every other field keeps its value.
                    CallSign = string.Empty;
                }

                dbInfo.Close();
            }

            catch (Exception ex)
            {
                dbInfo.Close();
                this.OperationResult = "Method: GetLastContact - Error: " + ex.Message.ToString();
                return false;
            }

            this.OperationResult = string.Empty;
            return true;
        }

        /// <summary>
        /// The StationID of the station with this contact's callsign, or null when there is none.
        /// </summary>
        private object GetStationID(OleDbConnection dbInfo)
        {
            // Runs on the caller's connection, which must already be open.
            OleDbCommand dbCommand = new OleDbCommand("Select StationID From Station Where Callsign = ?", dbInfo);
            dbCommand.Parameters.AddWithValue("Callsign", this.CallSign);
            OleDbDataReader dr = dbCommand.ExecuteReader();
            // Returns the first matching row's value. A missing station gives null rather than
            // DBNull, and null is what WriteContactToDB tests for.
            return dr.Read() ? dr["StationID"] : null;
        }

        /// <summary>
        /// Selects BandID and BandName of the band that holds the frequency. Band 0 ("Out of
        /// Band") also matches and sorts last, so it is the answer only when no band holds it.
        /// </summary>
        private static OleDbCommand BuildBandCommand(OleDbConnection dbInfo, double frequency)
        {
            // For 7.1 MHz, a band with the range 7.0 to 7.3 and band 0 both match; ORDER BY BandID
            // DESC puts the larger ID first, so TOP 1 picks the real band. This requires every
            // real band to have an ID above 0; if ranges overlap, the highest matching ID wins.
            OleDbCommand dbCommand = new OleDbCommand("SELECT TOP 1 BandID, BandName FROM Bands "
                + "WHERE (LowerFrequency <= ? AND UpperFrequency >= ?) OR BandID = 0 ORDER BY BandID DESC", dbInfo);
            // The same value is added twice because each ? binds on its own, first to
            // LowerFrequency <= ? and then to UpperFrequency >= ?; both bounds are inclusive.
            dbCommand.Parameters.AddWithValue("LowerFrequency", frequency);
            dbCommand.Parameters.AddWithValue("UpperFrequency", frequency);
            return dbCommand;
        }

        /// <summary>
        /// Reads the named connection string from the application configuration on every call. A
        /// missing entry makes the indexer return null, and ToString then throws.
        /// </summary>
        private static string GetConnectionString()
        {
            return System.Configuration.ConfigurationManager.ConnectionStrings[
                "BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
        }
    }
}
