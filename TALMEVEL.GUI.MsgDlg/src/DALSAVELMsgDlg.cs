using log4net;
using System;
using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.MsgDlg
{
    /// <summary>
    /// Modal message dialog of the application: text, caption, icon and buttons; the result is the
    /// DialogResult of the pressed button (closing the window gives Cancel).
    /// </summary>
    public static class DALSAVELMsgDlg
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Enums
        public enum DALSAVELButtons { None, OK, YesNo }

        public enum DALSAVELIcon { Information, Warning, Error, Question }
        #endregion

        /// <summary>
        /// Set by a dialog shown with bShowStopCheckBox: true when the user ticked "do not show again".
        /// </summary>
        public static bool StopShowOfflineMsgNotification { get; set; }

        #region Show
        public static DialogResult ShowDALSAVELDlg(string text, string caption, bool bCaptionResource = false, bool bButtonTextResource = false)
        {
            return ShowDALSAVELDlg(text, caption, DALSAVELButtons.OK, DALSAVELIcon.Information, bCaptionResource, bButtonTextResource);
        }

        /// <param name="bCaptionResource">an empty caption is replaced by the application title of the template</param>
        /// <param name="bButtonTextResource">button texts from the language resources, else the English defaults</param>
        /// <param name="bShowStopCheckBox">shows the "do not show again" box; its state goes to StopShowOfflineMsgNotification</param>
        public static DialogResult ShowDALSAVELDlg(string text, string caption, DALSAVELButtons buttons, DALSAVELIcon icon = DALSAVELIcon.Information,
            bool bCaptionResource = false, bool bButtonTextResource = false, bool bShowStopCheckBox = false)
        {
            using (var dlg = new FrmDALSAVELMsgDlg(text, caption, buttons, icon, bCaptionResource, bButtonTextResource))
            {
                if (bShowStopCheckBox)
                    dlg.AddStopCheckBox(StopShowOfflineMsgNotification);
                DialogResult result = dlg.ShowDialog();
                if (bShowStopCheckBox)
                    StopShowOfflineMsgNotification = dlg.StopChecked;
                return result;
            }
        }

        /// <summary>
        /// Like ShowDALSAVELDlg with a link under the text that opens url; linkText null shows the url.
        /// </summary>
        public static DialogResult ShowDALSAVELDlgWithLink(string text, string caption, DALSAVELButtons buttons, DALSAVELIcon icon, string url, string linkText,
            bool bCaptionResource = false, bool bButtonTextResource = false)
        {
            using (var dlg = new FrmDALSAVELMsgDlg(text, caption, buttons, icon, bCaptionResource, bButtonTextResource))
            {
                dlg.AddLink(url, linkText ?? url);
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Yes/No question with a third button that runs sendLog and keeps the dialog open.
        /// </summary>
        public static DialogResult ShowDALSAVELDlgWithLogButton(string text, string caption, Action sendLog, bool bButtonTextResource = false)
        {
            using (var dlg = new FrmDALSAVELMsgDlg(text, caption, DALSAVELButtons.YesNo, DALSAVELIcon.Question, true, bButtonTextResource))
            {
                dlg.AddLogButton(sendLog, bButtonTextResource);
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Logs the exception and shows its message as an error.
        /// </summary>
        public static DialogResult ShowDALSAVELExceptionDlg(Exception ex, string caption = "", bool bCaptionResource = true, bool bButtonTextResource = false, bool bShowStackTrace = false)
        {
            log.Error(ex.Message, ex);
            string text = DALSAVELLanguage.getString("DALSAVELGuiMsgDlgMsgDlg001") + Environment.NewLine + ex.Message;
            if (bShowStackTrace)
                text += Environment.NewLine + Environment.NewLine + ex.StackTrace;
            return ShowDALSAVELDlg(text, caption, DALSAVELButtons.OK, DALSAVELIcon.Error, bCaptionResource, bButtonTextResource);
        }
        #endregion

        /// <summary>
        /// Resource texts hold line breaks as the two characters "\n"; this turns them into real ones.
        /// </summary>
        public static string DALSAVELMessageText(string text)
        {
            return text?.Replace("\\n", Environment.NewLine);
        }

        internal static string AppTitle()
        {
            try { return TalmevelTemplates.CurrentTemplate.FullAppTitle ?? ""; }
            catch (Exception) { return ""; }
        }
    }
}
