/*
 * Edits and saves the operator's station record: callsign, name, address, coordinates, email and
 * default radio, antenna and power. The constructor loads the stored record into the boxes, or
 * marks it as new when none loads. Leaving the callsign box starts a worker thread that asks a web
 * service for the name and address, then the coordinates and an email, and writes each result back
 * through helpers that move onto the UI thread with Invoke. Editing an address box sets
 * _addressChanged. When that flag is set, Update asks the user to confirm and, if registration is
 * valid, looks up the coordinates again; WriteOperatorToDatabase then saves. The constructor, the
 * lookup thread and Update all read and write the same _operator instance.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace BamLog
{
    public partial class frmConfig : Form
    {
        /// <summary>
        /// The single Operator record that the form fills from and saves. The lookup thread writes
        /// into it too, so Update saves whatever the last lookup or the user left there.
        /// </summary>
        private Operator _operator;
        /// <summary>
        /// True once any of the five address boxes has raised TextChanged since the flag was last
        /// cleared. Update uses it to decide whether to confirm the change and fetch coordinates
        /// again.
        /// </summary>
        private Boolean _addressChanged;
        private Boolean _isRegistrationValid;

        /// <summary>
        /// Gates every online step. When false, leaving the callsign box only shows a warning, and
        /// Update skips the coordinate lookup.
        /// </summary>
        public Boolean IsRegistrationValid
        {
            get { return _isRegistrationValid; }
            set { _isRegistrationValid = value; }
        }

        #region Constructor(s)
        /// <summary>
        /// This form is used to collect information about the operator and
        /// their station.
        /// </summary>
        public frmConfig(Boolean isRegistrationValid)
        {
            // Must run before anything else here, because the code below fills controls that
            // InitializeComponent creates.
            InitializeComponent();

            IsRegistrationValid = isRegistrationValid;

            _operator = new Operator();
            Boolean operatorValid;

            // A false result from GetOperatorInformation is treated as a first run. The boxes stay
            // empty, and NewRecord = true marks that no stored record was loaded.
            operatorValid = _operator.GetOperatorInformation();

            if (!operatorValid)
            {
                MessageBox.Show("Welcome.  Since this is the first time you have used the " +
                    "application, please enter your callsign on the next screen.",
                    "Welcome!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);

                _operator.NewRecord = true;
            }

            else // operator was valid
            {
                _operator.NewRecord = false;
                tbCallsign.Text = _operator.OperatorCallsign;
                // Rebuilds the name as "First [MI] Last [Suffix]" joined by single spaces, e.g.
                // "John Q Public Jr". This is the layout that btnUpdate_Click splits apart again.
                StringBuilder sb = new StringBuilder();
                sb.Append(_operator.OperatorFirstName);

                if (_operator.OperatorMiddleInitial.Length > 0)
                {
                    sb.Append(" ");
                    sb.Append(_operator.OperatorMiddleInitial);
                }

                sb.Append(" ");
                sb.Append(_operator.OperatorLastName);

                // The suffix is shown as the lookup shows it, so that Update keeps it.
                if (_operator.OperatorSuffix.Length > 0)
                {
                    sb.Append(" ");
                    sb.Append(_operator.OperatorSuffix);
                }
                tbName.Text = sb.ToString();
                tbAddressLine1.Text = _operator.OperatorAddressLine1;
                tbAddressLine2.Text = _operator.OperatorAddressLine2;
                tbAddressCity.Text = _operator.OperatorAddressCity;
                tbAddressState.Text = _operator.OperatorAddressState;
                tbAddressZip.Text = _operator.OperatorAddressZip;
                tbLatitude.Text = _operator.OperatorLatitude.ToString();
                tbLongitude.Text = _operator.OperatorLongitude.ToString();
                tbRadio.Text = _operator.OperatorStationDefaultRadio;
                tbAntenna.Text = _operator.OperatorAntenna;
                tbPower.Text = _operator.OperatorStationDefaultPower;
                tbEmail.Text = _operator.OperatorEmailAddress;
            }

            // Filling the address boxes above raised their TextChanged handlers, which set this
            // flag. Clearing it here means that saving an untouched stored address does not ask
            // for confirmation.
            _addressChanged = false;
            tbCallsign.Focus();
        } 
        #endregion
        #region Event Handlers
        
        private void btnUpdate_Click(object sender, EventArgs e)
        {

            // make sure the user entered a call sign
            if (tbCallsign.Text.Length == 0)
            {
                // Only an empty box is rejected. Any other text is taken as the callsign, and
                // nothing has been copied or saved when this returns.
                MessageBox.Show("You must enter a valid US Amateur Call Sign To Set Up Your Station.",
                    "Setup Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            _operator.OperatorCallsign = tbCallsign.Text.ToString();
            string stName = tbName.Text.ToString();
            // Splits on single spaces. "John Q Public" gives three parts (first, MI, last), and
            // "John Q Public Jr" gives four and fills the suffix. "John Public" gives two, so the
            // MI is empty. An empty box gives one empty part, so first and last are both empty.
            // Any three-word name is read as first, middle, last, and five or more words fall to
            // the two-part branch.
            string[] nameParts = stName.Split(' ');
            string first, mi, last, suffix;
            suffix = "";

            first = nameParts[0];

            if (nameParts.GetUpperBound(0) == 2)
            {
                mi = nameParts[1];
                last = nameParts[2];
            }

            else if (nameParts.GetUpperBound(0) == 3)
            {
                mi = nameParts[1];
                last = nameParts[2];
                suffix = nameParts[3];
            }

            else
            {
                mi = string.Empty;
                if (nameParts.GetUpperBound(0) > 0)
                {
                    last = nameParts[1];
                }
                
                else
                {
                    last = string.Empty;
                }
            }

            _operator.OperatorFirstName = first;
            _operator.OperatorMiddleInitial = mi;
            _operator.OperatorLastName = last;
            _operator.OperatorSuffix = suffix;
            _operator.OperatorEmailAddress = tbEmail.Text;

            // Asks only when an address box changed since load or since the last completed lookup.
            if (_addressChanged)
            {
                DialogResult addressChangeResult;
                addressChangeResult = MessageBox.Show("By changing your address, you may cause distance information on past contacts to become invalidated.  Continue?",
                    "Possible Data Modification", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // The address boxes are copied into _operator only on Yes. On No the method
                // returns without saving or closing, but the callsign, name and email already
                // copied into _operator stay changed in memory.
                if (addressChangeResult == DialogResult.Yes)
                {
                    _operator.OperatorAddressLine1 = tbAddressLine1.Text;
                    _operator.OperatorAddressLine2 = tbAddressLine2.Text;
                    _operator.OperatorAddressCity = tbAddressCity.Text;
                    _operator.OperatorAddressState = tbAddressState.Text;
                    _operator.OperatorAddressZip = tbAddressZip.Text;

                    // The wait cursor covers the coordinate lookup, which runs on the UI thread
                    // here, so the form does not respond until it returns.
                    this.Cursor = Cursors.WaitCursor;

                    if (IsRegistrationValid)
                    {
                        // On success the new coordinates are written into the boxes, because the
                        // save below takes latitude and longitude from the boxes, not from
                        // _operator.
                        Boolean latlongOK = _operator.GetLatLongFromYahoo();

                        if (latlongOK == true)
                        {
                            tbLatitude.Text = _operator.OperatorLatitude.ToString();
                            tbLongitude.Text = _operator.OperatorLongitude.ToString();
                        }

                        else
                        {
                            // On failure the save still goes ahead, using whatever the coordinate
                            // boxes hold; focus only moves to the latitude box.
                            MessageBox.Show("There was an error obtaining the latitude and longitude for this address.  Please manually update.",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            tbLatitude.Focus();
                        }
                    }

                    this.Cursor = Cursors.Default;
                }

                else // user cancelled address update
                {
                    return;
                }
            }

            _operator.OperatorStationDefaultRadio = tbRadio.Text.ToString();
            _operator.OperatorStationDefaultPower = tbPower.Text.ToString();
            _operator.OperatorAntenna = tbAntenna.Text.ToString();

            // The coordinate boxes hold either the lookup's result or what the user typed. An
            // empty box is stored as 0.
            if (tbLatitude.Text.ToString().Length == 0)
            {
                _operator.OperatorLatitude = 0;
            }
            else
            {
                // Parsed with the current culture, matching the ToString used to fill the box.
                _operator.OperatorLatitude = Convert.ToDouble(tbLatitude.Text);
            }
            if (tbLongitude.Text.ToString().Length == 0)
            {
                _operator.OperatorLongitude = 0;
            }
            else
            {
                _operator.OperatorLongitude = Convert.ToDouble(tbLongitude.Text);
            }

            // The result only chooses which message to show; the form closes after either one.
            Boolean updateResult = _operator.WriteOperatorToDatabase();

            if (!updateResult)
            {
                // OperationResult carries the text describing the failure.
                MessageBox.Show(_operator.OperationResult, "Error!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Operator changes successfully applied", "Success!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);

            }

            this.Close();
        }

        private void tbCallsign_Leave(object sender, EventArgs e)
        {
            // Uppercased before the lookup thread reads the box, so both the web service and the
            // later save get the upper-case callsign.
            tbCallsign.Text = tbCallsign.Text.ToString().ToUpper();

            if (!IsRegistrationValid)
            {
                MessageBox.Show("Your shareware version of BamLog has expired.  As a result," +
                    " no online features are available.  Please register now.",
                    "Invalid Registration",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            else
            {
                // Every Leave starts a new thread, even when the callsign is unchanged. The form
                // stays responsive while the lookup runs.
                Thread MyThread = new Thread(new ThreadStart(LookupCallsignAndAddress));
                MyThread.Start();
            }
        }

        /// <summary>
        /// Runs on the worker thread started by tbCallsign_Leave. It shows the notice, disables
        /// Update, fetches and fills the name and address, then fetches the coordinates, re-enables
        /// Update and fetches the email. Every control change goes through a Set helper, because
        /// the controls belong to the UI thread.
        /// </summary>
        private void LookupCallsignAndAddress()
        {
            SetWebCallLabelVisible();
            SetBtnUpdateDisabled();
            SetTBRadioFocus();

            // The callsign box is read on the UI thread, which owns it.
            string callsign = (string)this.Invoke(new Func<string>(() => tbCallsign.Text.ToString()));
            // If this lookup fails, its OperationResult is shown and the name, address and
            // coordinate boxes are left alone. The notice is still hidden, Update re-enabled, and
            // the email lookup still runs.
            Boolean lookupResult = this._operator.GetAddressFromWebService(callsign);

            if (!lookupResult)
            {
                MessageBox.Show(_operator.OperationResult, "Warning!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
            }

            else // need to set the form fields
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(_operator.OperatorFirstName);

                // Trimmed here, so a middle initial or suffix made only of whitespace adds no
                // extra space to the name.
                if (_operator.OperatorMiddleInitial.Trim().Length > 0)
                {
                    sb.Append(" ");
                    sb.Append(_operator.OperatorMiddleInitial);
                }

                sb.Append(" ");
                sb.Append(_operator.OperatorLastName);

                if (_operator.OperatorSuffix.Trim().Length > 0)
                {
                    sb.Append(" ");
                    sb.Append(_operator.OperatorSuffix);
                }

                SetTextName(sb.ToString());

                // check to see if PO Box is actually the address
                string address;

                if (_operator.OperatorAddressLine1.Trim().Length == 0)
                {
                    address = "PO Box " + _operator.OperatorPOBox.Trim();
                }

                else
                {
                    address = _operator.OperatorAddressLine1;
                }

                SetTextAddress1(address);

                SetTextCity(_operator.OperatorAddressCity);
                SetTextState(_operator.OperatorAddressState);
                SetTextZip(_operator.OperatorAddressZip);

                // go get the latitude and longitude
                Boolean latlongResult = this._operator.GetLatLongFromYahoo();

                // A failed coordinate lookup shows OperationResult and leaves both coordinate
                // boxes as they were.
                if (!latlongResult)
                {
                    MessageBox.Show(_operator.OperationResult, "Warning!",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                }

                else
                {
                    SetTextLatitude(_operator.OperatorLatitude.ToString());
                    SetTextLongitude(_operator.OperatorLongitude.ToString());
                }

            } // end else branch for lookup result

            SetWebCallLabelNotVisible();
            SetBtnUpdateEnabled();

            ApplicationUtilities appUtils = new ApplicationUtilities();
            // Uses the callsign read at the start of the method. Its result replaces the email
            // box's text even when the address lookup failed.
            string emailAddress = appUtils.GetEmailAddressFromCallSign(callsign);
            SetEmail(emailAddress);

            // The Set helpers above raise the address boxes' TextChanged handlers. Clearing the
            // flag after them means a freshly looked-up address saves without the confirmation.
            _addressChanged = false;
        }

        /// <summary>
        /// Same pattern as every Set helper. On a worker thread InvokeRequired is true, so the
        /// method calls itself again on the UI thread through Invoke, which waits until it is done;
        /// on the UI thread it changes the control directly.
        /// </summary>
        private void SetBtnUpdateDisabled()
        {
            if (this.btnUpdate.InvokeRequired)
            {
                SetBtnUpdateDisabledCallback d = new SetBtnUpdateDisabledCallback(SetBtnUpdateDisabled);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.btnUpdate.Enabled = false;
            }
        }

        private void SetBtnUpdateEnabled()
        {
            if (this.btnUpdate.InvokeRequired)
            {
                SetBtnUpdateEnabledCallback d = new SetBtnUpdateEnabledCallback(SetBtnUpdateEnabled);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.btnUpdate.Enabled = true;
            }
        }

        private void SetWebCallLabelVisible()
        {
            // Checks the form's InvokeRequired rather than the label's. Both were created on the
            // same thread in the constructor, so the answer is the same.
            if (this.InvokeRequired)
            {
                SetWebCallVisibleCallback d = new SetWebCallVisibleCallback(SetWebCallLabelVisible);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.lblWebCall.Visible = true;
            }
        }

        /// <summary>
        /// Moves focus to the Radio box while the lookup fills the fields above it.
        /// </summary>
        private void SetTBRadioFocus()
        {
            if (this.tbRadio.InvokeRequired)
            {
                SetTBRadioFocusCallback d = new SetTBRadioFocusCallback(SetTBRadioFocus);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.tbRadio.Focus();
            }
        }

        private void SetWebCallLabelNotVisible()
        {
            if (this.InvokeRequired)
            {
                SetWebCallNotVisibleCallback d = new SetWebCallNotVisibleCallback(SetWebCallLabelNotVisible);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.lblWebCall.Visible = false;
            }
        }

        /// <summary>
        /// Like each text setter, passes the text as the only element of Invoke's argument array,
        /// matching SetTextCallback's single string parameter.
        /// </summary>
        private void SetTextLatitude(string text)
        {
            if (this.tbLatitude.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextLatitude);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbLatitude.Text = text;
            }
        }

        private void SetTextLongitude(string text)
        {
            if (this.tbLongitude.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextLongitude);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbLongitude.Text = text;
            }
        }

        private void SetTextZip(string text)
        {
            if (this.tbAddressZip.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextZip);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbAddressZip.Text = text;
            }
        }

        private void SetTextState(string text)
        {
            if (this.tbAddressState.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextState);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbAddressState.Text = text;
            }
        }

        private void SetTextCity(string text)
        {
            if (this.tbAddressCity.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextCity);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbAddressCity.Text = text;
            }
        }

        /// <summary>
        /// Replaces the whole email box, including anything the user typed there before the lookup
        /// finished.
        /// </summary>
        private void SetEmail(string text)
        {
            if (this.tbEmail.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetEmail);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbEmail.Text = text;
            }
        }
        private void SetTextAddress1(string text)
        {
            if (this.tbAddressLine1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextAddress1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbAddressLine1.Text = text;
            }
        }

        private void SetTextName(string text)
        {
            if (this.tbName.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetTextName);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.tbName.Text = text;
            }
        }

        /// <summary>
        /// Sets focus again once the form loads, since the constructor's Focus call runs before the
        /// form is shown.
        /// </summary>
        private void frmConfig_Load(object sender, EventArgs e)
        {
            this.tbCallsign.Focus();
        }

        /// <summary>
        /// Closes without calling WriteOperatorToDatabase.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each of the five address handlers sets the flag on any change, including changes made by
        /// code. Clearing it after such fills is left to the constructor and
        /// LookupCallsignAndAddress.
        /// </summary>
        private void tbAddressLine1_TextChanged(object sender, EventArgs e)
        {
            _addressChanged = true;
        }

        private void tbAddressLine2_TextChanged(object sender, EventArgs e)
        {
            _addressChanged = true;
        }

        private void tbAddressCity_TextChanged(object sender, EventArgs e)
        {
            _addressChanged = true;
        }

        private void tbAddressState_TextChanged(object sender, EventArgs e)
        {
            _addressChanged = true;
        }

        private void tbAddressZip_TextChanged(object sender, EventArgs e)
        {
            _addressChanged = true;
        } 
        #endregion
        #region Delegates

        // delegates used to marshal control updates back to the UI thread
        private delegate void SetWebCallVisibleCallback();
        private delegate void SetWebCallNotVisibleCallback();
        /// <summary>
        /// Shared by every text setter. The other delegates take no arguments and are invoked with
        /// empty argument arrays.
        /// </summary>
        private delegate void SetTextCallback(string text);
        private delegate void SetBtnUpdateEnabledCallback();
        private delegate void SetBtnUpdateDisabledCallback();
        private delegate void SetTBRadioFocusCallback();
        #endregion
    }
}
