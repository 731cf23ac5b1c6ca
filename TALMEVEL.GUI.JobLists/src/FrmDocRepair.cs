/*
 * Shows a borderless dialog where the user picks how to repair a list of documents, using three
 * radio buttons. The constructor takes the documents and two worker objects and colours the form
 * from the current template, and Load then fills every caption from localization strings. On OK,
 * the checked button becomes a RepairType, which is passed with the documents and workers to a
 * modal FrmRepairProgress; the form closes itself once every document was processed. The private
 * Repair methods do the same per-document work directly, stopping at the first failure. The header
 * label and the form body share one stored offset to let the user drag the window.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.Worker.Main;

namespace TALMEVEL.GUI.JobLists
{
    public partial class FrmDocRepair : Form
    {
        /// <summary>
        /// Negated cursor offset captured on MouseDown; MouseMove adds it to the screen cursor
        /// position to get the new form location.
        /// </summary>
        Point mousePosition;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Documents to repair. The Repair methods loop over it, and it is passed whole to
        /// FrmRepairProgress, whose ProcessedCount is then compared with its Count.
        /// </summary>
        List<Document> _docList;
        /// <summary>
        /// Only forwarded to FrmRepairProgress; the Repair methods call _foxJobLists instead.
        /// </summary>
        TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;

        IclsMain _foxJobLists;

        /// <summary>
        /// Copies the localized title into lblFormHeader because the form has no border, so its own
        /// title bar is never visible.
        /// </summary>
        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairText");
            lblFormHeader.Text = Text;
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairBtnClose");
            btnOK.Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairBtnOK");
            rBtnHoldDALSAVEL.Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairBtnFxUse");
            rBtnHoldLocal.Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairBtnLocalUse");
            rBtnHoldBoth.Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairBtnBothUse");
            grpBoxDocRepairInfo.Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairLblDocRepairInfo");
        }

        /// <summary>
        /// Calls GetFXDocSetToDB for each document in order and stops at the first one that returns
        /// false, after showing an error naming that document; later documents are not attempted.
        /// Returns true whenever no exception escaped, even after such a failure, and false only
        /// when an exception was logged. Example: with three documents where the second fails, the
        /// first is processed, the error names the second, the third is skipped and the result is
        /// true.
        /// </summary>
        private bool RepairUseDalsavelDoc()
        {
            bool retVal = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool doRepeatAction = false;

                int i = 0;
                for (int p = 0; p < _docList.Count; p++)
                {
                    if (!_foxJobLists.GetFXDocSetToDB(_docList[p]))
                    {
                        doRepeatAction = true;
                        // The wait cursor is reset before the modal error dialog so it is not
                        // shown while the user reads the message.
                        this.Cursor = Cursors.Default;

                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                            string.Format(DALSAVELLanguage.getString("DALSAVELGuiJobListDocRepairMsgDlg001Text"), _docList[p].FullName),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                        break;
                    }
                }
                this.Cursor = Cursors.Default;

                if (!doRepeatAction && i == _docList.Count)
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiJobListDocRepairMsgDlg002Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                        DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
                }

                retVal = true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                this.Cursor = Cursors.Default;
            }

            return retVal;
        }

        /// <summary>
        /// Same flow as RepairUseDalsavelDoc, but each document goes through UploadLocalDocToFX.
        /// The success message appears only when the loop ends with no failure, and the method
        /// returns false only when an exception was logged.
        /// </summary>
        private bool RepairUseLocalDoc()
        {
            bool retVal = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool doRepeatAction = false;

                for (int p = 0; p < _docList.Count; p++)
                {
                    if (!_foxJobLists.UploadLocalDocToFX(_docList[p]))
                    {
                        this.Cursor = Cursors.Default;

                        doRepeatAction = true;
                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(DALSAVELLanguage.getString("DALSAVELGuiJobListDocRepairMsgDlg003Text"), _docList[p].FullName),
                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                        break;
                    }
                }
                this.Cursor = Cursors.Default;

                if (!doRepeatAction)
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiJobListDocRepairMsgDlg004Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                        DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
                }

                retVal = true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                this.Cursor = Cursors.Default;
            }

            return retVal;
        }

        /// <summary>
        /// Same stop-at-first-failure flow using DuplicateDocSaveBoth, with message 005 naming the
        /// failed document and message 006 on success. It returns false only when an exception was
        /// logged.
        /// </summary>
        private bool RepairUseBothDoc()
        {
            bool retVal = false;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool doRepeatAction = false;

                for (int p = 0; p < _docList.Count; p++)
                {
                    if (!_foxJobLists.DuplicateDocSaveBoth(_docList[p]))
                    {
                        this.Cursor = Cursors.Default;

                        doRepeatAction = true;

                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(DALSAVELLanguage.getString("DALSAVELGuiJobListDocRepairMsgDlg005Text"), _docList[p].FullName),
                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                        break;
                    }
                }
                this.Cursor = Cursors.Default;

                if (!doRepeatAction)
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiJobListDocRepairMsgDlg006Text"), 
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                        DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
                }
                retVal = true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                this.Cursor = Cursors.Default;
            }


            return retVal;
        }

        public FrmDocRepair(List<Document> docList, TALMEVEL.Worker.Main.IclsMain foxWorkerMain, IclsMain foxJobLists)
        {
            InitializeComponent();
            // The template's primary colour overrides the fixed colours set in InitializeComponent
            // for the header, label, footer and form background; ColorTranslator.FromHtml parses
            // an HTML colour string.
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _docList = docList;
            _foxWorkerMain = foxWorkerMain;
            _foxJobLists = foxJobLists;
        }

        private void FrmDocRepair_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        private void FrmDocRepair_MouseDown(object sender, MouseEventArgs e)
        {
            // The offset is negated so MouseMove can simply add it. Coordinates are relative to
            // the control that raised the event; lblFormHeader fills a header docked at the form's
            // top-left, so its coordinates match the form's.
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmDocRepair_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: pressing at (40, 10) stores (-40, -10); with the cursor at screen point
                // (500, 300) the form moves to (460, 290), keeping the grabbed point under the
                // cursor.
                Point mousePos = MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {

                // KeepLocal is the default, so if no radio button is checked the dialog still runs
                // a local repair.
                RepairType repairType = RepairType.KeepLocal;
                if (rBtnHoldDALSAVEL.Checked)
                {
                    repairType = RepairType.KeepCloud;
                }
                else if (rBtnHoldLocal.Checked)
                {
                    repairType = RepairType.KeepLocal;
                }
                else if (rBtnHoldBoth.Checked)
                {
                    repairType = RepairType.KeepBoth;
                }



                FrmRepairProgress frm = new FrmRepairProgress(_docList, _foxWorkerMain, _foxJobLists, repairType);
                // ShowDialog blocks until the progress form closes, so ProcessedCount is final
                // when it is read below.
                frm.ShowDialog();

                // Success is reported only when every document was processed. Otherwise the dialog
                // stays open and the user can choose another option.
                if (frm.ProcessedCount == _docList.Count)
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiJobListDocRepairMsgDlg006Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                        DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
                    // PerformClick raises btnCancel_Click, which closes the form.
                    btnCancel.PerformClick();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the progress form or the dialogs are logged with their message
                // only, and the dialog stays open.
                log.Error(ex.Message);
                this.Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
