using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.Main
{
    /// <summary>
    /// Main window opened from the tray: sync state, storage, the last changed documents (017)
    /// and the menus. A timer refreshes it about once a second while _doWork is set.
    /// </summary>
    public class FrmMain : Form
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Cleared by the tray before Close; the timer then stops and Close really closes.</summary>
        public bool _doWork = true;

        private readonly Worker.Main.IclsMain _foxWorkerMain;
        private readonly Label lblSyncState = new Label { AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label lblSyncStateDetail = new Label { AutoSize = true };
        private readonly Label lblStorage = new Label { AutoSize = true };
        private readonly Panel pnlLastChange = new Panel { Width = 300, Height = 140, BorderStyle = BorderStyle.FixedSingle };
        private readonly Timer timerRefresh = new Timer { Interval = 1000 };

        public FrmMain(Worker.Main.IclsMain foxWorkerMain, ContextMenuStrip conMenStrip, ContextMenuStrip conMenStripSync)
        {
            _foxWorkerMain = foxWorkerMain;

            Text = DALSAVELLanguage.getString("DALSAVELGuiMainLblHeadLine");
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 330);

            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8), WrapContents = false };
            Label lblSyncStateHeadline = new Label { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELGuiMainLblSyncStateHeadline") };
            // A click on the sync state opens the sync menu (start, stop).
            lblSyncState.ContextMenuStrip = conMenStripSync;
            lblSyncState.Click += (s, e) => conMenStripSync.Show(lblSyncState, new Point(0, lblSyncState.Height));

            Button btnLastChangeRefresh = new Button { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELGuiMainBtnLastChangeRefresh") };
            btnLastChangeRefresh.Click += (s, e) => refreshLastChange();

            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            Button btnFolder = new Button { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELGuiMainBoxFolderToolTip") };
            btnFolder.Click += btnFolder_Click;
            Button btnProperties = new Button { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELGuiMainBoxPropertiesToolTip") };
            btnProperties.Click += (s, e) => conMenStrip.Show(btnProperties, new Point(0, btnProperties.Height));
            buttons.Controls.AddRange(new Control[] { btnFolder, btnProperties });

            flow.Controls.AddRange(new Control[] { lblSyncStateHeadline, lblSyncState, lblSyncStateDetail, lblStorage, pnlLastChange, btnLastChangeRefresh, buttons });
            Controls.Add(flow);

            timerRefresh.Tick += timerRefresh_Tick;
            timerRefresh.Start();
            refreshState();
            refreshLastChange();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (!_doWork)
            {
                timerRefresh.Stop();
                return;
            }
            if (Visible)
            {
                refreshState();
            }
        }

        private void refreshState()
        {
            try
            {
                // Keys DALSAVELGuiMainLblSyncStates<State> follow the names of the sync states.
                string state = _foxWorkerMain.FoxWorkerSync == null ? "Unkown" : _foxWorkerMain.FoxWorkerSync.SyncState.ToString();
                lblSyncState.Text = DALSAVELLanguage.getString("DALSAVELGuiMainLblSyncStates" + char.ToUpper(state[0]) + state.Substring(1));
                lblSyncStateDetail.Text = DALSAVELLanguage.getString("DALSAVELGuiMainLblSyncStateDetail") + " " + _foxWorkerMain.FoxWorkerGlobal.AkutellerJob;

                CAPI.Types.FxUserInfo userInfo = _foxWorkerMain.UserInfo;
                if (userInfo != null)
                {
                    lblStorage.Text = string.Format("{0} {1}\n{2} {3}\n{4} {5}",
                        DALSAVELLanguage.getString("DALSAVELGuiMainLblSpeicherGenutzt"), userInfo.SpeicherGenutzt,
                        DALSAVELLanguage.getString("DALSAVELGuiMainLblSpeicherGesamt"), userInfo.SpeicherGesamt,
                        DALSAVELLanguage.getString("DALSAVELGuiMainLblTarif"), userInfo.Tarif);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        private void refreshLastChange()
        {
            try
            {
                pnlLastChange.Controls.Clear();
                DocDetailPanel.IclsMain docDetail = new DocDetailPanel.clsMain(_foxWorkerMain.FoxWorkerGlobal);
                pnlLastChange.Controls.Add(docDetail.GetDocDetailPanel());
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            string rootFolder = _foxWorkerMain.FoxWorkerGlobal.RootFolder;
            if (Directory.Exists(rootFolder))
            {
                Process.Start("explorer.exe", rootFolder);
            }
        }

        /// <summary>
        /// Closing by the user only hides the window; the tray clears _doWork before it closes it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_doWork && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            timerRefresh.Stop();
            base.OnFormClosing(e);
        }
    }
}
