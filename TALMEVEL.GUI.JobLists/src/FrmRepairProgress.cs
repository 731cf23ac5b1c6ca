using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;

namespace TALMEVEL.GUI.JobLists
{
    /// <summary>
    /// Repairs the documents one by one on a worker thread, as chosen in FrmDocRepair, and stops at
    /// the first that fails. ProcessedCount tells the caller how many went through.
    /// </summary>
    public partial class FrmRepairProgress : Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private List<Document> _docList;
        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        private IclsMain _foxJobLists;
        private RepairType _repairType;
        private Thread _workingThread;

        public int ProcessedCount { get; set; }
        public bool CancelFlag { get; set; }

        public FrmRepairProgress(List<Document> docList, TALMEVEL.Worker.Main.IclsMain foxWorkerMain, IclsMain foxJobLists, RepairType repairType)
        {
            InitializeComponent();
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = lblFormHeader.BackColor;
            panelFormFooter.BackColor = lblFormHeader.BackColor;
            BackColor = lblFormHeader.BackColor;
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            Text = DALSAVELLanguage.getString("DALSAVELGuiRepairProgressText");
            lblFormHeader.Text = Text;
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiDocRepairBtnClose");

            _docList = docList;
            _foxWorkerMain = foxWorkerMain;
            _foxJobLists = foxJobLists;
            _repairType = repairType;
            progressBar.Maximum = docList.Count;
            // Started on Shown, once the handle exists that Invoke needs.
            _workingThread = new Thread(new ThreadStart(DoWork));
        }

        private void DoWork()
        {
            try
            {
                foreach (Document doc in _docList)
                {
                    if (CancelFlag) break;
                    if (!repair(doc))
                    {
                        // The message names the file and the kind of repair that failed.
                        string key = _repairType == RepairType.KeepCloud ? "DALSAVELGuiJobListDocRepairMsgDlg001Text"
                            : _repairType == RepairType.KeepLocal ? "DALSAVELGuiJobListDocRepairMsgDlg003Text" : "DALSAVELGuiJobListDocRepairMsgDlg005Text";
                        Invoke(new Action(() => DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString(key), doc.FullName),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false)));
                        break;
                    }
                    ProcessedCount++;
                    Invoke(new Action(() => progressBar.Value = ProcessedCount));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                Invoke(new Action(Close));
            }
        }

        private bool repair(Document doc)
        {
            switch (_repairType)
            {
                case RepairType.KeepCloud:
                    return _foxJobLists.GetFXDocSetToDB(doc);
                case RepairType.KeepBoth:
                    return _foxJobLists.DuplicateDocSaveBoth(doc);
                default:
                    return _foxJobLists.UploadLocalDocToFX(doc);
            }
        }

        private void FrmRepairProgress_Shown(object sender, EventArgs e)
        {
            _workingThread.Start();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Read before each document; the current one is finished first.
            CancelFlag = true;
        }
    }
}
