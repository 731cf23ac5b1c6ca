using System;
using System.Linq;
using System.Windows.Forms;
using TALMEVEL.GUI.MsgDlg;
using Xunit;
using static TALMEVEL.GUI.MsgDlg.DALSAVELMsgDlg;

namespace MsgDlg.Tests
{
    public class MsgDlgTests
    {
        /// <summary>Runs answer on the dialog once it is open in its modal loop.</summary>
        private static T WhileOpen<T>(Action<Form> answer, Func<T> show)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmDALSAVELMsgDlg");
                if (dlg == null) return;
                timer.Stop();
                answer(dlg);
            };
            timer.Start();
            try { return show(); } finally { timer.Dispose(); }
        }

        private static Control[] Controls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x))).ToArray();

        private static Button[] Buttons(Control c) => Controls(c).OfType<Button>().ToArray();

        private static void Click(Form dlg, DialogResult result) => Buttons(dlg).Single(b => b.DialogResult == result).PerformClick();

        [Fact]
        public void YesNo_ReturnsTheClickedButton()
        {
            Assert.Equal(DialogResult.Yes, WhileOpen(d => Click(d, DialogResult.Yes),
                () => ShowDALSAVELDlg("Frage?", "Titel", DALSAVELButtons.YesNo, DALSAVELIcon.Question)));
            Assert.Equal(DialogResult.No, WhileOpen(d => Click(d, DialogResult.No),
                () => ShowDALSAVELDlg("Frage?", "Titel", DALSAVELButtons.YesNo, DALSAVELIcon.Question)));
        }

        [Fact]
        public void Ok_HasOneButton_AndClosingTheWindowGivesCancel()
        {
            DialogResult[] shown = null;
            Assert.Equal(DialogResult.OK, WhileOpen(d => { shown = Buttons(d).Select(b => b.DialogResult).ToArray(); Click(d, DialogResult.OK); },
                () => ShowDALSAVELDlg("Text", "Titel")));
            Assert.Equal(new[] { DialogResult.OK }, shown);
            Assert.Equal(DialogResult.Cancel, WhileOpen(d => d.Close(),
                () => ShowDALSAVELDlg("Text", "Titel", DALSAVELButtons.None, DALSAVELIcon.Warning)));
        }

        [Fact]
        public void StopCheckBox_SetsStopShowOfflineMsgNotification()
        {
            StopShowOfflineMsgNotification = false;
            WhileOpen(d => { FindCheckBox(d).Checked = true; Click(d, DialogResult.OK); },
                () => ShowDALSAVELDlg("Offline", "Titel", DALSAVELButtons.OK, DALSAVELIcon.Information, true, true, true));
            Assert.True(StopShowOfflineMsgNotification);
            // Without the checkbox the stored choice stays as it is.
            WhileOpen(d => Click(d, DialogResult.OK), () => ShowDALSAVELDlg("Text", "Titel", DALSAVELButtons.OK, DALSAVELIcon.Error, true));
            Assert.True(StopShowOfflineMsgNotification);
        }

        private static CheckBox FindCheckBox(Control c) => Controls(c).OfType<CheckBox>().FirstOrDefault();

        [Fact]
        public void LogButton_SendsTheLogAndKeepsTheQuestionOpen()
        {
            int sent = 0;
            bool openAfterLog = false;
            var result = WhileOpen(d =>
            {
                Click(d, DialogResult.None);
                openAfterLog = d.Visible;
                Click(d, DialogResult.No);
            }, () => ShowDALSAVELDlgWithLogButton("Löschen?", "Titel", () => sent++, false));
            Assert.Equal(DialogResult.No, result);
            Assert.Equal(1, sent);
            Assert.True(openAfterLog);
        }

        [Fact]
        public void Link_OpensTheAddressWithTheDesktopsOpener()
        {
            string log = System.IO.Path.GetTempFileName();
            Environment.SetEnvironmentVariable("TALMEVEL_OPEN_LOG", log);
            WhileOpen(d =>
            {
                var link = Controls(d).OfType<LinkLabel>().First();
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                Click(d, DialogResult.OK);
            }, () => ShowDALSAVELDlgWithLink("Text", "Titel", DALSAVELButtons.OK, DALSAVELIcon.Information, "http://localhost/account", null));
            for (int i = 0; i < 50 && !System.IO.File.ReadAllText(log).Contains("http://localhost/account"); i++) System.Threading.Thread.Sleep(100);
            Assert.Contains("http://localhost/account", System.IO.File.ReadAllText(log));
        }

        [Fact]
        public void MessageText_TurnsEscapedLineBreaksIntoRealOnes()
        {
            Assert.Equal("a" + Environment.NewLine + "b {0}", DALSAVELMessageText("a\\nb {0}"));
        }
    }
}
