/*
 * A Windows Forms window for logging radio contacts (QSOs). Once three or more callsign characters
 * are typed, Begin Contact becomes available. Begin Contact stamps a UTC start time and fills the
 * name and address fields. They come from the callsign's stored history if there is one;
 * otherwise, when registration is valid, a web lookup runs on a background thread. It also
 * pre-fills frequency, mode, power and reports from the most recent logged contact. End QSO copies
 * the text boxes into the shared Contact object, writes it, refreshes the last-contact panel and
 * last-ten grid, and clears the form. Code on the lookup thread changes controls only through the
 * Set* helpers, which marshal to the UI thread with Invoke.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Configuration;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace BamLog
{
	/// <summary>
	/// This is the form that contains the logic to accept and log radio contacts to the database.
	/// </summary>
	public class frmLog : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbCallSign;
		private System.Windows.Forms.TextBox tbAddressLine1;
		private System.Windows.Forms.TextBox tbAddressLine2;
		private System.Windows.Forms.TextBox tbAddressCity;
		private System.Windows.Forms.TextBox tbAddressState;
		private System.Windows.Forms.TextBox tbAddressZip;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lblCallsign;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblAddressLine1;
		private System.Windows.Forms.Button btnNewContact;
		private System.Windows.Forms.TextBox tbLatitude;
		private System.Windows.Forms.TextBox tbLongitude;
		private System.Windows.Forms.Label lblLatitude;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDistance;
		private System.Windows.Forms.GroupBox gbRemoteOperator;
		private System.Windows.Forms.Button btnEndQSO;
		private System.Windows.Forms.GroupBox gbContactDetail;
		private System.Windows.Forms.GroupBox gbComments;
		private System.Windows.Forms.RichTextBox rtComments;
		private System.Windows.Forms.Label lblBand;
		private System.Windows.Forms.Label lblReceived;
		private System.Windows.Forms.Label lblSent;
		private System.Windows.Forms.TextBox tbSigRptRcvd;
		private System.Windows.Forms.TextBox tbSigRepSent;
		private System.Windows.Forms.Label lblPower;
		private System.Windows.Forms.TextBox tbPower;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.Label lbFrequency;
		private System.Windows.Forms.TextBox tbFrequency;
		private System.Windows.Forms.ComboBox cbMode;
		private System.Windows.Forms.GroupBox gbLastContact;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblHistoryMode;
		private System.Windows.Forms.Label lblHistoryFrequency;
		private System.Windows.Forms.Label lblHistoryEndTime;
		private System.Windows.Forms.Label lblHistoryStartTime;
		private System.Windows.Forms.Label lblHistoryOperator;
		private System.Windows.Forms.Label lblHistoryCallSign;
		private System.Windows.Forms.BindingSource bsContactsGridView;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView dgContacts;
		private System.Windows.Forms.Label lblWebCall;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbCountries;
		private System.Windows.Forms.Button btnCancelCallsignLookup;
		private System.Windows.Forms.Button btnLookupCallsign;

		/// <summary>
		/// The contact being edited. The same object is reused from one QSO to the next and cleared
		/// property by property in ResetContactObject. The background lookup thread also fills it
		/// through the web lookup methods.
		/// </summary>
		private Contact _currentContact;
		/// <summary>
		/// Replaced by a fresh Contact on each call to SetLastContactInformation and used only to
		/// fill the Last Contact panel.
		/// </summary>
		private Contact _lastContact;
		private bool _newEntry;
		/// <summary>
		/// Set true by the TextChanged and SelectedValueChanged handlers and checked by
		/// btnClose_Click; cleared when a contact begins or ends.
		/// </summary>
		private bool _formIsDirty;
		/// <summary>
		/// Set by Cancel Lookup and read once by LookUpCallsignAndAddress after the web call
		/// returns; reset to false when a contact or a stand-alone lookup starts.
		/// </summary>
		private bool _cancelLookup;
		/// <summary>
		/// True only while frmLog_Activated is running its refresh.
		/// </summary>
		private bool _refreshingOnActivation;
		private bool _isRegistrationValid;
		private bool _isOperatorSetup;
		/// <summary>
		/// Loaded in the constructor; its latitude and longitude are the origin for distances
		/// computed from stored history in GetAddressInformation.
		/// </summary>
		private Operator _operator = new Operator();

		/// <summary>
		/// Delegate types the Set* helpers use to re-enter themselves on the UI thread through
		/// Invoke; each signature matches the helper it wraps, so SetTextCallback serves every text
		/// setter.
		/// </summary>
		private delegate void SetCountryComboBoxToAmericaCallback();
		private delegate void SetDistanceVisibleCallback();
		private delegate void SetEnableAddressFieldsCallback(bool value);
		private delegate void SetEndQSOButtonDisabledCallback();
		private delegate void SetEndQSOButtonEnabledCallback();
		private delegate void SetFocusOnNameCallback();
		private delegate void SetFrequencyFocusCallback();
		private delegate void SetTextCallback(string text);
		private delegate void SetWebCallLabelNotVisibleCallback();
		private delegate void SetWebCallLabelVisibleCallback();

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The BindingSource is created with this container, so disposing components releases
			// it as well.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Besides positions and sizes, this wires every event handler in the form and sets the
		/// start states the logic relies on. Begin Contact and Lookup Callsign start disabled; End
		/// QSO, the distance label, the lookup label and Cancel Lookup start hidden; the country
		/// box is a disabled drop-down list.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbCallSign = new System.Windows.Forms.TextBox();
			this.tbAddressLine1 = new System.Windows.Forms.TextBox();
			this.tbAddressLine2 = new System.Windows.Forms.TextBox();
			this.tbAddressCity = new System.Windows.Forms.TextBox();
			this.tbAddressState = new System.Windows.Forms.TextBox();
			this.tbAddressZip = new System.Windows.Forms.TextBox();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lblCallsign = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblAddressLine1 = new System.Windows.Forms.Label();
			this.btnNewContact = new System.Windows.Forms.Button();
			this.tbLatitude = new System.Windows.Forms.TextBox();
			this.tbLongitude = new System.Windows.Forms.TextBox();
			this.lblLatitude = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDistance = new System.Windows.Forms.Label();
			this.gbRemoteOperator = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbCountries = new System.Windows.Forms.ComboBox();
			this.btnEndQSO = new System.Windows.Forms.Button();
			this.gbContactDetail = new System.Windows.Forms.GroupBox();
			this.cbMode = new System.Windows.Forms.ComboBox();
			this.gbComments = new System.Windows.Forms.GroupBox();
			this.rtComments = new System.Windows.Forms.RichTextBox();
			this.lblBand = new System.Windows.Forms.Label();
			this.lblReceived = new System.Windows.Forms.Label();
			this.lblSent = new System.Windows.Forms.Label();
			this.tbSigRptRcvd = new System.Windows.Forms.TextBox();
			this.tbSigRepSent = new System.Windows.Forms.TextBox();
			this.lblPower = new System.Windows.Forms.Label();
			this.tbPower = new System.Windows.Forms.TextBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.lbFrequency = new System.Windows.Forms.Label();
			this.tbFrequency = new System.Windows.Forms.TextBox();
			this.gbLastContact = new System.Windows.Forms.GroupBox();
			this.lblHistoryMode = new System.Windows.Forms.Label();
			this.lblHistoryFrequency = new System.Windows.Forms.Label();
			this.lblHistoryEndTime = new System.Windows.Forms.Label();
			this.lblHistoryStartTime = new System.Windows.Forms.Label();
			this.lblHistoryOperator = new System.Windows.Forms.Label();
			this.lblHistoryCallSign = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dgContacts = new System.Windows.Forms.DataGridView();
			this.lblWebCall = new System.Windows.Forms.Label();
			this.btnCancelCallsignLookup = new System.Windows.Forms.Button();
			this.bsContactsGridView = new System.Windows.Forms.BindingSource(this.components);
			this.btnLookupCallsign = new System.Windows.Forms.Button();
			this.gbRemoteOperator.SuspendLayout();
			this.gbContactDetail.SuspendLayout();
			this.gbComments.SuspendLayout();
			this.gbLastContact.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgContacts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsContactsGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// tbCallSign
			// 
			this.tbCallSign.Location = new System.Drawing.Point(66, 19);
			this.tbCallSign.Name = "tbCallSign";
			this.tbCallSign.Size = new System.Drawing.Size(118, 20);
			this.tbCallSign.TabIndex = 0;
			this.tbCallSign.TextChanged += new System.EventHandler(this.tbCallSign_TextChanged);
			this.tbCallSign.Leave += new System.EventHandler(this.tbCallSign_Leave);
			this.tbCallSign.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbCallSign_KeyUp);
			// 
			// tbAddressLine1
			// 
			this.tbAddressLine1.Location = new System.Drawing.Point(65, 71);
			this.tbAddressLine1.Name = "tbAddressLine1";
			this.tbAddressLine1.Size = new System.Drawing.Size(195, 20);
			this.tbAddressLine1.TabIndex = 2;
			// 
			// tbAddressLine2
			// 
			this.tbAddressLine2.Location = new System.Drawing.Point(65, 97);
			this.tbAddressLine2.Name = "tbAddressLine2";
			this.tbAddressLine2.Size = new System.Drawing.Size(195, 20);
			this.tbAddressLine2.TabIndex = 3;
			// 
			// tbAddressCity
			// 
			this.tbAddressCity.Location = new System.Drawing.Point(65, 123);
			this.tbAddressCity.Name = "tbAddressCity";
			this.tbAddressCity.Size = new System.Drawing.Size(85, 20);
			this.tbAddressCity.TabIndex = 4;
			// 
			// tbAddressState
			// 
			this.tbAddressState.Location = new System.Drawing.Point(156, 123);
			this.tbAddressState.Name = "tbAddressState";
			this.tbAddressState.Size = new System.Drawing.Size(39, 20);
			this.tbAddressState.TabIndex = 5;
			// 
			// tbAddressZip
			// 
			this.tbAddressZip.Location = new System.Drawing.Point(201, 123);
			this.tbAddressZip.Name = "tbAddressZip";
			this.tbAddressZip.Size = new System.Drawing.Size(59, 20);
			this.tbAddressZip.TabIndex = 6;
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(65, 45);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(195, 20);
			this.tbName.TabIndex = 1;
			// 
			// lblCallsign
			// 
			this.lblCallsign.AutoSize = true;
			this.lblCallsign.Location = new System.Drawing.Point(17, 22);
			this.lblCallsign.Name = "lblCallsign";
			this.lblCallsign.Size = new System.Drawing.Size(43, 13);
			this.lblCallsign.TabIndex = 11;
			this.lblCallsign.Text = "Callsign";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(24, 48);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 12;
			this.lblName.Text = "Name";
			// 
			// lblAddressLine1
			// 
			this.lblAddressLine1.AutoSize = true;
			this.lblAddressLine1.Location = new System.Drawing.Point(15, 74);
			this.lblAddressLine1.Name = "lblAddressLine1";
			this.lblAddressLine1.Size = new System.Drawing.Size(45, 13);
			this.lblAddressLine1.TabIndex = 13;
			this.lblAddressLine1.Text = "Address";
			// 
			// btnNewContact
			// 
			this.btnNewContact.Enabled = false;
			this.btnNewContact.Location = new System.Drawing.Point(12, 272);
			this.btnNewContact.Name = "btnNewContact";
			this.btnNewContact.Size = new System.Drawing.Size(119, 23);
			this.btnNewContact.TabIndex = 1;
			this.btnNewContact.Text = "Begin Contact";
			this.btnNewContact.UseVisualStyleBackColor = true;
			this.btnNewContact.Click += new System.EventHandler(this.btnNewContact_Click);
			// 
			// tbLatitude
			// 
			this.tbLatitude.Location = new System.Drawing.Point(65, 180);
			this.tbLatitude.Name = "tbLatitude";
			this.tbLatitude.Size = new System.Drawing.Size(67, 20);
			this.tbLatitude.TabIndex = 8;
			// 
			// tbLongitude
			// 
			this.tbLongitude.Location = new System.Drawing.Point(193, 180);
			this.tbLongitude.Name = "tbLongitude";
			this.tbLongitude.Size = new System.Drawing.Size(67, 20);
			this.tbLongitude.TabIndex = 9;
			// 
			// lblLatitude
			// 
			this.lblLatitude.AutoSize = true;
			this.lblLatitude.Location = new System.Drawing.Point(14, 183);
			this.lblLatitude.Name = "lblLatitude";
			this.lblLatitude.Size = new System.Drawing.Size(45, 13);
			this.lblLatitude.TabIndex = 17;
			this.lblLatitude.Text = "Latitude";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(138, 185);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 13);
			this.label2.TabIndex = 18;
			this.label2.Text = "Longitude";
			// 
			// lblDistance
			// 
			this.lblDistance.AutoSize = true;
			this.lblDistance.Location = new System.Drawing.Point(14, 214);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size(71, 13);
			this.lblDistance.TabIndex = 19;
			this.lblDistance.Text = "labelDistance";
			this.lblDistance.Visible = false;
			// 
			// gbRemoteOperator
			// 
			this.gbRemoteOperator.Controls.Add(this.label1);
			this.gbRemoteOperator.Controls.Add(this.cbCountries);
			this.gbRemoteOperator.Controls.Add(this.tbCallSign);
			this.gbRemoteOperator.Controls.Add(this.tbAddressLine1);
			this.gbRemoteOperator.Controls.Add(this.tbAddressLine2);
			this.gbRemoteOperator.Controls.Add(this.lblDistance);
			this.gbRemoteOperator.Controls.Add(this.tbAddressCity);
			this.gbRemoteOperator.Controls.Add(this.label2);
			this.gbRemoteOperator.Controls.Add(this.tbAddressState);
			this.gbRemoteOperator.Controls.Add(this.lblLatitude);
			this.gbRemoteOperator.Controls.Add(this.tbAddressZip);
			this.gbRemoteOperator.Controls.Add(this.tbLongitude);
			this.gbRemoteOperator.Controls.Add(this.tbName);
			this.gbRemoteOperator.Controls.Add(this.tbLatitude);
			this.gbRemoteOperator.Controls.Add(this.lblCallsign);
			this.gbRemoteOperator.Controls.Add(this.lblName);
			this.gbRemoteOperator.Controls.Add(this.lblAddressLine1);
			this.gbRemoteOperator.Location = new System.Drawing.Point(12, 335);
			this.gbRemoteOperator.Name = "gbRemoteOperator";
			this.gbRemoteOperator.Size = new System.Drawing.Size(276, 236);
			this.gbRemoteOperator.TabIndex = 22;
			this.gbRemoteOperator.TabStop = false;
			this.gbRemoteOperator.Text = "Remote Operator";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 154);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 21;
			this.label1.Text = "Country";
			// 
			// cbCountries
			// 
			this.cbCountries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCountries.Enabled = false;
			this.cbCountries.FormattingEnabled = true;
			this.cbCountries.Location = new System.Drawing.Point(65, 150);
			this.cbCountries.Name = "cbCountries";
			this.cbCountries.Size = new System.Drawing.Size(195, 21);
			this.cbCountries.TabIndex = 7;
			// 
			// btnEndQSO
			// 
			this.btnEndQSO.Location = new System.Drawing.Point(137, 272);
			this.btnEndQSO.Name = "btnEndQSO";
			this.btnEndQSO.Size = new System.Drawing.Size(119, 23);
			this.btnEndQSO.TabIndex = 0;
			this.btnEndQSO.Text = "End QSO";
			this.btnEndQSO.UseVisualStyleBackColor = true;
			this.btnEndQSO.Visible = false;
			this.btnEndQSO.Click += new System.EventHandler(this.btnEndQSO_Click);
			// 
			// gbContactDetail
			// 
			this.gbContactDetail.Controls.Add(this.cbMode);
			this.gbContactDetail.Controls.Add(this.gbComments);
			this.gbContactDetail.Controls.Add(this.lblBand);
			this.gbContactDetail.Controls.Add(this.lblReceived);
			this.gbContactDetail.Controls.Add(this.lblSent);
			this.gbContactDetail.Controls.Add(this.tbSigRptRcvd);
			this.gbContactDetail.Controls.Add(this.tbSigRepSent);
			this.gbContactDetail.Controls.Add(this.lblPower);
			this.gbContactDetail.Controls.Add(this.tbPower);
			this.gbContactDetail.Controls.Add(this.lblMode);
			this.gbContactDetail.Controls.Add(this.lbFrequency);
			this.gbContactDetail.Controls.Add(this.tbFrequency);
			this.gbContactDetail.Location = new System.Drawing.Point(294, 335);
			this.gbContactDetail.Name = "gbContactDetail";
			this.gbContactDetail.Size = new System.Drawing.Size(302, 236);
			this.gbContactDetail.TabIndex = 24;
			this.gbContactDetail.TabStop = false;
			this.gbContactDetail.Text = "Detail";
			// 
			// cbMode
			// 
			this.cbMode.FormattingEnabled = true;
			this.cbMode.Items.AddRange(new object[] {
				"AM",
				"APRS",
				"ATV",
				"CW",
				"D-Star",
				"Echolink",
				"FM",
				"IRLP",
				"LSB",
				"PSK31",
				"RTTY",
				"SSB",
				"SSTV",
				"USB"});
			this.cbMode.Location = new System.Drawing.Point(112, 50);
			this.cbMode.Name = "cbMode";
			this.cbMode.Size = new System.Drawing.Size(71, 21);
			this.cbMode.TabIndex = 1;
			this.cbMode.SelectedValueChanged += new System.EventHandler(this.cbMode_SelectedValueChanged);
			// 
			// gbComments
			// 
			this.gbComments.Controls.Add(this.rtComments);
			this.gbComments.Location = new System.Drawing.Point(11, 123);
			this.gbComments.Name = "gbComments";
			this.gbComments.Size = new System.Drawing.Size(272, 100);
			this.gbComments.TabIndex = 48;
			this.gbComments.TabStop = false;
			this.gbComments.Text = "Comments";
			// 
			// rtComments
			// 
			this.rtComments.Location = new System.Drawing.Point(6, 15);
			this.rtComments.Name = "rtComments";
			this.rtComments.Size = new System.Drawing.Size(260, 79);
			this.rtComments.TabIndex = 0;
			this.rtComments.Text = "";
			this.rtComments.TextChanged += new System.EventHandler(this.rtComments_TextChanged);
			// 
			// lblBand
			// 
			this.lblBand.AutoSize = true;
			this.lblBand.Location = new System.Drawing.Point(189, 26);
			this.lblBand.Name = "lblBand";
			this.lblBand.Size = new System.Drawing.Size(0, 13);
			this.lblBand.TabIndex = 47;
			this.lblBand.Visible = false;
			// 
			// lblReceived
			// 
			this.lblReceived.AutoSize = true;
			this.lblReceived.Location = new System.Drawing.Point(193, 86);
			this.lblReceived.Name = "lblReceived";
			this.lblReceived.Size = new System.Drawing.Size(53, 13);
			this.lblReceived.TabIndex = 45;
			this.lblReceived.Text = "Received";
			// 
			// lblSent
			// 
			this.lblSent.AutoSize = true;
			this.lblSent.Location = new System.Drawing.Point(10, 82);
			this.lblSent.Name = "lblSent";
			this.lblSent.Size = new System.Drawing.Size(96, 13);
			this.lblSent.TabIndex = 44;
			this.lblSent.Text = "Signal Report Sent";
			// 
			// tbSigRptRcvd
			// 
			this.tbSigRptRcvd.Location = new System.Drawing.Point(252, 83);
			this.tbSigRptRcvd.Name = "tbSigRptRcvd";
			this.tbSigRptRcvd.Size = new System.Drawing.Size(43, 20);
			this.tbSigRptRcvd.TabIndex = 4;
			this.tbSigRptRcvd.TextChanged += new System.EventHandler(this.tbSigRptRcvd_TextChanged);
			// 
			// tbSigRepSent
			// 
			this.tbSigRepSent.Location = new System.Drawing.Point(112, 79);
			this.tbSigRepSent.Name = "tbSigRepSent";
			this.tbSigRepSent.Size = new System.Drawing.Size(43, 20);
			this.tbSigRepSent.TabIndex = 3;
			this.tbSigRepSent.TextChanged += new System.EventHandler(this.tbSigRepSent_TextChanged);
			// 
			// lblPower
			// 
			this.lblPower.AutoSize = true;
			this.lblPower.Location = new System.Drawing.Point(209, 57);
			this.lblPower.Name = "lblPower";
			this.lblPower.Size = new System.Drawing.Size(37, 13);
			this.lblPower.TabIndex = 41;
			this.lblPower.Text = "Power";
			// 
			// tbPower
			// 
			this.tbPower.Location = new System.Drawing.Point(253, 54);
			this.tbPower.Name = "tbPower";
			this.tbPower.Size = new System.Drawing.Size(43, 20);
			this.tbPower.TabIndex = 2;
			this.tbPower.TextChanged += new System.EventHandler(this.tbPower_TextChanged);
			// 
			// lblMode
			// 
			this.lblMode.AutoSize = true;
			this.lblMode.Location = new System.Drawing.Point(72, 53);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(34, 13);
			this.lblMode.TabIndex = 39;
			this.lblMode.Text = "Mode";
			// 
			// lbFrequency
			// 
			this.lbFrequency.AutoSize = true;
			this.lbFrequency.Location = new System.Drawing.Point(20, 25);
			this.lbFrequency.Name = "lbFrequency";
			this.lbFrequency.Size = new System.Drawing.Size(86, 13);
			this.lbFrequency.TabIndex = 37;
			this.lbFrequency.Text = "Frequency (Mhz)";
			// 
			// tbFrequency
			// 
			this.tbFrequency.Location = new System.Drawing.Point(112, 22);
			this.tbFrequency.Name = "tbFrequency";
			this.tbFrequency.Size = new System.Drawing.Size(71, 20);
			this.tbFrequency.TabIndex = 0;
			this.tbFrequency.TextChanged += new System.EventHandler(this.tbFrequency_TextChanged);
			this.tbFrequency.Leave += new System.EventHandler(this.tbFrequency_Leave);
			// 
			// gbLastContact
			// 
			this.gbLastContact.Controls.Add(this.lblHistoryMode);
			this.gbLastContact.Controls.Add(this.lblHistoryFrequency);
			this.gbLastContact.Controls.Add(this.lblHistoryEndTime);
			this.gbLastContact.Controls.Add(this.lblHistoryStartTime);
			this.gbLastContact.Controls.Add(this.lblHistoryOperator);
			this.gbLastContact.Controls.Add(this.lblHistoryCallSign);
			this.gbLastContact.Controls.Add(this.label8);
			this.gbLastContact.Controls.Add(this.label7);
			this.gbLastContact.Controls.Add(this.label6);
			this.gbLastContact.Controls.Add(this.label5);
			this.gbLastContact.Controls.Add(this.label4);
			this.gbLastContact.Controls.Add(this.label3);
			this.gbLastContact.Location = new System.Drawing.Point(602, 335);
			this.gbLastContact.Name = "gbLastContact";
			this.gbLastContact.Size = new System.Drawing.Size(254, 205);
			this.gbLastContact.TabIndex = 27;
			this.gbLastContact.TabStop = false;
			this.gbLastContact.Text = "Last Contact";
			// 
			// lblHistoryMode
			// 
			this.lblHistoryMode.AutoSize = true;
			this.lblHistoryMode.Location = new System.Drawing.Point(70, 177);
			this.lblHistoryMode.Name = "lblHistoryMode";
			this.lblHistoryMode.Size = new System.Drawing.Size(41, 13);
			this.lblHistoryMode.TabIndex = 11;
			this.lblHistoryMode.Text = "label14";
			this.lblHistoryMode.Visible = false;
			// 
			// lblHistoryFrequency
			// 
			this.lblHistoryFrequency.AutoSize = true;
			this.lblHistoryFrequency.Location = new System.Drawing.Point(70, 154);
			this.lblHistoryFrequency.Name = "lblHistoryFrequency";
			this.lblHistoryFrequency.Size = new System.Drawing.Size(41, 13);
			this.lblHistoryFrequency.TabIndex = 10;
			this.lblHistoryFrequency.Text = "label13";
			this.lblHistoryFrequency.Visible = false;
			// 
			// lblHistoryEndTime
			// 
			this.lblHistoryEndTime.AutoSize = true;
			this.lblHistoryEndTime.Location = new System.Drawing.Point(70, 131);
			this.lblHistoryEndTime.Name = "lblHistoryEndTime";
			this.lblHistoryEndTime.Size = new System.Drawing.Size(41, 13);
			this.lblHistoryEndTime.TabIndex = 9;
			this.lblHistoryEndTime.Text = "label12";
			this.lblHistoryEndTime.Visible = false;
			// 
			// lblHistoryStartTime
			// 
			this.lblHistoryStartTime.AutoSize = true;
			this.lblHistoryStartTime.Location = new System.Drawing.Point(70, 108);
			this.lblHistoryStartTime.Name = "lblHistoryStartTime";
			this.lblHistoryStartTime.Size = new System.Drawing.Size(41, 13);
			this.lblHistoryStartTime.TabIndex = 8;
			this.lblHistoryStartTime.Text = "label11";
			this.lblHistoryStartTime.Visible = false;
			// 
			// lblHistoryOperator
			// 
			this.lblHistoryOperator.AutoSize = true;
			this.lblHistoryOperator.Location = new System.Drawing.Point(70, 45);
			this.lblHistoryOperator.Name = "lblHistoryOperator";
			this.lblHistoryOperator.Size = new System.Drawing.Size(41, 13);
			this.lblHistoryOperator.TabIndex = 7;
			this.lblHistoryOperator.Text = "label10";
			this.lblHistoryOperator.Visible = false;
			// 
			// lblHistoryCallSign
			// 
			this.lblHistoryCallSign.AutoSize = true;
			this.lblHistoryCallSign.Location = new System.Drawing.Point(70, 25);
			this.lblHistoryCallSign.Name = "lblHistoryCallSign";
			this.lblHistoryCallSign.Size = new System.Drawing.Size(35, 13);
			this.lblHistoryCallSign.TabIndex = 6;
			this.lblHistoryCallSign.Text = "label9";
			this.lblHistoryCallSign.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 45);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(51, 13);
			this.label8.TabIndex = 5;
			this.label8.Text = "Operator:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(26, 177);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(37, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Mode:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 154);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Frequency:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 131);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(55, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "End Time:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "Start Time:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Callsign:";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(717, 550);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 28;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgContacts);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(844, 254);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Last Ten Contacts";
			// 
			// dgContacts
			// 
			this.dgContacts.AllowUserToAddRows = false;
			this.dgContacts.AllowUserToDeleteRows = false;
			this.dgContacts.AllowUserToResizeColumns = false;
			this.dgContacts.AllowUserToResizeRows = false;
			this.dgContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgContacts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgContacts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgContacts.Location = new System.Drawing.Point(6, 19);
			this.dgContacts.Name = "dgContacts";
			this.dgContacts.ReadOnly = true;
			this.dgContacts.Size = new System.Drawing.Size(832, 223);
			this.dgContacts.TabIndex = 1;
			// 
			// lblWebCall
			// 
			this.lblWebCall.AutoSize = true;
			this.lblWebCall.Location = new System.Drawing.Point(476, 277);
			this.lblWebCall.Name = "lblWebCall";
			this.lblWebCall.Size = new System.Drawing.Size(229, 13);
			this.lblWebCall.TabIndex = 30;
			this.lblWebCall.Text = "Accessing Web Callsign And Location Lookup.";
			this.lblWebCall.Visible = false;
			// 
			// btnCancelCallsignLookup
			// 
			this.btnCancelCallsignLookup.Location = new System.Drawing.Point(717, 272);
			this.btnCancelCallsignLookup.Name = "btnCancelCallsignLookup";
			this.btnCancelCallsignLookup.Size = new System.Drawing.Size(97, 24);
			this.btnCancelCallsignLookup.TabIndex = 31;
			this.btnCancelCallsignLookup.Text = "Cancel Lookup";
			this.btnCancelCallsignLookup.UseVisualStyleBackColor = true;
			this.btnCancelCallsignLookup.Visible = false;
			this.btnCancelCallsignLookup.Click += new System.EventHandler(this.btnCancelCallsignLookup_Click);
			// 
			// bsContactsGridView
			// 
			this.bsContactsGridView.AllowNew = false;
			// 
			// btnLookupCallsign
			// 
			this.btnLookupCallsign.Enabled = false;
			this.btnLookupCallsign.Location = new System.Drawing.Point(13, 302);
			this.btnLookupCallsign.Name = "btnLookupCallsign";
			this.btnLookupCallsign.Size = new System.Drawing.Size(119, 23);
			this.btnLookupCallsign.TabIndex = 32;
			this.btnLookupCallsign.Text = "Lookup Callsign";
			this.btnLookupCallsign.UseVisualStyleBackColor = true;
			this.btnLookupCallsign.Click += new System.EventHandler(this.btnLookupCallsign_Click);
			// 
			// frmLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(862, 591);
			this.Controls.Add(this.btnLookupCallsign);
			this.Controls.Add(this.btnCancelCallsignLookup);
			this.Controls.Add(this.lblWebCall);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gbLastContact);
			this.Controls.Add(this.gbContactDetail);
			this.Controls.Add(this.btnEndQSO);
			this.Controls.Add(this.gbRemoteOperator);
			this.Controls.Add(this.btnNewContact);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Logging Mode";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmLog_Load);
			this.Activated += new System.EventHandler(this.frmLog_Activated);
			this.gbRemoteOperator.ResumeLayout(false);
			this.gbRemoteOperator.PerformLayout();
			this.gbContactDetail.ResumeLayout(false);
			this.gbContactDetail.PerformLayout();
			this.gbComments.ResumeLayout(false);
			this.gbLastContact.ResumeLayout(false);
			this.gbLastContact.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgContacts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsContactsGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// This is boolean value to determine if the product has been registered and
		/// is still valid.  If valid, allows access to the web service lookup features.
		/// </summary>
		public bool IsRegistrationValid
		{
			get
			{
				return _isRegistrationValid;
			}
			set
			{
				_isRegistrationValid = value;
			}
		}

		/// <summary>
		/// This is a boolean value used to determine if the current operator has
		/// filled out the information in the setup screen.  If this is false,
		/// contacts can not be logged.
		/// </summary>
		public bool IsOperatorSetup
		{
			get
			{
				return _isOperatorSetup;
			}
			// The constructor sets this to false when operator information could not be loaded.
			set
			{
				_isOperatorSetup = value;
			}
		}
		
		/// <summary>
		/// The default Constructor
		/// </summary>
		/// <param name="isRegistrationValid">Sets the app settings for the registration valid.  Allows or
		/// disallows access to the web service features of calling back and retrieving callsign information.</param>
		public frmLog(Boolean isRegistrationValid)
		{
			// GetOperatorInformation loads the station's own details into _operator, and its
			// boolean result decides which branch the constructor takes.
			bool resultReturn = _operator.GetOperatorInformation();
			this.IsOperatorSetup = true;
			if (resultReturn == false)
			{
				MessageBox.Show("Please enter your operator information before logging contacts.",
					"Operator Information Missing",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1);
				// InitializeComponent is called only in the else branch, so IsOperatorSetup is how
				// a caller learns which branch ran.
				this.IsOperatorSetup = false;
			}
			else
			{
				// Set whether the web services are enabled or disabled.
				IsRegistrationValid = isRegistrationValid;
				_formIsDirty = false;
				// This must come before SetFieldEnabledStatus and the Focus calls, because they
				// use controls it creates.
				InitializeComponent();
				// All data-entry fields stay locked until Begin Contact; the callsign box is not
				// in this set and remains usable.
				SetFieldEnabledStatus(false);
				btnNewContact.Focus();
				_currentContact = new Contact();
				tbCallSign.Focus();
			}
		}

		/// <summary>
		/// This method executes on a background thread and does the work of
		/// looking up the information from the web service.  
		/// </summary>
		private void LookUpCallsignAndAddress()
		{
			try
			{
				// This runs on the thread started in GetAddressInformation, so every control
				// change goes through an Invoke helper. The address fields and End QSO stay locked
				// while the web call is in flight.
				this.SetEnableAddressFields(false);
				this.SetEndQSOButtonDisabled();
				SetWebCalLabelVisible();
				this.SetFrequencyFocus();
				// A separate Operator is loaded here rather than using _operator; its coordinates
				// are the origin for the distance shown after a web lookup.
				Operator operatorInformationClass = new Operator();

				operatorInformationClass.GetOperatorInformation();
				
				bool result = true;

				_newEntry = false;
				// The web call fills the name and address properties of _currentContact on this
				// thread and returns false when nothing was found.
				result = _currentContact.GetAddressFromWebService(tbCallSign.Text.ToString());

				// When nothing is found, the user may open the callsign's page in the browser;
				// either way the address fields unlock and focus moves to Name for manual entry.
				if (!result)
				{
					DialogResult dr = MessageBox.Show("Address Not Found, Do you want to open qrz.com to attempt to find address?"
						, "No Address Found"
						, MessageBoxButtons.YesNo
						, MessageBoxIcon.Question
						, MessageBoxDefaultButton.Button1);

					if(dr == DialogResult.Yes)
					{
						string URL = "http://www.qrz.com/db/" + tbCallSign.Text.ToString();
						Process.Start(URL);
					}
					this.SetEnableAddressFields(true);
					this.SetFocusOnName();
				}
				else
				{
					// Cancel is checked only here, after the web call has returned. A cancel
					// pressed before this point discards the result; one pressed later has no
					// effect on the fields. The Cancel handler already unlocks the address fields,
					// so this branch does not.
					if (!_cancelLookup)
					{

						// Builds "first middle last", adding the middle part only when it is
						// non-empty; a blank middle name gives "first last" with a single space.
						System.Text.StringBuilder fullName = new System.Text.StringBuilder();

						fullName.Append(_currentContact.NameFirst);
						if (_currentContact.NameMiddle.Length > 0)
						{
							fullName.Append(" ");
							fullName.Append(_currentContact.NameMiddle);
						}
						fullName.Append(" ");
						fullName.Append(_currentContact.NameLast);

						this.SetTextName(fullName.ToString());

						if (_currentContact.AddressLine1.Trim().Length == 0)
						{
							this.SetTextAddress1("PO Box " + _currentContact.AddressPOBox.Trim());
						}
						else
						{
							this.SetTextAddress1(_currentContact.AddressLine1);
						}

						this.SetTextAddress2(_currentContact.AddressLine2);
						this.SetTextCity(_currentContact.AddressCity);
						this.SetTextState(_currentContact.AddressState);
						this.SetTextZip(_currentContact.AddressZip);
						// Results from this lookup are shown as US addresses, so the country box
						// is set by its display text.
						this.SetCountryComboBoxToAmerica();

						// A second lookup turns the address into coordinates. On failure its
						// message is shown and the latitude, longitude and distance fields keep
						// their earlier text.
						result = _currentContact.GetLatLongFromYahoo();

						if (!result)
						{
							MessageBox.Show(_currentContact.OperationResult,
								"Warning!"
								,MessageBoxButtons.OK
								,MessageBoxIcon.Question
								,MessageBoxDefaultButton.Button1);
						}
						else
						{
							this.SetTextLatitude(_currentContact.Latitude.ToString());
							this.SetTextLongitude(_currentContact.Longitude.ToString());

							Utilities.Distance distanceInfo = Utilities.CalculateDistanceBetweenTwoPoints(operatorInformationClass.OperatorLatitude
								, operatorInformationClass.OperatorLongitude
								, _currentContact.Latitude
								, _currentContact.Longitude);

							// A distance of zero miles, as when both points are equal, leaves the
							// label hidden. Values are rounded to one decimal, so 123.46 miles
							// reads "About 123.5 Miles Away".
							if (distanceInfo.InMiles != 0)
							{
								this.SetTextDistance("About " + System.Math.Round(distanceInfo.InMiles, 1).ToString() + " Miles Away ("
									+ System.Math.Round(distanceInfo.InKilometers, 1).ToString() + " Kilometers)");
								this.SetDistanceVisible();
							}
						}

						this.SetEnableAddressFields(true);
					}
				}
				// Both the found and not-found paths reach this point, which hides the lookup
				// label and Cancel button and unlocks End QSO.
				this.SetWebCallLabelNotVisible();
				this.SetEndQSOButtonEnabled();
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "LookUpCallsignAndAddress()");
			}
		}

		/// <summary>
		/// Every Set* helper below has the same shape. Off the UI thread it calls itself again
		/// through Invoke, which blocks until the UI thread has run it. On the UI thread it changes
		/// the control directly.
		/// </summary>
		private void SetEndQSOButtonDisabled()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.btnEndQSO.InvokeRequired)
			{	
				SetEndQSOButtonDisabledCallback d = new SetEndQSOButtonDisabledCallback(SetEndQSOButtonDisabled);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.btnEndQSO.Enabled = false;
			}
		}

		/// <summary>
		/// InvokeRequired is tested on the address box while the focus goes to Name; both were
		/// created on the form's thread, so either gives the same answer.
		/// </summary>
		private void SetFocusOnName()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.tbAddressLine1.InvokeRequired)
			{	
				SetFocusOnNameCallback d = new SetFocusOnNameCallback(SetFocusOnName);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.tbName.Focus();
			}
		}

		/// <summary>
		/// Locks or unlocks only the remote-operator group, including country and coordinates;
		/// SetFieldEnabledStatus also covers the detail fields.
		/// </summary>
		private void SetEnableAddressFields(bool value)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.tbName.InvokeRequired)
			{	
				SetEnableAddressFieldsCallback d = new SetEnableAddressFieldsCallback(SetEnableAddressFields);
				this.Invoke(d, new object[] { value });
			}
			else
			{
				this.tbName.Enabled = value;
				this.tbAddressLine1.Enabled = value;
				this.tbAddressLine2.Enabled = value;
				this.tbAddressCity.Enabled = value;
				this.tbAddressState.Enabled = value;
				this.tbAddressZip.Enabled = value;
				this.cbCountries.Enabled = value;
				this.tbLatitude.Enabled = value;
				this.tbLongitude.Enabled = value;
			}
		}

		/// <summary>
		/// Selects by display text, so it needs a countries-table entry with exactly this name.
		/// </summary>
		private void SetCountryComboBoxToAmerica()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.cbCountries.InvokeRequired)
			{	
				SetCountryComboBoxToAmericaCallback d = new SetCountryComboBoxToAmericaCallback(SetCountryComboBoxToAmerica);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.cbCountries.Text="United States of America";
			}
		}

		private void SetEndQSOButtonEnabled()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.btnEndQSO.InvokeRequired)
			{	
				SetEndQSOButtonEnabledCallback d = new SetEndQSOButtonEnabledCallback(SetEndQSOButtonEnabled);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.btnEndQSO.Enabled = true;
			}
		}

		/// <summary>
		/// Shows the lookup label and Cancel Lookup together; SetWebCallLabelNotVisible hides both.
		/// </summary>
		private void SetWebCalLabelVisible()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.InvokeRequired)
			{	
				SetWebCallLabelVisibleCallback d = new SetWebCallLabelVisibleCallback(SetWebCalLabelVisible);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.lblWebCall.Visible = true;
				btnCancelCallsignLookup.Visible = true;
			}
		}

		private void SetWebCallLabelNotVisible()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.InvokeRequired)
			{	
				SetWebCallLabelNotVisibleCallback d = new SetWebCallLabelNotVisibleCallback(SetWebCallLabelNotVisible);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.lblWebCall.Visible = false;
				this.btnCancelCallsignLookup.Visible = false;
			}
		}

		private void SetFrequencyFocus()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.tbFrequency.InvokeRequired)
			{	
				SetFrequencyFocusCallback d = new SetFrequencyFocusCallback(SetFrequencyFocus);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.tbFrequency.Focus();
			}
		}

		private void SetDistanceVisible()
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.InvokeRequired)
			{	
				SetDistanceVisibleCallback d = new SetDistanceVisibleCallback(SetDistanceVisible);
				this.Invoke(d, new object[] { });
			}
			else
			{
				this.lblDistance.Visible = true;
			}
		}

		/// <summary>
		/// The text setters differ only in the target control; each receives a string the caller
		/// has already formatted.
		/// </summary>
		private void SetTextName(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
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

		private void SetTextLatitude(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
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
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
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

		/// <summary>
		/// The distance label starts hidden, so callers follow this with SetDistanceVisible.
		/// </summary>
		private void SetTextDistance(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.InvokeRequired)
			{	
				SetTextCallback d = new SetTextCallback(SetTextDistance);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				this.lblDistance.Text = text;
			}
		}

		private void SetTextZip(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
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
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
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

		private void SetTextAddress1(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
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

		private	void SetTextAddress2(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (this.tbAddressLine2.InvokeRequired)
			{	
				SetTextCallback d = new SetTextCallback(SetTextAddress2);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				this.tbAddressLine2.Text = text;
			}   
		}
		
		private void SetTextCity(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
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
		/// Fills the remote-operator fields for the typed callsign, and stored history takes
		/// priority. The first row from GetContactHistory is copied straight into the fields. Only
		/// when the callsign has no history, and registration is valid, does it start the
		/// background web lookup, returning before that lookup finishes.
		/// </summary>
		private void GetAddressInformation()
		{
			try
			{
				// Uppercasing first means the contact, the query parameter and any later lookup
				// all use the same case; the change can raise tbCallSign_TextChanged.
				tbCallSign.Text = tbCallSign.Text.ToUpper();
				_currentContact.CallSign = tbCallSign.Text.ToString();
				string connectionString;
				connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
				OleDbConnection conn = new OleDbConnection(connectionString);

				OleDbCommand cmd = new OleDbCommand("GetContactHistory", conn);
				cmd.CommandType = CommandType.StoredProcedure;

				// The callsign reaches the stored procedure as a parameter, not as part of SQL
				// text.
				OleDbParameter selectParam = cmd.Parameters.AddWithValue("@callsign", tbCallSign.Text.ToString());
				selectParam.Direction = ParameterDirection.Input;

				
				conn.Open();
				OleDbDataReader dr;

				dr = cmd.ExecuteReader();

				bool result = false;

				String name = string.Empty;
				string fname = string.Empty;
				string mname = string.Empty;
				string lname = string.Empty;
				string addr1 = string.Empty;
				string addr2 = string.Empty;
				string city = string.Empty;
				string state = string.Empty;
				string zip = string.Empty;
				Double latitude = 0;
				Double longitude = 0;

				// Only the first row is read. Columns 2 to 9 hold name and address parts and
				// columns 15 and 16 the coordinates, all by position, so the procedure's column
				// order must stay the same.
				while (dr.Read())
				{
					result = true;
					fname = dr[2].ToString();
					mname = dr[3].ToString();
					lname = dr[4].ToString();
					addr1 = dr[5].ToString();
					addr2 = dr[6].ToString();
					city = dr[7].ToString();
					state = dr[8].ToString();
					zip = dr[9].ToString();
					// Coordinates are parsed from their string form; text that is not a number
					// goes to the catch below and the fields are left unfilled.
					latitude = Convert.ToDouble(dr[15].ToString());
					longitude = Convert.ToDouble(dr[16].ToString());
					break;
				}
				// The connection is closed before any field is set or thread started.
				conn.Close();
				if (!result)
				{
					if (IsRegistrationValid == false)
					{
						MessageBox.Show("Your shareware version of BamLog has expired.  As a result, no online features are available.  Please register now.", "Invalid Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						// A new thread keeps the form responsive during the web call; the thread
						// reports back only through the Invoke helpers.
						Thread t = new Thread(new ThreadStart(this.LookUpCallsignAndAddress));
						t.Start();
					}
				}
				else if (result)
				{
					// Example: first "A", middle empty, last "B" gives "A B"; with middle "C" it
					// gives "A C B".
					if (fname.Length > 0)
					{
						name = fname;
					}
					if (mname.Length > 0)
					{
						name = name + " " + mname;
					}
					if (lname.Length > 0)
					{
						name = name + " " + lname;
					}

					tbName.Text = name;
					tbAddressLine1.Text = addr1;
					tbAddressLine2.Text = addr2;
					tbAddressCity.Text = city;
					tbAddressState.Text = state;
					tbAddressZip.Text = zip;
					tbLatitude.Text = latitude.ToString();
					tbLongitude.Text = longitude.ToString();

					// Distance here uses _operator from the constructor, while the web path loads
					// its own Operator.
					Utilities.Distance distanceInfo = Utilities.CalculateDistanceBetweenTwoPoints(
						this._operator.OperatorLatitude,
						this._operator.OperatorLongitude,
						latitude,
						longitude);

					if (distanceInfo.InMiles != 0)
					{
						this.SetTextDistance("About " + System.Math.Round(distanceInfo.InMiles, 1).ToString() + " Miles Away ("
							+ System.Math.Round(distanceInfo.InKilometers, 1).ToString() + " Kilometers)");
						this.SetDistanceVisible();
					}
				}
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "GetAddressInformation()");
			}
		}

		private void btnNewContact_Click(object sender, EventArgs e)
		{
			try
			{
				this._cancelLookup = false;
				this._formIsDirty = false;

				SetFieldEnabledStatus(true);
				btnEndQSO.Visible = true;
				btnNewContact.Enabled = false;
				// Lookup Callsign stays hidden for the whole contact; End QSO shows it again.
				btnLookupCallsign.Visible = false;

				// The start time is taken in UTC at the click, so a QSO runs from Begin Contact to
				// End QSO.
				_currentContact.TimeStart = DateTime.Now.ToUniversalTime();

				// Focus goes to the callsign box when it is empty and straight to frequency when a
				// callsign is already typed.
				if (tbCallSign.Text.Length == 0)
				{
					tbCallSign.Focus();
				}
				else
				{
					this.tbFrequency.Focus();
				}
				// The order matters. The lookup fills the name fields, then the past-contacts
				// window opens, then SetCurrentContactDefaultValues overwrites frequency, mode,
				// power and reports with those of the newest logged contact.
				GetAddressInformation();
				LoadPastContacts();

				SetCurrentContactDefaultValues();
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "btnNewContact_Click()");
			}
		}

		/// <summary>
		/// Pre-fills the detail fields from the most recently started contact; with no contacts the
		/// reader returns no row and the fields keep their text.
		/// </summary>
		private void SetCurrentContactDefaultValues()
		{		  
			try{
			
				string connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
				OleDbConnection conn = new OleDbConnection(connectionString);
				OleDbCommand cmd = new OleDbCommand();
				cmd.Connection = conn;
				cmd.CommandText = GenerateCurrentContactDefaultSQL();
		    
				conn.Open();
				OleDbDataReader dr;
			
				dr = cmd.ExecuteReader();
			
				while (dr.Read())
				{
					tbFrequency.Text = dr[0].ToString();
					// The band is computed only for a non-empty frequency and shown in
					// parentheses, as "(" + band + ")".
					if(tbFrequency.Text.ToString().Length > 0)
					{
						lblBand.Text = "(" + this._currentContact.GetBandFromFrequency(Convert.ToDouble(tbFrequency.Text)) + ")"; 
					}
					// SelectedText writes into the editable text of the mode box and does not pick
					// an item from its list.
					cbMode.SelectedText = dr[1].ToString();
					tbPower.Text = dr[2].ToString();
					tbSigRepSent.Text = dr[3].ToString();
					tbSigRptRcvd.Text = dr[4].ToString();
				}
				dr.Close();
				conn.Close();
			}
			catch(Exception ex)
			{
				Utilities.ProcessError(ex, "SetCurrentContactDefaultValues()");
			}
		}

		private string GenerateCurrentContactDefaultSQL()
		{
			// Top 1 with TimeStart descending picks the newest contact; the column order must
			// match the indices read in SetCurrentContactDefaultValues.
			string qry = "Select Top 1 Frequency, Mode, Power, SigReportSent, SigReportReceived From Contact Order By TimeStart Desc";				 	
			return qry;
		}

		/// <summary>
		/// This method opens the past contacts form when there are prior
		/// QSOs with the entered callsign.
		/// </summary>
		private void LoadPastContacts()
		{
			try
			{
				string connectionString;
				connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
				OleDbConnection conn = new OleDbConnection(connectionString);
				OleDbCommand cmd = new OleDbCommand("GetContactHistory", conn);

				cmd.CommandType = CommandType.StoredProcedure;

				OleDbParameter selectParam = cmd.Parameters.AddWithValue("@callsign", tbCallSign.Text.ToString());
				selectParam.Direction = ParameterDirection.Input;
				
				conn.Open();
				OleDbDataReader dr;

				dr = cmd.ExecuteReader();
			
				// The loop works as an "any rows" test: one history row opens a single
				// frmPastContacts window, and break stops after it.
				while (dr.Read())
				{
					frmPastContacts pc = new frmPastContacts(tbCallSign.Text);
					// The window is attached to whatever form is active at this moment as its MDI
					// parent.
					pc.MdiParent = Form.ActiveForm;
					pc.Show();
					break;
				}
				dr.Close();
				conn.Close();
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "LoadPastContacts()");
			}
		}

		/// <summary>
		/// Sets all the enabled status of the data entry fields
		/// </summary>
		/// <param name="enabled"></param>
		private void SetFieldEnabledStatus(bool enabled)
		{
			// The callsign box is not in this list, so it stays usable while everything else is
			// locked.
			tbName.Enabled = enabled;
			tbAddressLine1.Enabled = enabled;
			tbAddressLine2.Enabled = enabled;
			tbAddressCity.Enabled = enabled;
			tbAddressState.Enabled = enabled;
			tbAddressZip.Enabled = enabled;
			tbLatitude.Enabled = enabled;
			tbLongitude.Enabled = enabled;
			tbFrequency.Enabled = enabled;
			cbMode.Enabled = enabled;
			tbPower.Enabled = enabled;
			tbSigRepSent.Enabled = enabled;
			tbSigRptRcvd.Enabled = enabled;
			rtComments.Enabled = enabled;
			cbCountries.Enabled = enabled;
		}

		private void btnEndQSO_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty callsign abandons the contact: the form is reset and nothing is saved.
				if (tbCallSign.Text.Length == 0)
				{
					MessageBox.Show("No callsign entered.  Aborting record.",
						"Invalid Entry",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
					btnNewContact.Enabled = true;
					btnLookupCallsign.Enabled = true;
					btnLookupCallsign.Visible = true;
					btnEndQSO.Visible = false;
					this.ResetForm();
					// This is cleared after ResetForm because clearing the boxes raises the
					// TextChanged handlers, which set the flag again.
					_formIsDirty = false;
					return;
				}

				// A missing frequency returns without resetting, so the contact stays open for the
				// user to complete.
				if(tbFrequency.Text.ToString().Length == 0)
				{
					MessageBox.Show("No frequency entered.  Please enter a frequency or cancel contact.",
						"Invalid Frequency",
						MessageBoxButtons.OK, 
						MessageBoxIcon.Asterisk);
					return;
				}
				bool result = true;

				// The text boxes hold what a web lookup filled in, as the user kept or corrected it,
				// so they are always copied into the contact. WriteOperatorToObject appends to the
				// name parts, so those a lookup left in the object are emptied first.
				if (!this._currentContact.NameFirst.ToString().Equals(string.Empty))
				{
					_currentContact.NameFirst = string.Empty;
					_currentContact.NameMiddle = string.Empty;
					_currentContact.NameLast = string.Empty;
				}
				WriteOperatorToObject();
				// The frequency is parsed as a decimal; non-numeric text raises an exception that
				// the catch handles, and nothing is written.
				_currentContact.Frequency = Convert.ToDecimal(tbFrequency.Text.ToString());
				_currentContact.Mode = cbMode.Text.ToString();
				_currentContact.Power = tbPower.Text.ToString();
				_currentContact.SigReportSent = tbSigRepSent.Text.ToString();
				_currentContact.SigReportRcvd = tbSigRptRcvd.Text.ToString();
				_currentContact.Comments = rtComments.Text.ToString();
				// End time is also UTC, matching TimeStart.
				_currentContact.TimeEnd = DateTime.Now.ToUniversalTime();
				// For the US entry, CountryID is not set here, so the contact keeps its current
				// value, which ResetContactObject sets to 4.
				if (!cbCountries.Text.ToString().Equals("United States of America"))
				{
					_currentContact.CountryID = Convert.ToInt16(this.cbCountries.SelectedValue);
				}
			
				result = _currentContact.WriteContactToDB(true);

				if (!result)
				{
					MessageBox.Show(_currentContact.OperationResult,
						"Error!", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Hand, 
						MessageBoxDefaultButton.Button1);
					// The contact stays open with what the user entered, so End QSO can be tried again.
					return;
				}
				// After a successful write, ResetForm reloads the last-contact panel and grid from
				// the database, so the new contact shows at once.
				ResetForm();
				btnLookupCallsign.Visible = true;
				// As above, this comes after ResetForm so that the TextChanged handlers raised by
				// clearing do not leave the form marked dirty.
				_formIsDirty = false;
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "btnEndQSO_Click()");
			}
		}

		/// <summary>
		/// Moves the data from the form's text boxes into the contact object
		/// </summary>
		private void WriteOperatorToObject()
		{
			// This complex block of code parses the name into first, middle, and last
			// name.  It does not operate perfectly.
			if (tbName.Text.ToString().Length > 0)
			{
				string name = tbName.Text.ToString();
				// Splitting on single spaces means two spaces in a row produce an empty word;
				// GetUpperBound(0) is the word count minus one.
				string[] words = name.Split(' ');
				// The halving branch takes more than three words, or two or three words whose
				// second word is longer than one letter. For example, "A Bcd" gives first "A" and
				// last "Bcd"; "A Bcd Efg" gives first "A" and last "Bcd Efg".
				if (words.GetUpperBound(0) > 2 || (words.GetUpperBound(0) >= 1 && words[1].Length > 1))
				{
					int firstNameWord;
					int firstNameWordCount;
					int lastNameWord;

					// With integer division, count/2 words go to the first name and the rest to
					// the last, so five words split two and three.
					firstNameWordCount = (words.GetUpperBound(0) + 1) / 2;

					for (firstNameWord = 0; firstNameWord < firstNameWordCount; firstNameWord++)
					{
						// These loops append to the existing name parts, which is why
						// btnEndQSO_Click empties them before calling this method.
						_currentContact.NameFirst = _currentContact.NameFirst + words[firstNameWord] + " ";
					}
					for (lastNameWord = firstNameWordCount; lastNameWord <= words.GetUpperBound(0); lastNameWord++)
					{
						_currentContact.NameLast = _currentContact.NameLast + words[lastNameWord] + " ";
					}
					_currentContact.NameFirst = _currentContact.NameFirst.Trim();
					_currentContact.NameLast = _currentContact.NameLast.Trim();
				}
				else
				{
					// Short names go here. One word is a first name only; "A B" gives first "A"
					// and last "B"; "A B Cde" with a one-letter second word gives first, middle
					// and last.
					_currentContact.NameFirst = words[0];
					if (words.GetUpperBound(0) == 2 && words[1].Length == 1)
					{
						_currentContact.NameMiddle = words[1];
						_currentContact.NameLast = words[2];
					}
					else if (words.GetUpperBound(0) == 1)
					{
						_currentContact.NameLast = words[1];
					}
				}
			}

			// Trivial sets of the rest of the name, location, and World grid co-ordinates
			_currentContact.AddressLine1 = tbAddressLine1.Text;
			_currentContact.AddressLine2 = tbAddressLine2.Text;
			_currentContact.AddressCity = tbAddressCity.Text;
			_currentContact.AddressState = tbAddressState.Text;
			_currentContact.AddressZip = tbAddressZip.Text;
			// An empty coordinate box becomes 0; any other text must parse as a double.
			if (tbLatitude.Text.ToString().Length == 0)
			{
				_currentContact.Latitude = 0;
			}
			else
			{
				_currentContact.Latitude = Convert.ToDouble(tbLatitude.Text);
			}
			if (tbLongitude.Text.ToString().Length == 0)
			{
				_currentContact.Longitude = 0;
			}
			else
			{
				_currentContact.Longitude = Convert.ToDouble(tbLongitude.Text);
			}
			// The country is stored as display text; CountryID is handled separately in
			// btnEndQSO_Click.
			_currentContact.AddressCountry = cbCountries.Text;
		}

		private void SetLastContactInformation()
		{
			try
			{
				_lastContact = new Contact();
				// A false return shows the contact's OperationResult as an error. A true return
				// with an empty callsign leaves the panel labels hidden.
				if (_lastContact.GetLastContact())
				{
					if (_lastContact.CallSign.Length > 0)
					{
						lblHistoryCallSign.Visible = true;
						lblHistoryOperator.Visible = true;
						lblHistoryStartTime.Visible = true;
						lblHistoryEndTime.Visible = true;
						lblHistoryFrequency.Visible = true;
						lblHistoryMode.Visible = true;

						lblHistoryCallSign.Text = _lastContact.CallSign;
						lblHistoryOperator.Text = BuildOperator(_lastContact);
						// Times use month/day/year and a 24-hour clock, the same format as the
						// grid.
						lblHistoryStartTime.Text = _lastContact.TimeStart.ToString("MM/dd/yyyy HH:mm:ss");
						lblHistoryEndTime.Text = _lastContact.TimeEnd.ToString("MM/dd/yyyy HH:mm:ss");
						lblHistoryFrequency.Text = _lastContact.Frequency.ToString();
						lblHistoryMode.Text = _lastContact.Mode;
					}
				}
				else
				{
					MessageBox.Show(_lastContact.OperationResult,
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1);
				}
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "SetLastContactInformation()");
			}
		}

		private void ResetForm()
		{
			// The panel and grid are refreshed from the database first, then the boxes and the
			// contact object are cleared, and focus returns to the callsign.
			SetLastContactInformation();
			BindGridForLastContacts();
			ClearFormOnReset();
			ResetContactObject();
			tbCallSign.Focus();
		}

		private void ResetContactObject()
		{
			// Every property is reset in place rather than creating a new Contact, so the form
			// keeps using the same _currentContact instance.
			_currentContact.CallSign = string.Empty;
			_currentContact.NamePrefix = string.Empty;
			_currentContact.NameFirst = string.Empty;
			_currentContact.NameMiddle = string.Empty;
			_currentContact.NameLast = string.Empty;
			_currentContact.NameSuffix = string.Empty;
			_currentContact.AddressLine1 = string.Empty;
			_currentContact.AddressLine2 = string.Empty;
			_currentContact.AddressCity = string.Empty;
			_currentContact.AddressState = string.Empty;
			_currentContact.AddressZip = string.Empty;
			_currentContact.AddressCountry = string.Empty;
			_currentContact.Latitude = 0.00;
			_currentContact.Longitude = 0.00;
			_currentContact.LastContact = DateTime.Today;
			_currentContact.OperationResult = string.Empty;
			_currentContact.Frequency = 0.00M;
			_currentContact.Mode = string.Empty;
			_currentContact.Power = string.Empty;
			_currentContact.SigReportSent = string.Empty;
			_currentContact.SigReportRcvd = string.Empty;
			_currentContact.Comments = string.Empty;
			// These local times are placeholders; Begin Contact and End QSO replace them with UTC
			// values.
			_currentContact.TimeStart = DateTime.Now;
			_currentContact.TimeEnd = DateTime.Now;
			// This matches the value ClearFormOnReset selects in the country box.
			_currentContact.CountryID = 4;
			_currentContact.OperatorClass = string.Empty;
			_currentContact.QSLCardReceived = 0;
			_currentContact.QSLCardSent = 0;
			_currentContact.ContactID = 0;
		}

		private void ClearFormOnReset()
		{
			tbCallSign.Text = string.Empty;
			tbName.Text = string.Empty;
			tbAddressLine1.Text = string.Empty;
			tbAddressLine2.Text = string.Empty;
			tbAddressCity.Text = string.Empty;
			tbAddressState.Text = string.Empty;
			tbAddressZip.Text = string.Empty;
			tbLatitude.Text = string.Empty;
			tbLongitude.Text = string.Empty;
			lblDistance.Text = string.Empty;
			tbFrequency.Text = string.Empty;
			lblBand.Text = string.Empty;
			cbMode.Text = string.Empty;
			tbPower.Text = string.Empty;
			tbSigRepSent.Text = string.Empty;
			tbSigRptRcvd.Text = string.Empty;
			rtComments.Text = string.Empty;
			// This selects by value, while SetCountryComboBoxToAmerica selects by display text.
			cbCountries.SelectedValue = 4;

			// The form ends locked with both start buttons disabled until a key-up leaves three or
			// more callsign characters.
			SetFieldEnabledStatus(false);
			btnEndQSO.Visible = false;
			btnNewContact.Enabled = false;
			btnLookupCallsign.Enabled = false;
		}

		/// <summary>
		/// This takes the data from the passed in contact class and
		/// builds a string to determine the operator's name and address.
		/// </summary>
		/// <param name="contact">The object from which to build</param>
		/// <returns>A string containing the Operator's Address information</returns>
		private string BuildOperator(Contact contact)
		{
			string name = "";
			try
			{
				name = contact.NameFirst;
				if (contact.NameMiddle.Length > 0)
				{
					name += " ";
					name += contact.NameMiddle;
				}
				name += " ";
				name += contact.NameLast;

				name += Environment.NewLine;
				name += contact.AddressLine1;
				if (contact.AddressLine2.Length > 0)
				{
					name += Environment.NewLine;
					name += contact.AddressLine2;
				}
				name += Environment.NewLine;
				name += contact.AddressCity + ", " + contact.AddressState + "  " + contact.AddressZip;

				name += Environment.NewLine;
				name += contact.AddressCountry;
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "BuildOperator()");
			}
			return name;
		}

		private void tbFrequency_Leave(object sender, EventArgs e)
		{
			try
			{
				lblBand.Visible = true;
				string formattedFrequency = tbFrequency.Text.ToString();
				string initialValueFrequency = tbFrequency.Text.ToString();
				string[] frequencyPieces;
				string fPieceOne;
				string fPieceTwo;
				int index;

				// Extra dots are dropped. "146.520.00" splits into three pieces and becomes
				// "146.52000", while "14.070" has one dot and is kept as typed.
				frequencyPieces = initialValueFrequency.Split('.');
				if (frequencyPieces.GetUpperBound(0) > 1)
				{
					fPieceOne = frequencyPieces[0];
					fPieceTwo = string.Empty;

					for (index = 1; index < frequencyPieces.GetUpperBound(0) + 1; index++)
					{
						fPieceTwo += frequencyPieces[index];
					}
					formattedFrequency = fPieceOne + "." + fPieceTwo;
				}

				// With an empty box no band is computed and the text is left alone.
				if (tbFrequency.Text.ToString().Length > 0)
				{
					lblBand.Text =
						"(" + _currentContact.GetBandFromFrequency(Convert.ToDouble(formattedFrequency)) + ")";
					// The box receives the cleaned text only after the band has been computed from
					// it.
					tbFrequency.Text = formattedFrequency;
				}
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "tbFrequency_Leave()");
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// A dirty form asks first; answering No keeps the form open.
			if (_formIsDirty)
			{
				DialogResult dr = MessageBox.Show("You may loose data by closing this form.  Continue?",
					"Possible Data Loss",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1);

				if (dr == DialogResult.Yes)
				{
					Close();
				}
			}
			else
			{
				Close();
			}
		}

		private void frmLog_Load(object sender, EventArgs e)
		{
			// Countries are loaded first so the country box has items before anything selects one.
			// The United States of America is selected, as after each contact.
			LoadCountriesFromDatabase();
			cbCountries.SelectedValue = 4;
			SetLastContactInformation();
			BindGridForLastContacts();
			tbCallSign.Focus();
		}

		private void LoadCountriesFromDatabase()
		{
			try
			{
				string connectionString;
				connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();
				OleDbConnection thisConnection = new OleDbConnection(connectionString);

				string Query = "select * from Countries Order By CountryName";
				System.Data.OleDb.OleDbDataAdapter thisAdapter = new System.Data.OleDb.OleDbDataAdapter(Query, connectionString);

				System.Data.OleDb.OleDbCommandBuilder thisCommandBuilder = new System.Data.OleDb.OleDbCommandBuilder(thisAdapter);

				System.Data.DataTable thisDataTable = new System.Data.DataTable();


				thisAdapter.Fill(thisDataTable);

				cbCountries.DataSource = thisDataTable;
				// The second column is displayed and the first is the value; that value is what
				// SelectedValue 4 and CountryID refer to.
				cbCountries.DisplayMember = thisDataTable.Columns[1].ToString();
				cbCountries.ValueMember = thisDataTable.Columns[0].ToString();
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "LoadCountriesFromDatabase()");
			}
		}

		private void BindGridForLastContacts()
		{
			try
			{
				string connectionString;
				connectionString = ConfigurationManager.ConnectionStrings["BamLog.Properties.Settings.loggedDataConnectionString"].ToString();

				string Query = "Exec GetLastTenContactsForGrid2";

				System.Data.OleDb.OleDbDataAdapter thisAdapter = new System.Data.OleDb.OleDbDataAdapter(Query, connectionString);

				System.Data.OleDb.OleDbCommandBuilder thisCommandBuilder = new System.Data.OleDb.OleDbCommandBuilder(thisAdapter);

				System.Data.DataTable thisDataTable = new System.Data.DataTable();


				thisAdapter.Fill(thisDataTable);

				// The start and end values in columns 3 and 4 are written as "MM/dd/yyyy HH:mm:ss"
				// text into columns 5 and 6 of each row.
				foreach (DataRow currentRow in thisDataTable.Rows)
				{
					string StartWrite = Convert.ToDateTime(currentRow[3]).ToString("MM/dd/yyyy HH:mm:ss");
					string EndWrite = Convert.ToDateTime(currentRow[4]).ToString("MM/dd/yyyy HH:mm:ss");
					

					currentRow[5] = StartWrite;
					currentRow[6] = EndWrite;
				}

				// With no rows the grid is not rebound and keeps what it showed before.
				if(thisDataTable.Rows.Count>0)
				{
					bsContactsGridView.DataSource = thisDataTable;
					dgContacts.DataSource = bsContactsGridView;
					dgContacts.ReadOnly = true;
					// Columns are looked up by name, so the procedure must return columns with
					// exactly these names.
					dgContacts.Columns[@"QSO Start (UTC)"].Visible=false;
					dgContacts.Columns[@"QSO End (UTC)"].Visible=false;
				}
			}
			catch (Exception ex)
			{
				Utilities.ProcessError(ex, "BindGridForLastContacts()");
			}
		}

		private void tbCallSign_TextChanged(object sender, EventArgs e)
		{
			// Any callsign edit marks the form dirty.
			_formIsDirty = true;
			_newEntry = true;
		}

		private void btnCancelCallsignLookup_Click(object sender, EventArgs e)
		{
			// This only sets the flag and unlocks the fields; the web call already running on the
			// other thread continues.
			this._cancelLookup = true;
			this.SetEnableAddressFields(true);
		}

		private void frmLog_Activated(object sender, EventArgs e)
		{
			// This runs on every activation, so the grid and last contact refresh when focus
			// returns from another window. An error box of the refresh reactivates the form as it
			// closes; that activation does not refresh again, or the box would come back for ever.
			if (_refreshingOnActivation)
			{
				return;
			}
			_refreshingOnActivation = true;
			this.BindGridForLastContacts();
			this.SetLastContactInformation();
			_refreshingOnActivation = false;
		}
		
		private void tbFrequency_TextChanged(object sender, EventArgs e)
		{
			_formIsDirty = true;
		}

		private void cbMode_SelectedValueChanged(object sender, EventArgs e)
		{
			_formIsDirty = true;
		}
		
		private void tbPower_TextChanged(object sender, EventArgs e)
		{
			_formIsDirty = true;
		}
		
		private void tbSigRepSent_TextChanged(object sender, EventArgs e)
		{
			_formIsDirty = true;
		}

		private void tbSigRptRcvd_TextChanged(object sender, EventArgs e)
		{
			_formIsDirty = true;
		}

		private void rtComments_TextChanged(object sender, EventArgs e)
		{
			_formIsDirty = true;
		}

		private void tbCallSign_KeyUp(object sender, KeyEventArgs e)
		{
			// Three characters is the threshold: "ABC" enables Begin Contact and Lookup Callsign,
			// and deleting back to "AB" disables both.
			if(tbCallSign.Text.Length >= 3)
			{
				btnNewContact.Enabled = true;
				btnLookupCallsign.Enabled = true;
			}
			else
			{
				btnNewContact.Enabled = false;
				btnLookupCallsign.Enabled = false;
			}
		}

		private void tbCallSign_Leave(object sender, EventArgs e)
		{
			// During an open contact, leaving the callsign box repeats the lookup, so a corrected
			// callsign refreshes the name and address fields.
			if (btnEndQSO.Visible)
			{
				GetAddressInformation();
			}
		}

		private void btnLookupCallsign_Click(object sender, EventArgs e)
		{
			// This looks up a callsign without starting a contact. The button is hidden during a
			// contact and shown again after End QSO. A cancel of an earlier lookup no longer applies.
			this._cancelLookup = false;
			// Runs the same history-then-web lookup as Begin Contact, without the start time, the
			// past-contacts window or the default values.
			this.GetAddressInformation();
		}
	}
}
