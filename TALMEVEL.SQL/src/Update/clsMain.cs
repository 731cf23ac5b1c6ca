using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;
using System.Windows.Forms;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.SQL.DAL;
using System.Linq;

namespace TALMEVEL.SQL.Update
{
    /// <summary>
    /// [DE]Wird verwendet, um auf die Datenbank, insbesondere zur Synchronisierung, zuzugreifen.
    /// --------------------------------------------------------------------------------
    /// [EN]Used to access the database, especially for syncing.
    /// </summary>
    public class clsMain : IclsMain
    {
        /// <summary>
        /// Lokale Variable für die 
        /// Id in der Tabelle 'DBVersion'
        /// </summary>
        private Guid _dbVersionId;

        /// <summary>
        /// Lokale Variable für die 
        /// Versionsnummer in der Tabelle 'DBVersion'
        /// </summary>
        private int _dbVersionNr;

        /// <summary>
        /// Lokale Variable für log4net.
        /// </summary>
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region PUBLIC

        /// <summary>
        /// [DE]Konstruktor für clsMain
        /// </summary>
        /// <param name="dbVersionId"> Lokale Variable für die dbVersionId in der Tabelle 'DBVersion'</param>
        /// <param name="dbVersionNr"> Lokale Variable für die Versionsnummer in der Tabelle 'DBVersion'</param>
        /// --------------------------------------------------------------------------------
        /// <summary>
        /// [EN]Constructor for clsMain
        /// </summary>
        /// <param name="dbVersionId"> Local variable for the Id in the 'DBVersion' table</param>
        /// <param name="dbVersionNr"> Local variable for the version number in the 'DBVersion' table</param>
        public clsMain(Guid dbVersionId, int dbVersionNr)
        {
            // Logs the fields before they are assigned, so this line always reports an empty Guid
            // and zero, not the constructor arguments.
            log.Info(string.Format("clsMain({0},{1})", _dbVersionId.ToString(), _dbVersionNr.ToString()));

            _dbVersionId = dbVersionId;
            _dbVersionNr = dbVersionNr;
        }

        /// <summary>
        /// [DE]prepareDB: Holt die Version der DB und erstellt bzw. updatet die DB wenn nötig.
        /// ------------------------------------------------------------------------
        /// [EN]prepareDB: Gets the version of the DB and creates or updates the DB if necessary.
        /// </summary>
        /// <param name="sqlCon">Verwendeter SqlConnection</param>
        /// <returns> Success (true, wenn erfolgreich; false im Fehlerfall.)</returns>
        public bool PrepareDB(SQLiteConnection sqlCon)
        {
            // Returns false only when one upgrade step fails; a failed version read gives -1,
            // which skips all upgrades and still returns true.
            return (prepareDB(sqlCon));
        }

        /// <summary>
        /// [DE]CreateDB: Legt die Tabellen einer neuen DB in der aktuellen Version an.
        /// ------------------------------------------------------------------------
        /// [EN]CreateDB: Creates the tables of a new DB at the current version.
        /// </summary>
        /// <param name="sqlCon">Verwendeter SqlConnection</param>
        /// <returns> Success (true, wenn erfolgreich; false im Fehlerfall.)</returns>
        public bool CreateDB(SQLiteConnection sqlCon)
        {
            return (createDB(sqlCon));
        }

        /// <summary>
        /// [DE]GetDBVersion: Holt die Version der DB.
        /// ------------------------------------------------------------------------
        /// [EN]GetDBVersion: Gets the version of the DB.
        /// </summary>
        /// <param name="sqlCon">Verwendeter SqlConnection</param>
        /// <returns> Success (DBVersion bzw -1 im Fehlerfall.)</returns>
        public int GetDbVersion(SQLiteConnection sqlCon)
        {
            // Returns -1 both when no DBVersion row matches the Id and when the query or
            // conversion throws.
            return (getDBVersion(sqlCon));
        }

        /// <summary>
        /// [DE]SetDbVersionAndAppID: Setzt die Version und die AppFileId in der Datenbank.
        /// ------------------------------------------------------------------------
        /// [EN]SetDbVersionAndAppID: Sets the version and the AppFileId in the database.
        /// </summary>
        /// <param name="sqlCon">Verwendeter SqlConnection</param>
        /// <param name="dbVersion">DB Version</param>
        /// <param name="appFileId">AppFileId</param>
        public void SetDbVersionAndAppID(SQLiteConnection sqlCon, int dbVersion, string appFileId)
        {
            // The boolean result of the private method is discarded, so callers cannot tell
            // whether the update succeeded.
            setDbVersionAndAppFileID(sqlCon, dbVersion, appFileId);
        }

