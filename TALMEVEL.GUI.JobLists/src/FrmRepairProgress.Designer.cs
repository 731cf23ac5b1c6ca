using System.Drawing;
using System.Windows.Forms;

namespace TALMEVEL.GUI.JobLists
{
    partial class FrmRepairProgress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.panelFormHeader = new Panel { Dock = DockStyle.Top, Height = 30 };
            this.lblFormHeader = new Label { Name = "lblFormHeader", Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };
            this.panelMain = new Panel { Dock = DockStyle.Fill, BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            this.progressBar = new ProgressBar { Name = "progressBar", Location = new Point(3, 3), Size = new Size(515, 23) };
            this.panelFormFooter = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            this.btnCancel = new Button { Name = "btnCancel", Location = new Point(232, 3), Size = new Size(75, 23), UseVisualStyleBackColor = true };
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelMain.Controls.Add(this.progressBar);
            this.panelFormFooter.Controls.Add(this.btnCancel);
            // FrmRepairProgress
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(523, 89);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmRepairProgress";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FrmRepairProgress_Shown);
        }

        #endregion

        private Panel panelFormHeader;
        private Label lblFormHeader;
        private Panel panelMain;
        private ProgressBar progressBar;
        private Panel panelFormFooter;
        private Button btnCancel;
    }
}
