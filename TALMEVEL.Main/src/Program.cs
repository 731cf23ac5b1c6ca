using System;
using System.Linq;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using TALMEVEL.Localization;

namespace TALMEVEL.Main
{
    static class Program
    {
        /// <summary>
        /// Start of TALMEVEL.sync: data and log folders, DataDirectory, logging, language, the
        /// update check, the setup wizard on the first run (no database yet), then the upload wizard for
        /// files given on the command line, else the tray.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Host: under Mono the tray icon is a window painted on this thread while the sync thread
            // swaps its image; a paint that meets a swapped image is logged, and the program goes on.
            Application.ThreadException += (sender, e) => log4net.LogManager.GetLogger(typeof(Program)).Error("Exception occurred", e.Exception);

            // Host: Mono sets no %userprofile%, where the wizard puts the standard root folder.
            if (Environment.GetEnvironmentVariable("userprofile") == null)
            {
                Environment.SetEnvironmentVariable("userprofile", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            }

            bool portable = (ConfigurationManager.AppSettings["Portable"] ?? "").ToLower() == "true";
            // The database folder where CAPI Auth looks for it (portable: next to the program).
            string dbFolder = portable ? Path.Combine(Application.StartupPath, "DB")
                                       : Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\talmevel\\DB";
            Directory.CreateDirectory(dbFolder);
            AppDomain.CurrentDomain.SetData("DataDirectory", dbFolder);

            // Setup creates the log folder.
            Logger.Logger.Setup();

            XMLConfig.Language.Instance.Load();
            DALSAVELLanguage.UpdateLanguage(XMLConfig.Language.Instance.ConfSectionDic["Language"].GetSettingValue("LangId", "en"));

            //Update prüfen
            Updater.IclsMain updater = new Updater.clsMain();
            Updater.UpdateInfo updateInfo = updater.GetUpdateInfo();
            if ((updateInfo.Name ?? "").ToLower() == "full")
            {
                string setupFile = updater.LoadSetup(updateInfo);
                if (setupFile != string.Empty)
                {
                    System.Diagnostics.Process.Start(setupFile);
                    return;
                }
            }
            else if ((updateInfo.Name ?? "").ToLower() == "update" && updater.DoUpdate(updateInfo))
            {
                Application.Restart();
                return;
            }

            //Erster Start: Einrichtungsassistent
            if (!File.Exists(Path.Combine(dbFolder, "TALMEVEL.db")))
            {
                GUI.Wizard.IclsMain wizard = new GUI.Wizard.clsMain(new CAPI.clsMain(portable), portable);
                if (wizard.ShowWizard() != DialogResult.OK)
                {
                    return;
                }
            }

            // Send-file mode: files given on the command line go to the upload wizard, without the tray.
            var sendFileList = args.Where(File.Exists).ToList();
            if (sendFileList.Count > 0)
            {
                new clsMain(sendFileList, portable);
                Logger.Logger.StopLogger();
                return;
            }

            clsMain main = new clsMain();
            // The mail popup of the send-log runs on this (the UI) thread.
            Logger.Logger.SetSynchronizationContext();
            if (main.IsCorrectlyInitialized && main.DoStart)
            {
                Application.Run();
            }
            Logger.Logger.StopLogger();
        }
    }
}
