namespace TALMEVEL.GUI.DocTypeManager {
    partial class FrmAddDocType {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddDocType));
            this.panelMain = new System.Windows.Forms.Panel();
            this.grpBoxAttributes = new System.Windows.Forms.GroupBox();
            this.txtAttributeRows = new System.Windows.Forms.NumericUpDown();
            this.lblAttributeRows = new System.Windows.Forms.Label();
            this.txtAttributeLength = new System.Windows.Forms.NumericUpDown();
            this.lblAttributeLength = new System.Windows.Forms.Label();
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
            this.lblAttributeName = new System.Windows.Forms.Label();
            this.txtAttributeName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblAttributeDataType = new System.Windows.Forms.Label();
            this.cmbBoxAttributeDataType = new System.Windows.Forms.ComboBox();
            this.grpBoxDocType = new System.Windows.Forms.GroupBox();
            this.txtDocTypeName = new System.Windows.Forms.TextBox();
            this.lblDocTypeName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.grpBoxAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttributeRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttributeLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridViewAttributes)).BeginInit();
            this.grpBoxDocType.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.grpBoxAttributes);
            this.panelMain.Controls.Add(this.grpBoxDocType);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(363, 370);
            this.panelMain.TabIndex = 5;
            // 
            // grpBoxAttributes
            // 
            this.grpBoxAttributes.Controls.Add(this.txtAttributeRows);
            this.grpBoxAttributes.Controls.Add(this.lblAttributeRows);
            this.grpBoxAttributes.Controls.Add(this.txtAttributeLength);
            this.grpBoxAttributes.Controls.Add(this.lblAttributeLength);
            this.grpBoxAttributes.Controls.Add(this.btnDelete);
            this.grpBoxAttributes.Controls.Add(this.dGridViewAttributes);
            this.grpBoxAttributes.Controls.Add(this.lblAttributeName);
            this.grpBoxAttributes.Controls.Add(this.txtAttributeName);
            this.grpBoxAttributes.Controls.Add(this.btnAdd);
            this.grpBoxAttributes.Controls.Add(this.lblAttributeDataType);
            this.grpBoxAttributes.Controls.Add(this.cmbBoxAttributeDataType);
            this.grpBoxAttributes.Location = new System.Drawing.Point(9, 87);
            this.grpBoxAttributes.Name = "grpBoxAttributes";
            this.grpBoxAttributes.Size = new System.Drawing.Size(343, 273);
            this.grpBoxAttributes.TabIndex = 18;
            this.grpBoxAttributes.TabStop = false;
            this.grpBoxAttributes.Text = "grpBoxAttributes";
            // 
            // txtAttributeRows
            // 
            this.txtAttributeRows.Location = new System.Drawing.Point(142, 134);
            this.txtAttributeRows.Name = "txtAttributeRows";
            this.txtAttributeRows.Size = new System.Drawing.Size(43, 20);
            this.txtAttributeRows.TabIndex = 21;
            this.txtAttributeRows.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAttributeRows
            // 
            this.lblAttributeRows.AutoSize = true;
            this.lblAttributeRows.Location = new System.Drawing.Point(139, 118);
            this.lblAttributeRows.Name = "lblAttributeRows";
            this.lblAttributeRows.Size = new System.Drawing.Size(83, 13);
            this.lblAttributeRows.TabIndex = 20;
            this.lblAttributeRows.Text = "lblAttributeRows";
            // 
            // txtAttributeLength
            // 
            this.txtAttributeLength.Location = new System.Drawing.Point(36, 134);
            this.txtAttributeLength.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.txtAttributeLength.Name = "txtAttributeLength";
            this.txtAttributeLength.Size = new System.Drawing.Size(43, 20);
            this.txtAttributeLength.TabIndex = 19;
            this.txtAttributeLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAttributeLength
            // 
            this.lblAttributeLength.AutoSize = true;
            this.lblAttributeLength.Location = new System.Drawing.Point(33, 118);
            this.lblAttributeLength.Name = "lblAttributeLength";
            this.lblAttributeLength.Size = new System.Drawing.Size(89, 13);
            this.lblAttributeLength.TabIndex = 18;
            this.lblAttributeLength.Text = "lblAttributeLength";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(90, 239);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dGridViewAttributes
            // 
            this.dGridViewAttributes.AllowUserToAddRows = false;
            this.dGridViewAttributes.AllowUserToDeleteRows = false;
            this.dGridViewAttributes.AllowUserToResizeRows = false;
            this.dGridViewAttributes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStrDataType,
            this.colStrLength,
            this.colStrRows,
            this.colLength,
            this.colRows,
            this.colDataType,
            this.colId});
            this.dGridViewAttributes.Location = new System.Drawing.Point(9, 71);
            this.dGridViewAttributes.MultiSelect = false;
            this.dGridViewAttributes.Name = "dGridViewAttributes";
            this.dGridViewAttributes.ReadOnly = true;
            this.dGridViewAttributes.RowHeadersVisible = false;
            this.dGridViewAttributes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridViewAttributes.Size = new System.Drawing.Size(324, 162);
            this.dGridViewAttributes.TabIndex = 16;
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
            // lblAttributeName
            // 
            this.lblAttributeName.AutoSize = true;
            this.lblAttributeName.Location = new System.Drawing.Point(6, 29);
            this.lblAttributeName.Name = "lblAttributeName";
            this.lblAttributeName.Size = new System.Drawing.Size(84, 13);
            this.lblAttributeName.TabIndex = 5;
            this.lblAttributeName.Text = "lblAttributeName";
            // 
            // txtAttributeName
            // 
            this.txtAttributeName.Location = new System.Drawing.Point(9, 44);
            this.txtAttributeName.Name = "txtAttributeName";
            this.txtAttributeName.Size = new System.Drawing.Size(215, 20);
            this.txtAttributeName.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(9, 239);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblAttributeDataType
            // 
            this.lblAttributeDataType.AutoSize = true;
            this.lblAttributeDataType.Location = new System.Drawing.Point(227, 28);
            this.lblAttributeDataType.Name = "lblAttributeDataType";
            this.lblAttributeDataType.Size = new System.Drawing.Size(103, 13);
            this.lblAttributeDataType.TabIndex = 14;
            this.lblAttributeDataType.Text = "lblAttributeDataType";
            // 
            // cmbBoxAttributeDataType
            // 
            this.cmbBoxAttributeDataType.AutoCompleteCustomSource.AddRange(new string[] {
            "Text",
            "Multiline"});
            this.cmbBoxAttributeDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxAttributeDataType.FormattingEnabled = true;
            this.cmbBoxAttributeDataType.Items.AddRange(new object[] {
            "Text",
            "Multiline",
            "Numeric",
            "Currency",
            "Date/Time"});
            this.cmbBoxAttributeDataType.Location = new System.Drawing.Point(230, 44);
            this.cmbBoxAttributeDataType.Name = "cmbBoxAttributeDataType";
            this.cmbBoxAttributeDataType.Size = new System.Drawing.Size(103, 21);
            this.cmbBoxAttributeDataType.TabIndex = 9;
            this.cmbBoxAttributeDataType.SelectedIndexChanged += new System.EventHandler(this.cmbBoxAttributeDataType_SelectedIndexChanged);
            // 
            // grpBoxDocType
            // 
            this.grpBoxDocType.Controls.Add(this.txtDocTypeName);
            this.grpBoxDocType.Controls.Add(this.lblDocTypeName);
            this.grpBoxDocType.Location = new System.Drawing.Point(9, 9);
            this.grpBoxDocType.Name = "grpBoxDocType";
            this.grpBoxDocType.Size = new System.Drawing.Size(343, 72);
            this.grpBoxDocType.TabIndex = 17;
            this.grpBoxDocType.TabStop = false;
            this.grpBoxDocType.Text = "grpBoxDocType";
            // 
            // txtDocTypeName
            // 
            this.txtDocTypeName.Location = new System.Drawing.Point(9, 36);
            this.txtDocTypeName.Name = "txtDocTypeName";
            this.txtDocTypeName.Size = new System.Drawing.Size(324, 20);
            this.txtDocTypeName.TabIndex = 3;
            // 
            // lblDocTypeName
            // 
            this.lblDocTypeName.AutoSize = true;
            this.lblDocTypeName.Location = new System.Drawing.Point(6, 20);
            this.lblDocTypeName.Name = "lblDocTypeName";
            this.lblDocTypeName.Size = new System.Drawing.Size(89, 13);
            this.lblDocTypeName.TabIndex = 2;
            this.lblDocTypeName.Text = "lblDocTypeName";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(187, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(268, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnSave);
            this.panelFormFooter.Controls.Add(this.btnCancel);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 400);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(363, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(363, 30);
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
            this.lblFormHeader.Size = new System.Drawing.Size(363, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmAddDocType_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmAddDocType_MouseMove);
            // 
            // FrmAddDocType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(363, 430);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAddDocType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmAddDocType";
            this.Load += new System.EventHandler(this.FrmAddDocType_Load);
            this.Shown += new System.EventHandler(this.FrmAddDocType_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmAddDocType_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmAddDocType_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.grpBoxAttributes.ResumeLayout(false);
            this.grpBoxAttributes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttributeRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttributeLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridViewAttributes)).EndInit();
            this.grpBoxDocType.ResumeLayout(false);
            this.grpBoxDocType.PerformLayout();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtDocTypeName;
        private System.Windows.Forms.Label lblDocTypeName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblAttributeDataType;
        private System.Windows.Forms.ComboBox cmbBoxAttributeDataType;
        private System.Windows.Forms.TextBox txtAttributeName;
        private System.Windows.Forms.Label lblAttributeName;
        private System.Windows.Forms.GroupBox grpBoxAttributes;
        private System.Windows.Forms.DataGridView dGridViewAttributes;
        private System.Windows.Forms.GroupBox grpBoxDocType;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.NumericUpDown txtAttributeRows;
        private System.Windows.Forms.Label lblAttributeRows;
        private System.Windows.Forms.NumericUpDown txtAttributeLength;
        private System.Windows.Forms.Label lblAttributeLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRows;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
    }
}
