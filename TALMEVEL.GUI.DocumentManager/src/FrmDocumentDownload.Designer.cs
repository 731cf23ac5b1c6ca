namespace TALMEVEL.GUI.DocumentManager
{
    partial class FrmDocumentDownload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDocumentDownload));
            this.grpBoxDownload = new System.Windows.Forms.GroupBox();
            this.pBarExport = new System.Windows.Forms.ProgressBar();
            this.btnDownload = new System.Windows.Forms.Button();
            this.txtExportDir = new System.Windows.Forms.TextBox();
            this.lblDownloadDir = new System.Windows.Forms.Label();
            this.btnFolderSelection = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.grpBoxDownload.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxDownload
            // 
            this.grpBoxDownload.BackColor = System.Drawing.Color.White;
            this.grpBoxDownload.Controls.Add(this.pBarExport);
            this.grpBoxDownload.Controls.Add(this.btnDownload);
            this.grpBoxDownload.Controls.Add(this.txtExportDir);
            this.grpBoxDownload.Controls.Add(this.lblDownloadDir);
            this.grpBoxDownload.Controls.Add(this.btnFolderSelection);
            this.grpBoxDownload.Location = new System.Drawing.Point(4, 6);
            this.grpBoxDownload.Name = "grpBoxDownload";
            this.grpBoxDownload.Size = new System.Drawing.Size(380, 98);
            this.grpBoxDownload.TabIndex = 9;
            this.grpBoxDownload.TabStop = false;
            this.grpBoxDownload.Text = "grpBoxDownlload";
            // 
            // pBarExport
            // 
            this.pBarExport.Location = new System.Drawing.Point(118, 61);
            this.pBarExport.Name = "pBarExport";
            this.pBarExport.Size = new System.Drawing.Size(256, 23);
            this.pBarExport.TabIndex = 6;
            this.pBarExport.Visible = false;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(6, 61);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(106, 23);
            this.btnDownload.TabIndex = 5;
            this.btnDownload.Text = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // txtExportDir
            // 
            this.txtExportDir.Location = new System.Drawing.Point(8, 35);
            this.txtExportDir.Name = "txtExportDir";
            this.txtExportDir.ReadOnly = true;
            this.txtExportDir.Size = new System.Drawing.Size(340, 20);
            this.txtExportDir.TabIndex = 4;
            // 
            // lblDownloadDir
            // 
            this.lblDownloadDir.AutoSize = true;
            this.lblDownloadDir.Location = new System.Drawing.Point(6, 21);
            this.lblDownloadDir.Name = "lblDownloadDir";
            this.lblDownloadDir.Size = new System.Drawing.Size(78, 13);
            this.lblDownloadDir.TabIndex = 2;
            this.lblDownloadDir.Text = "lblDownloadDir";
            // 
            // btnFolderSelection
            // 
            this.btnFolderSelection.Location = new System.Drawing.Point(349, 34);
            this.btnFolderSelection.Name = "btnFolderSelection";
            this.btnFolderSelection.Size = new System.Drawing.Size(25, 22);
            this.btnFolderSelection.TabIndex = 1;
            this.btnFolderSelection.Text = "...";
            this.btnFolderSelection.UseVisualStyleBackColor = true;
            this.btnFolderSelection.Click += new System.EventHandler(this.btnFolderSelection_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(5, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 145);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(390, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(390, 30);
            this.panelFormHeader.TabIndex = 19;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(390, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentDownload_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentDownload_MouseMove);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.grpBoxDownload);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(390, 115);
            this.panelMain.TabIndex = 20;
            // 
            // FrmDocumentDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(390, 175);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDocumentDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmDocumentDownload";
            this.Load += new System.EventHandler(this.FrmDocumentDownload_Load);
            this.Shown += new System.EventHandler(this.FrmDocumentDownload_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentDownload_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentDownload_MouseMove);
            this.grpBoxDownload.ResumeLayout(false);
            this.grpBoxDownload.PerformLayout();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpBoxDownload;
        private System.Windows.Forms.ProgressBar pBarExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.TextBox txtExportDir;
        private System.Windows.Forms.Label lblDownloadDir;
        private System.Windows.Forms.Button btnFolderSelection;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Panel panelMain;
    }
}
