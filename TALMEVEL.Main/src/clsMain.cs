/*
 * Runs the tray side of the sync program. The default constructor shows a splash and creates the
 * tray icon, API, systray and worker objects. If start is not cancelled and the database is valid,
 * it also builds two context menus, the drop zone and the TCP server, and subscribes to
 * config-replacement events. DoStart then shows the icon, rewrites folder and document paths in
 * portable mode, creates the main GUI and starts sync. Menu handlers that open dialogs needing
 * sync off call doWaitForSyncStop before and doRestartSync after. Closing sets CancelSync, stops
 * sync, closes the main form, disposes and exits.
 */
using TALMEVEL.CAPI;
using TALMEVEL.GUI.AppConfig;
using TALMEVEL.GUI.ContactManager;
using TALMEVEL.GUI.DocSearch;
using TALMEVEL.GUI.DocTypeManager;
using TALMEVEL.GUI.DocumentManager;
using TALMEVEL.GUI.Info;
using TALMEVEL.GUI.JobLists;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Recycle;
using TALMEVEL.GUI.Upload.DropZone;
using TALMEVEL.GUI.Upload.Wizard;
using TALMEVEL.GUI.UserInfo;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.TcpServer;
using TALMEVEL.Worker.Global;
using TALMEVEL.Worker.Main;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Templates = TALMEVEL.GUI.Partners.Templates;
using Sync = TALMEVEL.Worker.Main.Sync;

namespace TALMEVEL.Main
{
    /// <summary>
    /// Holds every long-lived object of the tray program and releases them in Dispose. Most
    /// handlers read _foxWorkerMain on each call, so they work against whatever worker the
    /// FoxWorkerMain setter last stored.
    /// </summary>
    public class clsMain : IclsMain, IDisposable
    {
        /// <summary>
        /// The logger is looked up by the declaring type found through reflection, so every entry
        /// from this class carries its full type name.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Becomes true only as the last step of the default constructor. It stays false when the
        /// systray cancels start, when the database is invalid, and always in the file-list
        /// constructor.
        /// </summary>
        private bool _isCorrectlyInitialized = false;
        private bool _disposed = false;
        /// <summary>
        /// Set from the constructor argument or from the "Portable" app setting. It decides whether
        /// doStart calls refreshPortableDB and is passed on to the API and worker objects.
        /// </summary>
        private bool _portable = false;
        /// <summary>
        /// Shown first in both constructors. The default constructor leaves it open until doStart
        /// has created the main GUI; the file-list constructor closes it before the upload wizard
        /// appears.
        /// </summary>
        private GUI.Splash.IclsMain _foxSplash;
        private CAPI.IclsMain _foxApi;
        private GUI.Systray.IclsMain _foxSystray;
        private Worker.Main.IclsMain _foxWorkerMain;
        private GUI.Main.IclsMain _foxGuiMain;
        private GUI.Upload.DropZone.IclsMain _foxGuiDropZone;
        /// <summary>
        /// Filled by a single left click on the tray icon; closeClick closes it only if such a
        /// click has happened.
        /// </summary>
        private GUI.Main.FrmMain _frmGuiMain;
        /// <summary>
        /// Created only by makeTrayIcon, which only the default constructor calls. In the file-list
        /// constructor it stays null.
        /// </summary>
        private NotifyIcon _trayIcon;
        /// <summary>
        /// Main tray menu from createFoxContextMenu. Its items are found again by their Name
        /// strings in contextMenu_Opening, so a renamed item must be renamed in both places.
        /// </summary>
        private ContextMenuStrip _conMenStrip;
        /// <summary>
        /// Second, smaller menu with only start, stop and cancel, handed to the main GUI object in
        /// doStart.
        /// </summary>
        private ContextMenuStrip _conMenStripSync;
        private GUI.JobLists.IclsMain _clsJobLists;
        private FrmJobLists _frmJobLists;
        private GUI.UserInfo.IclsMain _clsUserInfo;
        private GUI.AppConfig.IclsMain _clsAppConfig;
        private FrmConfig _frmAppConf;
        /// <summary>
        /// Replaced by a fresh instance on each recycle-bin click.
        /// </summary>
        private GUI.Recycle.IclsMain _clsRecycle;
        /// <summary>
        /// Null while the TCP server is disabled or the program runs in a terminal session.
        /// setTcpServerStatus creates or disposes it, and Dispose releases it at shutdown.
        /// </summary>
        private Server _tcpServer;

