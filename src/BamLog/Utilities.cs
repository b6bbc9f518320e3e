namespace BamLog
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    using ICSharpCode.SharpZipLib.Checksums;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// Utilities for BAMLog
    /// </summary>
    internal class Utilities
    {
        #region Error Handling

        /// <summary>
        /// Process the application's error
        /// </summary>
        /// <param name="ex">Exception that occurred</param>
        /// <param name="methodName">Method that generated the error</param>
        public static void ProcessError(Exception ex, string methodName)
        {
            string msg = "An error has occured in the application.  The error is application related and will not impact the data in your log." + Environment.NewLine + Environment.NewLine;
            msg += "Would you like to automatically report this error?" + Environment.NewLine + Environment.NewLine;
            msg += "(Note: The error report will contain detailed information about the error only along with your log data file.";
            msg += "Your information will be used only for resolution of the issue.)";
            DialogResult result = MessageBox.Show(msg, "Application Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            // Any result other than Yes or No shows nothing, though with YesNo buttons only these
            // two can come back.
            if (result == DialogResult.Yes)
            {
                SendErrorMessage(ex, methodName);
            }
            else if (result == DialogResult.No)
            {
                msg = "Please restart the application.";
                MessageBox.Show(msg, "Restart Required", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
        
        /// <summary>
        /// Assembles all data required for an error message, calls the email generator function and the FTP function to send the message.
        /// </summary>
        /// <param name="ex">Exception that occurred.</param>
        /// <param name="methodName">Name of the method that had the error.</param>
        private static void SendErrorMessage(Exception ex, string methodName)
        {
            Operator op = new Operator();            
            op.GetOperatorInformation();
            
            // The zip is built before the email so its path can be handed to the mail sender. The
            // email is sent whether or not the upload worked, and sendResult tells the sender
            // which case applies.
            string zipFile = CreateZipFile(op);
            Utilities.ErrorMessageEmail email = CreateEmailMessage(ex, methodName);
            bool sendResult = SendErrorFileViaFTP(zipFile);

            // File is uploaded, delete the file.
            if (sendResult == true)
            {
                File.Delete(zipFile);
            }
            else
            {
                // Send failed, tell the user to email the file manually and send email.
                string msg = "Error sending data file.";
                msg += Environment.NewLine;
                msg += "Please attach the file " + zipFile + " to an email and send it to ErrorReporting@errorreports.example.";
                MessageBox.Show(msg, "Error Sending Report", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // The zip is deleted only after the email step, because the mail sender receives the
            // zip path. When the upload failed it stays, for the user to attach.
            SendTheMessage(zipFile, email.EmailAddress, email.ErrorMessage, sendResult);            
            if (sendResult == true)
            {
                File.Delete(zipFile);
            }
        }

        /// <summary>
        /// Sends the email about the error condition that occurred.
        /// </summary>
        /// <param name="zipFile">Zipped data file and log file to be attached</param>
        /// <param name="senderEmailAddress">Email address of the sender</param>
        /// <param name="errorMessage">Error message to be send to the development team.</param>
        private static void SendTheMessage(string zipFile, string senderEmailAddress, string errorMessage, bool sendResult)
        {
            ApplicationUtilities au = new ApplicationUtilities();
            au.SendErrorEmail(senderEmailAddress, errorMessage, sendResult, zipFile);
        }

        /// <summary>
        /// Sends the data and log files via an FTP connection to an FTP production server.
        /// </summary>
        /// <param name="zipFile">FileName of the zip file that should be sent via FTP.</param>
        /// <returns></returns>
        private static bool SendErrorFileViaFTP(string zipFile)
        {
            // Create connection and credentials for ftp server.
            FileInfo fi = new FileInfo(zipFile);            
            // The remote file name is the local zip name, which carries the callsign and
            // timestamp. This keeps uploads from different reports apart.
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + "ftp.errorreports.example/" + fi.Name));
            // The account is read from the application's configuration file, not built into the program.
            req.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["ErrorReportFtpUser"], ConfigurationManager.AppSettings["ErrorReportFtpPassword"]);
            
            // Setup data direction and whether the connection should stay open.
            req.KeepAlive = false;
            req.Method = WebRequestMethods.Ftp.UploadFile;
            // Binary mode keeps the zip bytes unaltered during transfer.
            req.UseBinary = true;
            // The length is declared up front from the file size, so the bytes written must match
            // it.
            req.ContentLength = fi.Length;

            // Buffer size and byte storage
            int bufferSize = 2048;
            byte[] data = new byte[bufferSize];
            int bytesRead;

            // Open the data file and send it to the FTP server.
            FileStream fs = fi.OpenRead();
            try
            {
                using (Stream stream = req.GetRequestStream())
                {
                    // The file is copied in 2048-byte chunks. A Read result of 0 marks end of file.
                    bytesRead = fs.Read(data, 0, bufferSize);
                    while (bytesRead != 0)
                    {
                        stream.Write(data, 0, bytesRead);
                        bytesRead = fs.Read(data, 0, bufferSize);
                    }
                    stream.Close();
                }
                fs.Close();
            }
            catch (Exception)
            {
                // Any failure in opening or writing the request stream is reported as false, and
                // the caller then falls back to asking for a manual email. The zip is closed so
                // that the user can attach it.
                fs.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the email message to send to the development team.
        /// </summary>
        /// <param name="ex">Exception that occurred.</param>
        /// <param name="methodName">Name of the method that had the error.</param>
        /// <returns></returns>
        private static Utilities.ErrorMessageEmail CreateEmailMessage(Exception ex, string methodName)
        {
            Utilities.ErrorMessageEmail email = new ErrorMessageEmail();
            
            Operator op = new Operator();
            op.GetOperatorInformation();

            // Build the email body from the exception and operator details
            string messageStr = ex.Message == null ? string.Empty : ex.Message.ToString();
            string innerStr = ex.InnerException == null ? string.Empty : ex.InnerException.Message.ToString();
            string stackStr = ex.StackTrace == null ? string.Empty : ex.StackTrace.ToString();

            // The body is HTML, so lines are separated with br tags rather than newlines.
            string errorMessage = "The following error report has been submitted by " + op.OperatorCallsign + "(" + op.OperatorFirstName + " " + op.OperatorLastName + ")<br />";
            errorMessage += "The following exception occured in the " + methodName + " method.<br/><br/>";
            errorMessage += "Message: " + messageStr + "<br/>";
            errorMessage += "Inner Exception: " + innerStr + "<br/>";
            errorMessage += "Stack: " + stackStr + "<br/>";

            email.EmailAddress = op.OperatorEmailAddress;
            email.ErrorMessage = errorMessage;

            return email;
        }

        ///	<summary>
        ///	Creates a Zip archive file containing the log file 
        ///	as well as the database file.
        /// </summary>
        /// <param name="theOp">Operator data containing callsign to include in zip filename.</param>
        /// <returns>File name of the created zip archive.</returns>
        private static string CreateZipFile(Operator theOp)
        {
            // Gather date and file info
            DateTime currentDateTime = DateTime.Now;
            // The local date and time text loses its slashes, spaces and colons so it can sit in a
            // file name. The resulting format depends on the current culture.
            string dt = NormalizeDate(currentDateTime.ToString());
            Crc32 crc = new Crc32();

            // All paths hang off the current working directory, so the log, the database and the
            // zip must live there.
            string filePath = System.Environment.CurrentDirectory + @"\BamLogErr_" + theOp.OperatorCallsign + "_" + dt + ".zip";
            string logFile = Environment.CurrentDirectory + @"\" + "BamLog.log";
            string dbFile = Environment.CurrentDirectory + @"\" + "loggedData.accdb";

            // Zip up the files
            ZipOutputStream zipOut = new ZipOutputStream(File.Create(filePath));
            // Level 9 is the highest compression, which suits a one-off report upload.
            zipOut.SetLevel(9);

            // Read in log file bytes
            FileStream logFS = File.OpenRead(logFile);
            byte[] bytesLog = new byte[logFS.Length];
            // The whole file is read into memory in one call, so memory use grows with the log and
            // database size.
            logFS.Read(bytesLog, 0, bytesLog.Length);

            // Update log file info
            ZipEntry entryLog = new ZipEntry(ZipEntry.CleanName(logFile));
            entryLog.DateTime = DateTime.Now;
            entryLog.Size = logFS.Length;
            logFS.Close();

            // The CRC is reset before each entry so the checksum covers only that entry's bytes.
            crc.Reset();
            crc.Update(bytesLog);
            entryLog.Crc = crc.Value;

            // Add
            zipOut.PutNextEntry(entryLog);
            zipOut.Write(bytesLog, 0, bytesLog.Length);

            // Read in database file bytes
            FileStream dbFS = File.OpenRead(dbFile);
            byte[] bytesDb = new byte[dbFS.Length];
            dbFS.Read(bytesDb, 0, bytesDb.Length);

            // Update database file info
            ZipEntry entryDb = new ZipEntry(ZipEntry.CleanName(dbFile));
            entryDb.DateTime = DateTime.Now;
            entryDb.Size = dbFS.Length;
            dbFS.Close();

            crc.Reset();
            crc.Update(bytesDb);

            // Add
            zipOut.PutNextEntry(entryDb);
            zipOut.Write(bytesDb, 0, bytesDb.Length);

            // Finish writes the zip central directory. Without it the archive cannot be opened.
            zipOut.Finish();
            zipOut.Close();

            return filePath;            
        }

        /// <summary>
        /// Removes slashes, spaces and colons from date values.
        /// </summary>
        /// <param name="current">Current date</param>
        /// <returns>Formatted current date</returns>
        private static string NormalizeDate(string current)
        {
            // The result depends on the culture's date and time format. Other separators, such as
            // dots or dashes, pass through unchanged.
            string formattedDate = current.Replace("/", "");
            formattedDate = formattedDate.Replace(" ", "");
            formattedDate = formattedDate.Replace(":", "");
            return formattedDate;
        }
        #endregion

        #region Web Services

        /// <summary>
        /// Gets the address of the station based on the callsign using a web service call.
        /// </summary>
        /// <param name="callSign">Station callsign.</param>
        /// <returns>Address encapsulated in PersonAddress structure.</returns>
        public static PersonAddress GetAddressFromWebService(string callSign)
        {
            PersonAddress ret = new PersonAddress();
            bamcall bam = new bamcall();
            try
            {
                // The web service returns a DataSet, and only its first table is read. Columns are
                // taken by position, so a change in the service's column order shifts every field.
                DataSet addressObj = bam.GetAddressFromCallsign(callSign);

                DataTable t = addressObj.Tables[0];
                // With exactly one row, that row is used without checking column 16.
                if (t.Rows.Count == 1)
                {
                    DataRow dataRow = t.Rows[0];
                    ret.FirstName = dataRow[1].ToString();
                    ret.MiddleInitial = dataRow[2].ToString();
                    ret.LastName = dataRow[3].ToString();
                    ret.Suffix = dataRow[4].ToString();
                    ret.AddressLine1 = dataRow[6].ToString();
                    // The service row gives no second address line, so it is always empty.
                    ret.AddressLine2 = string.Empty;
                    ret.POBox = dataRow[10].ToString();
                    ret.AddressCity = dataRow[7].ToString();
                    ret.AddressState = dataRow[8].ToString();
                    ret.AddressZip = dataRow[9].ToString();
                    ret.retCode = string.Empty;
                }
                else if (t.Rows.Count > 1)
                {
                    DataRow dataRow;

                    // With several rows, the first row whose column 16 is non-blank wins. If no
                    // row qualifies, every field, including retCode, stays null rather than
                    // holding an error text.
                    for (int x = 0; x < t.Rows.Count; x++)
                    {
                        dataRow = t.Rows[x];
                        if (dataRow[16].ToString().Trim().Length > 0)
                        {
                            ret.FirstName = dataRow[1].ToString();
                            ret.MiddleInitial = dataRow[2].ToString();
                            ret.LastName = dataRow[3].ToString();
                            ret.Suffix = dataRow[4].ToString();
                            ret.AddressLine1 = dataRow[6].ToString();
                            ret.AddressLine2 = string.Empty;
                            ret.POBox = dataRow[10].ToString();
                            ret.AddressCity = dataRow[7].ToString();
                            ret.AddressState = dataRow[8].ToString();
                            ret.AddressZip = dataRow[9].ToString();
                            ret.retCode = string.Empty;
                            break;
                        }
                    }
                }
                else
                {
                    // An empty result table is reported through retCode, not by an exception.
                    // Callers check retCode for empty to detect success.
                    ret.retCode = "Error in PersonAddress WebService";
                }

            }
            catch (Exception x)
            {
                // Any failure, including a network or SOAP fault, becomes an error string in
                // retCode. Nothing is thrown to the caller.
                ret.retCode = "Error in PersonAddress WebService: " + x.Message.ToString();
            }
            return ret;
        }

        /// <summary>
        /// Communicates with Yahoo server to get the latitude and longitude of the station
        /// </summary>
        /// <param name="street">Street Address</param>
        /// <param name="city">City</param>
        /// <param name="state">State</param>
        /// <param name="zip">Zip Code</param>
        /// <returns>LatLong struct</returns>
        public static LatLong GetLatLongFromYahoo(string street, string city, string state, string zip)
        {
            LatLong ret = new LatLong();
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append(BAMConstants.YahooURL);
                sb.Append(BAMConstants.YahooAppID);
                sb.Append("&street=");
                // The values are URL-encoded (spaces become '+') so they survive as query-string
                // parameters.
                sb.Append(WebUtility.UrlEncode(street));
                sb.Append("&city=");
                sb.Append(WebUtility.UrlEncode(city));
                sb.Append("&state=");
                sb.Append(WebUtility.UrlEncode(state));
                sb.Append("&zip=");
                sb.Append(WebUtility.UrlEncode(zip));

                HttpWebRequest request = WebRequest.Create(sb.ToString()) as HttpWebRequest;

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    DataSet xml = new DataSet();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are ignored and external resolution is disabled, so the response XML
                    // cannot pull in outside entities.
                    settings.DtdProcessing = DtdProcessing.Ignore;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(response.GetResponseStream(), settings))
                    {
                        xml.ReadXml(reader);
                    }
                    // Only the first row of the first table is read, and it must hold Latitude and
                    // Longitude columns. A missing column or row lands in the catch block as a
                    // retCode error.
                    if (xml.Tables.Count > 0)
                    {
                        DataTable t = xml.Tables[0];
                        DataRow dataRow = t.Rows[0];
                        ret.Latitude = Convert.ToDouble(dataRow["Latitude"]);
                        ret.Longitude = Convert.ToDouble(dataRow["Longitude"]);
                        ret.retCode = string.Empty;
                    }
                    else
                    {
                        ret.retCode = "Error in LatLong WebService";     
                    }
                }
            }
            catch (Exception x)
            {
                ret.retCode = "Error in LatLong WebService: " + x.Message.ToString();
            }            
            return ret;
        }

        /// <summary>
        /// Determines the distance between two points using the supplied latitude and longitude.
        /// </summary>
        /// <param name="latSrc">Source latitude, typically the operator</param>
        /// <param name="longSrc">Source longitude, typically the operator</param>
        /// <param name="latDest">Destination latitude, typically the station</param>
        /// <param name="longDest">Destination longiture, typically the station</param>
        /// <returns>Miles and Kilsometers between the two points</returns>
        public static Distance CalculateDistanceBetweenTwoPoints(double latSrc, double longSrc, double latDest, double longDest)
        {
            Distance d = new Distance();
            double distance = 0;
            double fLongDelta = 0;
            double fCosDegree = 0;

            // Only the longitude difference enters the formula, so the sign convention (east or
            // west positive) must match for both points.
            fLongDelta = longSrc - longDest;

            // This is the spherical law of cosines. The result is the cosine of the central angle
            // between the points, in the range -1 to 1 for valid coordinates.
            fCosDegree = (Math.Sin(DegToRad(latSrc)) * Math.Sin(DegToRad(latDest))) +
                        (Math.Cos(DegToRad(latSrc)) * Math.Cos(DegToRad(latDest)) * Math.Cos(DegToRad(fLongDelta)));

            fCosDegree = acos(fCosDegree);

            // The central angle is turned back into degrees so the per-degree mile factor below
            // applies.
            distance = RadToDeg(fCosDegree);

            // One degree of great-circle arc is 60 nautical miles, and one nautical mile is about
            // 1.1515 statute miles. So one degree gives 60 * 1.1515 = 69.09 miles, which becomes
            // 69.09 * 1.609344 = 111.19 km.
            d.InMiles = distance * 60 * 1.1515; // 60 nm/deg * sm/nm
            d.InKilometers = d.InMiles * 1.609344;
            return d;
        }

        /// <summary>
        /// Converts Degrees into Radians
        /// </summary>
        /// <param name="degrees">degerees</param>
        /// <returns>radians</returns>
        private static double DegToRad(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// Converts Radians into Degrees
        /// </summary>
        /// <param name="rads">radians</param>
        /// <returns>degrees</returns>
        private static double RadToDeg(double rads)
        {
            return rads * 180.0 / Math.PI;
        }

        /// <summary>
        /// Calculates the arccosine
        /// </summary>
        /// <param name="rads">Input is radian calculation</param>
        /// <returns>Result of acosine</returns>
        private static double acos(double rads)
        {
            if (Math.Abs(rads) != 1)
            {
                // This derives arccosine from arctangent: acos(x) = pi/2 - atan(x / sqrt(1 -
                // x*x)). It is only reached when |x| is not 1, because the square root would be
                // zero there.
                return (Math.PI / 2) - Math.Atan(rads / Math.Sqrt(1 - (rads * rads)));
            }
            else
            {
                // acos(1) is 0 (the same point) and acos(-1) is pi (the opposite point).
                return rads == 1 ? 0 : Math.PI;
            }
        }


        #endregion
        
        /// <summary>
        /// Writes out lines to a log file for auditing.
        /// </summary>
        /// <param name="logLine"></param>
        public static void WriteLog(string logLine)
        {
            // The log is opened in append mode and closed after every line, so each entry reaches
            // the disk at once. Each line starts with the local date and time.
            StreamWriter sw = new StreamWriter(Environment.CurrentDirectory + @"\BamLog.log", true);
            sw.WriteLine(DateTime.Now.ToString() + ": " + logLine);
            sw.Close();
        }

        #region Structures

        /// <summary>
        /// Encapsulates distance in miles or kilometers
        /// </summary>
        public struct Distance
        {
            public double InMiles;
            public double InKilometers;
        }

        /// <summary>
        /// Encapsulates the email and text of the error email message
        /// </summary>
        public struct ErrorMessageEmail
        {
            public string EmailAddress;
            public string ErrorMessage;
        }

        /// <summary>
        /// Latitude, longitude and error code
        /// </summary>
        public struct LatLong
        {
            public double Latitude;
            public double Longitude;
            public string retCode;
        }

        /// <summary>
        /// Address, return code variables
        /// </summary>
        public struct PersonAddress
        {
            public string FirstName;
            public string MiddleInitial;
            public string LastName;
            public string Suffix;
            public string AddressLine1;
            public string AddressLine2;
            public string POBox;
            public string AddressCity;
            public string AddressState;
            public string AddressZip;
            public string retCode;
        }
        #endregion
    }
}
