using System;
using System.IO;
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
    }
}
