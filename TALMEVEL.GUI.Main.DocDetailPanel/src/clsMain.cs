/*
 * Builds a WinForms panel that summarizes up to three of the most recently changed documents,
 * showing each one as an icon, its name and its change time in local time. The document list comes
 * from the unit of work held by the injected worker-global object. The outer panel's height is
 * added up by hand as child panels are docked to its bottom edge. If an error occurs during
 * layout, it is logged and whatever has been built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using log4net;

using System.Drawing;
using System.Windows.Forms;


using TALMEVEL.SQL;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.Worker.Global;

namespace TALMEVEL.GUI.Main.DocDetailPanel
{
    public class clsMain : IclsMain
    {

        #region private fields

        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplies the SQL unit of work whose Documents repository feeds the panel; it is set once
        /// by the constructor.
        /// </summary>
        private TALMEVEL.Worker.Global.IclsMain _foxWorkerGlobal;

        #endregion

        #region constructors, destructors
        public clsMain(TALMEVEL.Worker.Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;
        }

        ~clsMain()
        {
        }
        #endregion


        /// <summary>
        /// Each call queries the documents again and returns a new panel instance.
        /// </summary>
        public Panel GetDocDetailPanel()
        {
            return getDocumentDetailPanel();
        }


        private Panel getDocumentDetailPanel()
        {
            // The list is sorted newest first, so index 0 holds the most recently changed
            // document. This query runs outside the try block, so its exceptions reach the caller
            // rather than the log.
            List<Document> lstDoc = _foxWorkerGlobal.SqlUoW.Documents.GetAll().OrderByDescending(t => t.LastChanged).ToList();

            log.Info("DocumentDetailPanel erzeugen.");
            Panel pnlDocDetailPanel = new System.Windows.Forms.Panel { };
            pnlDocDetailPanel.Height = 0;
            pnlDocDetailPanel.AutoSize = true;
            pnlDocDetailPanel.BackColor = Color.White;
            pnlDocDetailPanel.Dock = DockStyle.Fill;

            try
            {                
                // Caps the count at three; with two documents it becomes 2, and with none the loop
                // body never runs and only the final 10 pixels of padding are added.
                int intNumbOfDocs = 3;
                if (lstDoc.Count() < 3)
                {
                    intNumbOfDocs = lstDoc.Count();
                }                
                // Counts from 1 so that i can go straight into the control names; the list is read
                // at i - 1.
                for (int i = 1; i <= intNumbOfDocs; i++)
                {
                    Document doc = new Document();
                    doc = lstDoc[i - 1];
                    
                    Panel pnlDoc = new Panel
                    {
                        Parent = pnlDocDetailPanel,                        
                        Name = "detailPanel"+i.ToString(),
                        Height = 40,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        AutoSize = true,
                        Dock = DockStyle.Bottom
                    };

                   PictureBox picDoc = new PictureBox
                    {
                        Parent = pnlDoc,
                        Name = "docPicBox" + i.ToString(),
                        Top = 4,
                        Left = 4,
                        Height = 32,
                        Width = 32,
                        SizeMode = PictureBoxSizeMode.CenterImage,
                        Image = global::TALMEVEL.GUI.Main.DocDetailPanel.Properties.Resources.uEA45_page_16x16
                    };

                    Label lblDocName = new Label
                    {
                        Parent = pnlDoc,
                        Name = "docName" + i.ToString(),
                        Top = 4,
                        Left = picDoc.Left + picDoc.Width + 4,
                        Height = 13,
                        Text = doc.Name,
                        ForeColor = Color.FromName("ControlDarkDark"),
                        AutoSize=true
                    };

                    Label lblVersion = new Label
                    {
                        Parent = pnlDoc,
                        Name = "docName" + i.ToString(),
                        Top = lblDocName.Top + lblDocName.Height,
                        Left = lblDocName.Left,
                        Height = lblDocName.Height,
                        AutoSize=true,
                        Text = doc.LastChanged.ToLocalTime().ToString(),
                        ForeColor = lblDocName.ForeColor
                    };

                    // Only documents before the last one get the extra 5 pixels and a 1-pixel
                    // separator, so no line is drawn below the final entry.
                    if (i < intNumbOfDocs)
                    {
                        // workaround!
                        pnlDoc.AutoSize = false;
                        pnlDoc.Height = pnlDoc.Height + 5;

                        Panel pnlDocLine = new Panel
                        {
                            Parent = pnlDocDetailPanel,
                            Height = 1,
                            BackColor = SystemColors.AppWorkspace,
                            AutoSizeMode = AutoSizeMode.GrowAndShrink,
                            Dock = DockStyle.Bottom
                        };
                        pnlDocDetailPanel.Height += pnlDocLine.Height;

                    }

                    Panel pnlEmptyspace = new Panel
                    {
                        Parent = pnlDocDetailPanel,                        
                        Height = 4,
                        BackColor = Color.White,
                        Dock = DockStyle.Bottom
                    };
                    // For each entry the outer height grows by 4 for the spacer plus the document
                    // panel's height, and by 1 more when a separator was added; with three
                    // documents, for example, the separators add 2 in total.
                    pnlDocDetailPanel.Height += pnlEmptyspace.Height;
                    pnlDocDetailPanel.Height += pnlDoc.Height;
                }

                // Fixed padding added once after all entries.
                pnlDocDetailPanel.Height += 10;
                                
                log.Debug("DocumentDetailPanel erfolgreich erzeugt!");
                
            }
            catch (Exception ex)
            {
                // Only the message is logged; the partly filled panel is still returned below.
                log.Error(ex.Message);
                
            }
            return pnlDocDetailPanel;
        }
    }
}
