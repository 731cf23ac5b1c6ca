/*
 * Shows a small borderless window that passes files dropped on its drop panel to the upload
 * wizard, and has a search box that opens the document search. The constructor loads the SmartZone
 * configuration section; Load applies its opacity, placement, always-on-top and taskbar settings.
 * The same section receives the window's position when the save-position menu item is clicked or
 * the form closes. The form has no title bar, so the form and several header and search controls
 * share mouse handlers that let the user drag it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALMEVEL.Localization;
using TALMEVEL.GUI.Upload.Wizard;
using TALMEVEL.GUI.AppConfig;
using TALMEVEL.GUI.DocSearch;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Worker.Main;
using TALMEVEL.XMLConfig;

namespace TALMEVEL.GUI.Upload.DropZone
{
    public partial class FrmDropZone : Form
    {
        #region Variablen

        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Negated click offset captured on mouse-down; added to the screen cursor position while
        /// dragging to give the new form location.
        /// </summary>
        private Point mousePosition;
        /// <summary>
        /// Section read for placement settings and written back by the save-position handler.
        /// </summary>
        private Section _secSmartZone;
        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        #endregion

        public FrmDropZone(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            InitializeComponent();
            // Template colours are applied after InitializeComponent so they replace the colours
            // the designer set.
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;
            panelDropZone.BackgroundImage = TalmevelTemplates.CurrentTemplate.ImageDropzoneDisable;
            _foxWorkerMain = foxWorkerMain;

            // The configuration is loaded before its section is looked up with the class name as
            // key.
            SmartZone.Instance.Load();
            _secSmartZone = SmartZone.Instance.ConfSectionDic[nameof(SmartZone)];
        }

        private void FrmDropZone_Load(object sender, EventArgs e)
        {
            // Sets the localized texts; the header label copies the form caption.
            this.LoadLanguage();

            int opacity;
            // A missing or non-numeric Opacity value falls back to 100, which is fully opaque; for
            // example "80" gives Opacity 0.8.
            if (!Int32.TryParse(_secSmartZone.GetSettingValue("Opacity", "100"), out opacity))
            {
                opacity = 100;
            }

            this.Opacity = ((double)opacity / 100);

            int top;
            if (!Int32.TryParse(_secSmartZone.GetSettingValue("Top", "20"), out top))
            {
                top = 20;
            }

            // Keeps the window's bottom edge on the primary screen: with Top 900, height 150 and
            // screen height 1000, 1050 exceeds 1000, so Top becomes 850.
            if (top + this.Height <= Screen.PrimaryScreen.Bounds.Height)
            {
                this.Top = top;
            }
            else
            {
                this.Top = Screen.PrimaryScreen.Bounds.Height - this.Height;
            }

            int left;
            if (!Int32.TryParse(_secSmartZone.GetSettingValue("Left", "20"), out left))
            {
                left = 100;
            }

            // Same clamp horizontally, against the primary screen width.
            if (left + this.Width <= Screen.PrimaryScreen.Bounds.Width)
            {
                this.Left = left;
            }
            else
            {
                this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width;
            }

            // Both flags compare with "true" in any letter case; any other text turns them off.
            this.TopMost = (_secSmartZone.GetSettingValue("ShowAllwaysOnTop", "true").ToLower() == "true");
            this.ShowInTaskbar = (_secSmartZone.GetSettingValue("ShowInTaskbar", "false").ToLower() == "true");
        }

        private void FrmDropZone_Shown(object sender, EventArgs e)
        {
            this.txtDocSearch.Focus();
        }

        /// <summary>
        /// Outlook items arrive as a FileGroupDescriptor rather than file paths and are accepted
        /// with every effect, while ordinary file drops are accepted as a copy; for other data the
        /// effect stays None, so no drop is offered.
        /// </summary>
        private void panelDropZone_DragEnter(object sender, DragEventArgs e)
        {
            //Outlook-Drag
            if (e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                e.Effect = DragDropEffects.All;
            }
            //Normaler-Drag
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Collects paths from an ordinary file drop, or first writes Outlook items to files, then
        /// opens the upload wizard with the paths that exist on disk.
        /// </summary>
        private void panelDropZone_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                List<string> files = new List<string>();

                //Normaler-Drop
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
                {
                    // FileDrop data is an array of full paths, used as they are.
                    files.AddRange((string[])e.Data.GetData(DataFormats.FileDrop));
                }
                //Outlook-Drop
                else if (e.Data.GetDataPresent("FileGroupDescriptor"))
                {
                    // Outlook supplies names and contents separately; the two arrays are paired by
                    // index, so the i-th stream is written under the i-th name.
                    var dataObject = new OutlookDataObject(e.Data);
                    var filenames = (string[])dataObject.GetData("FileGroupDescriptor");
                    var fileStreams = (MemoryStream[])dataObject.GetData("FileContents");

                    for (var i = 0; i <= filenames.Length - 1; i++)
                    {
                        // Only the file name part is kept and placed in the download folder; the
                        // name returned by GetUniqueFileName is the one written and collected.
                        var filename = Path.Combine(_foxWorkerMain.FoxWorkerGlobal.DownloadFolder, Path.GetFileName(filenames[i]));
                        filename = _foxWorkerMain.FoxWorkerGlobal.GetUniqueFileName(filename);
                        var fileStream = fileStreams[i];
                        var fs = File.Create(filename);
                        fileStream.WriteTo(fs);
                        fs.Close();
                        files.Add(filename);
                    }
                }

                // Effect and cursor are reset here, so the wait cursor ends before the wizard is
                // shown.
                e.Effect = DragDropEffects.None;
                this.Cursor = System.Windows.Forms.Cursors.Default;

                // Paths not found on disk are left out; if none remain, no wizard opens.
                if ( files.Select(xx => xx).Where(File.Exists).Any())
                {
                    TALMEVEL.GUI.Upload.Wizard.IclsMain clsMain = new TALMEVEL.GUI.Upload.Wizard.clsMain(_foxWorkerMain);
                    clsMain.ShowUploadWizard(files.Select(xx => xx).Where(File.Exists).ToList(), false, false);
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged, and the cursor is reset here because the reset above may
                // have been skipped.
                log.Error(exception.Message);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void FrmDropZone_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negative of the click point within the control that raised the event,
            // e.g. a click at (10, 5) stores (-10, -5).
            this.mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmDropZone_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only while the left button is held: a cursor at screen (300, 200) plus (-10,
            // -5) puts the form at (290, 195).
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(this.mousePosition.X, this.mousePosition.Y);
                Location = mousePos;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tSMISavePosition_Click(object sender, EventArgs e)
        {
            // Position is written only when the SavePosition setting is "true" in any letter case,
            // which is also its default.
            if (_secSmartZone.GetSettingValue("SavePosition", "true").ToLower() == "true")
            {
                _secSmartZone.SetSettingValue("Top", this.Top.ToString());
                _secSmartZone.SetSettingValue("Left", this.Left.ToString());
                // The updated section is added back to the configuration before it is saved.
                SmartZone.Instance.AddSection(_secSmartZone, true);
                SmartZone.Instance.Save(true);
            }
        }

        private void tSMISettings_Click(object sender, EventArgs e)
        {
            TALMEVEL.GUI.AppConfig.IclsMain clsMain = new TALMEVEL.GUI.AppConfig.clsMain(_foxWorkerMain);
            clsMain.ShowDialogFrmAppConfig(2);
        }

        private void FrmDropZone_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reuses the save-position handler, so closing the form stores its position under the
            // same SavePosition rule.
            this.tSMISavePosition.PerformClick();
        }

        private void txtDocSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts the search; other keys go into the box as usual.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                try
                {
                    string searchString = this.txtDocSearch.Text.Trim();
                    // Blank input, after trimming, opens nothing; once a search is opened the box
                    // is cleared for the next query.
                    if (!string.IsNullOrEmpty(searchString))
                    {
                        TALMEVEL.GUI.DocSearch.IclsMain clsMain = new TALMEVEL.GUI.DocSearch.clsMain(_foxWorkerMain);
                        clsMain.ShowDocSearch(true, searchString);
                        this.txtDocSearch.Text = string.Empty;
                    }
                }
                catch (Exception exception)
                {
                    log.Error(exception.Message);
                }
            }
        }
    }
}
