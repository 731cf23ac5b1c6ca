/*
 * Configures log4net at runtime from the "Logging" section of an XML configuration so that it
 * writes to a rolling file, and offers helpers to open that log or to mail it along with
 * serialized document and folder lists. Setup must run first: it loads the configuration and fills
 * the static secLog, hierarchy and roller fields that every settings property and the other
 * methods read. Each private property reads one setting from secLog and falls back to a default
 * when the key is absent or, for the numeric ones, unparsable. Setup can then write the resolved
 * values back, so the section holds a complete set. Mailing needs SetSynchronizationContext to
 * have captured a context beforehand, because the mail dialog is dispatched through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Threading;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Helper.Mail;
using TALMEVEL.SQL.DomainModel;

namespace TALMEVEL.Logger
{
    using log4net.Appender;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using Ionic.Zip;
    using XMLConfig;

    public class Logger
    {
        #region Parameters and setup

        /// <summary>
        /// These three are assigned only by Setup and stay null until it runs; StopLogger and the
        /// log helpers rely on them.
        /// </summary>
        private static Hierarchy hierarchy = null;
        private static PatternLayout patternLayout = null;
        /// <summary>
        /// Its File property is what ShowLog opens and what SendLogAndDatabaseByEmail zips, so both
        /// depend on Setup having run.
        /// </summary>
        private static RollingFileAppender roller = null;

        /// <summary>
        /// Every settings property dereferences this without a null check, so none of them may be
        /// read before Setup assigns it.
        /// </summary>
        static Section secLog = null;

        private static bool _AppendToFile
        {
            get
            {
                bool appendToFile = true;
                if (secLog.SetDic.ContainsKey("AppendToFile"))
                {
                    // The check ignores case: a stored "True", as Setup writes back through
                    // bool.ToString(), reads as true, while other text such as "yes" reads as
                    // false.
                    appendToFile = secLog.GetSettingValue("AppendToFile", "true").ToLower() == "true";
                }

                return appendToFile;
            }
        }

        private static string _FilePath
        {
            get
            {
                // The default is the roaming AppData folder plus "talmevel\log". A configured
                // FilePath replaces it completely.
                string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                filePath = Path.Combine(filePath, "talmevel\\log");

                // check if there is a path in the config
                if (secLog.SetDic.ContainsKey("FilePath") && !string.IsNullOrEmpty(secLog.GetSettingValue("FilePath", "")))
                {
                    filePath = secLog.GetSettingValue("FilePath", "");
                }

                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }

                return filePath;
            }
        }

        ///<summary>
        /// Der Parameter MaxSizeRollBackups gibt dabei an,
        /// wieviel Sicherungsdateien angelget werden sollen,
        /// sprich ber welchen Zeitrum die Logdaten nachtrglich
        /// noch bei der Analyse betrachtet werden k?nnen.
        ///</summary>
        private static int _MaxSizeRollBackups
        {
            get
            {
                int sizeRollBackups = 10;
                try
                {
                    if (secLog.SetDic.ContainsKey("MaxFileCount"))
                    {
                        // A non-numeric value such as "ten" makes Convert.ToInt32 throw, and the
                        // empty catch keeps the default of 10.
                        sizeRollBackups = Convert.ToInt32(secLog.GetSettingValue("MaxFileCount", "10"));
                    }
                }
                catch (Exception)
                {
                    ;
                }

                return sizeRollBackups;
            }
        }

        ///<summary>
        /// Der Parameter MaximumFileSize gibt die maximal zulssige
        /// Gre der LOG-Datei an. ?berschreitet die Logdatei diese Gre,
        /// wird die Datei wie oben beschrieben gesichert und eine neue
        /// LOG-Datei angelegt.
        ///</summary>
        private static string _MaximumFileSize
        {
            get
            {
                string maxFileSize = "10";
                try
                {
                    if (secLog.SetDic.ContainsKey("MaxFileSize"))
                    {
                        // The value is kept as a bare number and is not parsed here; Setup appends
                        // "MB", so "25" becomes "25MB" for log4net.
                        maxFileSize = secLog.GetSettingValue("MaxFileSize", "10");
                    }
                }
                catch (Exception)
                {
                    ;
                }

                return maxFileSize;
            }
        }

        ///<summary>
        /// Der Parameter RollingMode gibt an,
        /// welche Momente bzw. welche Kriterien als Auslser
        /// fr einen Logdaten-Rollover (berlaufen) genutzt werden sollen.
        ///</summary>
        private static RollingFileAppender.RollingMode _RollingMode
        {
            get
            {
                RollingFileAppender.RollingMode rollingMode = RollingFileAppender.RollingMode.Size;
                try
                {
                    // 0 = Once, 1 = Size, 2 = Date, 3 = Composite
                    if (secLog.SetDic.ContainsKey("RollingMode"))
                    {
                        // The integer is cast with no range check, so only unparsable text falls
                        // back to Size; any number is handed to log4net as is.
                        rollingMode = (RollingFileAppender.RollingMode)Convert.ToInt32(secLog.GetSettingValue("RollingMode", "1"));
                    }
                }
                catch (Exception)
                {
                    ;
                }

                return rollingMode;
            }
        }

        ///<summary>
        /// Der Parameter StaticLogFileName wird im Falle von
        /// rollenden LOG-Dateien auf "false" gesetzt.
        ///</summary>
        private static bool _StaticLogFileName
        {
            get
            {
                bool staticLogFileName = true;
                if (secLog.SetDic.ContainsKey("StaticLogFileName"))
                {
                    staticLogFileName = secLog.GetSettingValue("StaticLogFileName", "true").ToLower() == "true";
                }

                return staticLogFileName;
            }
        }

        /// <summary>
        /// Set only as a side effect of reading _Level, so it holds the text Setup persists once
        /// _Level has been evaluated.
        /// </summary>
        private static string _StrLevel { get; set; }
        private static log4net.Core.Level _Level
        {
            get
            {
                if (secLog.SetDic.ContainsKey("Level"))
                {
                    // The raw text is kept even when it is not recognised: "Trace" maps to Warn
                    // through the default branch but is saved back as "Trace".
                    _StrLevel = secLog.GetSettingValue("Level", "Info");
                    switch (_StrLevel.ToLower())
                    {
                        case "debug":
                            return log4net.Core.Level.Debug;
                        case "info":
                            return log4net.Core.Level.Info;
                        case "warn":
                            return log4net.Core.Level.Warn;
                        case "error":
                            return log4net.Core.Level.Error;
                        case "fatal":
                            return log4net.Core.Level.Fatal;
                        default:
                            return log4net.Core.Level.Warn;
                    }
                }
                else
                {
                    _StrLevel = "Info";
                    return log4net.Core.Level.Info;
                }
            }
        }

        public static void Setup(bool saveAfterSetup = true)
        {
            // Loading must come first, since the section lookup below reads what it fills.
            XMLConfig.ConfigBase<Logging>.Instance.Load();
            
            secLog = XMLConfig.ConfigBase<Logging>.Instance.ConfSectionDic["Logging"];

            // The default log4net repository is configured in code rather than from a config file;
            // the cast expects it to be a Hierarchy.
            hierarchy = (Hierarchy)log4net.LogManager.GetRepository();

            patternLayout = new PatternLayout();
            // Each line shows the date, the milliseconds since start, a five-wide level, the call
            // stack padded to 60 characters and the message.
            patternLayout.ConversionPattern = "%date [%timestamp] %-5level - %-60stacktrace - %message %newline";
            // Activation must follow the pattern assignment so the layout parses the pattern it
            // was given.
            patternLayout.ActivateOptions();

            roller = new RollingFileAppender();
            roller.RollingStyle = _RollingMode;
            roller.AppendToFile = _AppendToFile;
            roller.StaticLogFileName = _StaticLogFileName;
            // With a static name every write goes to the same file, and rolled-over copies get
            // numbered suffixes.
            if( roller.StaticLogFileName == true )
            {
                roller.File = Path.Combine(_FilePath, "talmevel sync.log");
            }
            else
            {
                // With a non-static name, log4net appends the date pattern to this prefix, giving
                // names like "talmevel sync_" followed by eight date digits and ".log".
                roller.File = Path.Combine(_FilePath, "talmevel sync_");
                roller.DatePattern = "yyyyMMdd'.log'";                    // date
            }
            roller.MaximumFileSize = _MaximumFileSize + "MB";
            roller.MaxSizeRollBackups = _MaxSizeRollBackups;
            roller.Layout = patternLayout;
            // Activation applies every property set above and opens the file, so it must come
            // after them and before the appender is attached to the root.
            roller.ActivateOptions();

            hierarchy.Root.AddAppender(roller);
            // Reading _Level here also fills _StrLevel, which the save step below writes back.
            hierarchy.Root.Level = _Level;
            hierarchy.Configured = true;

            // ReSharper disable once InvertIf
            if (saveAfterSetup)
            {
                // Each property is read again, so the stored values are the resolved ones with
                // defaults included: a missing MaxFileCount is written as "10" and a missing Level
                // as "Info".
                secLog.SetSettingValue("FilePath",            _FilePath);
                secLog.SetSettingValue("Level",               _StrLevel);
                secLog.SetSettingValue("MaxFileCount",        _MaxSizeRollBackups.ToString());
                secLog.SetSettingValue("MaxFileSize",         _MaximumFileSize);
                secLog.SetSettingValue("AppendToFile",        _AppendToFile.ToString());
                secLog.SetSettingValue("RollingMode",         ((int)_RollingMode).ToString());
                secLog.SetSettingValue("StaticLogFileName",   _StaticLogFileName.ToString());

                XMLConfig.ConfigBase<Logging>.Instance.Save(true);
            }
        }

        public static void StopLogger()
        {
            // Shutdown closes the appenders; clearing Configured marks the repository unconfigured
            // until Setup runs again.
            hierarchy.Shutdown();
            hierarchy.Configured = false;
        }

        /// <summary>
        /// Opens the current log file with the program the shell associates with it; a missing file
        /// or any exception, including a call before Setup, ends quietly.
        /// </summary>
        public static void ShowLog()
        {
            try
            {
                // ReSharper disable once AccessToStaticMemberViaDerivedType
                string logFile = roller.File;
                if (!File.Exists(logFile))
                {
                    return;
                }

                TALMEVEL.Helper.ShellOpen.Start(logFile);
            }
            catch (Exception)
            {
                ;
                // ReSharper disable once RedundantJumpStatement
                return;
            }
        }

        /// <summary>
        /// Packs the given files into a new zip in the temp folder and returns it; on any failure
        /// it shows an exception dialog and returns null.
        /// </summary>
        private static FileInfo makeZipFile(List<FileInfo> fileList)
        {
            FileInfo zippedFile = null;
            try
            {
                Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                foreach (FileInfo file in fileList)
                {
                    // The empty directory argument stores each file at the archive root without
                    // its folder path.
                    zip.AddFile(file.FullName, string.Empty);
                }
                // GetTempFileName creates an empty .tmp file and returns its full path, which
                // Path.Combine keeps because it is rooted; the same name ending in .zip becomes
                // the archive, e.g. tmp1A2B.tmp gives tmp1A2B.zip.
                zip.Save(Path.Combine(Path.GetTempPath(), Path.GetTempFileName().Replace(".tmp", ".zip")));
                // Removes the empty placeholder that GetTempFileName created, now that the zip
                // exists beside it.
                if (File.Exists(zip.Name.Replace(".zip", ".tmp")))
                {
                    File.Delete(zip.Name.Replace(".zip", ".tmp"));
                }

                zippedFile = new FileInfo(zip.Name);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }

            return zippedFile;
        }
        
        /// <summary>
        /// Writes both lists to temporary JSON files, zips them with the current log, opens a mail
        /// dialog with the zip attached, and then deletes the zip; any exception is swallowed after
        /// the cursor is restored.
        /// </summary>
        public static void SendLogAndDatabaseByEmail(string strSubject, string strBody, List<Document> doc, List<Folder> fol)
        {
            // creates zip with logfile and database and sends it to the support mailaddress
            string logFile;
            try
            {
                // ReSharper disable once AccessToStaticMemberViaDerivedType
                logFile = roller.File;

                // Each name comes from a fresh temp file with its extension swapped, e.g.
                // tmpAB.tmp gives tmpABdoc.json in the same folder.
                string temDocDB = Path.Combine(Path.GetTempPath(), Path.GetTempFileName().Replace(".tmp", "doc.json"));
                string temFolDB = Path.Combine(Path.GetTempPath(), Path.GetTempFileName().Replace(".tmp", "fol.json"));
                try
                {
                    using (StreamWriter file = File.CreateText(temDocDB))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(file, doc);
                    }
                    using (StreamWriter file = File.CreateText(temFolDB))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(file, fol);
                    }

                    // The log path variable is reused to hold the zip path, which is what gets
                    // attached and later deleted.
                    logFile = makeZipFile(new List<FileInfo>() { new FileInfo(logFile), new FileInfo(temDocDB), new FileInfo(temFolDB) }).FullName;
                }
                finally
                {
                    // The JSON files are removed whether or not zipping succeeded, because they
                    // are only needed inside the archive.
                    if (File.Exists(temDocDB))
                    {
                        File.Delete(temDocDB);
                    }
                    if (File.Exists(temFolDB))
                    {
                        File.Delete(temFolDB);
                    }
                }

                if (File.Exists(logFile))
                {
                    // Set the cursor as a hourglass
                    Cursor.Current = Cursors.WaitCursor;

                    // Send runs the delegate synchronously on the captured context and blocks
                    // until the mail dialog returns; if SetSynchronizationContext was never called
                    // the field is null, the call throws and the outer catch handles it.
                    _synchronizationContext.Send(state =>
                    {
                        MAPI mapi = new MAPI();
                        mapi.AddRecipientTo("postbox@vendor.example");
                        mapi.AddAttachment(logFile);
                        mapi.SendMailPopup(strSubject, strBody);
                    }, null);

                    // The zip is deleted only after Send returns, so it exists for as long as the
                    // mail dialog is open.
                    if (File.Exists(logFile))
                    {
                        File.Delete(logFile);
                    }

                    // Set the cursor as a default
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                // Set the cursor as a default
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Null until SetSynchronizationContext runs; read by SendLogAndDatabaseByEmail.
        /// </summary>
        private static SynchronizationContext _synchronizationContext;
        /// <summary>
        /// Captures the calling thread's context, so it should be called from the UI thread before
        /// any mail request; on a thread without a context the stored value is null.
        /// </summary>
        public static void SetSynchronizationContext()
        {
            _synchronizationContext = SynchronizationContext.Current;
        }
        #endregion
    }
}