        /// <summary>
        /// [DE]GetAppFileID: Holt die AppFileId der DB.
        /// ------------------------------------------------------------------------
        /// [EN]GetAppFileID: Gets the AppFileId of the DB.
        /// </summary>
        /// <param name="sqlCon">Verwendeter SqlConnection</param>
        /// <returns> AppFileId (bzw. "" im Fehlerfall.)</returns>
        public string GetAppFileID(SQLiteConnection sqlCon)
        {
            // Returns an empty string when no row matches, on any exception, and when the stored
            // AppFileId is NULL.
            return getAppFileID(sqlCon);
        }

        #endregion

        #region PRIVATE

        #region AppFile
        private string getAppFileID(SQLiteConnection sqlCon)
        {
            log.Info(string.Format("getAppFileID({0})", sqlCon.Database));

            string returnStr = "";

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = sqlCon;
            

            SQLiteDataReader r = null;

            try
            {
                // Only the row whose Id equals the Guid passed to the constructor is read; other
                // rows in DBVersion are ignored.
                cmd.CommandText = string.Format("SELECT [AppFileId] FROM [DBVersion] where [Id] = '{0}'", _dbVersionId.ToString());
                r = cmd.ExecuteReader();

                if (!r.HasRows)
                {
                    log.Warn("Fehler beim Ermitteln der AppFileId aus der Tabelle 'DBVersion'");
                    returnStr = "";
                }
                else
                {
                    // Only the first matching row is read; a second row with the same Id would go
                    // unnoticed.
                    r.Read();
                    returnStr = r["AppFileId"].ToString();
                }
                
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                returnStr = "";
            }
            finally
            {
                // The reader is closed in finally so the connection is not left with an open
                // reader after an exception.
                if (r != null)
                    r.Close();
            }

            log.Debug(string.Format("getDBVersion(): Return --> {0}", returnStr.ToString()));
            return returnStr;
        }

        private bool setDbVersionAndAppFileID(SQLiteConnection sqlCon, int dbVersion, string appFileId)
        {
            log.Info(string.Format("setDbVersion({0}, {1})", sqlCon.Database, dbVersion.ToString()));

            bool successVal = true; // vergebe für den Rückgabewert OK

            try // versuche...
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlCon;
                // The version number and Id are formatted into the SQL text, while the AppFileId
                // is bound as a parameter.
                cmd.CommandText = string.Format("Update [DBVersion] set [Version] = {0}, [LastChanged] = CURRENT_TIMESTAMP, [AppFileId] = @appFileId where [Id] = '{1}'", dbVersion.ToString(), _dbVersionId.ToString());
                // A null appFileId is stored as SQL NULL rather than causing AddWithValue to fail.
                cmd.Parameters.AddWithValue("@appFileId", appFileId ?? (object)DBNull.Value);
                // Matching no row is not treated as a failure; the method still returns true.
                cmd.ExecuteNonQuery();
                successVal = true;
            }
            catch (Exception ex) // im Ausnahmefall...
            {
                // Fehler an DALSAVELMsgDlg übergeben
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, DALSAVELLanguage.getString("FDXSQLMsgDlg001Text"), true, true, true);
                // Shows the error dialog before returning false, so this call must run on a thread
                // that may show Windows Forms UI.
                return false;
            }

