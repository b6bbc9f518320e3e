namespace BamLog
{
    partial class frmPastContacts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgPastContacts;
        private System.Windows.Forms.BindingSource bsPastContacts;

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
            this.btnClose = new System.Windows.Forms.Button();
            this.dgPastContacts = new System.Windows.Forms.DataGridView();
            this.bsPastContacts = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgPastContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPastContacts)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(917, 180);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgPastContacts
            // 
            this.dgPastContacts.AllowUserToAddRows = false;
            this.dgPastContacts.AllowUserToDeleteRows = false;
            this.dgPastContacts.AllowUserToResizeRows = false;
            this.dgPastContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgPastContacts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgPastContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPastContacts.Location = new System.Drawing.Point(12, 12);
            this.dgPastContacts.Name = "dgPastContacts";
            this.dgPastContacts.ReadOnly = true;
            this.dgPastContacts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgPastContacts.Size = new System.Drawing.Size(980, 150);
            this.dgPastContacts.TabIndex = 1;
            // 
            // bsPastContacts
            // 
            this.bsPastContacts.AllowNew = false;
            // 
            // frmPastContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 215);
            this.ControlBox = false;
            this.Controls.Add(this.dgPastContacts);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.Name = "frmPastContacts";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Past Contacts";
            this.Load += new System.EventHandler(this.frmPastContacts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgPastContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPastContacts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
