using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALMEVEL.GUI.DocTypeManager
{
    partial class FrmEditDocType
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmEditDocType));
            panelMain = new Panel();
            grpBoxAttributes = new GroupBox();
            lblAttributeNameNew = new Label();
            txtAttributeNameNew = new TextBox();
            dGridViewAttributes = new DataGridView();
            colName = new DataGridViewTextBoxColumn();
            colLength = new DataGridViewTextBoxColumn();
            colRows = new DataGridViewTextBoxColumn();
            colDataType = new DataGridViewTextBoxColumn();
            colId = new DataGridViewTextBoxColumn();
            lblAttributeNameOld = new Label();
            txtAttributeNameOld = new TextBox();
            btnAttributeRename = new Button();
            grpBoxDocType = new GroupBox();
            btnDocTypeRename = new Button();
            txtDocTypeNameNew = new TextBox();
            lblDocTypeNameNew = new Label();
            txtDocTypeNameOld = new TextBox();
            lblDocTypeNameOld = new Label();
            btnClose = new Button();
            panelFormFooter = new Panel();
            panelFormHeader = new Panel();
            lblFormHeader = new Label();
            panelMain.SuspendLayout();
            grpBoxAttributes.SuspendLayout();
            ((ISupportInitialize) dGridViewAttributes).BeginInit();
            grpBoxDocType.SuspendLayout();
            panelFormFooter.SuspendLayout();
            panelFormHeader.SuspendLayout();
            SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.BackColor = Color.White;
            panelMain.BorderStyle = BorderStyle.FixedSingle;
            panelMain.Controls.Add(grpBoxAttributes);
            panelMain.Controls.Add(grpBoxDocType);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 30);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(330, 480);
            panelMain.TabIndex = 6;
            // 
            // grpBoxAttributes
            // 
            grpBoxAttributes.Controls.Add(lblAttributeNameNew);
            grpBoxAttributes.Controls.Add(txtAttributeNameNew);
            grpBoxAttributes.Controls.Add(dGridViewAttributes);
            grpBoxAttributes.Controls.Add(lblAttributeNameOld);
            grpBoxAttributes.Controls.Add(txtAttributeNameOld);
            grpBoxAttributes.Controls.Add(btnAttributeRename);
            grpBoxAttributes.Location = new Point(9, 148);
            grpBoxAttributes.Name = "grpBoxAttributes";
            grpBoxAttributes.Size = new Size(311, 319);
            grpBoxAttributes.TabIndex = 18;
            grpBoxAttributes.TabStop = false;
            grpBoxAttributes.Text = "grpBoxAttributes";
            // 
            // lblAttributeNameNew
            // 
            lblAttributeNameNew.AutoSize = true;
            lblAttributeNameNew.Location = new Point(6, 72);
            lblAttributeNameNew.Name = "lblAttributeNameNew";
            lblAttributeNameNew.Size = new Size(106, 13);
            lblAttributeNameNew.TabIndex = 18;
            lblAttributeNameNew.Text = "lblAttributeNameNew";
            // 
            // txtAttributeNameNew
            // 
            txtAttributeNameNew.Location = new Point(9, 88);
            txtAttributeNameNew.Name = "txtAttributeNameNew";
            txtAttributeNameNew.Size = new Size(292, 20);
            txtAttributeNameNew.TabIndex = 19;
            txtAttributeNameNew.TextChanged += txtAttributeNameNew_TextChanged;
            // 
            // dGridViewAttributes
            // 
            dGridViewAttributes.AllowUserToAddRows = false;
            dGridViewAttributes.AllowUserToDeleteRows = false;
            dGridViewAttributes.AllowUserToResizeRows = false;
            dGridViewAttributes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGridViewAttributes.Columns.AddRange(new DataGridViewColumn[]
            {
                colName,
                colLength,
                colRows,
                colDataType,
                colId
            });
            dGridViewAttributes.Location = new Point(9, 143);
            dGridViewAttributes.MultiSelect = false;
            dGridViewAttributes.Name = "dGridViewAttributes";
            dGridViewAttributes.ReadOnly = true;
            dGridViewAttributes.RowHeadersVisible = false;
            dGridViewAttributes.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dGridViewAttributes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dGridViewAttributes.Size = new Size(292, 170);
            dGridViewAttributes.TabIndex = 16;
            dGridViewAttributes.CellFormatting += dGridViewAttributes_CellFormatting;
            dGridViewAttributes.SelectionChanged += dGridViewAttributes_SelectionChanged;
            // 
            // colName
            // 
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.DataPropertyName = "Name";
            colName.HeaderText = "Name";
            colName.Name = "colName";
            colName.ReadOnly = true;
            // 
            // colLength
            // 
            colLength.DataPropertyName = "Length";
            colLength.HeaderText = "Length";
            colLength.Name = "colLength";
            colLength.ReadOnly = true;
            colLength.Visible = false;
            // 
            // colRows
            // 
            colRows.DataPropertyName = "Rows";
            colRows.HeaderText = "Rows";
            colRows.Name = "colRows";
            colRows.ReadOnly = true;
            colRows.Visible = false;
            // 
            // colDataType
            // 
            colDataType.DataPropertyName = "DataType";
            colDataType.HeaderText = "DataType";
            colDataType.Name = "colDataType";
            colDataType.ReadOnly = true;
            colDataType.Visible = false;
            // 
            // colId
            // 
            colId.DataPropertyName = "Id";
            colId.HeaderText = "Id";
            colId.Name = "colId";
            colId.ReadOnly = true;
            colId.Visible = false;
            // 
            // lblAttributeNameOld
            // 
            lblAttributeNameOld.AutoSize = true;
            lblAttributeNameOld.Location = new Point(6, 29);
            lblAttributeNameOld.Name = "lblAttributeNameOld";
            lblAttributeNameOld.Size = new Size(84, 13);
            lblAttributeNameOld.TabIndex = 5;
            lblAttributeNameOld.Text = "lblAttributeName";
            // 
            // txtAttributeNameOld
            // 
            txtAttributeNameOld.Location = new Point(9, 45);
            txtAttributeNameOld.Name = "txtAttributeNameOld";
            txtAttributeNameOld.ReadOnly = true;
            txtAttributeNameOld.Size = new Size(292, 20);
            txtAttributeNameOld.TabIndex = 6;
            // 
            // btnAttributeRename
            // 
            btnAttributeRename.Enabled = false;
            btnAttributeRename.Location = new Point(9, 114);
            btnAttributeRename.Name = "btnAttributeRename";
            btnAttributeRename.Size = new Size(103, 23);
            btnAttributeRename.TabIndex = 15;
            btnAttributeRename.Text = "btnAttributeRename";
            btnAttributeRename.UseVisualStyleBackColor = true;
            btnAttributeRename.Click += btnAttributeRename_Click;
            // 
            // grpBoxDocType
            // 
            grpBoxDocType.Controls.Add(btnDocTypeRename);
            grpBoxDocType.Controls.Add(txtDocTypeNameNew);
            grpBoxDocType.Controls.Add(lblDocTypeNameNew);
            grpBoxDocType.Controls.Add(txtDocTypeNameOld);
            grpBoxDocType.Controls.Add(lblDocTypeNameOld);
            grpBoxDocType.Location = new Point(9, 9);
            grpBoxDocType.Name = "grpBoxDocType";
            grpBoxDocType.Size = new Size(311, 133);
            grpBoxDocType.TabIndex = 17;
            grpBoxDocType.TabStop = false;
            grpBoxDocType.Text = "grpBoxDocType";
            // 
            // btnDocTypeRename
            // 
            btnDocTypeRename.Enabled = false;
            btnDocTypeRename.Location = new Point(9, 104);
            btnDocTypeRename.Name = "btnDocTypeRename";
            btnDocTypeRename.Size = new Size(103, 23);
            btnDocTypeRename.TabIndex = 18;
            btnDocTypeRename.Text = "btnDocTypeRename";
            btnDocTypeRename.UseVisualStyleBackColor = true;
            btnDocTypeRename.Click += btnDocTypeRename_Click;
            // 
            // txtDocTypeNameNew
            // 
            txtDocTypeNameNew.Location = new Point(9, 78);
            txtDocTypeNameNew.Name = "txtDocTypeNameNew";
            txtDocTypeNameNew.Size = new Size(292, 20);
            txtDocTypeNameNew.TabIndex = 5;
            txtDocTypeNameNew.TextChanged += txtDocTypeNameNew_TextChanged;
            // 
            // lblDocTypeNameNew
            // 
            lblDocTypeNameNew.AutoSize = true;
            lblDocTypeNameNew.Location = new Point(6, 62);
            lblDocTypeNameNew.Name = "lblDocTypeNameNew";
            lblDocTypeNameNew.Size = new Size(111, 13);
            lblDocTypeNameNew.TabIndex = 4;
            lblDocTypeNameNew.Text = "lblDocTypeNameNew";
            // 
            // txtDocTypeNameOld
            // 
            txtDocTypeNameOld.Location = new Point(9, 36);
            txtDocTypeNameOld.Name = "txtDocTypeNameOld";
            txtDocTypeNameOld.ReadOnly = true;
            txtDocTypeNameOld.Size = new Size(292, 20);
            txtDocTypeNameOld.TabIndex = 3;
            // 
            // lblDocTypeNameOld
            // 
            lblDocTypeNameOld.AutoSize = true;
            lblDocTypeNameOld.Location = new Point(6, 20);
            lblDocTypeNameOld.Name = "lblDocTypeNameOld";
            lblDocTypeNameOld.Size = new Size(89, 13);
            lblDocTypeNameOld.TabIndex = 2;
            lblDocTypeNameOld.Text = "lblDocTypeName";
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(245, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // panelFormFooter
            // 
            panelFormFooter.BackColor = Color.FromArgb(87, 84, 91);
            panelFormFooter.Controls.Add(btnClose);
            panelFormFooter.Dock = DockStyle.Bottom;
            panelFormFooter.Location = new Point(0, 510);
            panelFormFooter.Name = "panelFromFooter";
            panelFormFooter.Size = new Size(330, 30);
            panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            panelFormHeader.BackColor = Color.FromArgb(87, 84, 91);
            panelFormHeader.Controls.Add(lblFormHeader);
            panelFormHeader.Dock = DockStyle.Top;
            panelFormHeader.Location = new Point(0, 0);
            panelFormHeader.Name = "panelFormHeader";
            panelFormHeader.Size = new Size(330, 30);
            panelFormHeader.TabIndex = 19;
            // 
            // lblFormHeader
            // 
            lblFormHeader.BackColor = Color.FromArgb(87, 84, 91);
            lblFormHeader.Dock = DockStyle.Fill;
            lblFormHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFormHeader.ForeColor = Color.White;
            lblFormHeader.Location = new Point(0, 0);
            lblFormHeader.Name = "lblFormHeader";
            lblFormHeader.Size = new Size(330, 30);
            lblFormHeader.TabIndex = 0;
            lblFormHeader.Text = "lblFormHeader";
            lblFormHeader.TextAlign = ContentAlignment.MiddleCenter;
            lblFormHeader.MouseDown += FrmChangeDocType_MouseDown;
            lblFormHeader.MouseMove += FrmChangeDocType_MouseMove;
            // 
            // FrmEditDocType
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            CancelButton = btnClose;
            ClientSize = new Size(330, 540);
            Controls.Add(panelMain);
            Controls.Add(panelFormFooter);
            Controls.Add(panelFormHeader);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "FrmEditDocType";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmChangeDocType";
            panelMain.ResumeLayout(false);
            grpBoxAttributes.ResumeLayout(false);
            grpBoxAttributes.PerformLayout();
            ((ISupportInitialize) dGridViewAttributes).EndInit();
            grpBoxDocType.ResumeLayout(false);
            grpBoxDocType.PerformLayout();
            panelFormFooter.ResumeLayout(false);
            panelFormHeader.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel panelMain;
        private GroupBox grpBoxAttributes;
        private Label lblAttributeNameNew;
        private TextBox txtAttributeNameNew;
        private DataGridView dGridViewAttributes;
        private Label lblAttributeNameOld;
        private TextBox txtAttributeNameOld;
        private Button btnAttributeRename;
        private GroupBox grpBoxDocType;
        private Button btnDocTypeRename;
        private TextBox txtDocTypeNameNew;
        private Label lblDocTypeNameNew;
        private TextBox txtDocTypeNameOld;
        private Label lblDocTypeNameOld;
        private Button btnClose;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colLength;
        private DataGridViewTextBoxColumn colRows;
        private DataGridViewTextBoxColumn colDataType;
        private DataGridViewTextBoxColumn colId;
        private Panel panelFormFooter;
        private Panel panelFormHeader;
        private Label lblFormHeader;
    }
}