            log.Info(string.Format("doSQLUpdate({0}, {1}): Return --> {2}", sqlCon.Database, dbVersion.ToString(), successVal.ToString()));
            return successVal; // gebe Ergebnis zurück                        
        }


        #endregion

        #region Update

        private bool prepareDB(SQLiteConnection sqlCon)
        {
            bool success = true;

            log.Info(string.Format("prepareDB({0})", sqlCon.Database));
           
            try // versuche...
            {
                int dbVersion = getDBVersion(sqlCon);

                // A negative version means the version could not be read; no upgrade is then
                // attempted.
                if ((dbVersion >= 0) && (dbVersion < _dbVersionNr)) // DB Version ist kleiner als erforderlich
                {
                    // Versions are applied one at a time in ascending order. For example, stored 2
                    // and required 5 runs steps 3, 4 and 5.
                    while (_dbVersionNr > dbVersion) // alle Updates bis zur aktuellen Version durchführen
                    {
                        // The increment comes before the update, so the stored version itself is
                        // never re-applied.
                        dbVersion++;

                        // Stops at the first failed step; earlier steps stay applied and their
                        // version numbers stay recorded.
                        if (!doSQLUpdate(sqlCon, dbVersion))
                            return false;
                    }
                }
                // success is never set to false, so an exception here shows a dialog but the
                // method still returns true.
                success = true;
            }
            catch (Exception ex) // im Ausnahmefall...
            {
                // Fehler an DALSAVELMsgDlg übergeben
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }

            log.Info(string.Format("prepareDB() Return: {0}", success));
            return success;
        }

        private bool createDB(SQLiteConnection sqlCon)
        {
            log.Info(string.Format("createDB({0})", sqlCon.Database));

            try // versuche...
            {
                // Tabellen wie im DomainModel (Stand der Version _dbVersionNr) und DBVersion
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlCon;
                cmd.CommandText = @"CREATE TABLE [Document] ([Id] guid NOT NULL PRIMARY KEY, [Created] datetime, [LastChanged] datetime,
                        [FileId] text, [Name] text, [Folder] text, [Path] text, [LocalCreated] datetime, [LocalModified] datetime, [FullName] text,
                        [FxDocId] guid, [FxFolderId] guid, [FxCreated] datetime, [FxModified] datetime, [FxVersion] integer,
                        [IsLocalChecked] bit, [IsFxChecked] bit, [ErrorCode] integer, [OCR] text);
                    CREATE TABLE [Folder] ([Id] guid NOT NULL PRIMARY KEY, [Created] datetime, [LastChanged] datetime,
                        [Name] text, [Path] text, [IsRoot] bit, [DoSync] bit, [SharedFrom] text, [LocalCreated] datetime, [LocalModified] datetime,
                        [FullName] text, [FxFolderId] guid, [FxParentFolderId] guid, [FxCreated] datetime, [FxModified] datetime,
                        [IsLocalChecked] bit, [IsFxChecked] bit, [IsFav] bit, [ErrorCode] integer);
                    CREATE TABLE [User] ([Id] guid NOT NULL PRIMARY KEY, [Created] datetime, [LastChanged] datetime, [Name] text, [Password] text);
                    CREATE TABLE [DBVersion] ([Id] guid NOT NULL PRIMARY KEY, [Version] integer, [Created] timestamp, [LastChanged] timestamp, [AppFileId] text);
                    INSERT INTO [DBVersion] ([Id],[Version],[Created],[LastChanged]) VALUES (@id, @version, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP)";
                cmd.Parameters.AddWithValue("@id", _dbVersionId.ToString());
                cmd.Parameters.AddWithValue("@version", _dbVersionNr);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) // im Ausnahmefall...
            {
                // Fehler an DALSAVELMsgDlg übergeben
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, DALSAVELLanguage.getString("FDXSQLMsgDlg001Text"), true, true, true);
                return false;
            }

            return true;
        }

        private int getDBVersion(SQLiteConnection sqlCon)
        {
            log.Info(string.Format("getDBVersion({0})", sqlCon.Database));

            int dbVersion;

            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = sqlCon;

            try // versuche...
            {
                cmd.CommandText = string.Format("SELECT [Version] FROM [DBVersion] where [Id] = '{0}'", _dbVersionId.ToString());
                SQLiteDataReader r = cmd.ExecuteReader();

                if (!r.HasRows)
                {
                    log.Warn("Fehler beim Ermitteln der Version aus der Tabelle 'DBVersion'");
                    // The reader is closed before returning so that later commands on the same
                    // connection are not blocked.
                    r.Close(); // Reader schließen
                    dbVersion = -1;
                }
                else
                {
                    r.Read();
                    string strVersion = r["Version"].ToString();
                    r.Close(); // Reader schließen
                    // Throws if the stored value is not an integer; the catch below then turns
                    // that into -1.
                    dbVersion = Convert.ToInt32(strVersion);
                }
            }
            catch (Exception ex) // im Ausnahmefall...
            {
                log.Error(ex.Message);
                dbVersion = -1;
            }

            log.Debug(string.Format("getDBVersion(): Return --> {0}", dbVersion.ToString()));
            return dbVersion; // gebe Ergebnis zurück
        }

        private string getSQLScript(int DBVersion, System.Guid rootFolderGuid)
        {
            log.Info(string.Format("getSQLScript({0})", DBVersion.ToString()));

            string returnVal = string.Empty;

            try // versuche...
            {
                // Versions without a case, such as 4 and 6, return an empty script, and
                // doSQLUpdate then leaves the stored version unchanged for that step.
                switch (DBVersion)
                {
                    case 1: // Textfeld 'OCR' in Tabelle 'Document' hinzufügen
                        returnVal = string.Format("ALTER TABLE {0} ADD COLUMN {1} {2}", "Document", "OCR", "string");
                        break;
                    case 2: // Feld 'OnlyManualSync' in Tabelle 'AppConfig' hinzufügen
                        returnVal = string.Format("ALTER TABLE {0} ADD COLUMN {1} {2} DEFAULT {3}", "AppConfig", "OnlyManualSync", "boolean", "0");
                        break;
                    case 3: // Tabelle 'AppConfig' entfernen
                        returnVal = string.Format("DROP TABLE {0}", "AppConfig");
                        break;
                    case 5: // Feld 'AppFileId' in Tabelle 'DBVersion' hinzufügen
                        returnVal = string.Format("ALTER TABLE DbVersion ADD AppFileId text");
                        break;
                    case 7: // Feld 'SharedFrom' in Tabelle 'Folder' hinzufügen und Root-Folder 'My Community' erstellen
                        System.Guid myCommunity = System.Guid.Parse("00000000-0000-0000-0000-000000000001");
                        string myCommunityName = "My Community";
                        // The timestamp is local time with no zone; the new folder row therefore
                        // carries local rather than UTC values.
                        string timeNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        // Two statements are sent in one command text, separated by a semicolon.
                        // The inserted root folder uses the root FxFolderId as its parent and
                        // Guid.Empty as its own Id.
                        returnVal = string.Format("ALTER TABLE Folder ADD SharedFrom text ; " +
                            "INSERT INTO Folder (SharedFrom" +
                            ",IsFav, LastChanged, Created, ErrorCode" +
                            ", IsFxChecked, IsLocalChecked" +
                            ",FxModified, FxCreated, FxParentFolderId, FxFolderId, FullName" +
                            ", LocalModified, LocalCreated, DoSync, IsRoot, Path, Name, Id) " +
                            "VALUES('" + myCommunity + "', 0, '" + timeNow + "', '" + timeNow + "', 0" +
                            ", 1, 0" +
                            ", '" + timeNow + "', '" + timeNow + "','" + rootFolderGuid.ToString() + "'" +
                            ", '" + myCommunity + "','', NULL , NULL, 0, 0,'" + myCommunityName + "','" + myCommunityName + "', '" + System.Guid.Empty.ToString() + "'); ");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }


            log.Info(string.Format("getSQLScript({0}): Return --> {1}", DBVersion.ToString(), returnVal));
            return returnVal;
        }

        /// <summary>
        /// Returns Guid.Empty when the connection is null, when no root folder exists or on any
        /// error. Version 7 then stores Guid.Empty as the parent id.
        /// </summary>
        private Guid getRootFolder(SQLiteConnection sqlCon)
        {
            try
            {
                System.Guid returnVal = System.Guid.Empty;

                if (sqlCon == null)
                {
                    return returnVal;
                }

                using (SQLiteCommand cmd = new SQLiteCommand("Select FxFolderId from Folder where IsRoot = 1 LIMIT 1", sqlCon))
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        // With several root rows, LIMIT 1 takes an arbitrary one, since no ORDER
                        // BY is given.
                        if (r.HasRows)
                        {
                            r.Read();
                            returnVal = r.GetGuid(0);
                        }
                    }
                }
                
                return returnVal;
            }
            catch (Exception)
            {
                return System.Guid.Empty;
            }
        }

        private bool doSQLUpdate(SQLiteConnection sqlCon, int dbVersion)
        {
            log.Info(string.Format("doSQLUpdate({0}, {1})", sqlCon.Database, dbVersion.ToString()));

            bool successVal = true; // vergebe für den Rückgabewert OK

            try // versuche...
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlCon;
                
                // The root folder is looked up before every step, even steps that do not use it.
                string strDBVersion = getSQLScript(dbVersion, getRootFolder(sqlCon)); // verwende das SQL-Statement des aktuell benötigten Updates

                // An empty script skips both the statement and the version bump, yet still returns
                // true, so the loop continues.
                if (strDBVersion != "" && strDBVersion != null)
                {
                    cmd.CommandText = strDBVersion; // setze SQL-Command
                    // The schema change and the version write run as separate statements without a
                    // transaction; a failure between them leaves the schema changed but the old
                    // version recorded.
                    cmd.ExecuteNonQuery(); // führe SQL-Update aus
                    cmd.CommandText = string.Format("Update [DBVersion] set [Version] = {0}, [LastChanged] = CURRENT_TIMESTAMP where [Id] = '{1}'", dbVersion.ToString(), _dbVersionId.ToString()); // setze SQL-Command
                    cmd.ExecuteNonQuery(); // setze neue Versionsnummer in der Datenbank

                    successVal = true; // vergebe für den Rückgabewert OK
                }
            }
            catch (Exception ex) // im Ausnahmefall...
            {
                // Fehler an DALSAVELMsgDlg übergeben
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, DALSAVELLanguage.getString("FDXSQLMsgDlg001Text"), true, true, true);
                return false;
            }

            log.Info(string.Format("doSQLUpdate({0}, {1}): Return --> {2}", sqlCon.Database, dbVersion.ToString(), successVal.ToString()));
            return successVal; // gebe Ergebnis zurück            
        }

        #endregion

        #endregion
    }
}
