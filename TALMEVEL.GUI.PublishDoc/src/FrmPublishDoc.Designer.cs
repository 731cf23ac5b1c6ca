namespace TALMEVEL.GUI.PublishDoc
{
    partial class FrmPublishDoc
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.chkBoxPublishDoc = new System.Windows.Forms.CheckBox();
            this.txtLink = new System.Windows.Forms.TextBox();
            this.lblAttentionHeader = new System.Windows.Forms.Label();
            this.lblAttentionBody = new System.Windows.Forms.Label();
            this.btnCopyToClipBoard = new System.Windows.Forms.Button();
            this.btnSendByMail = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.chkBoxPublishDoc);
            this.panelMain.Controls.Add(this.txtLink);
            this.panelMain.Controls.Add(this.lblAttentionHeader);
            this.panelMain.Controls.Add(this.lblAttentionBody);
            this.panelMain.Controls.Add(this.btnCopyToClipBoard);
            this.panelMain.Controls.Add(this.btnSendByMail);
            this.panelMain.Controls.Add(this.btnClose);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // chkBoxPublishDoc
            // 
            this.chkBoxPublishDoc.Location = new System.Drawing.Point(12, 12);
            this.chkBoxPublishDoc.Name = "chkBoxPublishDoc";
            this.chkBoxPublishDoc.Size = new System.Drawing.Size(420, 20);
            this.chkBoxPublishDoc.TabIndex = 0;
            this.chkBoxPublishDoc.CheckedChanged += new System.EventHandler(this.chkBoxPublishDoc_CheckedChanged);
            // 
            // txtLink
            // 
            this.txtLink.Location = new System.Drawing.Point(12, 40);
            this.txtLink.Name = "txtLink";
            this.txtLink.ReadOnly = true;
            this.txtLink.Size = new System.Drawing.Size(420, 20);
            this.txtLink.TabIndex = 1;
            // 
            // lblAttentionHeader
            // 
            this.lblAttentionHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAttentionHeader.Location = new System.Drawing.Point(12, 72);
            this.lblAttentionHeader.Name = "lblAttentionHeader";
            this.lblAttentionHeader.Size = new System.Drawing.Size(420, 16);
            // 
            // lblAttentionBody
            // 
            this.lblAttentionBody.Location = new System.Drawing.Point(12, 90);
            this.lblAttentionBody.Name = "lblAttentionBody";
            this.lblAttentionBody.Size = new System.Drawing.Size(420, 40);
            // 
            // btnCopyToClipBoard
            // 
            this.btnCopyToClipBoard.Location = new System.Drawing.Point(12, 138);
            this.btnCopyToClipBoard.Name = "btnCopyToClipBoard";
            this.btnCopyToClipBoard.Size = new System.Drawing.Size(140, 23);
            this.btnCopyToClipBoard.TabIndex = 2;
            this.btnCopyToClipBoard.Click += new System.EventHandler(this.btnCopyToClipBoard_Click);
            // 
            // btnSendByMail
            // 
            this.btnSendByMail.Location = new System.Drawing.Point(158, 138);
            this.btnSendByMail.Name = "btnSendByMail";
            this.btnSendByMail.Size = new System.Drawing.Size(140, 23);
            this.btnSendByMail.TabIndex = 3;
            this.btnSendByMail.Click += new System.EventHandler(this.btnSendByMail_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(357, 138);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmPublishDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(444, 173);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPublishDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmPublishDoc_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.CheckBox chkBoxPublishDoc;
        private System.Windows.Forms.TextBox txtLink;
        private System.Windows.Forms.Label lblAttentionHeader;
        private System.Windows.Forms.Label lblAttentionBody;
        private System.Windows.Forms.Button btnCopyToClipBoard;
        private System.Windows.Forms.Button btnSendByMail;
        private System.Windows.Forms.Button btnClose;
    }
}
