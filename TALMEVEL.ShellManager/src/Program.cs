/*
 * Entry point of the shell manager. It sets up logging and the UI language and builds Main from
 * the command line and a clsMain server API. It stops unless the user is an administrator and no
 * other instance holds the named mutex. It then dispatches on the parsed KindOfInstall to an
 * explorer restart, an InstallManager install or uninstall, or the FrmShellManger window, and
 * returns 0 for success or -1 for failure or refusal as the process exit code.
 */
using System;
using System.Windows.Forms;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.Logger;
using TALMEVEL.ShellManager.SharpShellServerAPI;
using TALMEVEL.XMLConfig;
using log4net;
using static TALMEVEL.Logger.Logger;
using System.Reflection;
using System.Threading;
using System.Linq;

namespace TALMEVEL.ShellManager
{
    static class Program
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Setup Logger
            Setup(true);

            log.Debug("Programm start");

            // Load Settings
            (ConfigBase<Language>.Instance).Load();
            // The language must be loaded before any dialog, as the dialogs fetch their text
            // through DALSAVELLanguage; a missing LangId falls back to "en".
            DALSAVELLanguage.UpdateLanguage(ConfigBase<Language>.Instance.ConfSectionDic["Language"].GetSettingValue("LangId", "en"));

            IclsMain serverApi = new clsMain(false);
            // Built before the admin check, so Main's constructor has already parsed the arguments
            // and prepared the event source, which it does only for administrators.
            IMain main = new Main(args, serverApi);

            // Joins the arguments with no separator, so "-install" and "-silent" are logged as
            // "-install-silent".
            var argsString = args.Aggregate(string.Empty, (current, arg) => { return current + arg; });
            log.Debug($"Arguments: {argsString}");

            // Check is Admin
            log.Debug("Check is User is Admin");
            if(!main.CheckUserIsAdmin())
            {
                log.Debug("User is not Admin - Close Programm");
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg007"),
                    $"{TalmevelTemplates.CurrentTemplate.FullAppTitle} - ShellManger", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                return -1;
            }

            // Only One Instance of ShellManager is allowed
            Mutex mutex;
            bool isNew;
            // isNew is false when another process already created a mutex named after the product;
            // this instance then exits with -1.
            mutex = new Mutex(true, Application.ProductName, out isNew);
            log.Debug("Make Programm run only once");

            if (!isNew)
            {
                log.Debug("Programm is running twice - Close Programm");
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg005"),
                    $"{TalmevelTemplates.CurrentTemplate.FullAppTitle} - ShellManger", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                return -1;
            }

            int ret = 0;
            // Check Args
            log.Debug("Check for Arguments on Start");
            if(main.MyParams != null)
            {
                // Handed to the server API before any install step runs, so those steps know
                // whether to skip restarting explorer.
                main.ServerApi.SkipExplorerRestart = main.MyParams.SkipRestartExplorer;
                // Starte Installer
                switch (main.MyParams.kindOfInstall)
                {
                    case Common.ShellManager.KindOfInstall.OnlyExplorerRestart:
                        // Silent mode kills explorer without asking and waits 5 seconds before
                        // exiting with 0.
                        if (main.MyParams.Silent)
                        {
                            main.KillAllExplorerInstances();
                            System.Threading.Thread.Sleep(5000);
                            ret = 0;
                            break;                              
                        }

                        // Yes kills explorer and exits with 0; No leaves it running and exits with
                        // -1.
                        if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg008"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false) == DialogResult.Yes)
                        {
                            main.KillAllExplorerInstances();
                            ret = 0;
                        }
                        else
                        {
                            ret = -1;
                        }

                        break;
                    case Common.ShellManager.KindOfInstall.Install:
                        log.Debug($"Install - DoInstall()");
                        InstallManager c = new InstallManager(main);
                        ret = c.DoInstall() ? 0 : -1;
                        break;
                    case Common.ShellManager.KindOfInstall.Uninstall:
                        log.Debug($"Uninstall - DoUnistall()");
                        InstallManager u = new InstallManager(main);
                        ret = u.Uninstall() ? 0 : -1;
                        break;
                    default:
                        log.Debug($"No Arguments - Default: Run FrmUninstall");
                        // Application.Run blocks until the window closes, and the exit code is
                        // then 0 whatever happened inside it.
                        Application.Run(new FrmShellManger(main));
                        ret = 0;
                        break;
                }
            }
            log.Debug("Close Programm - Releas Mutex");
            StopLogger();

            // Reached only by the instance that created the mutex and owns it from construction;
            // the earlier exits return before owning it.
            mutex.ReleaseMutex();
            return ret;
        }
    }
}
