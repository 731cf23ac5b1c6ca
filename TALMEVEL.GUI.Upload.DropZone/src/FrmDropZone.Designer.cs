using System.ComponentModel;
using System.Windows.Forms;
using TALMEVEL.GUI.Upload.DropZone.Properties;

namespace TALMEVEL.GUI.Upload.DropZone
{
    partial class FrmDropZone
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

        private void LoadLanguage()
        {
            this.Text = Localization.DALSAVELLanguage.getString("DALSAVELDropZoneText");
            this.lblFormHeader.Text = this.Text;
            this.lblDocSearch.Text = Localization.DALSAVELLanguage.getString("DALSAVELDropZoneDocSearch");
            this.btnClose.Text = Localization.DALSAVELLanguage.getString("DALSAVELDropZoneBtnClose");
            this.tSMIClose.Text = Localization.DALSAVELLanguage.getString("DALSAVELDropZoneTsmiClose");
            this.tSMISavePosition.Text = Localization.DALSAVELLanguage.getString("DALSAVELDropZoneTsmiSavePosition");
            this.tSMISettings.Text = Localization.DALSAVELLanguage.getString("DALSAVELDropZoneTsmiSetting");
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDropZone));
            this.btnClose = new System.Windows.Forms.Button();
            this.cMSSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMISettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMISeperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMISavePosition = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMISeperator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMIClose = new System.Windows.Forms.ToolStripMenuItem();
            this.txtDocSearch = new System.Windows.Forms.TextBox();
            this.lblDocSearch = new System.Windows.Forms.Label();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDropZone = new System.Windows.Forms.Panel();
            this.cMSSettings.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cMSSettings
            // 
            this.cMSSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMISettings,
            this.tSMISeperator1,
            this.tSMISavePosition,
            this.tSMISeperator2,
            this.tSMIClose});
            this.cMSSettings.Name = "cMSSettings";
            resources.ApplyResources(this.cMSSettings, "cMSSettings");
            // 
            // tSMISettings
            // 
            this.tSMISettings.Name = "tSMISettings";
            resources.ApplyResources(this.tSMISettings, "tSMISettings");
            this.tSMISettings.Click += new System.EventHandler(this.tSMISettings_Click);
            // 
            // tSMISeperator1
            // 
            this.tSMISeperator1.Name = "tSMISeperator1";
            resources.ApplyResources(this.tSMISeperator1, "tSMISeperator1");
            // 
            // tSMISavePosition
            // 
            this.tSMISavePosition.Name = "tSMISavePosition";
            resources.ApplyResources(this.tSMISavePosition, "tSMISavePosition");
            this.tSMISavePosition.Click += new System.EventHandler(this.tSMISavePosition_Click);
            // 
            // tSMISeperator2
            // 
            this.tSMISeperator2.Name = "tSMISeperator2";
            resources.ApplyResources(this.tSMISeperator2, "tSMISeperator2");
            // 
            // tSMIClose
            // 
            this.tSMIClose.Name = "tSMIClose";
            resources.ApplyResources(this.tSMIClose, "tSMIClose");
            this.tSMIClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtDocSearch
            // 
            resources.ApplyResources(this.txtDocSearch, "txtDocSearch");
            this.txtDocSearch.Name = "txtDocSearch";
            this.txtDocSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDocSearch_KeyPress);
            this.txtDocSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseDown);
            this.txtDocSearch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseMove);
            // 
            // lblDocSearch
            // 
            resources.ApplyResources(this.lblDocSearch, "lblDocSearch");
            this.lblDocSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDocSearch.Name = "lblDocSearch";
            this.lblDocSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseDown);
            this.lblDocSearch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseMove);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormFooter.Controls.Add(this.btnClose);
            resources.ApplyResources(this.panelFormFooter, "panelFromFooter");
            this.panelFormFooter.Name = "panelFromFooter";
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            resources.ApplyResources(this.panelFormHeader, "panelFormHeader");
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseDown);
            this.panelFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseMove);
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            resources.ApplyResources(this.lblFormHeader, "lblFormHeader");
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseMove);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Controls.Add(this.txtDocSearch);
            this.panelMain.Controls.Add(this.lblDocSearch);
            this.panelMain.Controls.Add(this.panelDropZone);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.BackgroundImage = global::TALMEVEL.GUI.Upload.DropZone.Properties.Resources.uEA1B_download_64x64;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panelDropZone
            // 
            this.panelDropZone.AllowDrop = true;
            this.panelDropZone.BackgroundImage = global::TALMEVEL.GUI.Upload.DropZone.Properties.Resources.DropZoneDisable;
            resources.ApplyResources(this.panelDropZone, "panelDropZone");
            this.panelDropZone.Name = "panelDropZone";
            this.panelDropZone.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelDropZone_DragDrop);
            this.panelDropZone.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelDropZone_DragEnter);
            // 
            // FrmDropZone
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ContextMenuStrip = this.cMSSettings;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDropZone";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDropZone_FormClosing);
            this.Load += new System.EventHandler(this.FrmDropZone_Load);
            this.Shown += new System.EventHandler(this.FrmDropZone_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDropZone_MouseMove);
            this.cMSSettings.ResumeLayout(false);
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btnClose;
        private ContextMenuStrip cMSSettings;
        private ToolStripMenuItem tSMISavePosition;
        private ToolStripMenuItem tSMISettings;
        private ToolStripSeparator tSMISeperator1;
        private ToolStripSeparator tSMISeperator2;
        private ToolStripMenuItem tSMIClose;
        private TextBox txtDocSearch;
        private Label lblDocSearch;
        private Panel panelFormFooter;
        private Panel panelFormHeader;
        private Label lblFormHeader;
        private Panel panelMain;
        public Panel panelDropZone;
        public Panel panel1;
    }
}
