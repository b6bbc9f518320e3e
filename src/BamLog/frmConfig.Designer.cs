namespace BamLog
{
    partial class frmConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpdate = new System.Windows.Forms.Button();
            this.tbCallsign = new System.Windows.Forms.TextBox();
            this.lblCallsign = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblWebCall = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLong = new System.Windows.Forms.Label();
            this.lblLat = new System.Windows.Forms.Label();
            this.tbLongitude = new System.Windows.Forms.TextBox();
            this.tbLatitude = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblAddressLine1 = new System.Windows.Forms.Label();
            this.tbAddressZip = new System.Windows.Forms.TextBox();
            this.tbAddressState = new System.Windows.Forms.TextBox();
            this.tbAddressCity = new System.Windows.Forms.TextBox();
            this.tbAddressLine2 = new System.Windows.Forms.TextBox();
            this.tbAddressLine1 = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblPower = new System.Windows.Forms.Label();
            this.lblAntenna = new System.Windows.Forms.Label();
            this.lblRadio = new System.Windows.Forms.Label();
            this.tbPower = new System.Windows.Forms.TextBox();
            this.tbAntenna = new System.Windows.Forms.TextBox();
            this.tbRadio = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(268, 376);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // tbCallsign
            // 
            this.tbCallsign.Location = new System.Drawing.Point(59, 12);
            this.tbCallsign.Name = "tbCallsign";
            this.tbCallsign.Size = new System.Drawing.Size(100, 20);
            this.tbCallsign.TabIndex = 1;
            this.tbCallsign.Leave += new System.EventHandler(this.tbCallsign_Leave);
            // 
            // lblCallsign
            // 
            this.lblCallsign.AutoSize = true;
            this.lblCallsign.Location = new System.Drawing.Point(11, 15);
            this.lblCallsign.Name = "lblCallsign";
            this.lblCallsign.Size = new System.Drawing.Size(43, 13);
            this.lblCallsign.TabIndex = 21;
            this.lblCallsign.Text = "Callsign";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(14, 376);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblWebCall
            // 
            this.lblWebCall.AutoSize = true;
            this.lblWebCall.Location = new System.Drawing.Point(21, 47);
            this.lblWebCall.Name = "lblWebCall";
            this.lblWebCall.Size = new System.Drawing.Size(252, 13);
            this.lblWebCall.TabIndex = 35;
            this.lblWebCall.Text = "Now running a lookup for your address and lat/long.";
            this.lblWebCall.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbEmail);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblLong);
            this.groupBox1.Controls.Add(this.lblLat);
            this.groupBox1.Controls.Add(this.tbLongitude);
            this.groupBox1.Controls.Add(this.tbLatitude);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblAddressLine1);
            this.groupBox1.Controls.Add(this.tbAddressZip);
            this.groupBox1.Controls.Add(this.tbAddressState);
            this.groupBox1.Controls.Add(this.tbAddressCity);
            this.groupBox1.Controls.Add(this.tbAddressLine2);
            this.groupBox1.Controls.Add(this.tbAddressLine1);
            this.groupBox1.Controls.Add(this.tbName);
            this.groupBox1.Location = new System.Drawing.Point(12, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(331, 187);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Home Station Address";
            // 
            // lblLong
            // 
            this.lblLong.AutoSize = true;
            this.lblLong.Location = new System.Drawing.Point(180, 130);
            this.lblLong.Name = "lblLong";
            this.lblLong.Size = new System.Drawing.Size(54, 13);
            this.lblLong.TabIndex = 37;
            this.lblLong.Text = "Longitude";
            // 
            // lblLat
            // 
            this.lblLat.AutoSize = true;
            this.lblLat.Location = new System.Drawing.Point(13, 126);
            this.lblLat.Name = "lblLat";
            this.lblLat.Size = new System.Drawing.Size(45, 13);
            this.lblLat.TabIndex = 36;
            this.lblLat.Text = "Latitude";
            // 
            // tbLongitude
            // 
            this.tbLongitude.Location = new System.Drawing.Point(240, 127);
            this.tbLongitude.Name = "tbLongitude";
            this.tbLongitude.Size = new System.Drawing.Size(72, 20);
            this.tbLongitude.TabIndex = 35;
            // 
            // tbLatitude
            // 
            this.tbLatitude.Location = new System.Drawing.Point(64, 123);
            this.tbLatitude.Name = "tbLatitude";
            this.tbLatitude.Size = new System.Drawing.Size(72, 20);
            this.tbLatitude.TabIndex = 34;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(23, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 33;
            this.lblName.Text = "Name";
            // 
            // lblAddressLine1
            // 
            this.lblAddressLine1.AutoSize = true;
            this.lblAddressLine1.Location = new System.Drawing.Point(14, 48);
            this.lblAddressLine1.Name = "lblAddressLine1";
            this.lblAddressLine1.Size = new System.Drawing.Size(45, 13);
            this.lblAddressLine1.TabIndex = 32;
            this.lblAddressLine1.Text = "Address";
            // 
            // tbAddressZip
            // 
            this.tbAddressZip.Location = new System.Drawing.Point(240, 97);
            this.tbAddressZip.Name = "tbAddressZip";
            this.tbAddressZip.Size = new System.Drawing.Size(72, 20);
            this.tbAddressZip.TabIndex = 31;
            this.tbAddressZip.TextChanged += new System.EventHandler(this.tbAddressZip_TextChanged);
            // 
            // tbAddressState
            // 
            this.tbAddressState.Location = new System.Drawing.Point(188, 97);
            this.tbAddressState.Name = "tbAddressState";
            this.tbAddressState.Size = new System.Drawing.Size(46, 20);
            this.tbAddressState.TabIndex = 30;
            this.tbAddressState.TextChanged += new System.EventHandler(this.tbAddressState_TextChanged);
            // 
            // tbAddressCity
            // 
            this.tbAddressCity.Location = new System.Drawing.Point(64, 97);
            this.tbAddressCity.Name = "tbAddressCity";
            this.tbAddressCity.Size = new System.Drawing.Size(118, 20);
            this.tbAddressCity.TabIndex = 29;
            this.tbAddressCity.TextChanged += new System.EventHandler(this.tbAddressCity_TextChanged);
            // 
            // tbAddressLine2
            // 
            this.tbAddressLine2.Location = new System.Drawing.Point(64, 71);
            this.tbAddressLine2.Name = "tbAddressLine2";
            this.tbAddressLine2.Size = new System.Drawing.Size(248, 20);
            this.tbAddressLine2.TabIndex = 28;
            this.tbAddressLine2.TextChanged += new System.EventHandler(this.tbAddressLine2_TextChanged);
            // 
            // tbAddressLine1
            // 
            this.tbAddressLine1.Location = new System.Drawing.Point(64, 45);
            this.tbAddressLine1.Name = "tbAddressLine1";
            this.tbAddressLine1.Size = new System.Drawing.Size(248, 20);
            this.tbAddressLine1.TabIndex = 27;
            this.tbAddressLine1.TextChanged += new System.EventHandler(this.tbAddressLine1_TextChanged);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(64, 19);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(248, 20);
            this.tbName.TabIndex = 26;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblPower);
            this.groupBox2.Controls.Add(this.lblAntenna);
            this.groupBox2.Controls.Add(this.lblRadio);
            this.groupBox2.Controls.Add(this.tbPower);
            this.groupBox2.Controls.Add(this.tbAntenna);
            this.groupBox2.Controls.Add(this.tbRadio);
            this.groupBox2.Location = new System.Drawing.Point(14, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 102);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Default Station Configuration";
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = true;
            this.lblPower.Location = new System.Drawing.Point(16, 72);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(74, 13);
            this.lblPower.TabIndex = 37;
            this.lblPower.Text = "Default Power";
            // 
            // lblAntenna
            // 
            this.lblAntenna.AutoSize = true;
            this.lblAntenna.Location = new System.Drawing.Point(43, 47);
            this.lblAntenna.Name = "lblAntenna";
            this.lblAntenna.Size = new System.Drawing.Size(47, 13);
            this.lblAntenna.TabIndex = 36;
            this.lblAntenna.Text = "Antenna";
            // 
            // lblRadio
            // 
            this.lblRadio.AutoSize = true;
            this.lblRadio.Location = new System.Drawing.Point(55, 22);
            this.lblRadio.Name = "lblRadio";
            this.lblRadio.Size = new System.Drawing.Size(35, 13);
            this.lblRadio.TabIndex = 35;
            this.lblRadio.Text = "Radio";
            // 
            // tbPower
            // 
            this.tbPower.Location = new System.Drawing.Point(93, 70);
            this.tbPower.Name = "tbPower";
            this.tbPower.Size = new System.Drawing.Size(139, 20);
            this.tbPower.TabIndex = 34;
            // 
            // tbAntenna
            // 
            this.tbAntenna.Location = new System.Drawing.Point(93, 45);
            this.tbAntenna.Name = "tbAntenna";
            this.tbAntenna.Size = new System.Drawing.Size(139, 20);
            this.tbAntenna.TabIndex = 33;
            // 
            // tbRadio
            // 
            this.tbRadio.Location = new System.Drawing.Point(93, 18);
            this.tbRadio.Name = "tbRadio";
            this.tbRadio.Size = new System.Drawing.Size(139, 20);
            this.tbRadio.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Email";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(64, 154);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(170, 20);
            this.tbEmail.TabIndex = 39;
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 412);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblWebCall);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCallsign);
            this.Controls.Add(this.tbCallsign);
            this.Controls.Add(this.btnUpdate);
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "My Station";
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TextBox tbCallsign;
        private System.Windows.Forms.Label lblCallsign;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblWebCall;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLong;
        private System.Windows.Forms.Label lblLat;
        private System.Windows.Forms.TextBox tbLongitude;
        private System.Windows.Forms.TextBox tbLatitude;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAddressLine1;
        private System.Windows.Forms.TextBox tbAddressZip;
        private System.Windows.Forms.TextBox tbAddressState;
        private System.Windows.Forms.TextBox tbAddressCity;
        private System.Windows.Forms.TextBox tbAddressLine2;
        private System.Windows.Forms.TextBox tbAddressLine1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.Label lblAntenna;
        private System.Windows.Forms.Label lblRadio;
        private System.Windows.Forms.TextBox tbPower;
        private System.Windows.Forms.TextBox tbAntenna;
        private System.Windows.Forms.TextBox tbRadio;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label label1;
    }
}
