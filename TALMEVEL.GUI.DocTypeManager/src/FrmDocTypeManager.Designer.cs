namespace TALMEVEL.GUI.DocTypeManager
{
    partial class FrmDocTypeManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDocTypeManager));
            this.btnClose = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblSystemDocType = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dGridViewAttributes = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStrDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStrLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStrRows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRows = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblAttributes = new System.Windows.Forms.Label();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblDocTypes = new System.Windows.Forms.Label();
            this.cmbDocTypes = new System.Windows.Forms.ComboBox();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridViewAttributes)).BeginInit();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(259, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.lblSystemDocType);
            this.panelMain.Controls.Add(this.btnDelete);
            this.panelMain.Controls.Add(this.dGridViewAttributes);
            this.panelMain.Controls.Add(this.lblAttributes);
            this.panelMain.Controls.Add(this.btnChange);
            this.panelMain.Controls.Add(this.btnAdd);
            this.panelMain.Controls.Add(this.lblDocTypes);
            this.panelMain.Controls.Add(this.cmbDocTypes);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(345, 330);
            this.panelMain.TabIndex = 4;
            // 
            // lblSystemDocType
            // 
            this.lblSystemDocType.AutoSize = true;
            this.lblSystemDocType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemDocType.ForeColor = System.Drawing.Color.Red;
            this.lblSystemDocType.Location = new System.Drawing.Point(9, 46);
            this.lblSystemDocType.Name = "lblSystemDocType";
            this.lblSystemDocType.Size = new System.Drawing.Size(111, 13);
            this.lblSystemDocType.TabIndex = 10;
            this.lblSystemDocType.Text = "lblSystemDocType";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(171, 296);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dGridViewAttributes
            // 
            this.dGridViewAttributes.AllowUserToAddRows = false;
            this.dGridViewAttributes.AllowUserToDeleteRows = false;
            this.dGridViewAttributes.AllowUserToOrderColumns = true;
            this.dGridViewAttributes.AllowUserToResizeRows = false;
            this.dGridViewAttributes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridViewAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStrDataType,
            this.colStrLength,
            this.colStrRows,
            this.colLength,
            this.colRows,
            this.colDataType,
            this.colId});
            this.dGridViewAttributes.Location = new System.Drawing.Point(9, 87);
            this.dGridViewAttributes.MultiSelect = false;
            this.dGridViewAttributes.Name = "dGridViewAttributes";
            this.dGridViewAttributes.ReadOnly = true;
            this.dGridViewAttributes.RowHeadersVisible = false;
            this.dGridViewAttributes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGridViewAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridViewAttributes.Size = new System.Drawing.Size(324, 203);
            this.dGridViewAttributes.TabIndex = 8;
            this.dGridViewAttributes.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGridViewAttributes_CellFormatting);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colStrDataType
            // 
            this.colStrDataType.DataPropertyName = "StrDataType";
            this.colStrDataType.HeaderText = "StrDataType";
            this.colStrDataType.Name = "colStrDataType";
            this.colStrDataType.ReadOnly = true;
            // 
            // colStrLength
            // 
            this.colStrLength.DataPropertyName = "StrLength";
            this.colStrLength.HeaderText = "StrLength";
            this.colStrLength.Name = "colStrLength";
            this.colStrLength.ReadOnly = true;
            this.colStrLength.Visible = false;
            this.colStrLength.Width = 50;
            // 
            // colStrRows
            // 
            this.colStrRows.DataPropertyName = "StrRows";
            this.colStrRows.HeaderText = "StrRows";
            this.colStrRows.Name = "colStrRows";
            this.colStrRows.ReadOnly = true;
            this.colStrRows.Visible = false;
            this.colStrRows.Width = 50;
            // 
            // colLength
            // 
            this.colLength.DataPropertyName = "Length";
            this.colLength.HeaderText = "Length";
            this.colLength.Name = "colLength";
            this.colLength.ReadOnly = true;
            this.colLength.Visible = false;
            // 
            // colRows
            // 
            this.colRows.DataPropertyName = "Rows";
            this.colRows.HeaderText = "Rows";
            this.colRows.Name = "colRows";
            this.colRows.ReadOnly = true;
            this.colRows.Visible = false;
            // 
            // colDataType
            // 
            this.colDataType.DataPropertyName = "DataType";
            this.colDataType.HeaderText = "DataType";
            this.colDataType.Name = "colDataType";
            this.colDataType.ReadOnly = true;
            this.colDataType.Visible = false;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "Id";
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // lblAttributes
            // 
            this.lblAttributes.AutoSize = true;
            this.lblAttributes.Location = new System.Drawing.Point(9, 71);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Size = new System.Drawing.Size(61, 13);
            this.lblAttributes.TabIndex = 7;
            this.lblAttributes.Text = "lblAttributes";
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(90, 296);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 6;
            this.btnChange.Text = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(9, 296);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblDocTypes
            // 
            this.lblDocTypes.AutoSize = true;
            this.lblDocTypes.Location = new System.Drawing.Point(9, 6);
            this.lblDocTypes.Name = "lblDocTypes";
            this.lblDocTypes.Size = new System.Drawing.Size(66, 13);
            this.lblDocTypes.TabIndex = 4;
            this.lblDocTypes.Text = "lblDocTypes";
            // 
            // cmbDocTypes
            // 
            this.cmbDocTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocTypes.FormattingEnabled = true;
            this.cmbDocTypes.Location = new System.Drawing.Point(9, 22);
            this.cmbDocTypes.Name = "cmbDocTypes";
            this.cmbDocTypes.Size = new System.Drawing.Size(186, 21);
            this.cmbDocTypes.TabIndex = 3;
            this.cmbDocTypes.SelectedIndexChanged += new System.EventHandler(this.cmbDocTypes_SelectedIndexChanged);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 360);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(345, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(345, 30);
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
            this.lblFormHeader.Size = new System.Drawing.Size(345, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocTypeManager_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocTypeManager_MouseMove);
            // 
            // FrmDocTypeManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(345, 390);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDocTypeManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDocTypeManager";
            this.Load += new System.EventHandler(this.FrmDocTypeManager_Load);
            this.Shown += new System.EventHandler(this.FrmDocTypeManager_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocTypeManager_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocTypeManager_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridViewAttributes)).EndInit();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label lblDocTypes;
        private System.Windows.Forms.ComboBox cmbDocTypes;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblAttributes;
        private System.Windows.Forms.DataGridView dGridViewAttributes;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblSystemDocType;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
    }
}
