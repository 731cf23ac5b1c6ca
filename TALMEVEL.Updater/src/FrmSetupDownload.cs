/*
 * Shows a download progress dialog for one update file and reports the outcome through its
 * DialogResult. The constructor stores the update entry and target path and hooks the WebClient
 * events. The designer wires Load, which fills the labels before the form appears, and Shown,
 * which starts the asynchronous download. Progress events then update the labels and bar, and
 * Completed or a confirmed cancel closes the form. ShowDialog returns OK only when the download
 * finished without error or cancellation and the file exists; every other ending returns Cancel.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using TALMEVEL.GUI.MsgDlg;
using log4net;
using System.Reflection;
using TALMEVEL.Localization;
using TALMEVEL.GUI.Partners.Templates;

namespace TALMEVEL.Updater
{
    public partial class FrmSetupDownload : Form
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// One client per dialog, created with the form. The constructor subscribes to its events,
        /// Shown starts it, and the cancel button stops it.
        /// </summary>
        WebClient _webClient = new WebClient();
        private UpdateInfo _updateInfo = new UpdateInfo();
        private string _destFile;

        public FrmSetupDownload(UpdateInfo updateInfo, string destFile)
        {
            InitializeComponent();
            // Handlers are attached before Shown can start the download, so no progress or
            // completion event is lost.
            _webClient.DownloadFileCompleted += Completed;
            _webClient.DownloadProgressChanged += ProgressChanged;
            _updateInfo = updateInfo;
            _destFile = destFile;
            // Close on a modal form whose DialogResult is still None yields Cancel, so OK only
            // comes from the success branch in Completed.
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Konvetierung aus Byte Zahl in Formatstring
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns>Retrurn: String in B/KB/MB/GB/TB/PB.EB - X oder X,X</returns>
        private string convertBytesToFormatString(double bytes)
        {
            string strFormat = string.Empty;
            try
            {
                string[] formats = new string[] { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB" };
                int i = 0;
                // Divides by 1024 until the value drops below 1024, counting steps in i. For
                // example, 1536 gives i=1 and bytes=1.5, which formats as "1.50 KB" (the decimal
                // separator follows the current culture).
                for(i = 0; i < formats.Length && bytes >= 1024; i++, bytes /= 1024)
                {
                }
                strFormat = string.Format(formats[i], bytes.ToString("0.00"));
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            return strFormat;
        }

        /// <summary>
        /// The download was started on the UI thread, so WebClient raises this event on that thread
        /// and the controls can be set directly.
        /// </summary>
        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            lblFileSize.Text = "Dateigröße: " + convertBytesToFormatString(e.TotalBytesToReceive);
            lblDownloadBytes.Text = "Bereits heruntergeladen: " + convertBytesToFormatString(e.BytesReceived);
            // ProgressPercentage runs from 0 to 100, which matches the bar's default Minimum and
            // Maximum.
            progBarDownload.Value = e.ProgressPercentage;
        }

        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download arrives here with Cancelled set, so the result stays Cancel.
            if(e.Error == null && !e.Cancelled && File.Exists(_destFile))
            {
                DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void FrmSetupDownload_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so the labels show the file name and version before any
            // progress arrives.
            lblFileName.Text = "Datei: " + _updateInfo.FileName + " (Version: " + _updateInfo.Verison.ToString() + ")";
            lblFileSize.Text = "Dateigröße: ";
            lblDownloadBytes.Text = "Bereits heruntergeladen: ";
        }

        /// <summary>
        /// Start mit der Anzeige des Formulars direkt den Download starten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetupDownload_Shown(object sender, EventArgs e)
        {
            // Starting in Shown rather than Load means the dialog is already visible while the
            // download runs.
            _webClient.DownloadFileAsync(new Uri(_updateInfo.DownloadUrl), _destFile);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancelling needs a Yes in the localized confirmation dialog. Answering No leaves the
            // download running.
            if(DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELUpdaterMsgDlg001Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question, true, true, false) == DialogResult.Yes)
            {
                _webClient.CancelAsync();
                // Cancel makes getUpdateFile return an empty path.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
