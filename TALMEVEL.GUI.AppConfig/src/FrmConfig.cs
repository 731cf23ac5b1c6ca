using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.XMLConfig;

namespace TALMEVEL.GUI.AppConfig
{
    /// <summary>
    /// Settings: the values of the XMLConfig sections the program reads (Language, Sync,
    /// SmartZone, TCPServer, Logging), the root folder, the proxy and the Explorer overlays.
    /// Tabs: 0 General, 1 Account, 2 Upload (drop zone), 3 Advanced, 4 Logger. OK saves.
    /// </summary>
    public class FrmConfig : Form
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        internal TabControl tabControlAppConfig = new TabControl { Dock = DockStyle.Fill };
        // Each edited control writes its setting back when OK is pressed.
        private readonly List<Action> _saveActions = new List<Action>();
        private readonly TextBox txtRootFolder = new TextBox { ReadOnly = true, Width = 300 };

        public FrmConfig(TALMEVEL.Worker.Main.IclsMain foxWorkerMain, int tabIndex)
        {
            _foxWorkerMain = foxWorkerMain;

            Text = DALSAVELLanguage.getString("DALSAVELConfigText");
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 420);

            Language.Instance.Load();
            Sync.Instance.Load();
            SmartZone.Instance.Load();
            TCPServer.Instance.Load();
            Logging.Instance.Load();
            Section secLanguage = Language.Instance.ConfSectionDic["Language"];
            Section secSync = Sync.Instance.ConfSectionDic["Sync"];
            Section secSmartZone = SmartZone.Instance.ConfSectionDic["SmartZone"];
            Section secTcpServer = TCPServer.Instance.ConfSectionDic["TCPServer"];
            Section secLogging = Logging.Instance.ConfSectionDic["Logging"];

            #region General
            FlowLayoutPanel general = addTab("DALSAVELConfigTabPageGeneral");
            addCombo(general, "DALSAVELConfigGrpBoxLanguage", secLanguage, "LangId", "en",
                new Dictionary<string, string> { { "de", "Deutsch (Deutschland)" }, { "en", "English (USA)" }, { "nl", "Nederlands (Nederland)" } });
            addLabel(general, DALSAVELLanguage.getString("DALSAVELConfigLblLastSyncRun") + " " + secSync.GetSettingValue("LastSyncRun", ""));
            #endregion

            #region Account
            FlowLayoutPanel account = addTab("DALSAVELConfigTabPageAccount");
            addLabel(account, DALSAVELLanguage.getString("DALSAVELConfigAccountLblTALMEVELUser") + " " + (_foxWorkerMain?.UserInfo?.FirstLastUserName ?? ""));
            addLabel(account, DALSAVELLanguage.getString("DALSAVELConfigAccountGrpBoxSyncFolder"));
            txtRootFolder.Text = _foxWorkerMain?.FoxWorkerGlobal?.RootFolder ?? "";
            account.Controls.Add(txtRootFolder);
            addButton(account, "DALSAVELConfigAccountBtnChangeRootFolder", btnChangeRootFolder_Click);
            #endregion

            #region Upload (DropZone)
            FlowLayoutPanel upload = addTab("DALSAVELConfigTabPageUpload");
            addCheck(upload, "DALSAVELConfigUploadChkBoxDropZoneAutostart", secSmartZone, "StartWithTalmevel");
            addCheck(upload, "DALSAVELConfigUploadChkBoxShowInTaskBar", secSmartZone, "ShowInTaskbar");
            addCheck(upload, "DALSAVELConfigUploadChkBoxAllwaysOnTop", secSmartZone, "ShowAllwaysOnTop");
            addCheck(upload, "DALSAVELConfigUploadChkBoxAutoSavePosition", secSmartZone, "SavePosition");
            addNumber(upload, "DALSAVELConfigUploadLblTransparency", secSmartZone, "Opacity", 10, 100);
            #endregion

