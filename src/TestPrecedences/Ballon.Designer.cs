namespace TestPrecedences
{
    partial class Ballon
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAbort = new System.Windows.Forms.Button();
            this.lblAlert = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(145, 28);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(43, 23);
            this.btnAbort.TabIndex = 0;
            this.btnAbort.Text = "Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            // 
            // lblAlert
            // 
            this.lblAlert.Location = new System.Drawing.Point(4, 4);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.Size = new System.Drawing.Size(184, 47);
            this.lblAlert.TabIndex = 1;
            this.lblAlert.Text = "Detected dead lock.\r\nStop the process ?";
            // 
            // Ballon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblAlert);
            this.Name = "Ballon";
            this.Size = new System.Drawing.Size(191, 54);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblAlert;
        internal System.Windows.Forms.Button btnAbort;
    }
}
