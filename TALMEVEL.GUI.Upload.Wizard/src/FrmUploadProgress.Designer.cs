namespace TALMEVEL.GUI.Upload.Wizard
{
    partial class FrmUploadProgress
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(232, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.progressBar);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(523, 29);
            this.panelMain.TabIndex = 12;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(3, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(515, 23);
            this.progressBar.TabIndex = 0;
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormFooter.Controls.Add(this.btnCancel);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 59);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(523, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(523, 30);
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
            this.lblFormHeader.Size = new System.Drawing.Size(523, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmUploadProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(523, 89);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUploadProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Problem beheben";
            this.Shown += new System.EventHandler(this.FrmRepairProgress_Shown);
            this.panelMain.ResumeLayout(false);
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
