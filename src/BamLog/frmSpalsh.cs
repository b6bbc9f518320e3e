using System;
using System.Windows.Forms;

namespace BamLog
{
    /// <summary>
    /// The registration check and its dialog. The vendor service (ApplicationUtilities) decides
    /// whether the saved registration code is registered; the dialog lets the user enter a code.
    /// </summary>
    public partial class frmSpalsh : Form
    {
        public enum ScreenState
        {
            UNREGISTERED,
            REGISTEREDSHAREWARE,
            REGISTERED
        }

        #region Class Members

        private bool _isRegistrationValid;

        /// <summary>
        /// True when the last check found REGISTERED or REGISTEREDSHAREWARE.
        /// </summary>
        public bool IsRegistrationValid
        {
            get { return _isRegistrationValid; }
            set { _isRegistrationValid = value; }
        }

        #endregion

        public frmSpalsh()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks the vendor service about the saved registration code and states the result in the
        /// dialog. No saved code, a code that is not a GUID, any answer but 1, or a failed call
        /// gives UNREGISTERED.
        /// </summary>
        public ScreenState SetDisplayFormStatus()
        {
            ScreenState state = ScreenState.UNREGISTERED;
            string registrationCode = Properties.Settings.Default.RegistrationCode;

            if (!string.IsNullOrEmpty(registrationCode))
            {
                try
                {
                    Guid regCode = new Guid(registrationCode);
                    ApplicationUtilities appUtils = new ApplicationUtilities();
                    if (appUtils.HasApplicationBeenRegistered(regCode) == 1)
                    {
                        if (appUtils.GetRegistrationType(regCode) == "SHAREWARE")
                        {
                            state = ScreenState.REGISTEREDSHAREWARE;
                        }
                        else
                        {
                            state = ScreenState.REGISTERED;
                        }
                    }
                }
                catch (Exception er)
                {
                    Utilities.WriteLog("Registration check failed - message: " + er.Message);
                }
            }

            IsRegistrationValid = (state != ScreenState.UNREGISTERED);

            if (state == ScreenState.REGISTERED)
            {
                lblStatus.Text = "This copy of BamLog is registered.";
            }
            else if (state == ScreenState.REGISTEREDSHAREWARE)
            {
                lblStatus.Text = "This copy of BamLog is registered as shareware.";
            }
            else
            {
                lblStatus.Text = "This copy of BamLog is not registered. Online features are not available.";
            }

            return state;
        }

        /// <summary>
        /// Sends the typed code to the vendor service. Only an answer of 1 saves the code; a code
        /// that is not a GUID is refused without a call.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            Guid regCode;
            int result = 0;

            if (Guid.TryParse(tbRegistrationCode.Text.Trim(), out regCode))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    ApplicationUtilities appUtils = new ApplicationUtilities();
                    result = appUtils.RegisterApplication(regCode);
                }
                catch (Exception er)
                {
                    Utilities.WriteLog("RegisterApplication failed - message: " + er.Message);
                }
                Cursor = Cursors.Default;
            }

            if (result == 1)
            {
                Properties.Settings.Default.RegistrationCode = regCode.ToString();
                Properties.Settings.Default.Save();
                lblRegisterResult.Text = "The registration was accepted.";
                SetDisplayFormStatus();
            }
            else
            {
                lblRegisterResult.Text = "The registration was not accepted. Please check the registration code.";
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
