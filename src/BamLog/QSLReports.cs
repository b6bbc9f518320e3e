using CrystalDecisions.CrystalReports.Engine;

namespace BamLog
{
    /// <summary>
    /// The QSL card report; frmMain gives it the QSLCardReportsData rows, ReportType and operatorCallsign.
    /// </summary>
    public class QSLReports : ReportClass
    {
    }
}