            #region Advanced
            FlowLayoutPanel advanced = addTab("DALSAVELConfigTabPageAdvanced");
            addCheck(advanced, "DALSAVELConfigAdvancedChkBoxDownloadOnly", secSync, "DownloadOnly");
            addCheck(advanced, "DALSAVELConfigAdvancedChkBoxOnlyManualSync", secSync, "OnlyManualSync");
            addCheck(advanced, "DALSAVELConfigAdvancedChkBoxForceLocalCheck", secSync, "ForceLocalCheck");
            addCheck(advanced, "DALSAVELConfigChkTurnMsgOff", secSync, "TurnOffSyncOfflineMsg");
            // SyncInterval is kept in milliseconds and edited in minutes.
            addNumber(advanced, "DALSAVELConfigAdvancedLblSyncIntervall", secSync, "SyncInterval", 1, 1440, 60000);
            addCheck(advanced, "DALSAVELConfigAdvancedChkBoxTcpServer", secTcpServer, "Enabled");
            addNumber(advanced, "DALSAVELConfigAdvancedLblTcpServerPor", secTcpServer, "Port", 1, 65535);
            addButton(advanced, "DALSAVELConfigProxyBtnProxyConfig",
                (s, e) => new Proxy.clsMain(_foxWorkerMain.FoxApi, _foxWorkerMain.Portable).ShowDialogFrmProxy());
            addButton(advanced, "DALSAVELConfigAdvancedBtnShellIconOverlay",
                (s, e) => new ShellIconOverlay.clsMain(txtRootFolder.Text).ShowShellIconOverlay());
            #endregion

            #region Logger
            FlowLayoutPanel logger = addTab("DALSAVELConfigTabPageLogger");
            addCombo(logger, "DALSAVELConfigTabPageLoggerLblLoggerLogLevel", secLogging, "Level", "Info",
                new[] { "Debug", "Info", "Warn", "Error", "Fatal" }.ToDictionary(x => x, x => DALSAVELLanguage.getString("DALSAVELConfigTabPageLoggerCmbLoggerLevel" + x)));
            // RollingMode holds the number of log4net's RollingFileAppender.RollingMode.
            string[] rollingModes = { "Once", "Size", "Date", "Composite" };
            addCombo(logger, "DALSAVELConfigTabPageLoggerLblLoggerRollingMode", secLogging, "RollingMode", "1",
                Enumerable.Range(0, 4).ToDictionary(i => i.ToString(), i => DALSAVELLanguage.getString("DALSAVELConfigTabPageLoggerCmbRollinMode" + rollingModes[i])));
            addNumber(logger, "DALSAVELConfigTabPageLoggerLblLoggerMaxFileCount", secLogging, "MaxFileCount", 1, 100);
            addNumber(logger, "DALSAVELConfigTabPageLoggerLblLoggerMaxFileSize", secLogging, "MaxFileSize", 1, 100);
            addCheck(logger, "DALSAVELConfigTabPageLoggerLblLoggerAppenToFile", secLogging, "AppendToFile");
            addCheck(logger, "DALSAVELConfigTabPageLoggerLblLoggerStaticLogFileName", secLogging, "StaticLogFileName");
            addLabel(logger, DALSAVELLanguage.getString("DALSAVELConfigTabPageLoggerLblLoggerLogFileFolder"));
            TextBox txtLogFolder = new TextBox { Width = 300, Text = secLogging.GetSettingValue("FilePath", "") };
            logger.Controls.Add(txtLogFolder);
            _saveActions.Add(() => secLogging.SetSettingValue("FilePath", txtLogFolder.Text));
            addButton(logger, "DALSAVELConfigTabPageLoggerBtnLoggerViewLog", (s, e) => Logger.Logger.ShowLog());
            addButton(logger, "DALSAVELConfigTabPageLoggerBtnLoggerSendLog", (s, e) => new Info.clsMain(_foxWorkerMain).SendLog(""));
            #endregion

            FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELConfigBtnCancel"), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELConfigBtnOk") };
            btnOk.Click += (s, e) => { SaveSettings(); DialogResult = DialogResult.OK; };
            footer.Controls.AddRange(new Control[] { btnCancel, btnOk });
            CancelButton = btnCancel;

            Controls.Add(tabControlAppConfig);
            Controls.Add(footer);
            tabControlAppConfig.SelectedIndex = Math.Min(tabIndex, tabControlAppConfig.TabCount - 1);
        }

        /// <summary>
        /// Writes every edited value into its section and saves the config files.
        /// </summary>
        public void SaveSettings()
        {
            _saveActions.ForEach(save => save());
            Language.Instance.Save(true);
            Sync.Instance.Save(true);
            SmartZone.Instance.Save(true);
            TCPServer.Instance.Save(true);
            Logging.Instance.Save(true);
            DALSAVELLanguage.UpdateLanguage(Language.Instance.ConfSectionDic["Language"].GetSettingValue("LangId", "en"));
        }

        /// <summary>
        /// Moves the synced folder to an empty folder (clsChangeRootFolder), then points the
        /// database root and the file watcher at it. Sync is stopped first; the tray asks to
        /// restart it when the dialog closes.
        /// </summary>
        private void btnChangeRootFolder_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
                {
                    if (folderBrowser.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    _foxWorkerMain.FoxWorkerSync.StopSync(true, true);
                    if (new clsChangeRootFolder().getNewRootFolder(txtRootFolder.Text, folderBrowser.SelectedPath))
                    {
                        _foxWorkerMain.FoxWorkerGlobal.RootFolder = folderBrowser.SelectedPath;
                        _foxWorkerMain.FoxWorkerLocalFSW.FSWResetRootFolder();
                        txtRootFolder.Text = folderBrowser.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        #region Controls
        private FlowLayoutPanel addTab(string key)
        {
            TabPage page = new TabPage(DALSAVELLanguage.getString(key));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(8) };
            page.Controls.Add(panel);
            tabControlAppConfig.TabPages.Add(page);
            return panel;
        }

        private void addLabel(FlowLayoutPanel panel, string text)
        {
            panel.Controls.Add(new Label { AutoSize = true, Text = text });
        }

        private void addButton(FlowLayoutPanel panel, string key, EventHandler click)
        {
            Button button = new Button { AutoSize = true, Text = DALSAVELLanguage.getString(key) };
            button.Click += click;
            panel.Controls.Add(button);
        }

        private void addCheck(FlowLayoutPanel panel, string key, Section section, string setting)
        {
            CheckBox check = new CheckBox { AutoSize = true, Name = setting, Text = DALSAVELLanguage.getString(key),
                                            Checked = section.GetSettingValue(setting, "False").ToLower() == "true" };
            panel.Controls.Add(check);
            _saveActions.Add(() => section.SetSettingValue(setting, check.Checked.ToString()));
        }

        private void addNumber(FlowLayoutPanel panel, string key, Section section, string setting, int min, int max, long factor = 1)
        {
            addLabel(panel, DALSAVELLanguage.getString(key));
            long value;
            long.TryParse(section.GetSettingValue(setting, ""), out value);
            NumericUpDown number = new NumericUpDown { Name = setting, Minimum = min, Maximum = max, Value = Math.Max(min, Math.Min(max, value / factor)) };
            panel.Controls.Add(number);
            _saveActions.Add(() => section.SetSettingValue(setting, ((long)number.Value * factor).ToString()));
        }

        private void addCombo(FlowLayoutPanel panel, string key, Section section, string setting, string defaultValue, Dictionary<string, string> items)
        {
            addLabel(panel, DALSAVELLanguage.getString(key));
            ComboBox combo = new ComboBox { Name = setting, DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            combo.Items.AddRange(items.Values.ToArray());
            string current = section.GetSettingValue(setting, defaultValue);
            combo.SelectedIndex = Math.Max(0, items.Keys.ToList().IndexOf(items.ContainsKey(current) ? current : defaultValue));
            panel.Controls.Add(combo);
            _saveActions.Add(() => section.SetSettingValue(setting, items.Keys.ElementAt(combo.SelectedIndex)));
        }
        #endregion
    }
}
