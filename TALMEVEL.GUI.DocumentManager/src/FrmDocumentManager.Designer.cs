namespace TALMEVEL.GUI.DocumentManager
{
    partial class FrmDocumentManager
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDocumentManager));
            this.panelMain = new System.Windows.Forms.Panel();
            this.tViewDocuments = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.btnExpandAll = new System.Windows.Forms.Button();
            this.btnCollapseAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnUnCheckAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.cMSNodesDoc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMIDocIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIDocACL = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIDocPublish = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIDocAuditCompliance = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIDocDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.cMSNodesFol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMIFolderACL = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMIFolAuditCompliance = new System.Windows.Forms.ToolStripMenuItem();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.cMSNodesDoc.SuspendLayout();
            this.cMSNodesFol.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.tViewDocuments);
            this.panelMain.Controls.Add(this.btnExpandAll);
            this.panelMain.Controls.Add(this.btnCollapseAll);
            this.panelMain.Controls.Add(this.btnCheckAll);
            this.panelMain.Controls.Add(this.btnUnCheckAll);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(430, 351);
            this.panelMain.TabIndex = 11;
            // 
            // tViewDocuments
            // 
            this.tViewDocuments.CheckBoxes = true;
            this.tViewDocuments.ImageIndex = 0;
            this.tViewDocuments.ImageList = this.imgList;
            this.tViewDocuments.Location = new System.Drawing.Point(12, 12);
            this.tViewDocuments.Name = "tViewDocuments";
            this.tViewDocuments.SelectedImageIndex = 0;
            this.tViewDocuments.ShowNodeToolTips = true;
            this.tViewDocuments.Size = new System.Drawing.Size(404, 317);
            this.tViewDocuments.TabIndex = 25;
            this.tViewDocuments.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tViewDocuments_AfterCheck);
            this.tViewDocuments.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tViewDocuments_BeforeExpand);
            this.tViewDocuments.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tViewDocuments_AfterSelect);
            this.tViewDocuments.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tViewDocuments_NodeMouseClick);
            this.tViewDocuments.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tViewDocuments_NodeMouseDoubleClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Dummy.png");
            this.imgList.Images.SetKeyName(1, "uEA6A-usergroup-16x16.png");
            this.imgList.Images.SetKeyName(2, "uEA04-avatar-16x16.png");
            this.imgList.Images.SetKeyName(3, "uEA0F-content-32x32.png");
            this.imgList.Images.SetKeyName(4, "uEA3E-multidossier-16x16.png");
            this.imgList.Images.SetKeyName(5, "uEA19-dossier-16x16.png");
            this.imgList.Images.SetKeyName(6, "uEA45-page-16x16.png");
            this.imgList.Images.SetKeyName(7, "uEA24-globe-16x16.png");
            this.imgList.Images.SetKeyName(8, "uEA04-avatar-16x16.png");
            this.imgList.Images.SetKeyName(9, "uEA01-addfav-16x16.png");
            this.imgList.Images.SetKeyName(10, "uEA14-delete-16x16.png");
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Location = new System.Drawing.Point(11, 327);
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(95, 23);
            this.btnExpandAll.TabIndex = 28;
            this.btnExpandAll.Text = "expand all";
            this.btnExpandAll.UseVisualStyleBackColor = true;
            this.btnExpandAll.Visible = false;
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Location = new System.Drawing.Point(112, 327);
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Size = new System.Drawing.Size(95, 23);
            this.btnCollapseAll.TabIndex = 29;
            this.btnCollapseAll.Text = "collapse all";
            this.btnCollapseAll.UseVisualStyleBackColor = true;
            this.btnCollapseAll.Visible = false;
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(213, 327);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(95, 23);
            this.btnCheckAll.TabIndex = 27;
            this.btnCheckAll.Text = "select all";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Visible = false;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnUnCheckAll
            // 
            this.btnUnCheckAll.Location = new System.Drawing.Point(320, 327);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new System.Drawing.Size(95, 23);
            this.btnUnCheckAll.TabIndex = 26;
            this.btnUnCheckAll.Text = "unselect all";
            this.btnUnCheckAll.UseVisualStyleBackColor = true;
            this.btnUnCheckAll.Visible = false;
            this.btnUnCheckAll.Click += new System.EventHandler(this.btnUnCheckAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(12, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Location = new System.Drawing.Point(306, 4);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(110, 23);
            this.btnDownload.TabIndex = 24;
            this.btnDownload.Text = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // cMSNodesDoc
            // 
            this.cMSNodesDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIDocIndex,
            this.tSMIDocACL,
            this.tSMIDocPublish,
            this.tSMIDocAuditCompliance,
            this.tSMIDocDownload});
            this.cMSNodesDoc.Name = "cMSNodesDoc";
            this.cMSNodesDoc.Size = new System.Drawing.Size(213, 114);
            // 
            // tSMIDocIndex
            // 
            this.tSMIDocIndex.Image = global::TALMEVEL.GUI.DocumentManager.Properties.Resources.uEA18_doctypesmall_16x16;
            this.tSMIDocIndex.Name = "tSMIDocIndex";
            this.tSMIDocIndex.Size = new System.Drawing.Size(212, 22);
            this.tSMIDocIndex.Text = "tSMIDocIndex";
            this.tSMIDocIndex.Click += new System.EventHandler(this.tSMIDocIndex_Click);
            // 
            // tSMIDocACL
            // 
            this.tSMIDocACL.Image = global::TALMEVEL.GUI.DocumentManager.Properties.Resources.uEA58_share_16x16;
            this.tSMIDocACL.Name = "tSMIDocACL";
            this.tSMIDocACL.Size = new System.Drawing.Size(212, 22);
            this.tSMIDocACL.Text = "tSMIDocACL";
            this.tSMIDocACL.Click += new System.EventHandler(this.tSMIDocACL_Click);
            // 
            // tSMIDocPublish
            // 
            this.tSMIDocPublish.Image = global::TALMEVEL.GUI.DocumentManager.Properties.Resources.uEA42_openexternal_16x16;
            this.tSMIDocPublish.Name = "tSMIDocPublish";
            this.tSMIDocPublish.Size = new System.Drawing.Size(212, 22);
            this.tSMIDocPublish.Text = "tSMIDocPublish";
            this.tSMIDocPublish.Click += new System.EventHandler(this.tSMIDocPublish_Click);
            // 
            // tSMIDocAuditCompliance
            // 
            this.tSMIDocAuditCompliance.Image = global::TALMEVEL.GUI.DocumentManager.Properties.Resources.uEA25_graduate_neu_16x16;
            this.tSMIDocAuditCompliance.Name = "tSMIDocAuditCompliance";
            this.tSMIDocAuditCompliance.Size = new System.Drawing.Size(212, 22);
            this.tSMIDocAuditCompliance.Text = "tSMIDocAuditCompliance";
            this.tSMIDocAuditCompliance.Click += new System.EventHandler(this.tSMIDocAuditCompliance_Click);
            // 
            // tSMIDocDownload
            // 
            this.tSMIDocDownload.Image = global::TALMEVEL.GUI.DocumentManager.Properties.Resources.uEA1B_download_16x16;
            this.tSMIDocDownload.Name = "tSMIDocDownload";
            this.tSMIDocDownload.Size = new System.Drawing.Size(212, 22);
            this.tSMIDocDownload.Text = "tSMIDocDownload";
            this.tSMIDocDownload.Click += new System.EventHandler(this.tSMIDocDownload_Click);
            // 
            // cMSNodesFol
            // 
            this.cMSNodesFol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMIFolderACL,
            this.tSMIFolAuditCompliance});
            this.cMSNodesFol.Name = "cMSNodesDoc";
            this.cMSNodesFol.Size = new System.Drawing.Size(205, 70);
            this.cMSNodesFol.Text = "tSMIDocAuditCompliance";
            // 
            // tSMIFolderACL
            // 
            this.tSMIFolderACL.Image = global::TALMEVEL.GUI.DocumentManager.Properties.Resources.uEA58_share_16x16;
            this.tSMIFolderACL.Name = "tSMIFolderACL";
            this.tSMIFolderACL.Size = new System.Drawing.Size(204, 22);
            this.tSMIFolderACL.Text = "tSMIFolderACL";
            this.tSMIFolderACL.Click += new System.EventHandler(this.tSMIFolderACL_Click);
            // 
            // tSMIFolAuditCompliance
            // 
            this.tSMIFolAuditCompliance.Image = global::TALMEVEL.GUI.DocumentManager.Properties.Resources.uEA25_graduate_neu_16x16;
            this.tSMIFolAuditCompliance.Name = "tSMIFolAuditCompliance";
            this.tSMIFolAuditCompliance.Size = new System.Drawing.Size(204, 22);
            this.tSMIFolAuditCompliance.Text = "tSMIFolAutitCompliance";
            this.tSMIFolAuditCompliance.Click += new System.EventHandler(this.tSMIFolAutidCompliance_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnDownload);
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 381);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(430, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(430, 30);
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
            this.lblFormHeader.Size = new System.Drawing.Size(430, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentManager_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentManager_MouseMove);
            // 
            // FrmDocumentManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(430, 411);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDocumentManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDocumentManager";
            this.Load += new System.EventHandler(this.FrmDocumentManager_Load);
            this.Shown += new System.EventHandler(this.FrmDocumentManager_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentManager_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocumentManager_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.cMSNodesDoc.ResumeLayout(false);
            this.cMSNodesFol.ResumeLayout(false);
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.TreeView tViewDocuments;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnExpandAll;
        private System.Windows.Forms.Button btnCollapseAll;
        private System.Windows.Forms.Button btnCheckAll;
        private System.Windows.Forms.Button btnUnCheckAll;
        private System.Windows.Forms.ContextMenuStrip cMSNodesDoc;
        private System.Windows.Forms.ToolStripMenuItem tSMIDocDownload;
        private System.Windows.Forms.ToolStripMenuItem tSMIDocACL;
        private System.Windows.Forms.ToolStripMenuItem tSMIDocIndex;
        private System.Windows.Forms.ContextMenuStrip cMSNodesFol;
        private System.Windows.Forms.ToolStripMenuItem tSMIFolderACL;
        private System.Windows.Forms.ToolStripMenuItem tSMIDocAuditCompliance;
        private System.Windows.Forms.ToolStripMenuItem tSMIDocPublish;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.ToolStripMenuItem tSMIFolAuditCompliance;
    }
}
