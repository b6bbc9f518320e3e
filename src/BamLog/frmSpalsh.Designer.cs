namespace BamLog
{
    partial class frmSpalsh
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
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblRegistrationCode = new System.Windows.Forms.Label();
            this.tbRegistrationCode = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblRegisterResult = new System.Windows.Forms.Label();
            this.btnContinue = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(410, 36);
            this.lblStatus.TabIndex = 0;
            // 
            // lblRegistrationCode
            // 
            this.lblRegistrationCode.AutoSize = true;
            this.lblRegistrationCode.Location = new System.Drawing.Point(12, 60);
            this.lblRegistrationCode.Name = "lblRegistrationCode";
            this.lblRegistrationCode.Size = new System.Drawing.Size(96, 13);
            this.lblRegistrationCode.TabIndex = 1;
            this.lblRegistrationCode.Text = "Registration Code:";
            // 
            // tbRegistrationCode
            // 
            this.tbRegistrationCode.Location = new System.Drawing.Point(114, 57);
            this.tbRegistrationCode.Name = "tbRegistrationCode";
            this.tbRegistrationCode.Size = new System.Drawing.Size(227, 20);
            this.tbRegistrationCode.TabIndex = 2;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(347, 55);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "&Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblRegisterResult
            // 
            this.lblRegisterResult.Location = new System.Drawing.Point(12, 88);
            this.lblRegisterResult.Name = "lblRegisterResult";
            this.lblRegisterResult.Size = new System.Drawing.Size(410, 30);
            this.lblRegisterResult.TabIndex = 4;
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(347, 126);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 23);
            this.btnContinue.TabIndex = 5;
            this.btnContinue.Text = "&Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // frmSpalsh
            // 
            this.AcceptButton = this.btnRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 161);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.lblRegisterResult);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.tbRegistrationCode);
            this.Controls.Add(this.lblRegistrationCode);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpalsh";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BamLog Registration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRegistrationCode;
        private System.Windows.Forms.TextBox tbRegistrationCode;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblRegisterResult;
        private System.Windows.Forms.Button btnContinue;
    }
}
