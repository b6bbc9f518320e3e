namespace BamLog
{
    partial class frmExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnGenerateExport;
        private System.Windows.Forms.CheckBox cbAllDates;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnGenerateExport = new System.Windows.Forms.Button();
            this.cbAllDates = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Range To Export (Dates are UTC)";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(24, 60);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "From";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(171, 60);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(57, 57);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(87, 20);
            this.dtpFrom.TabIndex = 3;
            this.dtpFrom.Value = new System.DateTime(2009, 5, 1, 0, 0, 0, 0);
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(194, 57);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(87, 20);
            this.dtpTo.TabIndex = 4;
            this.dtpTo.Value = new System.DateTime(2009, 5, 1, 0, 0, 0, 0);
            // 
            // btnGenerateExport
            // 
            this.btnGenerateExport.Location = new System.Drawing.Point(89, 119);
            this.btnGenerateExport.Name = "btnGenerateExport";
            this.btnGenerateExport.Size = new System.Drawing.Size(125, 23);
            this.btnGenerateExport.TabIndex = 5;
            this.btnGenerateExport.Text = "Generate Export File";
            this.btnGenerateExport.UseVisualStyleBackColor = true;
            this.btnGenerateExport.Click += new System.EventHandler(this.btnGenerateExport_Click);
            // 
            // cbAllDates
            // 
            this.cbAllDates.AutoSize = true;
            this.cbAllDates.Location = new System.Drawing.Point(27, 89);
            this.cbAllDates.Name = "cbAllDates";
            this.cbAllDates.Size = new System.Drawing.Size(98, 17);
            this.cbAllDates.TabIndex = 6;
            this.cbAllDates.Text = "Export all dates";
            this.cbAllDates.UseVisualStyleBackColor = true;
            this.cbAllDates.CheckedChanged += new System.EventHandler(this.cbAllDates_CheckedChanged);
            // 
            // frmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 157);
            this.ControlBox = false;
            this.Controls.Add(this.cbAllDates);
            this.Controls.Add(this.btnGenerateExport);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Export Data in Cabrillo Format";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
