using CrystalDecisions.CrystalReports.Engine;

namespace BamLog
{
    /// <summary>
    /// The distance report; frmMain gives it the ContactDistanceReportData rows and operatorCallsign.
    /// </summary>
    public class ContactDistanceReport : ReportClass
    {
    }
}
