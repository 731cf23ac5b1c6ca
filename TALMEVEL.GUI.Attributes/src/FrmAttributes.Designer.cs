namespace TALMEVEL.GUI.Attributes
{
    partial class FrmAttributes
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
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.lblDocDescription = new System.Windows.Forms.Label();
            this.txtDocDescription = new System.Windows.Forms.TextBox();
            this.lblDocTypes = new System.Windows.Forms.Label();
            this.cmbDocTypes = new System.Windows.Forms.ComboBox();
            this.btnChangeDocType = new System.Windows.Forms.Button();
            this.lblDocTypeAttributes = new System.Windows.Forms.Label();
            this.lblClearDocAttribList = new System.Windows.Forms.LinkLabel();
            this.dGVAttributes = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAttributes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.lblDisplayName);
            this.panelMain.Controls.Add(this.txtDisplayName);
            this.panelMain.Controls.Add(this.lblDocDescription);
            this.panelMain.Controls.Add(this.txtDocDescription);
            this.panelMain.Controls.Add(this.lblDocTypes);
            this.panelMain.Controls.Add(this.cmbDocTypes);
            this.panelMain.Controls.Add(this.btnChangeDocType);
            this.panelMain.Controls.Add(this.lblDocTypeAttributes);
            this.panelMain.Controls.Add(this.lblClearDocAttribList);
            this.panelMain.Controls.Add(this.dGVAttributes);
            this.panelMain.Controls.Add(this.btnSave);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Location = new System.Drawing.Point(12, 12);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(460, 16);
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Location = new System.Drawing.Point(12, 30);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(460, 20);
            this.txtDisplayName.TabIndex = 0;
            // 
            // lblDocDescription
            // 
            this.lblDocDescription.Location = new System.Drawing.Point(12, 58);
            this.lblDocDescription.Name = "lblDocDescription";
            this.lblDocDescription.Size = new System.Drawing.Size(460, 16);
            // 
            // txtDocDescription
            // 
            this.txtDocDescription.Location = new System.Drawing.Point(12, 76);
            this.txtDocDescription.Multiline = true;
            this.txtDocDescription.Name = "txtDocDescription";
            this.txtDocDescription.Size = new System.Drawing.Size(460, 48);
            this.txtDocDescription.TabIndex = 1;
            // 
            // lblDocTypes
            // 
            this.lblDocTypes.Location = new System.Drawing.Point(12, 132);
            this.lblDocTypes.Name = "lblDocTypes";
            this.lblDocTypes.Size = new System.Drawing.Size(460, 16);
            // 
            // cmbDocTypes
            // 
            this.cmbDocTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocTypes.Location = new System.Drawing.Point(12, 150);
            this.cmbDocTypes.Name = "cmbDocTypes";
            this.cmbDocTypes.Size = new System.Drawing.Size(300, 21);
            this.cmbDocTypes.TabIndex = 2;
            // 
            // btnChangeDocType
            // 
            this.btnChangeDocType.Location = new System.Drawing.Point(322, 149);
            this.btnChangeDocType.Name = "btnChangeDocType";
            this.btnChangeDocType.Size = new System.Drawing.Size(150, 23);
            this.btnChangeDocType.TabIndex = 3;
            this.btnChangeDocType.Click += new System.EventHandler(this.btnChangeDocType_Click);
            // 
            // lblDocTypeAttributes
            // 
            this.lblDocTypeAttributes.Location = new System.Drawing.Point(12, 182);
            this.lblDocTypeAttributes.Name = "lblDocTypeAttributes";
            this.lblDocTypeAttributes.Size = new System.Drawing.Size(300, 16);
            // 
            // lblClearDocAttribList
            // 
            this.lblClearDocAttribList.Location = new System.Drawing.Point(322, 182);
            this.lblClearDocAttribList.Name = "lblClearDocAttribList";
            this.lblClearDocAttribList.Size = new System.Drawing.Size(150, 16);
            this.lblClearDocAttribList.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblClearDocAttribList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClearDocAttribList_LinkClicked);
            // 
            // dGVAttributes
            // 
            this.dGVAttributes.AllowUserToAddRows = false;
            this.dGVAttributes.AllowUserToDeleteRows = false;
            this.dGVAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colName,
            this.colDataType,
            this.colLength,
            this.colValue});
            this.dGVAttributes.Location = new System.Drawing.Point(12, 200);
            this.dGVAttributes.Name = "dGVAttributes";
            this.dGVAttributes.RowHeadersVisible = false;
            this.dGVAttributes.Size = new System.Drawing.Size(460, 150);
            this.dGVAttributes.TabIndex = 4;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "Id";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 140;
            // 
            // colDataType
            // 
            this.colDataType.DataPropertyName = "DataType";
            this.colDataType.Name = "colDataType";
            this.colDataType.ReadOnly = true;
            this.colDataType.Width = 60;
            // 
            // colLength
            // 
            this.colLength.DataPropertyName = "Length";
            this.colLength.Name = "colLength";
            this.colLength.ReadOnly = true;
            this.colLength.Width = 60;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.DataPropertyName = "Value";
            this.colValue.Name = "colValue";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(316, 360);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 395);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAttributes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmAttributes_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAttributes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.Label lblDocDescription;
        private System.Windows.Forms.TextBox txtDocDescription;
        private System.Windows.Forms.Label lblDocTypes;
        private System.Windows.Forms.ComboBox cmbDocTypes;
        private System.Windows.Forms.Button btnChangeDocType;
        private System.Windows.Forms.Label lblDocTypeAttributes;
        private System.Windows.Forms.LinkLabel lblClearDocAttribList;
        private System.Windows.Forms.DataGridView dGVAttributes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
