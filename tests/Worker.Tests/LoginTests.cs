using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALMEVEL.Localization;
using Xunit;

namespace Worker.Tests
{
    /// <summary>
    /// The start's login (029) in a child process, because a refusal ends the program: Program.Main
    /// there starts Worker.Main for one user and prints each dialog.
    /// </summary>
    [Collection("stub")]
    public class LoginTests
    {
        private readonly StubServer _server;

        public LoginTests(StubServer server) => _server = server;

        private string Start(string user, bool rejectTerms = false)
        {
            string dir = Path.Combine(StubServer.Temp, "login-" + Guid.NewGuid().ToString("N"));
            using (var child = Program.Start(typeof(Program).Assembly.Location, $"{_server.BaseUrl} \"{dir}\" {user} secret" + (rejectTerms ? " reject" : ""), true))
            {
                string output = child.StandardOutput.ReadToEnd();
                Assert.True(child.WaitForExit(60000));
                return output;
            }
        }

        [Fact]
        public void RefusedAccountOrTerms_EndTheProgram_AcceptedTermsLetItGoOn()
        {
            string inactive = Start("carl");
            Assert.Contains("dialog: " + DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg006Text").Split('{')[0], inactive);
            Assert.DoesNotContain("returned", inactive);

            string rejected = Start("dora", rejectTerms: true);
            Assert.Contains("terms dialog", rejected);
            Assert.Contains("dialog: " + DALSAVELLanguage.getString("DALSAVELLoginMsgDlg004Text"), rejected);
            Assert.DoesNotContain("returned", rejected);

            string accepted = Start("dora");
            Assert.Contains("terms dialog", accepted);
            Assert.Contains("returned True", accepted);
        }

        /// <summary>The setup wizard (026): after declined terms the later steps and OK stay locked, the login open;
        /// the standard root folder option.</summary>
        [Fact]
        public void Wizard_DeclinedTerms_LeaveSetupLocked()
        {
            Environment.SetEnvironmentVariable("userprofile", Path.Combine(StubServer.Temp, "home"));
            var wizard = new TALMEVEL.GUI.Wizard.clsMain(new TALMEVEL.CAPI.clsMain(false), false);
            using (var dialogs = new Dialogs { AcceptTerms = false })
            using (var frm = new TALMEVEL.GUI.Wizard.FrmMain(wizard, false))
            {
                frm.Show();
                Control C(string name) => frm.Controls.Find(name, true).Single();
                C("txtUsername").Text = "erin";
                C("txtPassword").Text = "secret";
                ((Button)C("btnLogin")).PerformClick();
                Assert.Contains(DALSAVELLanguage.getString("DALSAVELGuiWizardFrmProxyMsgDlg010"), dialogs.Shown());
                Assert.False(C("btnOK").Enabled || C("grpBoxSelektivSync").Enabled || C("grpBoxRootFolder").Enabled);
                Assert.True(C("grpBoxLogin").Enabled);

                // a folder picked under the individual option gives way to the standard one again
                string standard = wizard.FoxSelSyncFol.rootFolder;
                ((RadioButton)C("rBtnRootFolderInd")).Checked = true;
                wizard.FoxSelSyncFol.rootFolder = Path.Combine(StubServer.Temp, "picked"); // as the folder browser's OK sets it
                ((RadioButton)C("rBtnRootFolderStd")).Checked = true;
                Assert.Equal(standard, wizard.FoxSelSyncFol.rootFolder);
            }
        }
    }
}
