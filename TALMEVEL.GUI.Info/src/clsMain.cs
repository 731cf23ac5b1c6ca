using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.Info
{
    public interface IclsMain
    {
        void ShowAppInfo();
    }

    public class clsMain : IclsMain
    {
        private readonly Worker.Main.IclsMain _foxWorkerMain;

        public clsMain(Worker.Main.IclsMain foxWorkerMain)
        {
            _foxWorkerMain = foxWorkerMain;
        }

        public void ShowAppInfo()
        {
            using (FrmInfo frmInfo = new FrmInfo(this))
            {
                frmInfo.ShowDialog();
            }
        }

        /// <summary>
        /// The Logger's send-log: log file plus the document and folder rows, as the worker's
        /// SendLogToSupport does.
        /// </summary>
        public void SendLog(string assemblyList)
        {
            string subject = $"{TalmevelTemplates.CurrentTemplate.FullAppTitle} - Logfile";
            string body = DALSAVELLanguage.getString("DALSAVELLoggerEMailBody") + Environment.NewLine + Environment.NewLine
                          + Application.ProductName + " - " + Application.ProductVersion + Environment.NewLine + assemblyList;
            Logger.Logger.SendLogAndDatabaseByEmail(subject, body,
                _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Documents.GetAll().ToList(),
                _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Folders.GetAll().ToList());
        }
    }

    /// <summary>
    /// Program name, version, copyright and the versions of the TALMEVEL assemblies.
    /// </summary>
    public class FrmInfo : Form
    {
        public FrmInfo(clsMain foxInfo)
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiInfoText");
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 330);

            Label lblName = new Label { AutoSize = true, Location = new Point(12, 12), Text = DALSAVELLanguage.getString("DALSAVELGuiInfoLblName") + " " + TalmevelTemplates.CurrentTemplate.FullAppTitle };
            Label lblVersion = new Label { AutoSize = true, Location = new Point(12, 34), Text = DALSAVELLanguage.getString("DALSAVELGuiInfoLblVersion") + " " + Application.ProductVersion };
            Label lblCopyright = new Label { AutoSize = true, Location = new Point(12, 56), Text = DALSAVELLanguage.getString("DALSAVELGuiInfoLblCopyright") };

            ListView lvAssemblies = new ListView { View = View.Details, Location = new Point(12, 80), Size = new Size(356, 200), FullRowSelect = true };
            lvAssemblies.Columns.Add(DALSAVELLanguage.getString("DALSAVELGuiInfoColName"), 240);
            lvAssemblies.Columns.Add(DALSAVELLanguage.getString("DALSAVELGuiInfoColVersion"), 100);
            string assemblyList = "";
            foreach (Helper.Assembly.AssemblyInfo item in new Helper.Assembly.AssemblyInfo().getAssemblyList("TALMEVEL*.dll"))
            {
                lvAssemblies.Items.Add(new ListViewItem(new[] { item.Name, item.Version }));
                assemblyList += Environment.NewLine + item.Name + "\t" + item.Version;
            }

            Button btnSendLog = new Button { AutoSize = true, Location = new Point(12, 292), Text = DALSAVELLanguage.getString("DALSAVELGuiInfoBtnSendLog") };
            btnSendLog.Click += (s, e) => foxInfo.SendLog(assemblyList);
            Button btnOk = new Button { AutoSize = true, Location = new Point(293, 292), Text = DALSAVELLanguage.getString("DALSAVELGuiInfoBtnOk"), DialogResult = DialogResult.OK };
            AcceptButton = btnOk;

            Controls.AddRange(new Control[] { lblName, lblVersion, lblCopyright, lvAssemblies, btnSendLog, btnOk });
        }
    }
}
