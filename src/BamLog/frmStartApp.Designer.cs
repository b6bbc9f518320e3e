namespace BamLog
{
    partial class frmStartApp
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
            this.lblStarting = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStarting
            // 
            this.lblStarting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStarting.Location = new System.Drawing.Point(0, 0);
            this.lblStarting.Name = "lblStarting";
            this.lblStarting.Size = new System.Drawing.Size(334, 91);
            this.lblStarting.TabIndex = 0;
            this.lblStarting.Text = "BamLog is starting.\r\nUpdating the log database, please wait...";
            this.lblStarting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmStartApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 91);
            this.Controls.Add(this.lblStarting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStartApp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BamLog";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStarting;
    }
}