        #region --- Close ---
        /// <summary>
        /// Close asks once. On Yes it sets CancelSync, stops sync without a second question, closes
        /// the main form if one was opened, disposes this object and exits. Each error is only
        /// logged, so a failure leaves the program running.
        /// </summary>
        private void closeClick(object sender, EventArgs e)
        {
            try
            {
                // The last two flags are passed the same way to every dialog call in this class.
                DialogResult dr = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELMainCloseClickMsg001"),
                                           $"{Templates.TalmevelTemplates.CurrentTemplate.AppTitle} sync",
                                           DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                           DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);

                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        log.Debug("Benutzer will TALMEVEL.sync beenden --> CancelSync = true");
                        // CancelSync is set before the stop request, unlike stopSyncClick, which
                        // only calls StopSync.
                        this._foxWorkerMain.FoxWorkerGlobal.CancelSync = true;

                        // Passing false skips the question, so on the Yes path this returns true
                        // unless an exception is caught inside it. With OnlyManualSync it returns
                        // true without stopping anything.
                        if (doWaitForSyncStop(false))
                        {
                            if (_frmGuiMain != null)
                            {
                                // The wait cursor covers the 1005 ms pause between clearing the
                                // form's _doWork flag and closing the form.
                                Application.UseWaitCursor = true;
                                this._frmGuiMain._doWork = false;
                                Thread.Sleep(1005);
                                _frmGuiMain.Close();
                                Application.UseWaitCursor = false;
                            }

                            // Dispose runs before Application.Exit, so the tray icon is hidden and
                            // the token deleted while the message loop still exists.
                            Dispose();
                            Application.Exit();
                            // Host: Mono's Exit ends only the innermost message loop, an open window's, and the
                            // tray's loop in Program.Main would run on; the program ends here as Main ends it.
                            if (Environment.OSVersion.Platform == PlatformID.Unix)
                            {
                                Logger.Logger.StopLogger();
                                Environment.Exit(0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("Exception occurred", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        #endregion

        #region --- Context Menu ---
        /// <summary>
        /// Builds the main tray menu once. Items get only names and images here; their texts are
        /// filled on every Opening, so a language change shows the next time the menu opens. Plugin
        /// items appear only for DLLs found next to the executable at the moment this runs.
        /// </summary>
        private ContextMenuStrip createFoxContextMenu()
        {
            ContextMenuStrip conMenStrip = new ContextMenuStrip();
            // The handler is attached before any item is added, so it fires for this menu alone
            // and looks items up by the names set below.
            conMenStrip.Opening += contextMenu_Opening;

            try
            {
                //Statistik
                ToolStripMenuItem conMenMainTStatistics = new ToolStripMenuItem
                {
                    Name = "tSMIStorageInfo",
                    Enabled = false,
                    Image = Properties.Resources.uEA56_server_16x16
                };
                // Disabled, so it only shows text: on each opening that text is the worker's total
                // storage use.
                conMenStrip.Items.Add(conMenMainTStatistics);

                //Platzhalter
                conMenStrip.Items.Add(new ToolStripSeparator());

                ToolStripMenuItem conMenMainTUserInfo = new ToolStripMenuItem
                {
                    Name = "tSMIUserInfo",
                    Image = Properties.Resources.uEA04_avatar_16x16
                };
                conMenMainTUserInfo.Click += userInfoClick;
                conMenStrip.Items.Add(conMenMainTUserInfo);

                ToolStripMenuItem conMenMainTAppConfig = new ToolStripMenuItem
                {
                    Name = "tSMIAppConfig",
                    Image = Properties.Resources.uEA57_settings_16x16
                };
                conMenMainTAppConfig.Click += appConfigClick;
                conMenStrip.Items.Add(conMenMainTAppConfig);

                //Platzhalter
                conMenStrip.Items.Add(new ToolStripSeparator());

                ToolStripMenuItem conMenMainTSync = new ToolStripMenuItem
                {
                    Name = "tSMISync",
                    Image = Properties.Resources.uEA61_sync_16x16
                };
                // No Click handler: this parent only opens the submenu of start, stop and cancel.
                conMenStrip.Items.Add(conMenMainTSync);

                ToolStripMenuItem conMenMainTSyncStart = new ToolStripMenuItem
                {
                    Name = "tSMISyncStart",
                    Image = Properties.Resources.uEA61_sync_16x16
                };
                // The same three handlers are also used by the second sync menu in
                // createFoxContextMenuSync.
                conMenMainTSyncStart.Click += startSyncClick;
                (conMenStrip.Items["tSMISync"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTSyncStart);

                ToolStripMenuItem conMenMainTSyncStop = new ToolStripMenuItem
                {
                    Name = "tSMISyncStop",
                    Image = Properties.Resources.uEA0D_close_16x16
                };
                conMenMainTSyncStop.Click += stopSyncClick;
                (conMenStrip.Items["tSMISync"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTSyncStop);

                ToolStripMenuItem conMenMainTSyncCancel = new ToolStripMenuItem
                {
                    Name = "tSMISyncCancel",
                    Image = Properties.Resources.uEA0A_cancel_16x16
                };
                conMenMainTSyncCancel.Click += cancelSyncClick;
                (conMenStrip.Items["tSMISync"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTSyncCancel);

                //Platzhalter
                conMenStrip.Items.Add(new ToolStripSeparator());

                ToolStripMenuItem conMenMainTJobList = new ToolStripMenuItem
                {
                    Name = "tSMIJobList",
                    Image = Properties.Resources.uEA38_mapping_16x16
                };
                conMenMainTJobList.Click += jobManagementClick;
                conMenStrip.Items.Add(conMenMainTJobList);

                ToolStripMenuItem conMenMainTRecyler = new ToolStripMenuItem
                {
                    Name = "tSMIRecyler",
                    Image = Properties.Resources.uEA14_delete_16x16
                };
                conMenMainTRecyler.Click += recylerClick;
                conMenStrip.Items.Add(conMenMainTRecyler);

                //Platzhalter
                conMenStrip.Items.Add(new ToolStripSeparator());

                ToolStripMenuItem conMenMainTLocalFolder = new ToolStripMenuItem
                {
                    Name = "tSMILocalFolder",
                    Image = Properties.Resources.uEA07_browse_16x16
                };
                conMenMainTLocalFolder.Click += OpenLocalFolder;
                conMenStrip.Items.Add(conMenMainTLocalFolder);

                //Platzhalter
                conMenStrip.Items.Add(new ToolStripSeparator());
                // Each check looks for a plugin DLL in Application.StartupPath. A missing file
                // hides the matching item, and it stays hidden until the menu is built again.
                bool dropZonePath = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "TALMEVEL.GUI.Upload.DropZone.dll"));
                bool docSearchPath = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "TALMEVEL.GUI.DocSearch.dll"));
                bool docTypePath = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "TALMEVEL.GUI.DocTypeManager.dll"));
                bool contactPath = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "TALMEVEL.GUI.ContactManager.dll"));
                bool documentPath = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "TALMEVEL.GUI.DocumentManager.dll"));
                // The Plugins parent exists only if at least one of these five DLLs exists. The
                // upload wizard DLL is checked only inside this block. If none of the five is
                // present, no upload item appears even when the wizard DLL exists.
                if (dropZonePath | docSearchPath | docTypePath | contactPath | documentPath)
                {
                    ToolStripMenuItem conMenMainTPlugins = new ToolStripMenuItem
                    {
                        Name = "tSMIPlugins",
                        Image = Properties.Resources.uEA39_menue_16x16
                    };
                    conMenStrip.Items.Add(conMenMainTPlugins);

                    if (dropZonePath)
                    {
                        ToolStripMenuItem conMenMainTDropZone = new ToolStripMenuItem
                        {
                            Name = "tSMIDropZone",
                            Image = Properties.Resources.uEA75_zone_16x16
                        };
                        conMenMainTDropZone.Click += dropZoneClick;
                        (conMenStrip.Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTDropZone);
                    }

                    // Example: with only the Upload.Wizard and DocSearch DLLs present, Plugins
                    // shows Upload then Search. With only Upload.Wizard present, there is no
                    // Plugins entry at all.
                    bool uploadPath = System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "TALMEVEL.GUI.Upload.Wizard.dll"));

                    if (uploadPath)
                    {
                        ToolStripMenuItem conMenMainTDocumentUpload = new ToolStripMenuItem
                        {
                            Name = "tSMIDocumentUpload",
                            Image = Properties.Resources.uEA31_import_16x16
                        };
                        conMenMainTDocumentUpload.Click += showDocumentUpload;
                        (conMenStrip.Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTDocumentUpload);
                    }

                    if (docSearchPath)
                    {
                        ToolStripMenuItem conMenMainTSearch = new ToolStripMenuItem
                        {
                            Name = "tSMISearch",
                            Image = Properties.Resources.uEA54_search_16x16
                        };
                        conMenMainTSearch.Click += searchClick;
                        (conMenStrip.Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTSearch);
                    }

                    if (contactPath)
                    {
                        ToolStripMenuItem conMenMainTContactManager = new ToolStripMenuItem
                        {
                            Name = "tSMIContactManager",
                            Image = Properties.Resources.uEA6A_usergroup_16x16
                        };
                        conMenMainTContactManager.Click += contactManagerClick;
                        (conMenStrip.Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTContactManager);
                    }

