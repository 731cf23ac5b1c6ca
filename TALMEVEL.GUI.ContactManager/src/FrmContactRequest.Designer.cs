namespace TALMEVEL.GUI.ContactManager
{
    partial class FrmContactRequest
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
            this.dGVRequests = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.btnShowMessage = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVRequests)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.dGVRequests);
            this.panelMain.Controls.Add(this.btnAccept);
            this.panelMain.Controls.Add(this.btnReject);
            this.panelMain.Controls.Add(this.btnShowMessage);
            this.panelMain.Controls.Add(this.btnClose);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // dGVRequests
            // 
            this.dGVRequests.AllowUserToAddRows = false;
            this.dGVRequests.AllowUserToDeleteRows = false;
            this.dGVRequests.MultiSelect = false;
            this.dGVRequests.ReadOnly = true;
            this.dGVRequests.RowHeadersVisible = false;
            this.dGVRequests.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVRequests.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colUsername,
            this.colFirstName,
            this.colLastName,
            this.colCreated,
            this.colMessage});
            this.dGVRequests.Location = new System.Drawing.Point(12, 12);
            this.dGVRequests.Size = new System.Drawing.Size(600, 250);
            this.dGVRequests.TabIndex = 2;
            this.dGVRequests.Name = "dGVRequests";
            // 
            // colId
            // 
            this.colId.DataPropertyName = "Id";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Name = "colId";
            // 
            // colUsername
            // 
            this.colUsername.DataPropertyName = "UserName";
            this.colUsername.ReadOnly = true;
            this.colUsername.Name = "colUsername";
            // 
            // colFirstName
            // 
            this.colFirstName.DataPropertyName = "FirstName";
            this.colFirstName.ReadOnly = true;
            this.colFirstName.Name = "colFirstName";
            // 
            // colLastName
            // 
            this.colLastName.DataPropertyName = "LastName";
            this.colLastName.ReadOnly = true;
            this.colLastName.Name = "colLastName";
            // 
            // colCreated
            // 
            this.colCreated.DataPropertyName = "Created";
            this.colCreated.ReadOnly = true;
            this.colCreated.Width = 120;
            this.colCreated.Name = "colCreated";
            // 
            // colMessage
            // 
            this.colMessage.DataPropertyName = "Message";
            this.colMessage.ReadOnly = true;
            this.colMessage.Width = 180;
            this.colMessage.Name = "colMessage";
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(12, 272);
            this.btnAccept.Size = new System.Drawing.Size(110, 23);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnReject
            // 
            this.btnReject.Location = new System.Drawing.Point(128, 272);
            this.btnReject.Size = new System.Drawing.Size(110, 23);
            this.btnReject.TabIndex = 4;
            this.btnReject.Name = "btnReject";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // btnShowMessage
            // 
            this.btnShowMessage.Location = new System.Drawing.Point(244, 272);
            this.btnShowMessage.Size = new System.Drawing.Size(110, 23);
            this.btnShowMessage.TabIndex = 5;
            this.btnShowMessage.Name = "btnShowMessage";
            this.btnShowMessage.Click += new System.EventHandler(this.btnShowMessage_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(537, 272);
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmContactRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(624, 307);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmContactRequest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmContactRequest_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVRequests)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.DataGridView dGVRequests;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsername;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessage;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnReject;
        private System.Windows.Forms.Button btnShowMessage;
        private System.Windows.Forms.Button btnClose;
    }
}
