namespace TALMEVEL.GUI.JobLists
{
    partial class FrmDocRepair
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDocRepair));
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.grpBoxDocRepairInfo = new System.Windows.Forms.GroupBox();
            this.rBtnHoldBoth = new System.Windows.Forms.RadioButton();
            this.rBtnHoldLocal = new System.Windows.Forms.RadioButton();
            this.rBtnHoldDALSAVEL = new System.Windows.Forms.RadioButton();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.grpBoxDocRepairInfo.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.panelMain.Controls.Add(this.grpBoxDocRepairInfo);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(319, 130);
            this.panelMain.TabIndex = 12;
            // 
            // grpBoxDocRepairInfo
            // 
            this.grpBoxDocRepairInfo.Controls.Add(this.rBtnHoldBoth);
            this.grpBoxDocRepairInfo.Controls.Add(this.rBtnHoldLocal);
            this.grpBoxDocRepairInfo.Controls.Add(this.rBtnHoldDALSAVEL);
            this.grpBoxDocRepairInfo.Location = new System.Drawing.Point(12, 15);
            this.grpBoxDocRepairInfo.Name = "grpBoxDocRepairInfo";
            this.grpBoxDocRepairInfo.Size = new System.Drawing.Size(295, 100);
            this.grpBoxDocRepairInfo.TabIndex = 13;
            this.grpBoxDocRepairInfo.TabStop = false;
            this.grpBoxDocRepairInfo.Text = "grpBoxDocRepairInfo";
            // 
            // rBtnHoldBoth
            // 
            this.rBtnHoldBoth.AutoSize = true;
            this.rBtnHoldBoth.Location = new System.Drawing.Point(7, 68);
            this.rBtnHoldBoth.Name = "rBtnHoldBoth";
            this.rBtnHoldBoth.Size = new System.Drawing.Size(88, 17);
            this.rBtnHoldBoth.TabIndex = 2;
            this.rBtnHoldBoth.TabStop = true;
            this.rBtnHoldBoth.Text = "rBtnHoldBoth";
            this.rBtnHoldBoth.UseVisualStyleBackColor = true;
            // 
            // rBtnHoldLocal
            // 
            this.rBtnHoldLocal.AutoSize = true;
            this.rBtnHoldLocal.Location = new System.Drawing.Point(7, 44);
            this.rBtnHoldLocal.Name = "rBtnHoldLocal";
            this.rBtnHoldLocal.Size = new System.Drawing.Size(92, 17);
            this.rBtnHoldLocal.TabIndex = 1;
            this.rBtnHoldLocal.TabStop = true;
            this.rBtnHoldLocal.Text = "rBtnHoldLocal";
            this.rBtnHoldLocal.UseVisualStyleBackColor = true;
            // 
            // rBtnHoldDALSAVEL
            // 
            this.rBtnHoldDALSAVEL.AutoSize = true;
            this.rBtnHoldDALSAVEL.Location = new System.Drawing.Point(7, 20);
            this.rBtnHoldDALSAVEL.Name = "rBtnHoldDALSAVEL";
            this.rBtnHoldDALSAVEL.Size = new System.Drawing.Size(87, 17);
            this.rBtnHoldDALSAVEL.TabIndex = 0;
            this.rBtnHoldDALSAVEL.TabStop = true;
            this.rBtnHoldDALSAVEL.Text = "rBtnHoldDALSAVEL";
            this.rBtnHoldDALSAVEL.UseVisualStyleBackColor = true;
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnOK);
            this.panelFormFooter.Controls.Add(this.btnCancel);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 160);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(319, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(12, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(319, 30);
            this.panelFormHeader.TabIndex = 19;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(319, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocRepair_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocRepair_MouseMove);
            // 
            // FrmDocRepair
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(319, 190);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDocRepair";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Problem beheben";
            this.Load += new System.EventHandler(this.FrmDocRepair_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocRepair_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocRepair_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.grpBoxDocRepairInfo.ResumeLayout(false);
            this.grpBoxDocRepairInfo.PerformLayout();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.GroupBox grpBoxDocRepairInfo;
        private System.Windows.Forms.RadioButton rBtnHoldBoth;
        private System.Windows.Forms.RadioButton rBtnHoldLocal;
        private System.Windows.Forms.RadioButton rBtnHoldDALSAVEL;
        private System.Windows.Forms.Button btnOK;
    }
}
