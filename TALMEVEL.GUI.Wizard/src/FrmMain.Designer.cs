namespace TALMEVEL.GUI.Wizard
{
    partial class FrmMain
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
            this.grpBoxLogin = new System.Windows.Forms.GroupBox();
            this.lLblPasswordReset = new System.Windows.Forms.LinkLabel();
            this.btnLogin = new System.Windows.Forms.Button();
            this.checkBoxPasswordChar = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.grpBoxRootFolder = new System.Windows.Forms.GroupBox();
            this.rBtnRootFolderInd = new System.Windows.Forms.RadioButton();
            this.rBtnRootFolderStd = new System.Windows.Forms.RadioButton();
            this.txtRootFolderInd = new System.Windows.Forms.TextBox();
            this.btnRootFolderChange = new System.Windows.Forms.Button();
            this.grpBoxSelektivSync = new System.Windows.Forms.GroupBox();
            this.rBtnSelectivSyncYes = new System.Windows.Forms.RadioButton();
            this.rBtnSelectivSyncNo = new System.Windows.Forms.RadioButton();
            this.btnSelectivSync = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkBoxAutostart = new System.Windows.Forms.CheckBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.btnProxy = new System.Windows.Forms.Button();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.grpBoxLogin.SuspendLayout();
            this.grpBoxRootFolder.SuspendLayout();
            this.grpBoxSelektivSync.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxLogin
            // 
            this.grpBoxLogin.Controls.Add(this.lLblPasswordReset);
            this.grpBoxLogin.Controls.Add(this.btnLogin);
            this.grpBoxLogin.Controls.Add(this.checkBoxPasswordChar);
            this.grpBoxLogin.Controls.Add(this.txtPassword);
            this.grpBoxLogin.Controls.Add(this.lblPassword);
            this.grpBoxLogin.Controls.Add(this.txtUsername);
            this.grpBoxLogin.Controls.Add(this.lblUsername);
            this.grpBoxLogin.Location = new System.Drawing.Point(9, 49);
            this.grpBoxLogin.Name = "grpBoxLogin";
            this.grpBoxLogin.Size = new System.Drawing.Size(494, 100);
            this.grpBoxLogin.TabIndex = 0;
            this.grpBoxLogin.TabStop = false;
            this.grpBoxLogin.Text = "1. Bei TALMEVEL anmelden";
            // 
            // lLblPasswordReset
            // 
            this.lLblPasswordReset.AutoSize = true;
            this.lLblPasswordReset.Location = new System.Drawing.Point(374, 74);
            this.lLblPasswordReset.Name = "lLblPasswordReset";
            this.lLblPasswordReset.Size = new System.Drawing.Size(108, 13);
            this.lLblPasswordReset.TabIndex = 16;
            this.lLblPasswordReset.TabStop = true;
            this.lLblPasswordReset.Text = "Passwort vergessen?";
            this.lLblPasswordReset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lLblPasswordReset_LinkClicked);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(377, 45);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Anmelden";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // checkBoxPasswordChar
            // 
            this.checkBoxPasswordChar.AutoSize = true;
            this.checkBoxPasswordChar.Location = new System.Drawing.Point(191, 74);
            this.checkBoxPasswordChar.Name = "checkBoxPasswordChar";
            this.checkBoxPasswordChar.Size = new System.Drawing.Size(123, 17);
            this.checkBoxPasswordChar.TabIndex = 14;
            this.checkBoxPasswordChar.TabStop = false;
            this.checkBoxPasswordChar.Text = "Password im Klartext";
            this.checkBoxPasswordChar.UseVisualStyleBackColor = true;
            this.checkBoxPasswordChar.CheckedChanged += new System.EventHandler(this.checkBoxPasswordChar_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(191, 48);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(172, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(188, 32);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "Passwort";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(7, 48);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(172, 20);
            this.txtUsername.TabIndex = 0;
            this.txtUsername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUsername_KeyDown);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(4, 32);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(75, 13);
            this.lblUsername.TabIndex = 12;
            this.lblUsername.Text = "Benutzername";
            // 
            // grpBoxRootFolder
            // 
            this.grpBoxRootFolder.Controls.Add(this.rBtnRootFolderInd);
            this.grpBoxRootFolder.Controls.Add(this.rBtnRootFolderStd);
            this.grpBoxRootFolder.Controls.Add(this.txtRootFolderInd);
            this.grpBoxRootFolder.Controls.Add(this.btnRootFolderChange);
            this.grpBoxRootFolder.Enabled = false;
            this.grpBoxRootFolder.Location = new System.Drawing.Point(9, 168);
            this.grpBoxRootFolder.Name = "grpBoxRootFolder";
            this.grpBoxRootFolder.Size = new System.Drawing.Size(494, 113);
            this.grpBoxRootFolder.TabIndex = 1;
            this.grpBoxRootFolder.TabStop = false;
            this.grpBoxRootFolder.Text = "2. Speicherort für TALMEVEL";
            // 
            // rBtnRootFolderInd
            // 
            this.rBtnRootFolderInd.AutoSize = true;
            this.rBtnRootFolderInd.Location = new System.Drawing.Point(8, 61);
            this.rBtnRootFolderInd.Name = "rBtnRootFolderInd";
            this.rBtnRootFolderInd.Size = new System.Drawing.Size(310, 17);
            this.rBtnRootFolderInd.TabIndex = 1;
            this.rBtnRootFolderInd.Text = "Ich möchte den Speicherort von TALMEVEL selbst bestimmen:";
            this.rBtnRootFolderInd.UseVisualStyleBackColor = true;
            this.rBtnRootFolderInd.CheckedChanged += new System.EventHandler(this.rBtnRootFolderInd_CheckedChanged);
            // 
            // rBtnRootFolderStd
            // 
            this.rBtnRootFolderStd.AutoSize = true;
            this.rBtnRootFolderStd.Checked = true;
            this.rBtnRootFolderStd.Location = new System.Drawing.Point(7, 28);
            this.rBtnRootFolderStd.Name = "rBtnRootFolderStd";
            this.rBtnRootFolderStd.Size = new System.Drawing.Size(247, 30);
            this.rBtnRootFolderStd.TabIndex = 0;
            this.rBtnRootFolderStd.TabStop = true;
            this.rBtnRootFolderStd.Text = "Installieren Sie den TALMEVEL-Ordner im Ordner:\r\n\"@@FOLDER@@\"";
            this.rBtnRootFolderStd.UseVisualStyleBackColor = true;
            this.rBtnRootFolderStd.CheckedChanged += new System.EventHandler(this.rBtnRootFolderStd_CheckedChanged);
            // 
            // txtRootFolderInd
            // 
            this.txtRootFolderInd.Enabled = false;
            this.txtRootFolderInd.Location = new System.Drawing.Point(23, 84);
            this.txtRootFolderInd.Name = "txtRootFolderInd";
            this.txtRootFolderInd.ReadOnly = true;
            this.txtRootFolderInd.Size = new System.Drawing.Size(340, 20);
            this.txtRootFolderInd.TabIndex = 2;
            // 
            // btnRootFolderChange
            // 
            this.btnRootFolderChange.Enabled = false;
            this.btnRootFolderChange.Location = new System.Drawing.Point(380, 81);
            this.btnRootFolderChange.Name = "btnRootFolderChange";
            this.btnRootFolderChange.Size = new System.Drawing.Size(75, 23);
            this.btnRootFolderChange.TabIndex = 3;
            this.btnRootFolderChange.Text = "Ändern";
            this.btnRootFolderChange.UseVisualStyleBackColor = true;
            this.btnRootFolderChange.Click += new System.EventHandler(this.btnRootFolderChange_Click);
            // 
            // grpBoxSelektivSync
            // 
            this.grpBoxSelektivSync.Controls.Add(this.rBtnSelectivSyncYes);
            this.grpBoxSelektivSync.Controls.Add(this.rBtnSelectivSyncNo);
            this.grpBoxSelektivSync.Controls.Add(this.btnSelectivSync);
            this.grpBoxSelektivSync.Enabled = false;
            this.grpBoxSelektivSync.Location = new System.Drawing.Point(9, 299);
            this.grpBoxSelektivSync.Name = "grpBoxSelektivSync";
            this.grpBoxSelektivSync.Size = new System.Drawing.Size(494, 110);
            this.grpBoxSelektivSync.TabIndex = 2;
            this.grpBoxSelektivSync.TabStop = false;
            this.grpBoxSelektivSync.Text = "3. Selektive Synchronisation";
            // 
            // rBtnSelectivSyncYes
            // 
            this.rBtnSelectivSyncYes.AutoSize = true;
            this.rBtnSelectivSyncYes.Location = new System.Drawing.Point(7, 51);
            this.rBtnSelectivSyncYes.Name = "rBtnSelectivSyncYes";
            this.rBtnSelectivSyncYes.Size = new System.Drawing.Size(352, 30);
            this.rBtnSelectivSyncYes.TabIndex = 1;
            this.rBtnSelectivSyncYes.Text = "Ich möchte die selektive Synchronisation verwenden und auswählen,\r\nwelche TALMEVEL-Ordner mit diesem Computer synchronisiert werden.";
            this.rBtnSelectivSyncYes.UseVisualStyleBackColor = true;
            this.rBtnSelectivSyncYes.CheckedChanged += new System.EventHandler(this.rBtnSelectivSyncYes_CheckedChanged);
            // 
            // rBtnSelectivSyncNo
            // 
            this.rBtnSelectivSyncNo.AutoSize = true;
            this.rBtnSelectivSyncNo.Checked = true;
            this.rBtnSelectivSyncNo.Location = new System.Drawing.Point(6, 28);
            this.rBtnSelectivSyncNo.Name = "rBtnSelectivSyncNo";
            this.rBtnSelectivSyncNo.Size = new System.Drawing.Size(420, 17);
            this.rBtnSelectivSyncNo.TabIndex = 0;
            this.rBtnSelectivSyncNo.TabStop = true;
            this.rBtnSelectivSyncNo.Text = "Ich möchte, dass alle Ordner in TALMEVEL mit diesem Computer sychronisiert werden.";
            this.rBtnSelectivSyncNo.UseVisualStyleBackColor = true;
            // 
            // btnSelectivSync
            // 
            this.btnSelectivSync.Enabled = false;
            this.btnSelectivSync.Location = new System.Drawing.Point(311, 81);
            this.btnSelectivSync.Name = "btnSelectivSync";
            this.btnSelectivSync.Size = new System.Drawing.Size(177, 23);
            this.btnSelectivSync.TabIndex = 2;
            this.btnSelectivSync.Text = "Selektive Synchronisation ...";
            this.btnSelectivSync.UseVisualStyleBackColor = true;
            this.btnSelectivSync.Click += new System.EventHandler(this.btnSelectivSync_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(428, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(347, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "btnOk";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkBoxAutostart
            // 
            this.chkBoxAutostart.AutoSize = true;
            this.chkBoxAutostart.Checked = true;
            this.chkBoxAutostart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAutostart.Enabled = false;
            this.chkBoxAutostart.Location = new System.Drawing.Point(17, 419);
            this.chkBoxAutostart.Name = "chkBoxAutostart";
            this.chkBoxAutostart.Size = new System.Drawing.Size(190, 17);
            this.chkBoxAutostart.TabIndex = 7;
            this.chkBoxAutostart.Text = "TALMEVEL beim Systemstart  starten";
            this.chkBoxAutostart.UseVisualStyleBackColor = true;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.btnProxy);
            this.panelMain.Controls.Add(this.panelFormFooter);
            this.panelMain.Controls.Add(this.lblLanguage);
            this.panelMain.Controls.Add(this.cmbLanguage);
            this.panelMain.Controls.Add(this.grpBoxLogin);
            this.panelMain.Controls.Add(this.chkBoxAutostart);
            this.panelMain.Controls.Add(this.grpBoxRootFolder);
            this.panelMain.Controls.Add(this.grpBoxSelektivSync);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(515, 470);
            this.panelMain.TabIndex = 8;
            // 
            // btnProxy
            // 
            this.btnProxy.Location = new System.Drawing.Point(428, 20);
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Size = new System.Drawing.Size(75, 23);
            this.btnProxy.TabIndex = 17;
            this.btnProxy.Text = "btnProxy";
            this.btnProxy.UseVisualStyleBackColor = true;
            this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormFooter.Controls.Add(this.btnOK);
            this.panelFormFooter.Controls.Add(this.btnCancel);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 438);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(513, 30);
            this.panelFormFooter.TabIndex = 16;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(14, 6);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(47, 13);
            this.lblLanguage.TabIndex = 8;
            this.lblLanguage.Text = "Sprache";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "Deutsch [German]"});
            this.cmbLanguage.Location = new System.Drawing.Point(16, 22);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(173, 21);
            this.cmbLanguage.TabIndex = 0;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(515, 30);
            this.panelFormHeader.TabIndex = 17;
            this.panelFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.panelFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(515, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 500);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TALMEVEL-Setup";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.grpBoxLogin.ResumeLayout(false);
            this.grpBoxLogin.PerformLayout();
            this.grpBoxRootFolder.ResumeLayout(false);
            this.grpBoxRootFolder.PerformLayout();
            this.grpBoxSelektivSync.ResumeLayout(false);
            this.grpBoxSelektivSync.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxLogin;
        private System.Windows.Forms.LinkLabel lLblPasswordReset;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.CheckBox checkBoxPasswordChar;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.GroupBox grpBoxRootFolder;
        private System.Windows.Forms.RadioButton rBtnRootFolderInd;
        private System.Windows.Forms.RadioButton rBtnRootFolderStd;
        private System.Windows.Forms.TextBox txtRootFolderInd;
        private System.Windows.Forms.Button btnRootFolderChange;
        private System.Windows.Forms.GroupBox grpBoxSelektivSync;
        private System.Windows.Forms.RadioButton rBtnSelectivSyncYes;
        private System.Windows.Forms.RadioButton rBtnSelectivSyncNo;
        private System.Windows.Forms.Button btnSelectivSync;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkBoxAutostart;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Button btnProxy;
    }
}
