/*
 * Downloads a list of documents through the API into a local folder, inside a borderless dialog
 * that can be dragged by its body or its header label. On load it localizes the texts and proposes
 * a dated folder that does not exist yet; the "..." button can replace that folder. Download
 * creates the folder and resolves each item's relative cloud path beneath it. It skips any item
 * that escapes the folder, picks a file name that does not collide and calls the API. It then
 * offers to open the folder and closes the form.
 */
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALMEVEL.GUI.DocumentManager
{
    public partial class FrmDocumentDownload : Form
    {
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the negated cursor offset within the pressed control, taken at mouse-down and
        /// added to the screen cursor position while dragging.
        /// </summary>
        private Point mousePosition;

        TALMEVEL.CAPI.IclsMain _foxApi;
        /// <summary>
        /// Must not be null: btnDownload_Click calls Count on it before the loop.
        /// </summary>
        List<DownloadItem> _listDownloadItems;

        public FrmDocumentDownload(TALMEVEL.CAPI.IclsMain foxApi, List<DownloadItem> listDownloadItems)
        {
            InitializeComponent();

            // The template's primary color replaces the fixed gray set in InitializeComponent for
            // the header, the footer and the form.
            this.lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _foxApi = foxApi;
            _listDownloadItems = listDownloadItems;
        }

        private void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadText");
            this.lblFormHeader.Text = this.Text;
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnClose");
            btnDownload.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnDownload");
            grpBoxDownload.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadGrpBoxDownload");
            lblDownloadDir.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadLblDownloadDir");
        }
        
        /// <summary>
        /// Returns a folder path under rootDir named by the current day in yyyyMMdd form, adding
        /// "_1", "_2" and so on until the name is free. If the day folder and its "_1" variant both
        /// exist, the loop tries "_1" and then "_2" and returns the "_2" path. The folder is not
        /// created here, and any exception yields an empty string.
        /// </summary>
        private string GetDownloadDir(string rootDir = "")
        {
            string returnValue = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(rootDir))
                {
                    // An empty rootDir falls back to Downloads\TALMEVEL under the user profile.
                    rootDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads", "TALMEVEL");
                }

                string timeStamp = DateTime.Now.ToString("yyyyMMdd");
                int i = 1;

                while (Directory.Exists(Path.Combine(rootDir, timeStamp)))
                {
                    timeStamp = DateTime.Now.ToString("yyyyMMdd") + "_" + i.ToString();
                    i++;
                }
   
                returnValue = Path.Combine(rootDir, timeStamp);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// If the file exists, inserts " (n)" before the extension, using the smallest free n. For
        /// example, when "a.pdf" and "a (1).pdf" exist, the result is "a (2).pdf". A name without
        /// an extension gets the suffix at its end. On an exception, the name built so far is
        /// returned.
        /// </summary>
        private string getUniqueFileName(string fileName)
        {
            log.Info("getUniqueFileName");
            string fileNameParam = fileName;
            try
            {
                log.Debug(string.Format("getUniqueFileName: fileName = '{0}'", fileName));
                if (File.Exists(fileName))
                {
                    log.Debug(string.Format("getUniqueFileName: File.Exists - fileName = '{0}'", fileName));
                    string ext = Path.GetExtension(fileName);
                    string fileNamePart = fileName.Remove(fileName.Length - ext.Length);
                    int i;
                    // The loop body only logs; the loop condition does the search and leaves i at
                    // the first free number.
                    for (i = 1; File.Exists(fileNamePart + " (" + i.ToString() + ")" + ext); i++)
                    {
                        string tmpFileName = fileNamePart + " (" + i.ToString() + ")" + ext;
                        log.Debug(string.Format("getUniqueFileName: File.Exists - fileName = '{0}'", tmpFileName));
                    }

                    fileName = fileNamePart + " (" + i.ToString() + ")" + ext;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("getUniqueFileName(fileName = '{0}') --> Return: '{1}'", fileNameParam, fileName));
            return fileName;
        }

        /// <summary>
        /// Both paths are made full, so ".." segments are resolved before the comparison, and case
        /// is ignored. The trailing separator added to the base keeps a sibling such as "dl2" from
        /// matching base "dl". It also means the base folder itself only matches when its path ends
        /// with a separator.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseDir)
        {
            string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        private void FrmDocumentDownload_Load(object sender, EventArgs e)
        {
            LoadLanguage();

            // Passing "" selects the default root under the user's Downloads.
            txtExportDir.Text = GetDownloadDir("");
        }

        private void FrmDocumentDownload_Shown(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The flag result turns false on any failed item or exception, and that choice decides
        /// which closing message is shown. An exception ends the loop, so the remaining items are
        /// not attempted. The form closes in every case.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            bool result = true;
            pBarExport.Visible = true;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The bar advances once per item, so its maximum is the item count.
                pBarExport.Maximum = _listDownloadItems.Count();

                if (!Directory.Exists(txtExportDir.Text))
                {
                    Directory.CreateDirectory(txtExportDir.Text);
                }

                foreach (DownloadItem downloadItem in _listDownloadItems)
                {
                    // A rooted CloudPath or Name makes Path.Combine drop the export folder, and
                    // ".." can climb out of it. The checks below reject both cases.
                    string cloudPath = Path.Combine(txtExportDir.Text, downloadItem.CloudPath);
                    string fileName = Path.Combine(cloudPath, downloadItem.Name);
                    bool downloaded = false;
                    // The separator is appended so that an empty CloudPath, which resolves to the
                    // export folder itself, still passes IsInsideFolder.
                    if (IsInsideFolder(cloudPath + Path.DirectorySeparatorChar, txtExportDir.Text) && IsInsideFolder(fileName, txtExportDir.Text))
                    {
                        if (!Directory.Exists(cloudPath))
                        {
                            Directory.CreateDirectory(cloudPath);
                        }

                        // The unique name is taken just before the download, so files already in
                        // the folder are not reused by name.
                        downloaded = _foxApi.v2.Document.Download(new Guid(downloadItem.Id), getUniqueFileName(fileName), -1);
                    }
                    else
                    {
                        log.Error(string.Format("Document '{0}' resolves outside of the download directory '{1}'", fileName, txtExportDir.Text));
                    }

                    // A rejected item also reaches here, because downloaded stays false, and every
                    // failure shows its own error dialog.
                    if (!downloaded)
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                                    DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg001"),
                                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                    DALSAVELMsgDlg.DALSAVELButtons.OK,
                                    DALSAVELMsgDlg.DALSAVELIcon.Error,
                                    true,
                                    true,
                                    false);
                        result = false;
                    }

                    // The guard keeps Value from exceeding Maximum, which would make the
                    // ProgressBar throw.
                    if (pBarExport.Maximum > pBarExport.Value)
                    {
                        pBarExport.Value++;
                        pBarExport.Refresh();
                    }
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                result = false;
                Cursor = Cursors.Default;
            }

            // The closing prompt only appears if the folder exists; answering Yes opens it in the
            // shell.
            if (Directory.Exists(txtExportDir.Text))
            {
                DialogResult openDownloadPath;
                if (result)
                {
                    openDownloadPath = DALSAVELMsgDlg.ShowDALSAVELDlg(
                                    DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg002"),
                                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                    DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                    DALSAVELMsgDlg.DALSAVELIcon.Information,
                                    true,
                                    true,
                                    false);
                }
                else
                {
                    openDownloadPath = DALSAVELMsgDlg.ShowDALSAVELDlg(
                                DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg003"),
                                TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                DALSAVELMsgDlg.DALSAVELIcon.Information,
                                true,
                                true,
                                false);
                }

                if (openDownloadPath == DialogResult.Yes)
                {
                    TALMEVEL.Helper.ShellOpen.Start(txtExportDir.Text);
                }
            }
            pBarExport.Visible = false;
            Close();
        }

        /// <summary>
        /// The browser starts at the current path; cancelling keeps it. An existing folder can be
        /// chosen, and getUniqueFileName then avoids overwriting its files.
        /// </summary>
        private void btnFolderSelection_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdbGetDir = new FolderBrowserDialog();
            fdbGetDir.Description = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentDownloadFDBDescription");
            fdbGetDir.RootFolder = Environment.SpecialFolder.MyComputer;
            fdbGetDir.SelectedPath = txtExportDir.Text;
            fdbGetDir.ShowNewFolderButton = true;

            if (fdbGetDir.ShowDialog() == DialogResult.OK)
            {
                txtExportDir.Text = fdbGetDir.SelectedPath;
            }
        }

        private void FrmDocumentDownload_MouseDown(object sender, MouseEventArgs e)
        {
            // The offset is relative to the sender. The header label sits at the form's origin,
            // and the borderless form has no frame, so both senders give the same offset.
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmDocumentDownload_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the form.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Control.MousePosition is in screen coordinates; adding the stored negative offset
            // keeps the grab point under the cursor.
            Point mousePos = Control.MousePosition;
            mousePos.Offset(mousePosition.X, mousePosition.Y);
            this.Location = mousePos;
        }
    }
}