                    if (documentPath)
                    {
                        ToolStripMenuItem conMenMainTDocumentManager = new ToolStripMenuItem
                        {
                            Name = "tSMIDocumentManager",
                            Image = Properties.Resources.uEA19_dossier_16x16
                        };
                        conMenMainTDocumentManager.Click += documentManagerClick;
                        (conMenStrip.Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTDocumentManager);
                    }

                    // The item name "tSMIDocTypeManger" is looked up with the same spelling in
                    // contextMenu_Opening; both must stay identical.
                    if (docTypePath)
                    {
                        ToolStripMenuItem conMenMainTDocTypeManager = new ToolStripMenuItem
                        {
                            Name = "tSMIDocTypeManger",
                            Image = Properties.Resources.uEA18_doctypesmall_16x16
                        };
                        conMenMainTDocTypeManager.Click += docTypeManagerClick;
                        (conMenStrip.Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.Add(conMenMainTDocTypeManager);
                    }
                }

                //Platzhalter
                conMenStrip.Items.Add(new ToolStripSeparator());

                // Info, Help and Close are always added, whatever plugins exist.
                ToolStripMenuItem conMenMainTInfo = new ToolStripMenuItem
                {
                    Name = "tSMIInfo",
                    Image = Properties.Resources.uEA33_infocircle_16x16
                };
                conMenMainTInfo.Click += infoClick;
                conMenStrip.Items.Add(conMenMainTInfo);

                ToolStripMenuItem conMenMainTHelp = new ToolStripMenuItem
                {
                    Name = "tSMIHelp",
                    Image = Properties.Resources.uEA2C_help_16x16
                };
                conMenMainTHelp.Click += helpClick;
                conMenStrip.Items.Add(conMenMainTHelp);

                //Platzhalter
                conMenStrip.Items.Add(new ToolStripSeparator());

