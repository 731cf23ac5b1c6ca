namespace TALMEVEL.Updater
{
    partial class FrmSetupDownload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetupDownload));
            this.progBarDownload = new System.Windows.Forms.ProgressBar();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDownloadBytes = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progBarDownload
            // 
            this.progBarDownload.Location = new System.Drawing.Point(12, 81);
            this.progBarDownload.Name = "progBarDownload";
            this.progBarDownload.Size = new System.Drawing.Size(300, 20);
            this.progBarDownload.TabIndex = 0;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 9);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(61, 13);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "lblFileName";
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Location = new System.Drawing.Point(12, 33);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(53, 13);
            this.lblFileSize.TabIndex = 2;
            this.lblFileSize.Text = "lblFileSize";
            // 
            // lblDownloadBytes
            // 
            this.lblDownloadBytes.AutoSize = true;
            this.lblDownloadBytes.Location = new System.Drawing.Point(12, 55);
            this.lblDownloadBytes.Name = "lblDownloadBytes";
            this.lblDownloadBytes.Size = new System.Drawing.Size(91, 13);
            this.lblDownloadBytes.TabIndex = 3;
            this.lblDownloadBytes.Text = "lblDownloadBytes";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSetupDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 142);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblDownloadBytes);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.progBarDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetupDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.AppTitle + " Update";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSetupDownload_Load);
            this.Shown += new System.EventHandler(this.FrmSetupDownload_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar progBarDownload;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDownloadBytes;
        private System.Windows.Forms.Button btnCancel;
    }
}
