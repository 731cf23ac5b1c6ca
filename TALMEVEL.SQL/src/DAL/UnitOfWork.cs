/*
 * Opens or creates the application's SQLite database in the domain's DataDirectory and exposes it
 * through one shared context and lazily created repositories for documents, folders and users. The
 * constructor opens a single connection that every later member reuses. For an existing file it
 * ensures a DBVersion table exists and lets clsMain check and prepare the schema, building the
 * context only when that succeeds. It then compares the stored app ID with the entry assembly's
 * creation ticks to decide whether user passwords are cleared or re-encrypted, and finally writes
 * the version and app ID back. Callers queue changes through the repositories, persist them with
 * Commit and release connection and context with Dispose.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.SQL.Repo;
using TALMEVEL.SQL.Update;
using log4net;

using System.Data.SQLite;
using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Helper;

namespace TALMEVEL.SQL.DAL
{
    /// <summary>
    /// The instance owns both _sqlCon and _dbContext, and all repositories share that one context,
    /// so one SaveChanges persists changes made through any of them.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fixed key of the single DBVersion row, handed to clsMain together with _dbVersionNr.
        /// </summary>
        private Guid _dbVersionId = new Guid("8E8050C0-51EC-4BC6-9DFE-5FED61895ED5");
        public int DBVersionNr { get { return _dbVersionNr; } }
        /// <summary>
        /// Schema version this build targets; it is stored back only when PrepareDB reports
        /// success.
        /// </summary>
        private int _dbVersionNr = 7;
        public Guid DBVersionId { get { return _dbVersionId; } }
        /// <summary>
        /// Stays false if the constructor throws or PrepareDB returns false, and in both cases
        /// _dbContext is left null.
        /// </summary>
        private bool _dbIsValid = false;
        public bool DBIsValid { get { return _dbIsValid; } }

        private DALSAVELContext _dbContext;
        private SQLiteConnection _sqlCon;

        private bool _disposed = false;

        public UnitOfWork()
        {
            // BinaryGUID = false stores Guid values as text, matching the quoted string Id that
            // the DBVersion insert writes.
            var connString = new SQLiteConnectionStringBuilder() { DataSource = System.IO.Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "TALMEVEL.db"), BinaryGUID = false /* , Password = "<db-password>": not passed on this host (README) */ };

            // Checked before the connection opens, because opening a missing file creates it
            // empty.
            var dbexist = System.IO.File.Exists(connString.DataSource);
            try
            {

                if (!dbexist)
                {
                    log.Info("database " + connString.DataSource + " doesn't exist and has to be created");
                }
                else
                {
                    log.Info("database " + connString.DataSource + " already exists");
                }

                _sqlCon = new SQLiteConnection(connString.ConnectionString, true);
                _sqlCon.Open();

                if (!dbexist)
                {
                    log.Info("try to create database " + connString.DataSource);

                    // A new file gets only the context and is marked valid; no DBVersion row or
                    // schema check happens here, and the tables come from CreateDB.
                    _dbContext = new DALSAVELContext(_sqlCon, true);

                    _dbIsValid = true;
                }
                else
                {

                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = _sqlCon;

                    // Yields 0 or 1, since table names in sqlite_master are unique.
                    cmd.CommandText = "SELECT count(*) As Anzahl FROM sqlite_master WHERE type='table' and name= 'DBVersion'";
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    dr.Read();
                    int anzahl = Convert.ToInt32(dr["Anzahl"].ToString());
                    dr.Close();

                    // Files without the version table get one holding version 0. Each failure is
                    // only logged, so construction goes on to clsMain either way.
                    if (anzahl <= 0)
                    {
                        log.Info("DBVersion Tabelle not exists");

                        try
                        {
                            var sqlCmd = @"CREATE TABLE [DBVersion] (
	                                          [Id] guid NOT NULL PRIMARY KEY, 
                                              [Version] integer, 
	                                          [Created] timestamp, 
                                              [LastChanged] timestamp)";

                            cmd.CommandText = sqlCmd;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception exPlan)
                        {
                            log.Error(string.Format("Fehler beim SQL Excecute: Create Tabele DBVersion...: {0}", exPlan.Message.ToString()));

                        }



                        try
                        {
                            // CURRENT_TIMESTAMP is left unquoted so SQLite evaluates it rather
                            // than storing the text.
                            var sqlCmd = string.Format("INSERT INTO [DBVersion] ([Id],[Version],[Created],[LastChanged]) VALUES ('{0}',{1},{2},{3})", _dbVersionId.ToString(), "0", "CURRENT_TIMESTAMP", "CURRENT_TIMESTAMP");
                            cmd.CommandText = sqlCmd;
                            if (cmd.ExecuteNonQuery() <= 0)
                            {

                                log.Warn("Fehler beim SQL Excecute: Insert into DBVersion...");
                            }
                        }
                        catch (Exception exPlan)
                        {

                            log.Error(string.Format("DBVersion Tabelle konnte nicht angelegt werden. Fehler: {0}", exPlan.Message.ToString()));
                        }

                    }

                    // The version is read before PrepareDB, so _dbVersion holds the pre-upgrade
                    // value that the re-encryption branch tests.
                    IclsMain _dbUpdateOld = new clsMain(_dbVersionId, _dbVersionNr);
                    var _dbVersion = _dbUpdateOld.GetDbVersion(_sqlCon);

                    _dbIsValid = _dbUpdateOld.PrepareDB(_sqlCon);

                    // Read before SetDbVersionAndAppID replaces it, so it still identifies the
                    // build that last opened the file.
                    var appId = _dbUpdateOld.GetAppFileID(_sqlCon);
                    var appId2 = "";
                    if (_dbIsValid)
                    {

                        _dbContext = new DALSAVELContext(_sqlCon, true);

                    }

                    // The entry assembly's creation ticks act as the build identity. A build
                    // installed at another moment yields other ticks, and a non-empty stored ID
                    // that differs then blanks every password.
                    var assemblycreation = System.IO.File.GetCreationTime(Assembly.GetEntryAssembly().Location);
                    var lassemblycreation = assemblycreation.Ticks;
                    appId2 = lassemblycreation.ToString();

                    // Three cases: a stored ID that differs blanks all passwords and commits; no
                    // stored ID with a stored version below 4 re-encrypts; anything else leaves
                    // users untouched. The re-encryption branch does not commit, so its changes
                    // stay pending in the context until the next Commit.
                    if (!string.IsNullOrEmpty(appId) && !appId2.Equals(appId))
                    {
                        foreach (User usr in this.Users.GetAll())
                        {
                            usr.Password = "";
                            this.Users.AddOrUpdate(usr);
                        }
                        // Saved at once: left pending, it overwrote the password of the log-in that follows.
                        this.Commit();

                        
                    }
                    else if (string.IsNullOrEmpty(appId) && _dbVersion < 4)
                    {
                        foreach (User usr in this.Users.GetAll())
                        {
                            // Users whose old value decrypts to empty are skipped and keep what is
                            // stored.
                            var password =Helpers.Decrypt_V_1_5(usr.Password);

                            
                            if (!string.IsNullOrEmpty(password))
                            {
                                usr.Password = Helpers.Encrypt(password); 
                                this.Users.AddOrUpdate(usr);
                            }

                        }
                    }

                    // This runs after the password steps, so the next start of the same build
                    // finds a matching app ID and leaves passwords alone. It runs even when
                    // PrepareDB reported the database invalid, then keeping the version its last
                    // successful step stored.
                    _dbUpdateOld.SetDbVersionAndAppID(_sqlCon, _dbIsValid ? _dbVersionNr : _dbUpdateOld.GetDbVersion(_sqlCon), appId2);


                }
            } catch (Exception exc)  
            {
                // Any exception from opening through versioning ends in this dialog, and the
                // object is still constructed with whatever state was reached.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(exc, "", true, true, true); 
            }
        }




        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The connection is closed before the context is disposed, then disposed itself. _disposed
        /// is set outside the check, so repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_sqlCon != null)
                    {
                        _sqlCon.Close();
                    }
                    if (_dbContext != null)
                    {
                        _dbContext.DoDispose();
                    }
                    if (_sqlCon != null)
                    {
                        _sqlCon.Dispose();
                    }
                }
            }
            this._disposed = true;
        }

        /// <summary>
        /// Runs a statement on the shared connection; errors are logged and reported as false
        /// instead of thrown.
        /// </summary>
        public bool DoSqlCmd(string sqlCmdText)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(sqlCmdText, _sqlCon);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception exc)
            {
                log.Error(exc.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns the first column of the first row. Null comes back both on error and when the
        /// query yields no rows, so null alone does not say which.
        /// </summary>
        public object ExecuteScalar(string sqlCmdText)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(sqlCmdText, _sqlCon);

                return command.ExecuteScalar();
            }
            catch (Exception exc)
            {
                log.Error(exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Unlike DoSqlCmd, this rethrows after logging, and throw; keeps the original stack trace.
        /// </summary>
        public void Commit()
        {
            try
            {
                _dbContext.SaveChanges();
            }
            catch (Exception exc)
            {
                log.Error(exc);
                throw;
            }
        }

        /// <summary>
        /// Creates the tables of a new database at the current version (called by the wizard).
        /// </summary>
        public bool CreateDB()
        {
            // Uses a fresh clsMain with the same Id and target version as the constructor, on the
            // already open connection.
            IclsMain dbCreate = new clsMain(_dbVersionId, _dbVersionNr);
            return dbCreate.CreateDB(_sqlCon);
        }

        /// <summary>
        /// Deletes any existing flag file and recreates it empty; Dispose closes the handle
        /// File.Create returns so the file is not left locked.
        /// </summary>
        public void CreateDeleteFlag()
        {
            var deleteFlagFile = System.IO.Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "deletedbflag");
            if (System.IO.File.Exists(deleteFlagFile))
            {
                System.IO.File.Delete(deleteFlagFile);
                
            }
            System.IO.File.Create(deleteFlagFile).Dispose();
        }   

        #region Repositories

        private IGenericRepository<Document> _documents;
        /// <summary>
        /// Created on first access and cached, bound to _dbContext as it is at that moment; Users
        /// is first touched inside the constructor after the context exists.
        /// </summary>
        public IGenericRepository<Document> Documents
        {

            get
            {
                if (_documents == null)
                {
                    _documents = new GenericRepository<Document>(_dbContext);
                }
                return _documents;
            }

        }


        private IGenericRepository<Folder> _folders;
        /// <summary>
        /// Same lazy, cached pattern as Documents, on the shared context.
        /// </summary>
        public IGenericRepository<Folder> Folders
        {
            get
            {
                if (_folders == null)
                {
                    _folders = new GenericRepository<Folder>(_dbContext);
                }
                return _folders;
            }
        }

        private IGenericRepository<User> _users;
        /// <summary>
        /// Also used by the constructor's password steps, so the instance cached there is the one
        /// callers get later.
        /// </summary>
        public IGenericRepository<User> Users
        {
            get
            {
                if (_users == null)
                {
                    _users = new GenericRepository<User>(_dbContext);
                }
                return _users;
            }
        }


        #endregion
    }
}
