namespace TALMEVEL.GUI.TaC
{
    partial class FrmTaCAccept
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaCAccept));
            this.panelMain = new System.Windows.Forms.Panel();
            this.chkBoxAcceptTaC = new System.Windows.Forms.CheckBox();
            this.panelTaC = new System.Windows.Forms.Panel();
            this.webBrowserTaC = new System.Windows.Forms.WebBrowser();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.btnReject = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.panelTaC.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.chkBoxAcceptTaC);
            this.panelMain.Controls.Add(this.panelTaC);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(560, 305);
            this.panelMain.TabIndex = 3;
            // 
            // chkBoxAcceptTaC
            // 
            this.chkBoxAcceptTaC.AutoSize = true;
            this.chkBoxAcceptTaC.Location = new System.Drawing.Point(7, 282);
            this.chkBoxAcceptTaC.Name = "chkBoxAcceptTaC";
            this.chkBoxAcceptTaC.Size = new System.Drawing.Size(116, 17);
            this.chkBoxAcceptTaC.TabIndex = 1;
            this.chkBoxAcceptTaC.Text = "chkBoxAcceptTaC";
            this.chkBoxAcceptTaC.UseVisualStyleBackColor = true;
            this.chkBoxAcceptTaC.CheckedChanged += new System.EventHandler(this.chkBoxAcceptTaC_CheckedChanged);
            // 
            // panelTaC
            // 
            this.panelTaC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTaC.Controls.Add(this.webBrowserTaC);
            this.panelTaC.Location = new System.Drawing.Point(7, 6);
            this.panelTaC.Name = "panelTaC";
            this.panelTaC.Size = new System.Drawing.Size(544, 261);
            this.panelTaC.TabIndex = 0;
            // 
            // webBrowserTaC
            // 
            this.webBrowserTaC.AllowNavigation = false;
            this.webBrowserTaC.AllowWebBrowserDrop = false;
            this.webBrowserTaC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserTaC.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserTaC.Location = new System.Drawing.Point(0, 0);
            this.webBrowserTaC.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserTaC.Name = "webBrowserTaC";
            this.webBrowserTaC.Size = new System.Drawing.Size(540, 257);
            this.webBrowserTaC.TabIndex = 1;
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnReject);
            this.panelFormFooter.Controls.Add(this.btnAccept);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 335);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(560, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // btnReject
            // 
            this.btnReject.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnReject.Location = new System.Drawing.Point(88, 4);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(75, 23);
            this.btnReject.TabIndex = 2;
            this.btnReject.Text = "btnReject";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAccept.Location = new System.Drawing.Point(7, 4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(560, 30);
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
            this.lblFormHeader.Size = new System.Drawing.Size(560, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmTaCAccept_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmTaCAccept_MouseMove);
            // 
            // FrmTaCAccept
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(560, 365);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTaCAccept";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmTaCAccept";
            this.Load += new System.EventHandler(this.FrmTaCAccept_Load);
            this.Shown += new System.EventHandler(this.FrmTaCAccept_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmTaCAccept_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmTaCAccept_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelTaC.ResumeLayout(false);
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Panel panelTaC;
        private System.Windows.Forms.WebBrowser webBrowserTaC;
        private System.Windows.Forms.CheckBox chkBoxAcceptTaC;
        private System.Windows.Forms.Button btnReject;
        private System.Windows.Forms.Button btnAccept;
    }
}
