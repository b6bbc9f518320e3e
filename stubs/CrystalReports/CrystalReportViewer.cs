// Stand-in for the Crystal Reports runtime's viewer control (CrystalDecisions.Windows.Forms.CrystalReportViewer),
// a commercial renderer that is not available here. It shows a report's parameter values and the rows of its
// first table in a read-only grid; rows the caller deleted do not show.
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private Label lblParameters = new Label();
        private DataGridView dgReport = new DataGridView();
        private object _reportSource;

        public CrystalReportViewer()
        {
            lblParameters.Dock = DockStyle.Top;
            dgReport.Dock = DockStyle.Fill;
            dgReport.ReadOnly = true;
            dgReport.AllowUserToAddRows = false;
            dgReport.AllowUserToDeleteRows = false;
            dgReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(dgReport);
            Controls.Add(lblParameters);
        }

        public int ActiveViewIndex { get; set; }

        public string SelectionFormula { get; set; }

        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>
        /// The ReportClass to show.
        /// </summary>
        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                ReportClass report = (ReportClass)value;

                string parameters = string.Empty;
                foreach (var parameter in report.ParameterValues)
                {
                    parameters += parameter.Key + ": " + parameter.Value + "    ";
                }
                lblParameters.Text = parameters;

                // A DataView shows the current rows only, so rows marked Deleted are left out.
                dgReport.DataSource = new DataView(report.DataSource.Tables[0]);
            }
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Columns filled while the viewer was hidden are sized once it shows.
            dgReport.AutoResizeColumns();
        }
    }
}
