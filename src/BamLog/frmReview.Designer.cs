namespace BamLog
{
    partial class frmReview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgContacts;
        private System.Windows.Forms.BindingSource bsContacts;
        private System.Windows.Forms.Label lblCallsign;
        private System.Windows.Forms.TextBox tbCallsign;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.CheckBox cbQSLSent;
        private System.Windows.Forms.CheckBox cbQSLReceived;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;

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
            this.components = new System.ComponentModel.Container();
            this.dgContacts = new System.Windows.Forms.DataGridView();
            this.bsContacts = new System.Windows.Forms.BindingSource(this.components);
            this.lblCallsign = new System.Windows.Forms.Label();
            this.tbCallsign = new System.Windows.Forms.TextBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.cbQSLSent = new System.Windows.Forms.CheckBox();
            this.cbQSLReceived = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContacts)).BeginInit();
            this.SuspendLayout();
            // 
            // dgContacts
            // 
            this.dgContacts.AllowUserToAddRows = false;
            this.dgContacts.AllowUserToDeleteRows = false;
            this.dgContacts.AllowUserToResizeRows = false;
            this.dgContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgContacts.Location = new System.Drawing.Point(12, 41);
            this.dgContacts.MultiSelect = false;
            this.dgContacts.Name = "dgContacts";
            this.dgContacts.ReadOnly = true;
            this.dgContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgContacts.Size = new System.Drawing.Size(980, 350);
            this.dgContacts.TabIndex = 3;
            // 
            // bsContacts
            // 
            this.bsContacts.AllowNew = false;
            this.bsContacts.CurrentChanged += new System.EventHandler(this.bsContacts_CurrentChanged);
            // 
            // lblCallsign
            // 
            this.lblCallsign.AutoSize = true;
            this.lblCallsign.Location = new System.Drawing.Point(12, 15);
            this.lblCallsign.Name = "lblCallsign";
            this.lblCallsign.Size = new System.Drawing.Size(48, 13);
            this.lblCallsign.TabIndex = 0;
            this.lblCallsign.Text = "Callsign:";
            // 
            // tbCallsign
            // 
            this.tbCallsign.Location = new System.Drawing.Point(66, 12);
            this.tbCallsign.Name = "tbCallsign";
            this.tbCallsign.Size = new System.Drawing.Size(100, 20);
            this.tbCallsign.TabIndex = 1;
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(172, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(75, 23);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Text = "&Filter";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // cbQSLSent
            // 
            this.cbQSLSent.AutoSize = true;
            this.cbQSLSent.Location = new System.Drawing.Point(12, 401);
            this.cbQSLSent.Name = "cbQSLSent";
            this.cbQSLSent.Size = new System.Drawing.Size(72, 17);
            this.cbQSLSent.TabIndex = 4;
            this.cbQSLSent.Text = "QSL Sent";
            this.cbQSLSent.UseVisualStyleBackColor = true;
            // 
            // cbQSLReceived
            // 
            this.cbQSLReceived.AutoSize = true;
            this.cbQSLReceived.Location = new System.Drawing.Point(100, 401);
            this.cbQSLReceived.Name = "cbQSLReceived";
            this.cbQSLReceived.Size = new System.Drawing.Size(94, 17);
            this.cbQSLReceived.TabIndex = 5;
            this.cbQSLReceived.Text = "QSL Received";
            this.cbQSLReceived.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(210, 397);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(917, 397);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 432);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbQSLReceived);
            this.Controls.Add(this.cbQSLSent);
            this.Controls.Add(this.dgContacts);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.tbCallsign);
            this.Controls.Add(this.lblCallsign);
            this.MaximizeBox = false;
            this.Name = "frmReview";
            this.ShowIcon = false;
            this.Text = "Review Contacts";
            this.Load += new System.EventHandler(this.frmReview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContacts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