                ToolStripMenuItem conMenMainTClose = new ToolStripMenuItem
                {
                    Name = "tSMIClose",
                    Image = Properties.Resources.uEA0D_close_16x16
                };
                conMenMainTClose.Click += closeClick;
                conMenStrip.Items.Add(conMenMainTClose);

            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }

            // If building fails halfway, the error is logged and the partly filled menu is still
            // returned and used.
            return conMenStrip;
        }

        /// <summary>
        /// Runs each time the main menu opens. It rewrites all texts from the current language and
        /// enables items from login and sync state. One cast of sender is reused throughout, so
        /// this handler only fits menus built by createFoxContextMenu.
        /// </summary>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // A logged-in user is taken to mean a non-empty stored token. Without it, user
                // info and all three sync items are disabled, while settings stay enabled.
                bool showLoginItems = !string.IsNullOrEmpty(_foxWorkerMain.FoxApi.Auth.GetToken(false));

                ((ContextMenuStrip)sender).Items["tSMIStorageInfo"].Text = _foxWorkerMain.UserInfo.SpeicherGesamtGenutztInProzent;

                ((ContextMenuStrip)sender).Items["tSMIUserInfo"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIUserInfo");
                ((ContextMenuStrip)sender).Items["tSMIAppConfig"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIAppConfig");

                ((ContextMenuStrip)sender).Items["tSMISync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISync");
                (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStart"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISyncStart");
                (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStop"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISyncStop");
                (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncCancel"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISyncCancel");

                ((ContextMenuStrip)sender).Items["tSMIJobList"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIJobList");
                ((ContextMenuStrip)sender).Items["tSMIRecyler"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIRecyler");

                ((ContextMenuStrip)sender).Items["tSMILocalFolder"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMILocalFolder");

                ((ContextMenuStrip)sender).Items["tSMIInfo"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIInfo");

                // Plugin items exist only if their DLLs were found, so each one is checked with
                // ContainsKey before its text is set.
                if (((ContextMenuStrip)sender).Items.ContainsKey("tSMIPlugins"))
                {
                    ((ContextMenuStrip)sender).Items["tSMIPlugins"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTtSMIPlugins");
                    if ((((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.ContainsKey("tSMIDropZone"))
                    {
                        (((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems["tSMIDropZone"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIDropZone");
                    }
                    if ((((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.ContainsKey("tSMIDocumentUpload"))
                    {
                        (((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems["tSMIDocumentUpload"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIDocumentUpload");
                    }
                    if ((((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.ContainsKey("tSMIDocumentManager"))
                    {
                        (((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems["tSMIDocumentManager"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMItSMIDocumentManager");
                    }
                    if ((((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.ContainsKey("tSMIContactManager"))
                    {
                        (((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems["tSMIContactManager"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMItSMIContactManager");
                    }
                    if ((((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.ContainsKey("tSMIDocTypeManger"))
                    {
                        (((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems["tSMIDocTypeManger"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIDocTypeManager");
                    }
                    if ((((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems.ContainsKey("tSMISearch"))
                    {
                        (((ContextMenuStrip)sender).Items["tSMIPlugins"] as ToolStripMenuItem).DropDownItems["tSMISearch"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISearch");
                    }
                }

                ((ContextMenuStrip)sender).Items["tSMIHelp"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIHelp");
                ((ContextMenuStrip)sender).Items["tSMIClose"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMIClose");

                ((ContextMenuStrip)sender).Items["tSMIUserInfo"].Enabled = showLoginItems;
                ((ContextMenuStrip)sender).Items["tSMIAppConfig"].Enabled = true;
                (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStart"].Enabled = showLoginItems && _foxWorkerMain.FoxWorkerSync.SyncState != Sync.SyncStates.sync;
                (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStop"].Enabled = showLoginItems && _foxWorkerMain.FoxWorkerSync.SyncState != Sync.SyncStates.paused;
                (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncCancel"].Enabled = showLoginItems && _foxWorkerMain.FoxWorkerSync.SyncState != Sync.SyncStates.paused;

                // The Start item's text shows the current state: sync, unkown,
                // paused, or anything else.
                if (_foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.sync)
                {
                    (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStart"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync1");
                }
                else if (_foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.unkown)
                {
                    (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStart"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync2");
                }
                else if (_foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.paused)
                {
                    (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStart"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync3");
                }
                else
                {
                    (((ContextMenuStrip)sender).Items["tSMISync"] as ToolStripMenuItem).DropDownItems["tSMISyncStart"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync4");
                }
            }
            catch (Exception ex)
            {
                // An exception part way through leaves the later items with the text and Enabled
                // state of the previous opening.
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// A new contact manager object is built on each click from the current worker.
        /// </summary>
        private void contactManagerClick(object sender, EventArgs e)
        {
            try
            {
                GUI.ContactManager.IclsMain clsContactManager = new GUI.ContactManager.clsMain(_foxWorkerMain);
                clsContactManager.ShowContactManager();
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// Opens the document manager for all contacts at once, so the user does not pick them
        /// first.
        /// </summary>
        private void documentManagerClick(object sender, EventArgs e)
        {
            try
            {
                GUI.DocumentManager.IclsMain clsDocumentManager = new GUI.DocumentManager.clsMain(_foxWorkerMain);
                // An empty filter string is passed to fetch the whole contact list.
                CAPI.Types.FxListContactsResult contacts = _foxApi.Contact.ListContacts("");
                // Any status other than 200 ends the click silently, with no dialog and no log
                // entry.
                if (contacts.Status != 200)
                {
                    return;
                }

                // Contacts are ordered by UserName and only their SIDs are kept. Example: users
                // "b" (SID 2) and "a" (SID 1) become the list [1, 2].
                List<string> selectedContacts = contacts.Items.OrderBy(xx => xx.UserName).Select(xx => xx.SID).ToList();

                clsDocumentManager.ShowDocumentManager(selectedContacts, true);
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// Opens the upload wizard from the menu with an empty preset file list. The file-list
        /// constructor calls the same wizard but passes its files and true as the last flag.
        /// </summary>
        private void showDocumentUpload(object sender, EventArgs e)
        {
            try
            {
                List<string> selectedContacts = new List<string>();

                GUI.Upload.Wizard.IclsMain clsUpload = new GUI.Upload.Wizard.clsMain(_foxWorkerMain);
                clsUpload.ShowUploadWizard(selectedContacts, true, false);
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// Picks the help-center address by the prefix of the language id and hands it to
        /// ShellOpen.
        /// </summary>
        private void helpClick(object sender, EventArgs e)
        {
            try
            {
                string helpPath = null;
                // Only the prefix counts: "de-CH" gives the German page, "nl-BE" the Dutch one,
                // and any other id such as "fr-FR" falls back to English.
                if (DALSAVELLanguage.LangId.StartsWith("de"))
                {
                    helpPath = Templates.TalmevelTemplates.CurrentTemplate.HelpCenterDE;
                }
                else if (DALSAVELLanguage.LangId.StartsWith("nl"))
                {
                    helpPath = Templates.TalmevelTemplates.CurrentTemplate.HelpCenterNL;
                }
                else
                {
                    helpPath = Templates.TalmevelTemplates.CurrentTemplate.HelpCenterEN;
                }

                ShellOpen.Start(helpPath);
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// The job list needs sync stopped. If the user declines the stop question, nothing opens.
        /// </summary>
        private void jobManagementClick(object sender, EventArgs e)
        {
            try
            {
                if (doWaitForSyncStop(true))
                {
                    // The form comes from the job-list object built once in the constructor, and
                    // it is shown modally, so this handler waits until it closes.
                    _frmJobLists = _clsJobLists.GetForm();
                    _frmJobLists.ShowDialog();

                    // autoStart true restarts a paused sync without asking, because the user
                    // already agreed to stop it for this dialog.
                    doRestartSync(true);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// Settings open while sync keeps running. Afterwards the TCP server is set up again, since
        /// the Enabled setting may have changed. The restart question only appears if sync was
        /// paused.
        /// </summary>
        private void appConfigClick(object sender, EventArgs e)
        {
            try
            {
                // Modal: the TCP server status and the restart question follow only after the
                // settings form closes.
                _frmAppConf = _clsAppConfig.GetForm();
                _frmAppConf.ShowDialog();
                // Reloads the TCP server config and creates or disposes the server to match the
                // current Enabled value.
                SetTcpServerStatus();

                // Without autoStart the user is asked, and only if sync is currently paused.
                doRestartSync();
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        private void infoClick(object sender, EventArgs e)
        {
            try
            {
                GUI.Info.IclsMain infoMain = new GUI.Info.clsMain(_foxWorkerMain);
                infoMain.ShowAppInfo();
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        #endregion

        #region --- DoWaitForSyncStop, DoRestartSync ---
        /// <summary>
        /// Brings sync to a stopped state before an action that needs it, and returns whether the
        /// caller may go on. Paused returns true at once. Sync asks first when showMessage is true.
        /// Any other state is stopped without a question. False means the user said No or an
        /// exception was logged.
        /// </summary>
        private bool doWaitForSyncStop(bool showMessage)
        {
            // In manual-only sync mode nothing is stopped and the caller may go on at once.
            if (_foxWorkerMain.FoxWorkerSync.OnlyManualSync)
            {
                return true;
            }

            log.Info("doWaitForSyncStop()");

            try
            {
                // The three branches cover every state: paused, sync, and all others, which
                // includes unkown.
                if (_foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.paused)
                {
                    //Synchronisation wird bereits beendet
                    return true;
                }
                else if (_foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.sync)
                {
                    //Synchronisation wird gestartet und muss erst beendet werden bever es weiter geht

                    DialogResult dialogResult = DialogResult.None;
                    // With showMessage false, as from closeClick, the stop is taken as agreed and
                    // no dialog appears.
                    if (showMessage)
                    {
                        dialogResult = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELMainDoWaitForSyncStopMsg001Text"),
                                                             (Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? ""),
                                                             DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                                             DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
                    }
                    else
                    {
                        dialogResult = DialogResult.Yes;
                    }

                    if (dialogResult == DialogResult.Yes)
                    {
                        // The stop returns before this method does, and the caller opens its
                        // dialog right after.
                        _foxWorkerMain.FoxWorkerSync.StopSync(true, true);
                        return true;
                    }
                }
                else
                {
                    //Synchronisation wurde bereits beendet
                    _foxWorkerMain.FoxWorkerSync.StopSync(true, true);
                    return true;
                }

            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }

            // Reached only on a No answer in the sync branch or after a logged exception.
            return false;
        }

        /// <summary>
        /// Restarts only when the state is paused; in every other state nothing happens. With
        /// autoStart the question is skipped and the answer is taken as Yes.
        /// </summary>
        private void doRestartSync(bool autoStart = false)
        {
            try
            {
                // Manual-only mode never restarts sync automatically, which pairs with
                // doWaitForSyncStop not stopping it in that mode.
                if(this._foxWorkerMain.FoxWorkerSync.OnlyManualSync)
                {
                    return;                    
                }

                // Example: after recylerClick stopped a running sync, the state is paused here, so
                // StartSync(500) runs; if the state is unkown, nothing is started.
                if (this._foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.paused)
                {
                    //Synchronisation wurde beendet, soll neu gestartet?

                    DialogResult dialogResult = DialogResult.None;

                    if (!autoStart)
                    {
                        dialogResult = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELMainDoRestartSyncMsg001Text"),
                                                 (Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? ""),
                                                 DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                                 DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
                    }
                    else
                    {
                        dialogResult = DialogResult.Yes;
                    }

                    if (dialogResult == DialogResult.Yes)
                    {
                        // Same argument as a manual start from the menu, but the state is not
                        // first reset to unkown.
                        this._foxWorkerMain.FoxWorkerSync.StartSync(500);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        #endregion

        #region --- ContextMenuSync ---
        /// <summary>
        /// Cancel differs from stop only by setting CancelSync before StopSync, on the path where
        /// the user confirms.
        /// </summary>
        private void cancelSyncClick(object sender, EventArgs e)
        {
            try
            {
                // Only a running sync asks; in any other state StopSync runs at once with no
                // dialog and CancelSync stays untouched.
                if (_foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.sync)
                {
                    //Anwender Prüfen. Sicher?
                    DialogResult dlgResult = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELMainCancelSyncClickMsg001Text"),
                        Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);

                    if (dlgResult == DialogResult.Yes)
                    {
                        log.Debug("CancelSync = true setzen und Synchronisation stoppen!");
                        try
                        {
                            //Dateiübertragung soll abgebrochen werden
                            Cursor.Current = Cursors.WaitCursor;
                            // CancelSync is set before StopSync, the same order as in closeClick.
                            _foxWorkerMain.FoxWorkerGlobal.CancelSync = true;
                            // The wait cursor is only reset after this call returns, so the stop
                            // runs on the UI thread while the user waits.
                            _foxWorkerMain.FoxWorkerSync.StopSync(true, true);
                            Cursor.Current = Cursors.Default;

                            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELMainCancelSyncClickMsg002Text"),
                                Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true);
                        }
                        catch (Exception ex)
                        {
                            log.Error("Exception occurred", ex);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                else
                {
                    // Reached for paused, unkown and any other state; CancelSync is not set on
                    // this path.
                    _foxWorkerMain.FoxWorkerSync.StopSync(true, true);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// Builds the second, three-item sync menu. Its item names differ from the main menu's sync
        /// entries ("tSMIStartSync" against "tSMISyncStart"), so each Opening handler uses its own
        /// set of names.
        /// </summary>
        private ContextMenuStrip createFoxContextMenuSync()
        {
            // Returned even if building fails, so the main GUI always receives a menu object.
            ContextMenuStrip conMenStripSync = new ContextMenuStrip();

            try
            {
                ToolStripMenuItem conMenStripStartSync = new ToolStripMenuItem()
                {
                    Name = "tSMIStartSync",
                    Image = Properties.Resources.uEA61_sync_16x16
                };
                conMenStripStartSync.Click += startSyncClick;

                ToolStripMenuItem conMenStripStopSync = new ToolStripMenuItem
                {
                    Name = "tSMIStopSync",
                    Image = Properties.Resources.uEA0D_close_16x16
                };
                conMenStripStopSync.Click += stopSyncClick;

                ToolStripMenuItem conMenStripCancelSync = new ToolStripMenuItem
                {
                    Name = "tSMICancelSync",
                    Image = Properties.Resources.uEA0A_cancel_16x16
                };
                conMenStripCancelSync.Click += cancelSyncClick;

                // Order here is the order on screen: start, stop, cancel.
                conMenStripSync.Items.AddRange(new ToolStripItem[]{
                    conMenStripStartSync,
                    conMenStripStopSync,
                    conMenStripCancelSync});

                // Texts and enablement are set only on each opening, as in the main menu.
                conMenStripSync.Opening += contextMenuSyncOpening;
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }

            return conMenStripSync;
        }

        /// <summary>
        /// Unlike contextMenu_Opening, it does not check for a login token: the items depend only
        /// on sync state.
        /// </summary>
        private void contextMenuSyncOpening(object sender, CancelEventArgs e)
        {
            try
            {
                ((ContextMenuStrip)sender).Items["tSMIStartSync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISyncStart");
                ((ContextMenuStrip)sender).Items["tSMIStopSync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISyncStop");
                ((ContextMenuStrip)sender).Items["tSMICancelSync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainTSMISyncCancel");

                ((ContextMenuStrip)sender).Items["tSMIStartSync"].Enabled = _foxWorkerMain.FoxWorkerSync.SyncState != Sync.SyncStates.sync;
                ((ContextMenuStrip)sender).Items["tSMIStopSync"].Enabled = _foxWorkerMain.FoxWorkerSync.SyncState != Sync.SyncStates.paused;
                ((ContextMenuStrip)sender).Items["tSMICancelSync"].Enabled = _foxWorkerMain.FoxWorkerSync.SyncState != Sync.SyncStates.paused;

                // The start item's text names the current state, the same four-way choice as in
                // the main menu.
                if (this._foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.sync)
                {
                    ((ContextMenuStrip)sender).Items["tSMIStartSync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync1");
                }
                else if (this._foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.unkown)
                {
                    ((ContextMenuStrip)sender).Items["tSMIStartSync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync2");
                }
                else if (this._foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.paused)
                {
                    ((ContextMenuStrip)sender).Items["tSMIStartSync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync3");
                }
                else
                {
                    ((ContextMenuStrip)sender).Items["tSMIStartSync"].Text = DALSAVELLanguage.getString("DALSAVELMainConMenMainSync4");
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        #endregion

        #region --- ContextMenuPlugins ---
        /// <summary>
        /// The drop zone object is created once in the default constructor; this click shows it
        /// again with the same argument used at start-up.
        /// </summary>
        private void dropZoneClick(object sender, EventArgs e)
        {
            try
            {
                _foxGuiDropZone.ShowDropZone(true);
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// Opens the root folder recorded in the database in Windows Explorer. A database without a
        /// root folder makes First throw; the error is logged and nothing opens.
        /// </summary>
        private void OpenLocalFolder(object sender, EventArgs e)
        {
            try
            {
                string pathTalmevel = _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Folders.GetAll().Where(xx => xx.IsRoot).First().FullName;

                // A root folder recorded in the database but missing on disk is skipped silently.
                if (Directory.Exists(pathTalmevel))
                {
                    Process.Start("explorer.exe", pathTalmevel);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// A new doc type manager object is built on each click from the current worker.
        /// </summary>
        private void docTypeManagerClick(object sender, EventArgs e)
        {
            try
            {
                GUI.DocTypeManager.IclsMain clsDocTypManager = new GUI.DocTypeManager.clsMain(_foxWorkerMain);
                clsDocTypManager.ShowDocTypeManager();
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// Opens the document search with an empty search string.
        /// </summary>
        private void searchClick(object sender, EventArgs e)
        {
            try
            {
                GUI.DocSearch.IclsMain clsSearch = new GUI.DocSearch.clsMain(_foxWorkerMain);
                clsSearch.ShowDocSearch(true, "");
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        #endregion

        #region --- ContextMenueMain ---
        /// <summary>
        /// Stop asks only while a sync runs; in any other state StopSync runs without a dialog. It
        /// uses the same question text as doWaitForSyncStop.
        /// </summary>
        private void stopSyncClick(object sender, EventArgs e)
        {
            try
            {
                if (_foxWorkerMain.FoxWorkerSync.SyncState == Sync.SyncStates.sync)
                {
                    //Anwender Prüfen. Sicher?
                    DialogResult dialogResult = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELMainDoWaitForSyncStopMsg001Text"),
                                                                              (Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? ""),
                                                                              DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                                                              DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
                    if (dialogResult == DialogResult.Yes)
                    {
                        try
                        {
                            //Dateiübertragung soll abgebrochen werden
                            Cursor.Current = Cursors.WaitCursor;
                            // The wait cursor stays until StopSync returns; the confirmation
                            // dialog appears only after the stop has finished.
                            _foxWorkerMain.FoxWorkerSync.StopSync(true, true);
                            Cursor.Current = Cursors.Default;

                            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELMainStopSyncClickMsg002Text"),
                            Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true);
                        }
                        catch (Exception ex)
                        {
                            log.Error("Exception occurred", ex);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                else
                {
                    _foxWorkerMain.FoxWorkerSync.StopSync(true, true);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// The recycle bin, like the job list, opens only after sync has stopped. A new recycle
        /// object is created for each opening.
        /// </summary>
        private void recylerClick(object sender, EventArgs e)
        {
            try
            {
                if (doWaitForSyncStop(true))
                {
                    // Built from FoxWorkerGlobal, not from the worker object that other plugins
                    // receive.
                    _clsRecycle = new GUI.Recycle.clsMain(_foxWorkerMain.FoxWorkerGlobal);

                    _clsRecycle.ShowRecycle();

                    // Restarts without asking if the stop above left sync paused.
                    doRestartSync(true);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        /// <summary>
        /// Does nothing while a sync already runs; otherwise the state is set to unkown and sync is
        /// started.
        /// </summary>
        private void startSyncClick(object sender, EventArgs e)
        {
            try
            {
                if (_foxWorkerMain.FoxWorkerSync.SyncState != Sync.SyncStates.sync)
                {
                    // A manual start always sets unkown first. The restarts in
                    // doRestartSync and doStart call StartSync directly.
                    _foxWorkerMain.FoxWorkerSync.SyncState = Sync.SyncStates.unkown;
                    _foxWorkerMain.FoxWorkerSync.StartSync(500);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        private void userInfoClick(object sender, EventArgs e)
        {
            try
            {
                // The user-info object is created once in the constructor from the API object and
                // reused on each click.
                _clsUserInfo.ShowUserInfo();
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        #endregion 
        #region --- Cons & Dispose ---
        /// <summary>
        /// Used to upload a given file list without the tray. It shows the splash, creates the API,
        /// systray and worker objects, and opens the upload wizard for the files. makeTrayIcon is
        /// never called, so TrayIcon is null when handed to the systray. No menus, drop zone or TCP
        /// server are built, and IsCorrectlyInitialized stays false.
        /// </summary>
        public clsMain(List<string> sendFileList, bool portable)
        {
            _portable = portable;
            // The splash text is read from the language module before any API object exists.
            _foxSplash = new GUI.Splash.clsMain();
            _foxSplash.ShowSplash(DALSAVELLanguage.getString("DALSAVELFrmSplashInfoText001"));

            // The portable flag is taken from the argument here, not from the app setting as in
            // the default constructor.
            _foxApi = new CAPI.clsMain(portable);
            _foxSystray = new GUI.Systray.clsMain(FoxApi, TrayIcon);
            _foxWorkerMain = new Worker.Main.clsMain(FoxApi, FoxSystray, _portable);

            GUI.Upload.Wizard.IclsMain clsUpload = new GUI.Upload.Wizard.clsMain(_foxWorkerMain);
            // The splash is closed before the wizard opens, so it does not stay over the wizard.
            _foxSplash.CloseSplash();

            // The last flag is true here, while the menu entry in showDocumentUpload passes false.
            clsUpload.ShowUploadWizard(sendFileList, true, true);
        }

        /// <summary>
        /// Full tray start-up. The order matters: the tray icon must exist before the systray gets
        /// it through TrayIcon, and the worker needs the API and systray. Menus, drop zone, TCP
        /// server and config events come only after the cancel and database checks pass. The caller
        /// then runs DoStart.
        /// </summary>
        public clsMain()
        {
            // A missing setting becomes "", which counts as false; "True" or "TRUE" count as true
            // because of ToLower.
            _portable = (System.Configuration.ConfigurationManager.AppSettings["Portable"] ?? "").ToLower() == "true";
            _foxSplash = new GUI.Splash.clsMain();
            _foxSplash.ShowSplash(DALSAVELLanguage.getString("DALSAVELFrmSplashInfoText001"));

            // Created before the systray object, which receives it through the TrayIcon property;
            // its bool result is not checked.
            makeTrayIcon();

            _foxApi = new CAPI.clsMain(this._portable);
            _foxSystray = new GUI.Systray.clsMain(FoxApi, TrayIcon);
            _foxWorkerMain = new Worker.Main.clsMain(FoxApi, FoxSystray, this._portable);

            // Exit is requested but the constructor also returns at once, so
            // IsCorrectlyInitialized stays false and no menus are built.
            if (_foxSystray.CancelStart)
            {
                Application.Exit();
                return;
            }

            // With an invalid database the constructor stops here. No menus, drop zone or TCP
            // server exist, and the caller can see the failure through IsCorrectlyInitialized.
            if (FoxWorkerMain.FoxWorkerGlobal.SqlUoW.DBIsValid == false)
            {
                _isCorrectlyInitialized = false;
                return;
            }

            // These three objects are built once here and reused by their menu handlers on each
            // click.
            _clsJobLists = new GUI.JobLists.clsMain(_foxWorkerMain);
            _clsUserInfo = new GUI.UserInfo.clsMain(FoxApi);
            _clsAppConfig = new GUI.AppConfig.clsMain(_foxWorkerMain);
            // Both menus are built before being assigned; the main GUI receives them later in
            // doStart.
            _conMenStrip = createFoxContextMenu();
            _conMenStripSync = createFoxContextMenuSync();
            // Only the main menu is tied to the tray icon; the sync menu goes only to the main
            // GUI.
            _trayIcon.ContextMenuStrip = _conMenStrip;

            _foxGuiDropZone = new GUI.Upload.DropZone.clsMain(_foxWorkerMain);
            // The SmartZone config is loaded before its setting is read on the next line.
            TALMEVEL.XMLConfig.SmartZone.Instance.Load();
            // Missing setting defaults to "false"; any casing of "true" opens the drop zone at
            // start.
            if (TALMEVEL.XMLConfig.SmartZone.Instance.ConfSectionDic["SmartZone"].GetSettingValue("StartWithTalmevel", "false").ToLower() == "true")
            {
                _foxGuiDropZone.ShowDropZone(true);
            }

            // Reads the TCP server config and starts the server if it is enabled and not in a
            // terminal session.
            SetTcpServerStatus();

            // Set before the event subscriptions below, so it is true even if one of them throws.
            _isCorrectlyInitialized = true;

            // One balloon handler serves all three config singletons, so any of them replacing a
            // corrupt file shows the same tray warning.
            TALMEVEL.XMLConfig.Sync.Instance.CorrupConfigurationReplaced += ShowCorruptedConfigBallonMessage;
            TALMEVEL.XMLConfig.TCPServer.Instance.CorrupConfigurationReplaced += ShowCorruptedConfigBallonMessage;
            TALMEVEL.XMLConfig.Logging.Instance.CorrupConfigurationReplaced += ShowCorruptedConfigBallonMessage;
        }

        /// <summary>
        /// Cleanup runs through Dispose(true); GC.SuppressFinalize then keeps the runtime from
        /// finalizing this object.
        /// </summary>
        public void Dispose()
        {
            // Called by closeClick just before Application.Exit.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Cleanup runs only once. It hides the tray icon, deletes the stored auth token, disposes
        /// the worker and any TCP server, and disposes the shared templates.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A second call finds _disposed true and does nothing.
            if (!this._disposed)
            {
                // The cleanup list below runs only from Dispose(); with disposing false only the
                // flag is set.
                if (disposing)
                {
                    // Hidden here on the UI thread, so the Systray finalizer finds nothing to do.
                    this._foxSystray?.hideSystrayIcon();

                    // The stored auth token is deleted on each regular shutdown.
                    if(this._foxApi != null)
                    {
                        this._foxApi.Auth.DeleteToken();
                    }

                    if (_foxWorkerMain != null)
                    {
                        _foxWorkerMain.Dispose();
                    }

                    if (this._tcpServer != null)
                    {
                        this._tcpServer.Dispose();
                    }

                    // Static templates are released last, after all objects that read them here
                    // have been disposed.
                    Templates.TalmevelTemplates.Dispose();
                }
            }

            // Set whether or not disposing was true, so a later Dispose(true) after Dispose(false)
            // would skip the cleanup.
            _disposed = true;
        }
        #endregion

        #region --- Props ---
        /// <summary>
        /// Read by the caller after the default constructor to decide whether to go on with
        /// DoStart.
        /// </summary>
        public bool IsCorrectlyInitialized
        {
            get { return _isCorrectlyInitialized; }
        }

        public CAPI.IclsMain FoxApi
        {
            get { return _foxApi; }
        }

        public GUI.Systray.IclsMain FoxSystray
        {
            get { return _foxSystray; }
        }

        public Worker.Main.IclsMain FoxWorkerMain
        {
            get { return _foxWorkerMain; }
            // The only setter among these properties. Menu handlers read the field on each call,
            // so a new worker takes effect with the next click, while objects built in the
            // constructor keep the old worker.
            set { _foxWorkerMain = value; }
        }

        /// <summary>
        /// Null whenever the file-list constructor was used.
        /// </summary>
        public NotifyIcon TrayIcon
        {
            get { return _trayIcon; }
        }

        /// <summary>
        /// Not a stored value: each read runs the whole start sequence again, starting sync each
        /// time.
        /// </summary>
        public bool DoStart { get { return doStart(); } }

        /// <summary>
        /// Public entry into setTcpServerStatus, used by appConfigClick after the settings dialog
        /// and by the constructor.
        /// </summary>
        public bool SetTcpServerStatus()
        {
            return setTcpServerStatus();
        }
        #endregion

        #region --- Private ---
        /// <summary>
        /// Shows a two-second warning balloon; it uses _trayIcon, so it only fits the default
        /// constructor, which subscribes it.
        /// </summary>
        private void ShowCorruptedConfigBallonMessage(object sender, EventArgs e)
        {
            _trayIcon.ShowBalloonTip(2000,
                        $"{Templates.TalmevelTemplates.CurrentTemplate.AppTitle} sync",
                        DALSAVELLanguage.getString("FOXDOXXMLConfigTxtCorruptConfigReplaced"),
                        ToolTipIcon.Warning);
        }

        /// <summary>
        /// Matches the TCP server to the config: creates it when enabled and missing, disposes it
        /// when disabled and present. Repeated calls with an unchanged setting do nothing. Returns
        /// true when no exception occurred, including the terminal-session skip.
        /// </summary>
        private bool setTcpServerStatus()
        {
            log.Info("SetTcpServerStatus()");

            bool returnValue = false;            

            try
            {
                // The section is taken from the dictionary before Load runs on the next lines.
                TALMEVEL.XMLConfig.Section st = TALMEVEL.XMLConfig.TCPServer.Instance.ConfSectionDic["TCPServer"];

                // In a terminal session the server is neither created nor disposed, so an existing
                // one would be left as it is.
                if (!SystemInformation.TerminalServerSession)
                {
                    TALMEVEL.XMLConfig.TCPServer.Instance.Load();
                    // A missing Enabled value becomes "" and counts as disabled.
                    if (st.GetSettingValue("Enabled", "").ToLower() == "true")
                    {
                        //Soll Aktiv sein          
                        if (this._tcpServer == null)
                        {
                            //noch nicht geladen!
                            this._tcpServer = new TALMEVEL.TcpServer.Server(typeof(TALMEVEL.TcpServer.Worker), this.FoxWorkerMain);
                        }
                    }
                    else
                    {
                        //Soll NICHT Aktiv sein
                        if (this._tcpServer != null)
                        {
                            // Set to null after disposing, so a later enabled setting creates a
                            // new server.
                            this._tcpServer.Dispose();
                            this._tcpServer = null;
                        }
                    }
                }
                else
                {
                    log.Info("Syn is runing in a Terminal session. TCP Server will not be initialized!");
                }
                // Reached also in a terminal session, where no server was touched.
                returnValue = true;
            }
            catch (ThreadAbortException)
            {
                // Returns false without showing a dialog.
                log.Info("TcpServer stopped (ThreadAbortException).");
            }
            catch (Exception ex)
            {
                // Any other error is shown to the user in the exception dialog and false is
                // returned.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }

            log.Info($"doStart() --> Return: {returnValue}");
            return returnValue;
        }

        /// <summary>
        /// Second start phase after the constructor. It cleans the file structure, shows the tray
        /// icon, rewrites portable paths if needed, builds the main GUI with both menus, closes the
        /// splash, shows the welcome balloon and starts sync. It returns false if the icon cannot
        /// be shown or any step throws.
        /// </summary>
        private bool doStart()
        {
            log.Info("doStart()");

            try
            {
                //Prüfen ob Ordnerstruktur im alten Format vorhanden ist
                CheckAndUpdateFileStructure();

                // A false result ends start-up: the caller gets false and the main GUI is never
                // created.
                if (this._foxSystray.showSystrayIcon())
                {
                    //Syncronisations Icon ist schon geladen. Kann sein das noch kein Login vorhanden ist.
                    try
                    {
                        //Datenbank anpassen wenn portable vorhanden ist.
                        if (this._portable)
                        {
                            // Its bool result is ignored, so a failed path rewrite does not stop
                            // start-up.
                            refreshPortableDB();
                        }

                        // Until this line runs, _foxGuiMain is null and trayIcon_MouseClick only
                        // logs an exception.
                        _foxGuiMain = new GUI.Main.clsMain(_foxWorkerMain, _conMenStrip, _conMenStripSync);
                        // The splash is closed only after the main GUI exists.
                        _foxSplash.CloseSplash();

                        //Bloonbanner anzeigen
                        _trayIcon.ShowBalloonTip(5000,
                            $"{Templates.TalmevelTemplates.CurrentTemplate.AppTitle} sync",
                            (DALSAVELLanguage.getString("DALSAVELMainBalloonTip001Text") ?? ""),
                            System.Windows.Forms.ToolTipIcon.Info);

                        // Start-up passes 5000 where the menu handlers pass 500.
                        _foxWorkerMain.FoxWorkerSync.StartSync(5000);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Exception occurred", ex);
                        return false;
                    }
                }
                else
                {
                    log.Debug("Application beenden - Kein TrayIcon");
                    // No tray icon means no way to use the program, so the caller is told to end.
                    return false;
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
                // An exception from CheckAndUpdateFileStructure also lands here, so a failed
                // delete of the recycle folder stops start-up.
                return false;
            }
            log.Info("doStart() --> Return: true");
            return true;
        }

        /// <summary>
        /// Deletes ".talmevel.recycle" under the root folder on every start, including everything
        /// inside it.
        /// </summary>
        private void CheckAndUpdateFileStructure()
        {
            string recyclePath = Path.Combine(_foxWorkerMain.FoxWorkerGlobal.RootFolder, ".talmevel.recycle");
            if (Directory.Exists(recyclePath))
            {
                // Recursive delete: files and subfolders go with it, and a locked file makes this
                // throw into doStart's catch.
                Directory.Delete(recyclePath, true);
            }
        }

        /// <summary>
        /// In portable mode, points every stored folder and document at the "!Dokumente" folder
        /// beside the executable when the stored root lies elsewhere. Timestamps, and for documents
        /// the file id, are refreshed from disk where the item exists, and each item is written
        /// back. Returns false if anything throws.
        /// </summary>
        private bool refreshPortableDB()
        {
            log.Info("refreshPortableDB()");
            try
            {
                // FirstOrDefault gives null when there is no root folder; reading FullName then
                // throws, and the method returns false.
                string rootFolder = _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Folders.GetAll().Where(xx => xx.IsRoot).FirstOrDefault().FullName;
                // Example: a program started from E:\App gives E:\App\!Dokumente.
                string startUpPath = System.IO.Path.Combine(Application.StartupPath, "!Dokumente");

                log.Info($"refreshPortableDB: rootFoler = {rootFolder}, startUpPath = {startUpPath}");

                if (Helpers.HasValue(rootFolder) && Helpers.HasValue(startUpPath))
                {
                    // The comparison ignores case, so "E:\APP\!dokumente" and "E:\App\!Dokumente"
                    // count as equal and nothing is rewritten.
                    if (rootFolder.ToLower() != startUpPath.ToLower())
                    {
                        //Pfade im Portablemodus ändern
                        List<Folder> allFolders = _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Folders.GetAll().ToList();
                        log.Info($"refreshPortableDB: Folderlist - Folder Anzahl: {allFolders.Count().ToString()}");
                        foreach (Folder folder in allFolders)
                        {
                            // Built from the stored relative Path. Example: Path "Inbox" with
                            // start folder E:\App\!Dokumente gives E:\App\!Dokumente\Inbox.
                            // Path.Combine returns folder.Path itself if that is rooted.
                            folder.FullName = Path.Combine(startUpPath, folder.Path);

                            // Timestamps are kept from the database when the folder is not on
                            // disk; the new FullName is written either way.
                            if (Directory.Exists(folder.FullName))
                            {
                                DirectoryInfo dirInfo = new DirectoryInfo(folder.FullName);
                                folder.LocalCreated = dirInfo.CreationTimeUtc;
                                folder.LocalModified = dirInfo.LastWriteTimeUtc;
                            }

                            // LastChanged is set for every folder, present on disk or not.
                            folder.LastChanged = DateTime.UtcNow;
                            // Called for each folder in the list, whether or not its path changed.
                            _foxWorkerMain.FoxWorkerGlobal.DB.Fol.AddFolder(folder);                            
                        }

                        // One helper is shared by all documents to read file ids.
                        FileInfoHelper csPack = new FileInfoHelper();

                        List<Document> allDocuments = _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Documents.GetAll().ToList();

                        log.Info($"refreshPortableDB: DocumentList - Document Anzahl: {allDocuments.Count().ToString()}");
                        foreach (Document doc in allDocuments)
                        {
                            // Example: Path "Inbox" and Name "a.pdf" give
                            // E:\App\!Dokumente\Inbox\a.pdf.
                            doc.FullName = Path.Combine(System.IO.Path.Combine(startUpPath, doc.Path), doc.Name);

                            if (File.Exists(doc.FullName))
                            {
                                System.IO.FileInfo fi = new System.IO.FileInfo(doc.FullName);
                                // The file id is read only for files that exist; otherwise the
                                // stored id stays unchanged.
                                doc.FileId = csPack.GetFileID_KERNEL32(doc.FullName).ToString();
                                doc.LocalCreated = fi.CreationTimeUtc;
                                doc.LocalModified = fi.LastWriteTimeUtc;
                            }
  
                            // As with folders, every document gets a new LastChanged and is
                            // written back.
                            doc.LastChanged = DateTime.UtcNow;
                            _foxWorkerMain.FoxWorkerGlobal.DB.Doc.AddDocument(doc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
                return false;
            }

            log.Info("refreshPortableDB() --> Return: True");
            return true;
        }

        /// <summary>
        /// Only creates the NotifyIcon and attaches the click handlers; showing the icon is left to
        /// the systray's showSystrayIcon in doStart.
        /// </summary>
        private bool makeTrayIcon()
        {
            log.Info("makeTrayIcon");
            try
            {
                _trayIcon = new NotifyIcon();
                // Both handlers check Clicks and the left button themselves.
                _trayIcon.MouseClick += trayIcon_MouseClick;
                _trayIcon.MouseDoubleClick += trayIcon_MouseDoubleClick;
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
                return false;
            }

            log.Info("makeTrayIcon() --> Return: True");
            return true;
        }

        /// <summary>
        /// A single left click opens the main window near the cursor's X position and keeps the
        /// form for closeClick. Other buttons are left to the ContextMenuStrip.
        /// </summary>
        private void trayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicks above one are left to trayIcon_MouseDoubleClick.
                if (e.Clicks <= 1)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        //Fensterposition anzeigen
                        _frmGuiMain = _foxGuiMain.GetForm(Cursor.Position.X);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }

        /// <summary>
        /// A left double click opens the root folder in Explorer, the same as the Local Folder menu
        /// item.
        /// </summary>
        private void trayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The Clicks check keeps this handler for true double clicks only.
                if (e.Clicks > 1)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // First throws when no root folder is stored; the error is logged and
                        // nothing opens.
                        string pathTalmevel = _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Folders.GetAll().Where(xx => xx.IsRoot).First().FullName;                        

                        if (Directory.Exists(pathTalmevel))
                        {
                            Process.Start("explorer.exe", pathTalmevel);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error("Exception occurred", ex);
            }
        }
        #endregion
    }
}
