/*
 * Runs the first-time setup wizard. It works in three steps: sign in, choose where the local
 * folder lives, and choose between syncing every folder or only selected ones. Signing in loads
 * the proxy settings and checks that the internet and the service can be reached. It then requests
 * a token, checks the account and the terms, and only then unlocks the later steps. The root
 * folder path sits on _foxWizard.FoxSelSyncFol.rootFolder. The constructor, the root-folder radio
 * buttons and the folder browser write it, and the OK handler and LoadLanguage read it. In
 * portable mode the folder is fixed beside the executable, and the folder choice and autostart are
 * switched off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Helper;
using TALMEVEL.GUI.TaC;
using TALMEVEL.XMLConfig;
using TALMEVEL.SQL.DAL;
using log4net;
using Microsoft.Win32;
using TALMEVEL.GUI.Proxy;
using TALMEVEL.GUI.Partners.Templates;

namespace TALMEVEL.GUI.Wizard
{
    public partial class FrmMain : Form
    {
        #region Attributes
        /// <summary>
        /// The logger is keyed by the declaring type, so entries from this form are grouped under
        /// FrmMain.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the negated cursor offset inside the clicked control, taken at mouse down. Because
        /// the form has no border, MouseMove adds it to the screen cursor position to drag the
        /// window.
        /// </summary>
        private Point mousePosition;
        /// <summary>
        /// Gives access to the server API, the selective-sync folder object and database creation,
        /// and holds the chosen root folder for the whole wizard.
        /// </summary>
        private IclsMain _foxWizard;
        /// <summary>
        /// When true, the root folder is fixed under the startup path, and no shortcuts or
        /// autostart entries are created.
        /// </summary>
        private bool _portable;
        /// <summary>
        /// Maps a language id such as "de" to its display name. CreateLanguageDic fills it and it
        /// is bound to cmbLanguage as key/value pairs.
        /// </summary>
        private Dictionary<string, string> _languageDic;
        #endregion

        #region Constructor/-Destructor
        public FrmMain(IclsMain foxWizard, bool portable)
        {
            // Must run first, because the lines below recolour controls that it creates.
            InitializeComponent();
            
            // PrimaryColor is an HTML colour string, converted here so the header, footer and form
            // background share the template's colour.
            lblFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);

            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;

            this._portable = portable;
            _foxWizard = foxWizard;

            // Sets the default root folder. A normal install uses the user profile folder plus the
            // app title, for example %userprofile%\<AppTitle>. A portable install uses a
            // "!Dokumente" folder beside the executable.
            if (!_portable)
            {
                _foxWizard.FoxSelSyncFol.rootFolder = System.IO.Path.Combine(Environment.GetEnvironmentVariable("userprofile", EnvironmentVariableTarget.Process),
                   TalmevelTemplates.CurrentTemplate.AppTitle);
            }
            else
            {
                _foxWizard.FoxSelSyncFol.rootFolder = System.IO.Path.Combine(Application.StartupPath, "!Dokumente");
            }
        }
        #endregion Constructor/-Destructor

        #region Events

        #region FormEvents
        /// <summary>
        /// Load FrmMain
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The dictionary must exist before the combo box is bound to it on the next lines.
            CreateLanguageDic();

            cmbLanguage.DisplayMember = "Value";
            cmbLanguage.ValueMember = "Key";
            // ToList yields KeyValuePair items, so DisplayMember "Value" shows the names and
            // ValueMember "Key" returns ids like "en".
            cmbLanguage.DataSource = _languageDic.ToList();

            Language.Instance.Load();

            // Reads the stored language id, passing "en" as the fallback value.
            string language = Language.Instance.ConfSectionDic["Language"].GetSettingValue("LangId", "en");
            // An id not in the dictionary, such as "fr", falls back to "en". When this changes the
            // selection, cmbLanguage_SelectedIndexChanged applies the language and relabels every
            // control.
            cmbLanguage.SelectedValue = _languageDic.ContainsKey(language) ? language : "en";
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than Load, so focus lands on the username box once the form is
            // visible.
            txtUsername.Focus();
        }

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: a click at (40, 10) inside the header stores (-40, -10). If the cursor
            // later sits at screen (500, 300), MouseMove places the form at (460, 290).
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Drags only while the left button is held; other buttons leave the form where it is.
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }

        #endregion FormEvents

        #region Controls Login

        private void lLblPasswordReset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the template domain's password reset page through the shell.
            ShellOpen.Start(TalmevelTemplates.CurrentTemplate.DomainUrl + "/account/resetpassword");
        }

        private void txtUsername_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order, which is the password box.
            // SuppressKeyPress stops the key from reaching the text box.
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box starts the login, exactly like clicking the login button.
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnLogin.PerformClick();
            }
        }

        private void checkBoxPasswordChar_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the password as plain text; unchecked masks it again.
            txtPassword.UseSystemPasswordChar = !checkBoxPasswordChar.Checked;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // UserName and Passwort input complete?
                if (!TALMEVEL.Helper.Helpers.HasValue(txtUsername.Text))
                {
                    // An empty username stops the login before any network call and puts focus
                    // back on the field.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg001Text"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                    txtUsername.Focus();
                    return;
                }
                if (!TALMEVEL.Helper.Helpers.HasValue(txtPassword.Text))
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg002Text"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                    txtPassword.Focus();
                    return;
                }

                // prepare Login
                this.Cursor = Cursors.WaitCursor;

                // Reloads the proxy configuration each time, so settings saved through the proxy
                // dialog apply to the checks below.
                TALMEVEL.XMLConfig.Proxy.Instance.Load();

                Section ProxySection = TALMEVEL.XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"];
                _foxWizard.FoxApi.ChangeProxy(ProxySection);

                // Without internet access, the user is pointed to the proxy button, since proxy
                // settings are a likely cause.
                if (!_foxWizard.FoxApi.CheckForInternet())
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg008Text"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync",
                        DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                    this.btnProxy.Focus();
                    return;
                }

                // Runs only after the internet check passes, and separates an unreachable service
                // from a missing connection.
                if (!_foxWizard.FoxApi.CheckIsTalmevelOn())
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg009Text"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync",
                        DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                    this.btnProxy.Focus();
                    return;
                }

                // The password is copied character by character into a new SecureString. The
                // credentials live on dalsavelCredentials and are replaced on every attempt.
                var string_2SecureString = txtPassword.Text.ToCharArray();
                TALMEVEL.CAPI.Types.dalsavelCredentials.Username = txtUsername.Text;
                TALMEVEL.CAPI.Types.dalsavelCredentials.Password = new System.Security.SecureString();
                Array.ForEach(string_2SecureString, TALMEVEL.CAPI.Types.dalsavelCredentials.Password.AppendChar);

                // The token request works from the static credentials set just above. True means
                // the login succeeded and the later steps can be unlocked.
                if (_foxWizard.FoxApi.Auth.RequestToken())
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Refills both boxes from the stored credentials after the token request,
                    // converting the SecureString back to plain text.
                    txtUsername.Text = TALMEVEL.CAPI.Types.dalsavelCredentials.Username;
                    txtPassword.Text = TALMEVEL.Helper.Helpers.ConvertToUnSecureString(TALMEVEL.CAPI.Types.dalsavelCredentials.Password);

                    if (!_foxWizard.FoxApi.CheckAccountDataComplete())
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlgWithLink(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg08Text"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error,
                            TalmevelTemplates.CurrentTemplate.DomainUrl, null, true, true);
                        // An incomplete account shows a dialog linking to the domain and then ends
                        // the whole process at once. Nothing after this runs.
                        Process.GetCurrentProcess().Kill();
                    }

                    // check TaC
                    if (!_foxWizard.FoxApi.CheckIsTaCAccept())
                    {
                        this.Cursor = Cursors.Default;
                        TaC.IclsMain clsmain = new TaC.clsMain(_foxWizard.FoxApi);
                        // Declining the terms returns with the login group still enabled and steps
                        // two and three still locked, so the user can sign in again.
                        if (clsmain.ShowTaCAccept() != DialogResult.OK)
                        {
                            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg010"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync",
                                        DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                            btnLogin.Focus();
                            return;
                        }
                        else
                        {
                            this.Cursor = Cursors.WaitCursor;
                        }
                    }

                    // Portable mode keeps the root folder group disabled and autostart unchecked
                    // and disabled, because its folder is fixed and it creates no startup entry.
                    grpBoxRootFolder.Enabled = !_portable;
                    grpBoxSelektivSync.Enabled = true;
                    btnOK.Enabled = true;
                    chkBoxAutostart.Checked = !_portable;
                    chkBoxAutostart.Enabled = !_portable;
                    // Locks the login group so the credentials cannot change once setup has moved
                    // on.
                    grpBoxLogin.Enabled = false;

                    // Focus goes to the first enabled option of the next step: the root folder
                    // choice, or in portable mode the sync choice.
                    if (!_portable)
                    {
                        if (rBtnRootFolderStd.Enabled)
                        {
                            rBtnRootFolderStd.Focus();
                        }
                    }
                    else
                    {
                        if (rBtnSelectivSyncNo.Enabled)
                        {
                            rBtnSelectivSyncNo.Focus();
                        }
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;

                    // A rejected token shows an error and returns focus to the password box for
                    // another attempt.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg004Text"), TalmevelTemplates.CurrentTemplate.AppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                    if (txtPassword.Enabled) txtPassword.Focus();
                }
                // Reached on the success path and on the failed-token path. The early returns
                // above reset the cursor themselves.
                this.Cursor = Cursors.Default;
            }
            catch (Exception exp)
            {
                // Exceptions are only logged. No dialog is shown and the form stays as it was.
                this.Cursor = Cursors.Default;
                log.Error(exp);
            }
        }

        #endregion Controls Login

        #region Controls RootFolder

        /// <summary>
        /// Fires on both check and uncheck. The text box is reset to the default path each time,
        /// and the box and the change button follow the radio button's state. Only the folder
        /// browser changes rootFolder itself.
        /// </summary>
        private void rBtnRootFolderInd_CheckedChanged(object sender, EventArgs e)
        {
            if (!_portable)
            {
                txtRootFolderInd.Text = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("userprofile", EnvironmentVariableTarget.Process),
                   TalmevelTemplates.CurrentTemplate.AppTitle);
                txtRootFolderInd.Enabled = rBtnRootFolderInd.Checked;
                btnRootFolderChange.Enabled = txtRootFolderInd.Enabled;
            }
        }

        private void rBtnSelectivSyncYes_CheckedChanged(object sender, EventArgs e)
        {
            // The button is enabled before PerformClick, because PerformClick does nothing on a
            // disabled button. Choosing "yes" therefore opens the folder tree right away.
            btnSelectivSync.Enabled = rBtnSelectivSyncYes.Checked;
            if (rBtnSelectivSyncYes.Checked)
            {
                btnSelectivSync.PerformClick();
            }
        }

        private void btnRootFolderChange_Click(object sender, EventArgs e)
        {
            if (!_portable)
            {
                var folderBrowser = new FolderBrowserDialog();
                // The browser starts in the Documents folder. Cancelling leaves both rootFolder
                // and the text box unchanged.
                folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path becomes the root folder for the OK handler, and it is shown
                    // read-only in the text box.
                    _foxWizard.FoxSelSyncFol.rootFolder = folderBrowser.SelectedPath;
                    txtRootFolderInd.Text = _foxWizard.FoxSelSyncFol.rootFolder;
                }
            }
        }

        #endregion Controls RootFolder

        #region Controls SelektivSync

        private void btnSelectivSync_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Builds the folder tree with the argument true, and passes the same TreeNode to the
            // dialog so it can work on that tree.
            TreeNode newFolderTree = _foxWizard.FoxSelSyncFol.GetTreeNodesFromFXFolderTree(true);
            _foxWizard.FoxSelSyncFol.fxFolderTree = newFolderTree;
            Form treeOfFolders = (Form)_foxWizard.FoxSelSyncFol.GetForm(newFolderTree);
            // TopMost keeps the tree dialog above this form, which itself has no border.
            treeOfFolders.TopMost = true;
            this.Cursor = Cursors.Default;
            if (treeOfFolders.ShowDialog() == DialogResult.OK)
            {
                _foxWizard.FoxSelSyncFol.fxFolderTree = newFolderTree;
                btnOK.Focus();
            }
        }

        #endregion Controls SelektivSync

        #region Controls footer

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form is given a Cancel result and closed only after the user confirms with Yes.
            DialogResult dlgResult = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg005Text"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question, true, true, false);
            if (dlgResult == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores the chosen language id in the language configuration before the setup
                // steps run. The index check skips this when nothing is selected.
                if (cmbLanguage.SelectedIndex >= 0)
                {
                    Language.Instance.Load();
                    Language.Instance.ConfSectionDic["Language"].SetSettingValue("LangId", cmbLanguage.SelectedValue.ToString());
                    Language.Instance.Save(true);
                }

                // Creates a missing root folder first, so the emptiness check below always has a
                // directory to inspect.
                if (!Directory.Exists(_foxWizard.FoxSelSyncFol.rootFolder))
                    Directory.CreateDirectory(_foxWizard.FoxSelSyncFol.rootFolder);

                // The root folder must be empty. If it is not, an error names the folder and the
                // handler returns before anything is written. Outside portable mode it also
                // switches to the custom-folder option so another folder can be picked.
                if (!_foxWizard.FoxSelSyncFol.GetDirectoryIsEmpty(_foxWizard.FoxSelSyncFol.rootFolder))
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg006Text"), _foxWizard.FoxSelSyncFol.rootFolder),
                        TalmevelTemplates.CurrentTemplate.AppTitle + " sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                    if (!_portable)
                    {
                        rBtnRootFolderInd.Checked = true;
                        txtRootFolderInd.Focus();
                    }
                    return;
                }

                // Root Folder is empty
                this.Cursor = Cursors.WaitCursor;

                string filePath = Path.Combine(Application.StartupPath, "TALMEVEL.sync.ico");
                // The custom folder icon is applied only when the icon file exists beside the
                // executable.
                if (File.Exists(filePath))
                {
                    // change folder icon on Windows
                    new clsChangeFolderIcon().CreateIconedFolder(_foxWizard.FoxSelSyncFol.rootFolder, filePath);
                }

                IUnitOfWork uow;
                if (!_portable && Directory.Exists(_foxWizard.FoxSelSyncFol.rootFolder))
                {
                    // create ShortCut for folder in Desktop mode
                    String value = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", string.Empty).ToString();
                    if (Directory.Exists(value))
                    {
                        new clsCreateShortCut().CreateAppShortCut(value, _foxWizard.FoxSelSyncFol.rootFolder, TalmevelTemplates.CurrentTemplate.AppTitle);
                    }
                }

                // Only non-portable installs with the box checked get a Startup-folder shortcut to
                // the sync executable.
                if (!_portable && chkBoxAutostart.Checked)
                {
                    // create autostart ShortCut
                    new clsCreateShortCut().CreateAppShortCut(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Path.Combine(Application.StartupPath, "TALMEVEL.sync.exe"), TalmevelTemplates.CurrentTemplate.AppTitle + " sync");
                }

                // create database
                uow = new UnitOfWork();
                // If database creation fails, the unit of work is disposed and the form closes
                // with an Abort result, skipping the folder setup below.
                if (!_foxWizard.CreateDB(uow))
                {
                    this.Cursor = Cursors.Default;
                    uow.Dispose();
                    this.DialogResult = DialogResult.Abort;
                    Close();
                    return;
                }

                // The unit of work is disposed after initialisation, before the folder tree is
                // written through FoxSelSyncFol.
                _foxWizard.InitializeDB(uow);
                uow.Dispose();

                // prepare folder structure and sync settings in DB
                if (rBtnSelectivSyncNo.Checked)
                {
                    _foxWizard.FoxSelSyncFol.InitialiseFolderTree(true);
                }
                else
                {
                    _foxWizard.FoxSelSyncFol.fxFolderList = _foxWizard.FoxSelSyncFol.GetAllFxFolders();
                }
                // Writes the tree to the database; then the download folder is created.
                _foxWizard.FoxSelSyncFol.SetFXFolderTreeToDB();
                _foxWizard.FoxSelSyncFol.CreateDownloadFolder();

                this.Cursor = Cursors.Default;
                // An OK result is set only after every step above has succeeded.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exp)
            {
                // Only the exception message is logged, and the form stays open so the user can
                // try OK again.
                this.Cursor = Cursors.Default;
                log.Error(exp.Message);
            }
        }

        #endregion Controls footer

        private void rBtnRootFolderStd_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on check and uncheck alike and always clears the custom path text. rootFolder
            // is reset to the profile default only when this option becomes checked outside
            // portable mode.
            txtRootFolderInd.Text = string.Empty;
            // Going back to the standard option drops a folder picked under the individual one.
            if (rBtnRootFolderStd.Checked && !_portable)
                _foxWizard.FoxSelSyncFol.rootFolder = System.IO.Path.Combine(Environment.GetEnvironmentVariable("userprofile", EnvironmentVariableTarget.Process),
                   TalmevelTemplates.CurrentTemplate.AppTitle);
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // No selection (index -1) falls back to English. Either way LoadLanguage then
                // relabels the form.
                if (cmbLanguage.SelectedIndex >= 0)
                {
                    DALSAVELLanguage.UpdateLanguage(cmbLanguage.SelectedValue.ToString());
                }
                else
                {
                    DALSAVELLanguage.UpdateLanguage("en");
                }
                LoadLanguage();
            }
            catch (Exception exp)
            {
                log.Error(exp.Message);
            }
        }

        private void btnProxy_Click(object sender, EventArgs e)
        {
            try
            {
                ((Proxy.IclsMain)new Proxy.clsMain(_foxWizard.FoxApi, _portable)).ShowDialogFrmProxy();
            }
            catch (Exception exp)
            {
                log.Error(exp.Message);
            }
        }
        #endregion Events

        #region Methods

        /// <summary>
        /// Can be called again safely: Clear empties an existing dictionary, so re-adding the same
        /// keys cannot throw on duplicates.
        /// </summary>
        private void CreateLanguageDic()
        {
            if (_languageDic == null)
            {
                _languageDic = new Dictionary<string, string>();
            }
            else
            {
                _languageDic.Clear();
            }

            _languageDic.Add("de", "Deutsch (Deutschland)");
            _languageDic.Add("en", "English (USA)");
            _languageDic.Add("nl", "Nederlands (Nederland)");
        }

        private void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardText");
            // The header label copies the window title, because the form has no border and its own
            // title bar is hidden.
            lblFormHeader.Text = this.Text;
            lblLanguage.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardLblLanguage");
            btnProxy.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardBtnProxy");

            grpBoxLogin.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardGrpBoxLogin");
            lblUsername.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardLblUsername");
            lblPassword.Text = DALSAVELLanguage.getString("DALSAVELGuiWizarLblPassword");
            checkBoxPasswordChar.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardCheckBoxPasswordChar");
            btnLogin.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardBtnLogin");
            lLblPasswordReset.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardLblPasswordReset");

            grpBoxRootFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardGrpBoxRootFolder");
            rBtnRootFolderStd.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardRbtnRootFolderStd");
            rBtnRootFolderInd.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardRbtnRootFolderInd");
            btnRootFolderChange.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardBtnRootFolderChange");

            grpBoxSelektivSync.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardGrpBoxSelektivSync");
            rBtnSelectivSyncNo.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardRbtnSelectivSyncNo");
            rBtnSelectivSyncYes.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardRbtnSelectivSyncYes");
            btnSelectivSync.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardBtnSelectivSync");

            chkBoxAutostart.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardChkBoxAutoStart");
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardBtnCancel");
            btnOK.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardBtnOK");

            // Must follow the text reload above, since the loaded text holds the @@FOLDER@@
            // placeholder. The label shows the root folder as it is when the language is applied.
            rBtnRootFolderStd.Text = rBtnRootFolderStd.Text.Replace("@@FOLDER@@", _foxWizard.FoxSelSyncFol.rootFolder);
        }
        #endregion Methods
    }
}
