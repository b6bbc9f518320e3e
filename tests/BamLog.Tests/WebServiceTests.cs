using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BamLog.Tests
{
    /// <summary>
    /// The online jobs against the web-service stand-in (stubs/webservices), which the test command
    /// starts and reaches through http_proxy. The expected values come from its data files.
    /// </summary>
    public class WebServiceTests
    {
        [Fact]
        public void ContactLookupWithoutStreetGivesPOBoxAndZipCoordinates()
        {
            Contact contact = new Contact();
            Assert.True(contact.GetAddressFromWebService("W7BOX"), contact.OperationResult);
            Assert.Equal("Carol", contact.NameFirst);
            Assert.Equal(string.Empty, contact.AddressLine1);
            Assert.Equal("118", contact.AddressPOBox);
            Assert.Equal("Bend", contact.AddressCity);

            Assert.True(contact.GetLatLongFromYahoo(), contact.OperationResult);
            Assert.Equal(44.087, contact.Latitude);
            Assert.Equal(-121.2781, contact.Longitude);

            // A '#' in the street is sent as text, not as the end of the query.
            contact.AddressLine1 = "60 Wall Street #4";
            contact.Latitude = 0;
            Assert.True(contact.GetLatLongFromYahoo(), contact.OperationResult);
            Assert.Equal(44.087, contact.Latitude);
        }

        [Fact]
        public void SeveralRecordsGiveTheCurrentOne()
        {
            // N5QSO has an old record first and the current one (column 16 set) second.
            Utilities.PersonAddress addr = Utilities.GetAddressFromWebService("N5QSO");
            Assert.Equal(string.Empty, addr.retCode);
            Assert.Equal("77 Lakeview Drive", addr.AddressLine1);
            Assert.Equal("Dallas", addr.AddressCity);
            Assert.Equal("75201", addr.AddressZip);
        }

        [Fact]
        public void UnknownCallsignAndUnknownZipAreReportedInRetCode()
        {
            Operator op = new Operator();
            Assert.False(op.GetAddressFromWebService("ZZ9ZZZ"));
            Assert.Equal("Error in PersonAddress WebService", op.OperationResult);
            Assert.Equal(string.Empty, op.OperatorLastName);

            Utilities.LatLong latlong = Utilities.GetLatLongFromYahoo("1 Nowhere Road", "Nowhere", "ZZ", "00000");
            Assert.StartsWith("Error in LatLong WebService: ", latlong.retCode);
        }

        [Fact]
        public void ErrorReportFallsBackFromFtpAndMailsTheReportOrAsksForARestart()
        {
            TestDatabase.Fresh();
            TestDatabase.SaveOperator("KB1TST", 0, 0);
            // The stand-in's outbox sits beside its exe, in the web-service project's output of the
            // same build as these tests (normal bin/ layout or --artifacts-path layout).
            string outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory
                .Replace("tests/BamLog.Tests/", "stubs/webservices/").Replace("/BamLog.Tests/", "/BamLog.WebServices/"), "outbox");
            string message = "Test report " + Guid.NewGuid();

            using (Dialogs dialogs = new Dialogs("Yes", "OK"))
            {
                Utilities.ProcessError(new Exception(message), "ErrorReportTest");
                Assert.Equal(new[] { "Application Error", "Error Sending Report" }, dialogs.Captions);
            }
            string mail = Directory.GetFiles(outbox).Select(File.ReadAllText).Single(text => text.Contains(message));
            Assert.Contains("ErrorReportTest", mail);
            // The upload failed, so the zip the message names stays for the user to attach, and
            // nothing holds it open.
            string zip = Path.Combine(Environment.CurrentDirectory, Regex.Match(mail, @"BamLogErr_KB1TST_\S+?\.zip").Value);
            File.Open(zip, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            File.Delete(zip);

            using (Dialogs dialogs = new Dialogs("No", "OK"))
            {
                Utilities.ProcessError(new Exception(message), "ErrorReportTest");
                Assert.Equal(new[] { "Application Error", "Restart Required" }, dialogs.Captions);
            }
        }
    }
}
