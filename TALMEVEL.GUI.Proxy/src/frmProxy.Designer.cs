namespace TALMEVEL.GUI.Proxy
{
    partial class FrmProxy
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProxy));
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.grpBoxProxyManuel = new System.Windows.Forms.GroupBox();
            this.grpBoxProxyUserAuth = new System.Windows.Forms.GroupBox();
            this.lblProxyUser = new System.Windows.Forms.Label();
            this.txtProxyUser = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.lblProxyServerPort = new System.Windows.Forms.Label();
            this.lblProxyIP = new System.Windows.Forms.Label();
            this.txtProxyIpAdresse = new System.Windows.Forms.MaskedTextBox();
            this.txtProxyPort = new System.Windows.Forms.NumericUpDown();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.chkBoxProxyAuthent = new System.Windows.Forms.CheckBox();
            this.rBtnProxyManual = new System.Windows.Forms.RadioButton();
            this.rBtnProxyAuto = new System.Windows.Forms.RadioButton();
            this.rBtnProxyNone = new System.Windows.Forms.RadioButton();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.grpBoxProxyManuel.SuspendLayout();
            this.grpBoxProxyUserAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPort)).BeginInit();
            this.SuspendLayout();
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnCancel);
            this.panelFormFooter.Controls.Add(this.btnTest);
            this.panelFormFooter.Controls.Add(this.btnOK);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 353);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(312, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(231, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(4, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 8;
            this.btnTest.Text = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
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
            this.panelFormHeader.Size = new System.Drawing.Size(312, 30);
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
            this.lblFormHeader.Size = new System.Drawing.Size(312, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFormHeader_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblFormHeader_MouseMove);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.grpBoxProxyManuel);
            this.panelMain.Controls.Add(this.rBtnProxyManual);
            this.panelMain.Controls.Add(this.rBtnProxyAuto);
            this.panelMain.Controls.Add(this.rBtnProxyNone);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(312, 323);
            this.panelMain.TabIndex = 20;
            // 
            // grpBoxProxyManuel
            // 
            this.grpBoxProxyManuel.Controls.Add(this.grpBoxProxyUserAuth);
            this.grpBoxProxyManuel.Controls.Add(this.lblProxyServerPort);
            this.grpBoxProxyManuel.Controls.Add(this.lblProxyIP);
            this.grpBoxProxyManuel.Controls.Add(this.txtProxyIpAdresse);
            this.grpBoxProxyManuel.Controls.Add(this.txtProxyPort);
            this.grpBoxProxyManuel.Controls.Add(this.lblProxyPort);
            this.grpBoxProxyManuel.Controls.Add(this.chkBoxProxyAuthent);
            this.grpBoxProxyManuel.Location = new System.Drawing.Point(42, 75);
            this.grpBoxProxyManuel.Name = "grpBoxProxyManuel";
            this.grpBoxProxyManuel.Size = new System.Drawing.Size(252, 235);
            this.grpBoxProxyManuel.TabIndex = 50;
            this.grpBoxProxyManuel.TabStop = false;
            this.grpBoxProxyManuel.Text = "grpBoxProxyManuel";
            // 
            // grpBoxProxyUserAuth
            // 
            this.grpBoxProxyUserAuth.Controls.Add(this.lblProxyUser);
            this.grpBoxProxyUserAuth.Controls.Add(this.txtProxyUser);
            this.grpBoxProxyUserAuth.Controls.Add(this.lblProxyPassword);
            this.grpBoxProxyUserAuth.Controls.Add(this.txtProxyPassword);
            this.grpBoxProxyUserAuth.Enabled = false;
            this.grpBoxProxyUserAuth.Location = new System.Drawing.Point(40, 113);
            this.grpBoxProxyUserAuth.Name = "grpBoxProxyUserAuth";
            this.grpBoxProxyUserAuth.Size = new System.Drawing.Size(183, 113);
            this.grpBoxProxyUserAuth.TabIndex = 53;
            this.grpBoxProxyUserAuth.TabStop = false;
            this.grpBoxProxyUserAuth.Text = "grpBoxProxyUserAuth";
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.AutoSize = true;
            this.lblProxyUser.Location = new System.Drawing.Point(6, 25);
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new System.Drawing.Size(94, 13);
            this.lblProxyUser.TabIndex = 43;
            this.lblProxyUser.Text = "Name des Nutzers";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Location = new System.Drawing.Point(9, 41);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(162, 20);
            this.txtProxyUser.TabIndex = 40;
            this.txtProxyUser.TextChanged += new System.EventHandler(this.cmbProxyType_TextChanged);
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Location = new System.Drawing.Point(8, 64);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(50, 13);
            this.lblProxyPassword.TabIndex = 44;
            this.lblProxyPassword.Text = "Passwort";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(9, 80);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(162, 20);
            this.txtProxyPassword.TabIndex = 41;
            this.txtProxyPassword.TextChanged += new System.EventHandler(this.cmbProxyType_TextChanged);
            // 
            // lblProxyServerPort
            // 
            this.lblProxyServerPort.AutoSize = true;
            this.lblProxyServerPort.Location = new System.Drawing.Point(150, 52);
            this.lblProxyServerPort.Name = "lblProxyServerPort";
            this.lblProxyServerPort.Size = new System.Drawing.Size(10, 13);
            this.lblProxyServerPort.TabIndex = 45;
            this.lblProxyServerPort.Text = ":";
            // 
            // lblProxyIP
            // 
            this.lblProxyIP.AutoSize = true;
            this.lblProxyIP.Location = new System.Drawing.Point(17, 33);
            this.lblProxyIP.Name = "lblProxyIP";
            this.lblProxyIP.Size = new System.Drawing.Size(58, 13);
            this.lblProxyIP.TabIndex = 46;
            this.lblProxyIP.Text = "IP-Adresse";
            // 
            // txtProxyIpAdresse
            // 
            this.txtProxyIpAdresse.Enabled = false;
            this.txtProxyIpAdresse.Location = new System.Drawing.Point(19, 49);
            this.txtProxyIpAdresse.Name = "txtProxyIpAdresse";
            this.txtProxyIpAdresse.Size = new System.Drawing.Size(125, 20);
            this.txtProxyIpAdresse.TabIndex = 48;
            this.txtProxyIpAdresse.TextChanged += new System.EventHandler(this.cmbProxyType_TextChanged);
            this.txtProxyIpAdresse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProxyIpAdresse_KeyPress);
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Enabled = false;
            this.txtProxyPort.Location = new System.Drawing.Point(163, 49);
            this.txtProxyPort.Maximum = new decimal(new int[] {
            61000,
            0,
            0,
            0});
            this.txtProxyPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(60, 20);
            this.txtProxyPort.TabIndex = 49;
            this.txtProxyPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProxyPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtProxyPort.Leave += new System.EventHandler(this.txtProxyPort_Leave);
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Location = new System.Drawing.Point(160, 33);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(63, 13);
            this.lblProxyPort.TabIndex = 47;
            this.lblProxyPort.Text = "Portnummer";
            // 
            // chkBoxProxyAuthent
            // 
            this.chkBoxProxyAuthent.AutoSize = true;
            this.chkBoxProxyAuthent.Enabled = false;
            this.chkBoxProxyAuthent.Location = new System.Drawing.Point(20, 90);
            this.chkBoxProxyAuthent.Name = "chkBoxProxyAuthent";
            this.chkBoxProxyAuthent.Size = new System.Drawing.Size(191, 17);
            this.chkBoxProxyAuthent.TabIndex = 39;
            this.chkBoxProxyAuthent.Text = "Proxy-Server erfordert ein Passwort";
            this.chkBoxProxyAuthent.UseVisualStyleBackColor = true;
            this.chkBoxProxyAuthent.CheckedChanged += new System.EventHandler(this.chkBoxProxyAuthent_CheckedChanged);
            // 
            // rBtnProxyManual
            // 
            this.rBtnProxyManual.AutoSize = true;
            this.rBtnProxyManual.Location = new System.Drawing.Point(23, 52);
            this.rBtnProxyManual.Name = "rBtnProxyManual";
            this.rBtnProxyManual.Size = new System.Drawing.Size(62, 17);
            this.rBtnProxyManual.TabIndex = 34;
            this.rBtnProxyManual.Tag = "2";
            this.rBtnProxyManual.Text = "Manuell";
            this.rBtnProxyManual.UseVisualStyleBackColor = true;
            this.rBtnProxyManual.CheckedChanged += new System.EventHandler(this.rBtnProxyNone_CheckedChanged);
            // 
            // rBtnProxyAuto
            // 
            this.rBtnProxyAuto.AutoSize = true;
            this.rBtnProxyAuto.Location = new System.Drawing.Point(23, 29);
            this.rBtnProxyAuto.Name = "rBtnProxyAuto";
            this.rBtnProxyAuto.Size = new System.Drawing.Size(131, 17);
            this.rBtnProxyAuto.TabIndex = 33;
            this.rBtnProxyAuto.Tag = "1";
            this.rBtnProxyAuto.Text = "Automatisch erkennen";
            this.rBtnProxyAuto.UseVisualStyleBackColor = true;
            this.rBtnProxyAuto.CheckedChanged += new System.EventHandler(this.rBtnProxyNone_CheckedChanged);
            // 
            // rBtnProxyNone
            // 
            this.rBtnProxyNone.AutoSize = true;
            this.rBtnProxyNone.Location = new System.Drawing.Point(23, 6);
            this.rBtnProxyNone.Name = "rBtnProxyNone";
            this.rBtnProxyNone.Size = new System.Drawing.Size(75, 17);
            this.rBtnProxyNone.TabIndex = 32;
            this.rBtnProxyNone.Tag = "0";
            this.rBtnProxyNone.Text = "Kein Proxy";
            this.rBtnProxyNone.UseVisualStyleBackColor = true;
            this.rBtnProxyNone.CheckedChanged += new System.EventHandler(this.rBtnProxyNone_CheckedChanged);
            // 
            // FrmProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 383);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmProxy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmDocumentDownload";
            this.Load += new System.EventHandler(this.FrmProxy_Load);
            this.Shown += new System.EventHandler(this.FrmProxy_Shown);
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.grpBoxProxyManuel.ResumeLayout(false);
            this.grpBoxProxyManuel.PerformLayout();
            this.grpBoxProxyUserAuth.ResumeLayout(false);
            this.grpBoxProxyUserAuth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.Label lblProxyIP;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.Label lblProxyUser;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.TextBox txtProxyUser;
        private System.Windows.Forms.CheckBox chkBoxProxyAuthent;
        private System.Windows.Forms.RadioButton rBtnProxyManual;
        private System.Windows.Forms.RadioButton rBtnProxyAuto;
        private System.Windows.Forms.RadioButton rBtnProxyNone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.MaskedTextBox txtProxyIpAdresse;
        private System.Windows.Forms.NumericUpDown txtProxyPort;
        private System.Windows.Forms.GroupBox grpBoxProxyManuel;
        private System.Windows.Forms.Label lblProxyServerPort;
        private System.Windows.Forms.GroupBox grpBoxProxyUserAuth;
    }
}
