/*
 * Lets the user choose no proxy, automatic detection or a manual address and port with optional
 * credentials, and stores that choice in the "Proxy" section of the XML proxy configuration. The
 * constructor loads the configuration and keeps its section, and the Load handler copies it into
 * the controls. Test and OK both run DoTestProxySettings, which checks manual input, builds a
 * fresh section through setValuesToSection, hands it to ChangeProxy on the API object and then
 * runs the internet and server checks. OK then asks for confirmation and saves. Declining, Cancel,
 * or a check that fails after ChangeProxy gives the stored section back to ChangeProxy.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.CAPI;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.XMLConfig;
using log4net;

namespace TALMEVEL.GUI.Proxy
{
    public partial class FrmProxy : Form
    {
        #region Properties

        /// <summary>
        /// Logger for this form's type; it receives exception messages from setValuesToSection and
        /// the radio-button handler.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private vars

        /// <summary>
        /// Grab point inside the header label, stored negated so that adding it to the screen
        /// cursor position gives the form's new top-left corner.
        /// </summary>
        private Point mousePosition;
        /// <summary>
        /// API object whose ChangeProxy applies a section and whose CheckForInternet and
        /// CheckIsTalmevelOn test connectivity with it.
        /// </summary>
        private CAPI.IclsMain _foxApi;
        private bool _portable;
        /// <summary>
        /// Section shown in the form; it comes from the loaded configuration and is replaced by the
        /// tested section in btnOK_Click before saving.
        /// </summary>
        private Section SecProxy;

        #endregion

        #region Constructors

        /// <summary>
        /// The proxy section is read once here, so FrmProxy_Load shows the stored values as they
        /// were when the form was built.
        /// </summary>
        public FrmProxy(CAPI.IclsMain foxApi, bool portable)
        {
            InitializeComponent();

            //Farbe vom primär Button im vorgegebenen Template setzen
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);

            Icon = TalmevelTemplates.CurrentTemplate.Icon;

            _foxApi = foxApi;
            _portable = portable;

            // Load has to run before the next line, which reads the section from the freshly
            // loaded dictionary.
            XMLConfig.Proxy.Instance.Load();
            SecProxy = XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"];
        }

        #endregion

        #region Eigene Methoden

        /// <summary>
        /// Load language
        /// </summary>
        private void LoadLanguage()
        {
            // The title goes to both the window text and the header label, because the form has no
            // border and the label acts as its visible title bar.
            Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyText");
            lblFormHeader.Text = Text;
            rBtnProxyNone.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyRBtnProxyNone");
            rBtnProxyAuto.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyRBtnProxyAuto");
            rBtnProxyManual.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyRBtnProdyManual");
            grpBoxProxyManuel.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyGrpBoxProxyManual");
            lblProxyIP.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyLblProxyIP");
            lblProxyPort.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyLblProxyPort");
            chkBoxProxyAuthent.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyChkBoxProxyAuthent");
            grpBoxProxyUserAuth.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyChkBoxGrpBoxProxyUserAuth");
            lblProxyUser.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyLblProxyUser");
            lblProxyPassword.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyLblProxyPassword");
            btnOK.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyBtnOk");
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyBtnCancel");
            btnTest.Text = DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyBtnTest");
        }

        /// <summary>
        /// Daten in Section übergeben
        /// </summary>
        /// <param name="secProxy"></param>
        /// <returns></returns>
        private bool setValuesToSection(Section secProxy)
        {
            // Stays false unless every setting call runs without throwing; DoTestProxySettings
            // treats false as failure.
            var retVal = false;
            try
            {
                #region Proxy Art

                // Proxy Server aktiv? -> Proxy = 1 = automatische Erkennung
                // Proxy Server inaktiv? -> Proxy = 0 = kein Proxy
                // Proxy Server aktiv? -> Proxy = 2 = manueller Proxy
                secProxy.SetSettingValue("Proxy", "1");
                // All keys are reset to defaults first, so fields the chosen mode does not use end
                // up empty whatever the section held before.
                secProxy.SetSettingValue("IPAdress", "");
                secProxy.SetSettingValue("Port", "");
                secProxy.SetSettingValue("UseAuthentication", "false");
                secProxy.SetSettingValue("Username", "");
                secProxy.SetSettingValue("Password", "");

                #endregion 

                // Mode codes: automatic gives "1", manual gives "2", and every other case,
                // including no button checked, gives "0".
                if (rBtnProxyAuto.Checked)
                {
                    secProxy.SetSettingValue("Proxy", "1");
                }
                else if (rBtnProxyManual.Checked)
                {
                    secProxy.SetSettingValue("Proxy", "2");
                }
                else
                {
                    secProxy.SetSettingValue("Proxy", "0");
                }

                #region Manuell konfiguriert

                //manuell konfiguriert?
                if (rBtnProxyManual.Checked)
                {
                    // The texts are stored as shown in the controls; a port spinner showing 8080
                    // stores "8080".
                    secProxy.SetSettingValue("IPAdress", txtProxyIpAdresse.Text);
                    secProxy.SetSettingValue("Port", txtProxyPort.Text);

                    if (chkBoxProxyAuthent.Checked)
                    {
                        secProxy.SetSettingValue("UseAuthentication", "true");
                        secProxy.SetSettingValue("Username", txtProxyUser.Text);
                        // Only the password goes through Helpers.Encrypt; FrmProxy_Load reverses
                        // it with Decrypt.
                        secProxy.SetSettingValue("Password", Helpers.Encrypt(txtProxyPassword.Text));
                    }
                    else
                    {
                        secProxy.SetSettingValue("UseAuthentication", "false");
                        secProxy.SetSettingValue("Username", "");
                        secProxy.SetSettingValue("Password", "");
                    }
                }

                #endregion

                retVal = true;
            }
            catch (Exception e)
            {
                // Only the message is logged; DoTestProxySettings shows its own error dialog on
                // the false return.
                log.Error(e.Message);
            }
            return retVal;
        }

        #endregion 

        #region Ereignismethoden

        /// <summary>
        /// Language comes first, then the stored mode picks a radio button. A missing or
        /// non-numeric "Proxy" value falls back to 1, automatic; a value of 2 also loads address,
        /// port and authentication.
        /// </summary>
        private void FrmProxy_Load(object sender, EventArgs e)
        {
            //wenn nr1 booher geladen, dann setze hier alle Meldungen aus dem language File...
            LoadLanguage();

            //Settings setzen
            if (!int.TryParse(SecProxy.GetSettingValue("Proxy", "1"), out int proxyValue))
                proxyValue = 1;

            // Each change of Checked raises rBtnProxyNone_CheckedChanged, which sets the manual
            // controls from the button's tag. A value such as 5 checks no button, and the manual
            // controls keep their disabled designer state.
            rBtnProxyNone.Checked = proxyValue == 0;
            rBtnProxyAuto.Checked = proxyValue == 1;
            rBtnProxyManual.Checked = proxyValue == 2;

            // Modes 0 and 1 use no manual fields, so loading stops; a stored 1 leaves address and
            // port blank.
            if (proxyValue < 2)
                return;

            txtProxyIpAdresse.Text = SecProxy.GetSettingValue("IPAdress", "");
            txtProxyPort.Text = SecProxy.GetSettingValue("Port", "");

            //Settings laden, wenn aktivieren angeklickt wird und wenn Settings schon vorhanden sind
            chkBoxProxyAuthent.Checked = SecProxy.GetSettingValue("UseAuthentication", "false").ToLower() == "true";

            // With authentication off, username and password stay empty.
            if (!chkBoxProxyAuthent.Checked)
                return;

            txtProxyUser.Text = SecProxy.GetSettingValue("Username", "");
            txtProxyPassword.Text = SecProxy.GetSettingValue("Password", "").Decrypt();
        }

        private void FrmProxy_Shown(object sender, EventArgs e)
        {
            // Both buttons are enabled once the form is visible; no handler here ever disables
            // them.
            btnTest.Enabled = true;
            btnOK.Enabled = true;
        }

        private void lblFormHeader_MouseDown(object sender, MouseEventArgs e)
        {
            // With no border and the label at the form's corner, label coordinates equal window
            // coordinates: a click at (40, 10) stores (-40, -10), and the cursor at (500, 300)
            // then places the form at (460, 290).
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void lblFormHeader_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the form.
            if (e.Button != MouseButtons.Left) 
                return;

            // This is the static screen cursor position, not the mousePosition field.
            var mousePos = MousePosition;
            mousePos.Offset(mousePosition.X, mousePosition.Y);
            Location = mousePos;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //abfangen, dass beim klick auf OK-Button keine einstellung gemacht ist...
            var secTemp = DoTestProxySettings();
            // Null means a check failed and the form stays open with nothing saved.
            if (secTemp == null)
                return;

            //Settings auslesen
            SecProxy = secTemp;

            //MsgDlg, abfrage ob es wirklich gespeichert werden soll
            if (DALSAVELMsgDlg.ShowDALSAVELDlg(
                DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg001"),
                TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question) == 
                DialogResult.Yes)
            {
                // The tested section goes into the configuration and is written; Close follows
                // only a successful save.
                XMLConfig.Proxy.Instance.AddSection(SecProxy, true);
                if (!XMLConfig.Proxy.Instance.Save(true))
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg002"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                    // On a failed save the form stays open and the tested section is still the one
                    // last given to ChangeProxy.
                    return;
                }
                Close();
            }
            else //nein, dann alles...
            {
                // Answering No closes without saving. ChangeProxy has already received the tested
                // section by this point, so the stored section is applied again.
                _foxApi.ChangeProxy(XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"]);
                Close();
            }
        }

        /// <summary>
        /// Also runs on Escape, since the designer sets this button as the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A test may have handed an unsaved section to ChangeProxy; the stored one applies again.
            _foxApi.ChangeProxy(XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"]);
            Close();
        }

        /// <summary>
        /// Shared by all three radio buttons; each button's Tag holds its mode number, and only
        /// mode 2, manual, enables address, port and the authentication checkbox. It also fires for
        /// the button being unchecked.
        /// </summary>
        private void rBtnProxyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A Tag of "2" converts to 2; a non-numeric tag would throw and be logged by the
                // catch below.
                var xouter = Convert.ToInt32(((RadioButton)sender).Tag);
                grpBoxProxyManuel.Enabled = xouter > 1;
                txtProxyIpAdresse.Enabled = xouter > 1;
                // The port box follows the enabled state of the address box.
                txtProxyPort.Enabled = txtProxyIpAdresse.Enabled;
                chkBoxProxyAuthent.Enabled = xouter > 1;

                if (txtProxyIpAdresse.Enabled)
                {
                    txtProxyIpAdresse.Focus();
                }

                // Any change of mode re-enables Test.
                btnTest.Enabled = true;
            }
            catch (Exception exception)
            {
                log.Error(exception.Message);
            }
        }

        /// <summary>
        /// Shared TextChanged handler of the address, username and password boxes.
        /// </summary>
        private void cmbProxyType_TextChanged(object sender, EventArgs e)
        {
            btnTest.Enabled = true;
        }

        private void chkBoxProxyAuthent_CheckedChanged(object sender, EventArgs e)
        {
            // The credential boxes sit inside the manual group, so they are also unusable whenever
            // that group is disabled.
            grpBoxProxyUserAuth.Enabled = chkBoxProxyAuthent.Checked;
            btnTest.Enabled = true;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // A null result has already been reported, so only success gets a message here.
            var retSec = DoTestProxySettings();

            if (retSec != null)
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(
                    DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg011"),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                    DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
            }
        }

        /// <summary>
        /// Returns the tested section on success, and then leaves it applied in the API, so the
        /// caller must either save it or give the stored section back to ChangeProxy, as
        /// btnOK_Click and btnCancel_Click do.
        /// </summary>
        private Section DoTestProxySettings()
        {
            try
            {
                //wenn man manuell auswählt, muss erst überprüft werden ob ich nichts leeres drin steht!
                if (rBtnProxyManual.Checked)
                {
                    // The non-short-circuit | evaluates all three tests; an address text of only
                    // spaces and dots, as compared here, counts as empty.
                    if (string.IsNullOrEmpty(txtProxyIpAdresse.Text) | (txtProxyIpAdresse.Text == "   .   .   .") |
                        string.IsNullOrEmpty(txtProxyPort.Text))
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                            DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg008"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                        // The Focus calls run in order, so when both address and port are empty
                        // the address box ends up focused.
                        if (string.IsNullOrEmpty(txtProxyPort.Text))
                        {
                            txtProxyPort.Focus();
                        }
                        if (string.IsNullOrEmpty(txtProxyIpAdresse.Text))
                        {
                            txtProxyIpAdresse.Focus();
                        }
                        if (txtProxyIpAdresse.Text == "   .   .   .")
                        {
                            txtProxyIpAdresse.Focus();
                        }
                        return null;
                    }
                    // Address text, a colon and the port text are joined and parsed as a relative
                    // or absolute URI.
                    if (!System.Uri.TryCreate($"{txtProxyIpAdresse.Text}:{txtProxyPort.Text}", UriKind.RelativeOrAbsolute,
                        out _))
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                            DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg009"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                        txtProxyIpAdresse.Focus();
                        return null;
                    }
                }

                // The wait cursor is reset to Default before each message or return on the paths
                // below.
                Cursor = Cursors.WaitCursor;
                Section retVal;
                // A new "Proxy" section with all six keys at defaults is filled from the controls;
                // the assignment inside the call keeps it for the return.
                if (!setValuesToSection(retVal = new Section {Name = "Proxy", SetDic = new SettingDic{
                    {"Proxy", "1"},{"IPAdress", ""},{"Port", ""},{"UseAuthentication", "false"},{"Username", ""},
                    {"Password", ""}}}))
                {
                    Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg003"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                    return null;
                }
                // The candidate goes to ChangeProxy before the two checks so they run through the
                // new choice. A false return ends the test with no message from this dialog. On any
                // failure the stored section is applied again.
                if (!_foxApi.ChangeProxy(retVal))
                {
                    _foxApi.ChangeProxy(XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"]);
                    Cursor = Cursors.Default;
                    return null;
                }

                //Verbindung überprüfen 1. Check Internet verfügbar
                if (!_foxApi.CheckForInternet())
                {
                    // The stored section is applied again before the message, so the untested
                    // choice does not stay active.
                    _foxApi.ChangeProxy(XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"]);
                    Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg004"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                    return null;
                }

                //Verbindung überprüfen 2. Talmevel Server online
                if (!_foxApi.CheckIsTalmevelOn())
                {
                    _foxApi.ChangeProxy(XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"]);
                    Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg005"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                    return null;
                }
                Cursor = Cursors.Default;
                // On success the candidate section stays applied in the API.
                return retVal;
            }
            catch (Exception exception)
            {
                // The exception is shown in a dialog, and the method falls through to return null.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(exception);
            }
            return null;
        }

        private void txtProxyIpAdresse_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtProxyPort_Leave(object sender, EventArgs e)
        {
            // An emptied port box is reset to its minimum, 1, so DoTestProxySettings sees a number
            // instead of empty text.
            if (string.IsNullOrEmpty(txtProxyPort.Text))
            {
                txtProxyPort.Value = txtProxyPort.Minimum;
                // Writes the value back as text so the box shows 1 rather than staying blank.
                txtProxyPort.Text = txtProxyPort.Value.ToString();
            }
        }

        #endregion
    }
}
