using System;
using System.Windows.Forms;

namespace BamLog
{
    /// <summary>
    /// Shown by frmMain while the log database is brought up to date at start.
    /// </summary>
    public partial class frmStartApp : Form
    {
        public frmStartApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// frmMain runs the database steps on this thread right after Show, so the pending paint
        /// messages are handled here, once the window is on screen.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value)
            {
                Application.DoEvents();
            }
        }
    }
}
