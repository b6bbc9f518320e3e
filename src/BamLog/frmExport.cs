/*
 * Exports logged contacts to a Cabrillo-style text file. Clicking the generate button opens an
 * OleDb connection from the configured connection string. It runs the GetExportData stored
 * procedure over either the picked date range or a fixed wide span, and hands the open reader to
 * WriteExportFile. WriteExportFile writes a template header filled with operator details, then one
 * QSO line per row, formatting frequency and mode through GetFrequencyForLog and GetModeForLog.
 * The reader needs its connection open while rows are read, so both are closed only after the file
 * is written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;

namespace BamLog
{
    public partial class frmExport : Form
    {
        public frmExport()
        {
            // Controls exist only after InitializeComponent, and their designer default dates are
            // then replaced with the current date and time.
            InitializeComponent();
            dtpFrom.Value = System.DateTime.Now;
            dtpTo.Value = System.DateTime.Now;
        }

        private void btnGenerateExport_Click(object sender, EventArgs e)
        {
            //Generate file
            Cursor = Cursors.WaitCursor;

            // The key is the settings class's full name plus the setting name, which is how the
            // Settings connection string entry is named in configuration.
            string connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
            OleDbConnection oDBConnection = new OleDbConnection(connectionString);
            oDBConnection.Open();
            //Build the query

            OleDbCommand oDBCommand = new OleDbCommand("GetExportData", oDBConnection);
            oDBCommand.Connection = oDBConnection;
            // With CommandType.StoredProcedure the command text is the name of a saved query that
            // takes the parameters below. OleDb binds parameters by position, so @startdate must
            // be added before @enddate.
            oDBCommand.CommandType = CommandType.StoredProcedure;

            if (cbAllDates.Checked == false)
            {
                string[] fromDateParts;
                string[] toDateParts;

                // The picker value is turned into text in the current culture's format and split
                // at the first space, keeping only the date part so the time of day is dropped.
                fromDateParts = dtpFrom.Value.ToString().Split(' ');
                toDateParts = dtpTo.Value.ToString().Split(' ');

                oDBCommand.Parameters.AddWithValue("@startdate", fromDateParts[0]);
                // The end bound is midnight after the selected To date. For example, a range from
                // day 1 to day 3 is sent as day 1 and day 4 at 12:00:00 AM.
                oDBCommand.Parameters.AddWithValue("@enddate", System.Convert.ToDateTime(toDateParts[0]).AddDays(1).ToString());
            }
            else
            {
                // With All dates checked, a fixed span from the year 1900 to 2075 is sent, so
                // every contact dated inside it is exported. These bounds go as OLE Automation
                // numbers rather than text.
                DateTime dFrom = new DateTime(1900, 1, 1);
                DateTime dTo = new DateTime(2075, 1, 1);

                oDBCommand.Parameters.AddWithValue("@startdate", dFrom.ToOADate());
                oDBCommand.Parameters.AddWithValue("@enddate", dTo.ToOADate());
            }

            OleDbDataReader oDR = oDBCommand.ExecuteReader();

            // WriteExportFile consumes the reader, and only then are the reader and after it the
            // connection closed.
            string fileName = WriteExportFile(oDR);
            oDR.Close();
            oDBConnection.Close();
            Cursor = Cursors.Default;
            // The form closes before the message box is shown, so the completion message appears
            // with the export dialog already gone.
            Close();
            MessageBox.Show("The file " + fileName + " has been created.  Be sure to check and update as needed before submitting.", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);            
        }


        private string WriteExportFile(OleDbDataReader oDR)
        {
            // Operator details loaded here supply the callsign, email, name and address in the
            // header, and the callsign on every QSO line.
            Operator oOp = new Operator();
            oOp.GetOperatorInformation();

            string file;

            // The name joins month, day, year, hour, minute and second without padding or
            // separators. For example, month 5, day 1, hour 14, minute 3 and second 7 give
            // LogData51, the four-digit year, then 1437.log, in the current working directory.
            file = Environment.CurrentDirectory + @"\LogData" + System.DateTime.Now.Month.ToString() +  System.DateTime.Now.Day.ToString() + System.DateTime.Now.Year + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + ".log";

            TextWriter tw = new StreamWriter(file);
            //Create the header
            tw.WriteLine("The following header is generic but contains all necessary fields for submission");
            tw.WriteLine("Please be sure to modify as needed and delete all of the lines before START-OF-LOG");
            tw.WriteLine("NOTE: You will have to update the header and contact specific information before");
            tw.WriteLine("submitting this file for an official contest.");
            tw.WriteLine();
            tw.WriteLine("Visit http://www.contestlog.example/cabrillo/tags.html for correct information to provide in the header");
            tw.WriteLine();
            tw.WriteLine("START-OF-LOG: 3.0");
            tw.WriteLine("CALLSIGN: " + oOp.OperatorCallsign);
            tw.WriteLine("CATEGORY-ASSISTED: ");
            tw.WriteLine("CATEGORY-BAND: ALL");
            tw.WriteLine("CATEGORY-MODE: ");
            tw.WriteLine("CATEGORY-OPERATOR: ");
            tw.WriteLine("CATEGORY-POWER: ");
            tw.WriteLine("CATEGORY-STATION: ");
            tw.WriteLine("CATEGORY-TIME: ");
            tw.WriteLine("CATEGORY-TRANSMITTER: ");
            tw.WriteLine("CATEGORY-OVERLAY: ");
            tw.WriteLine("CLAIMED-SCORE: ");
            tw.WriteLine("CLUB: ");
            tw.WriteLine("CONTEST: ");
            // CREATED-BY carries the version number of the running assembly.
            tw.WriteLine("CREATED-BY: " + "BamLog Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + " (visit http://www.logsoftware.example/logger for more information)" );
            tw.WriteLine("EMAIL: " + oOp.OperatorEmailAddress);
            tw.WriteLine("LOCATION: ");
            // Name parts are joined by single spaces, so an empty middle initial leaves two spaces
            // between first and last name.
            tw.WriteLine("NAME: " + oOp.OperatorFirstName + " " + oOp.OperatorMiddleInitial + " " + oOp.OperatorLastName);
            tw.WriteLine("ADDRESS: " + oOp.OperatorAddressLine1);
            tw.WriteLine("ADDRESS: " + oOp.OperatorAddressLine2);
            tw.WriteLine("ADDRESS: " + oOp.OperatorAddressCity + ", " + oOp.OperatorAddressState + "  " + oOp.OperatorAddressZip);
            tw.WriteLine("OPERATORS: " + oOp.OperatorCallsign);
            tw.WriteLine("OFFTIME: ");
            tw.WriteLine("SOAPBOX: ");
            
            //Add the details

            string qso;

            // Each row becomes one QSO line. The procedure's result must include columns named
            // Frequency, Mode, Start Time, Sig Report Sent, Remote Callsign and Sig Report
            // Received.
            while (oDR.Read())
            {
                qso = string.Empty;

                qso = "QSO: ";
                qso = qso + GetFrequencyForLog(oDR["Frequency"].ToString()) + " ";
                qso = qso + GetModeForLog(oDR["Mode"].ToString()) + " ";
                // Date and time both come from Start Time, as yyyy-MM-dd and 24-hour HHmm.
                qso = qso + (System.Convert.ToDateTime(oDR["Start Time"]).ToString("yyyy-MM-dd")) + " ";
                qso = qso + (System.Convert.ToDateTime(oDR["Start Time"])).ToString("HHmm") + " ";
                // Callsigns and reports are right-aligned to widths of 10 and 13 characters.
                // Longer values are not cut, so they push later fields to the right.
                qso = qso + oOp.OperatorCallsign.ToString().PadLeft(10, ' ') + " ";
                qso = qso + oDR["Sig Report Sent"].ToString().PadLeft(13, ' ') + " ";
                qso = qso + oDR["Remote Callsign"].ToString().PadLeft(10, ' ') + " ";
                qso = qso + oDR["Sig Report Received"].ToString().PadLeft(13, ' ');

                tw.WriteLine(qso);
            }

            // Closing the writer flushes the text to disk, and the full path goes back for the
            // completion message.
            tw.WriteLine("END-OF-LOG");
            
            tw.Close();
            return file;
        }

        /// <summary>
        /// Maps a mode name, ignoring case, to a two-character code. AM, LSB, SSB and USB become
        /// PH, and the listed digital and image modes become RY, while FM and CW are returned
        /// unchanged. For example, usb gives PH.
        /// </summary>
        private string GetModeForLog(string mode)
        {
            string returnValue = string.Empty;
        
            if(mode.ToUpper() == "AM" || mode.ToUpper() == "LSB" || mode.ToUpper() == "SSB" || mode.ToUpper() == "USB")
            {
                returnValue = "PH";
            }
            else if(mode.ToUpper() == "FM")
            {
                returnValue = "FM";
            }
            else if(mode.ToUpper() == "APRS" || mode.ToUpper() == "ATV" || mode.ToUpper() == "D-STAR" ||
                            mode.ToUpper() == "PSK31" || mode.ToUpper() == "RTTY" || mode.ToUpper() == "SSTV")
            {
                returnValue = "RY";
            }
            else if(mode.ToUpper() == "CW")
            {
                returnValue = "CW";
            }
            else
            {
                // Unknown modes give two spaces so the QSO line keeps its column width.
                returnValue = "  ";
            }

            return returnValue;
        }

        private string GetFrequencyForLog(string frequency)
        {
            string returnValue;

            if (System.Convert.ToDouble(frequency) < 50)
            {
                frequency = System.Convert.ToDouble(frequency).ToString();
                // For example, 14.07 splits into 14 and 07, and the fraction pads to 070, giving
                // 14070. Likewise 7.1 gives 7100, and a whole number such as 7 has no fraction
                // part and stays 7.
                string[] frequencyParts = frequency.Split('.');
                if (frequencyParts.GetUpperBound(0) > 0)
                {
                    frequencyParts[1] = frequencyParts[1].PadRight(3, '0');
                    returnValue = frequencyParts[0] + frequencyParts[1];
                }
                else { returnValue = frequencyParts[0]; }

                // Longer results are cut to five characters, so 14.2345 becomes 142345 and then
                // 14234.
                if (returnValue.Length > 5) { returnValue = returnValue.Remove(5); }

            }
            else if (System.Convert.ToDouble(frequency) >= 50 && System.Convert.ToDouble(frequency) < 144) { returnValue = "50"; }
            else if (System.Convert.ToDouble(frequency) >= 144 && System.Convert.ToDouble(frequency) < 222) { returnValue = "144"; }
            else if (System.Convert.ToDouble(frequency) >= 222 && System.Convert.ToDouble(frequency) < 432) { returnValue = "222"; }
            else if (System.Convert.ToDouble(frequency) >= 432 && System.Convert.ToDouble(frequency) < 902) { returnValue = "432"; }
            else if (System.Convert.ToDouble(frequency) >= 902 && System.Convert.ToDouble(frequency) < 1200) { returnValue = "902"; }
            else if (System.Convert.ToDouble(frequency) >= 1200 && System.Convert.ToDouble(frequency) < 2300) { returnValue = "1200"; }
            else { returnValue = "     "; }

            // Shorter results are padded on the left with spaces to five characters, so 7100
            // becomes ' 7100' and 144 becomes '  144'.
            if (returnValue.Length < 5)
            {
                int valueLength;
                valueLength = returnValue.Length;
                for (int i = 0; i < 5 - valueLength; i++)
                {
                    returnValue = " " + returnValue;
                }
            }

            return returnValue;
        }

        private void cbAllDates_CheckedChanged(object sender, EventArgs e)
        {
            ChangeDateRangeStatus(cbAllDates.Checked);
        }

        /// <summary>
        /// The argument is the All dates state, so true disables the range labels and pickers and
        /// false enables them.
        /// </summary>
        private void ChangeDateRangeStatus(bool enabled)
        {
            lblFrom.Enabled = !enabled;
            dtpFrom.Enabled = !enabled;
            lblTo.Enabled = !enabled;
            dtpTo.Enabled = !enabled;
        }
    }
}
