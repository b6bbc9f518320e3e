using System;
using System.Windows.Forms;

namespace BamLog
{
    /// <summary>
    /// Shows the BamCall server status lines that the vendor service reports.
    /// </summary>
    public partial class frmBamCallStatus : Form
    {
        #region Class Members

        private string[] _status;

        /// <summary>
        /// The status lines from the last GetBamCallStatus; empty when the lookup failed.
        /// </summary>
        public string[] Status
        {
            get { return _status; }
            set { _status = value; }
        }

        #endregion

        public frmBamCallStatus()
        {
            InitializeComponent();
            Status = new string[0];
        }

        /// <summary>
        /// Asks the vendor service for the status lines. A failed call leaves Status empty.
        /// </summary>
        public void GetBamCallStatus()
        {
            try
            {
                ApplicationUtilities appUtils = new ApplicationUtilities();
                Status = appUtils.GetBamCallStatus() ?? new string[0];
            }
            catch (Exception er)
            {
                Utilities.WriteLog("GetBamCallStatus failed - message: " + er.Message);
                Status = new string[0];
            }
        }

        public void FillInStatusInformation()
        {
            tbStatus.Lines = Status;
        }

        public void StatusInformationNotAvailable()
        {
            tbStatus.Text = "The BamCall server status is not available at this time.";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
