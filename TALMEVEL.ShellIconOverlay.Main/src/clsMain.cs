/*
 * Answers status questions about individual files and folders by reading a local SQLite database
 * of Document and Folder rows and comparing them with the file system, including a file id read
 * from the file itself. One read-only connection is held in _sqlCon. The constructor opens it when
 * the database file already exists. Otherwise the first query method that finds the file opens it,
 * and _dbInitializationTried allows only one attempt per instance. Each public Get method forwards
 * to a private worker that runs one parameterized query, reduces the reader to a count, string or
 * date, and compares that with the path. Exceptions inside the workers' try blocks become false, 0
 * or an empty string.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace TALMEVEL.ShellIconOverlay.Main
{
    /// <summary>
    /// The only state shared by the query methods is the connection. No query result is cached, so
    /// every call reads the database again.
    /// </summary>
    public class clsMain : IclsMain
    {
        
        private bool _isDebugMode;
        /// <summary>
        /// Stays null until a connection object is created. Every database-backed worker returns
        /// its default value while it is null.
        /// </summary>
        private SQLiteConnection _sqlCon;
        private string _dbFile;
        private string _rootFolder;
        /// <summary>
        /// Set in InitializeDBConnection's finally block whether opening succeeded or failed. The
        /// lazy checks in the workers therefore never attempt to open the database a second time.
        /// </summary>
        private bool _dbInitializationTried;

        public clsMain()
        {
            // The database folder sits under the roaming application data folder. It is also
            // registered as the app domain's DataDirectory value, which InitializeDBConnection
            // reads back to build its data source path.
            var dataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"talmevel\DB");
            AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);
            _dbFile = Path.Combine(dataDirectory, "TALMEVEL.db");
            _isDebugMode = File.Exists(Path.Combine(dataDirectory, ".debug.mode"));
            _isDebugMode = false;
            if (_isDebugMode)
                MessageBox.Show("ShellIconOverlay - DebugMode On");
            // When the file is absent, nothing is attempted here and _dbInitializationTried stays
            // false. The first worker that later finds the file then opens the connection.
            if (File.Exists(_dbFile))
                InitializeDBConnection();
        }


        private void InitializeDBConnection()
        {
            try
            {
                // The data source comes from the DataDirectory value that the constructor sets, so
                // this method relies on the constructor having run first.
                SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
                builder.DataSource = Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), @"TALMEVEL.db");
                // With BinaryGUID false the provider stores GUIDs as text, which is why the folder
                // queries compare FxFolderId with a GUID string. ReadOnly keeps this class from
                // writing to the database.
                builder.BinaryGUID = false;
                builder.ReadOnly = true;
                // builder.Password = "<database-password>"; not passed on this host (README)
                // With FailIfMissing set, a missing file throws instead of creating an empty
                // database.
                builder.FailIfMissing = true;
                if (IsDebugMode)
                    MessageBox.Show($"Main: DB-File --> {_dbFile}");
                _sqlCon = new SQLiteConnection(builder.ConnectionString);
                _sqlCon.Open();
                if (IsDebugMode)
                    MessageBox.Show($"Main: Connection.Open --> {_sqlCon.ResultCode()}");
            }
            catch (Exception ex)
            {
                // The exception is shown whether or not debug mode is on. Because of the finally
                // block, no later call retries the connection.
                MessageBox.Show($"ShellIconOverlay: Exception {ex.ToString()}");
            }
            finally
            {
                _dbInitializationTried = true;
            }
        }

        ~clsMain()
        {

        }

        public bool IsDebugMode { get => _isDebugMode; }
        public string DBFile { get => _dbFile; }
        /// <summary>
        /// Runs a query on every read. _rootFolder only keeps the most recent result.
        /// </summary>
        public string RootFolder { get {
                _rootFolder = getRootFolder();
                return _rootFolder;
            } }

        /// <summary>
        /// The public methods only forward their arguments. The private workers hold the lazy
        /// connection check and the exception handling.
        /// </summary>
        public ulong GetFileIdFromFile(string fileName)
        {
            return getFileIdFromFile(fileName);
        }
        public bool GetIsDocJobErrorInDB(string fullName)
        {
            return getIsDocJobErrorInDB(fullName);
        }
        public bool GetIsFolJobErrorInDB(string fullName)
        {
            return getIsFolJobErrorInDB(fullName);
        }
        public bool GetIsFolDoSync(string fullName)
        {
            return getIsFolDoSync(fullName);
        }
        public bool GetIsFolDoSyncShared(string fullName)
        {
            return getIsFolDoSyncShared(fullName);
        }
        public bool GetIsDocModified(FileInfo fileInfo)
        {
            return getIsDocModified(fileInfo);
        }
        public bool GetIsDocNew(string fullName)
        {
            return getIsDocNew(fullName);
        }

        public bool GetIsFolNew(string fullName)
        {
            return getIsFolNew(fullName);
        }

        public bool GetIsDocFileIDEqual(string fullName)
        {
            return getIsDocFileIdEqual(fullName);
        }
        public bool GetIsHelperFile(string fileName)
        {
            return getIsHelperFile(fileName);
        }

        public bool GetIsHelperFolder(string fullName)
        {
            return getIsHelperFolder(fullName);
        }

        public bool GetIsFolNotInDB(string fullName)
        {
            return getIsFolNotInDB(fullName);
        }

        /// <summary>
        /// Returns the 64-bit file index of an existing file. It returns 0 for a missing file or on
        /// any exception.
        /// </summary>
        private ulong getFileIdFromFile(string fileName)
        {
            ulong retVal = 0;
            try
            {
                if (!File.Exists(fileName))
                    return 0;
                // Host (Mono): the id as the program stores it there, the inode (Helper).
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    return new TALMEVEL.Helper.FileInfoHelper().GetFileID_KERNEL32(fileName);
                WinAPI.BY_HANDLE_FILE_INFORMATION objectFileInfo = new WinAPI.BY_HANDLE_FILE_INFORMATION();
                FileInfo fi = new FileInfo(fileName);
                // FileShare.ReadWrite lets the file be opened while other handles have it open for
                // reading or writing. The stream only supplies a handle and is closed right after
                // the call.
                FileStream fs = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                WinAPI.GetFileInformationByHandle(fs.SafeFileHandle, out objectFileInfo);
                fs.Close();
                // FileIndexHigh holds the upper 32 bits and FileIndexLow the lower 32. For
                // example, high 1 and low 5 give 4294967296 + 5 = 4294967301.
                retVal = ((ulong)objectFileInfo.FileIndexHigh << 32) + (ulong)objectFileInfo.FileIndexLow;
            }
            catch (Exception ex) {
                if (IsDebugMode)
                    MessageBox.Show($"getFileIdFromFile({fileName}): Execption {ex.Message}");
            }
            return retVal;
        }
        

        /// <summary>
        /// True only when the FileId text of the matching Document row equals the decimal file id
        /// read from the file now. With no matching row, retVal stays empty, which never equals the
        /// decimal text, so the result is false.
        /// </summary>
        private bool getIsDocFileIdEqual(string fullName)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                string retVal = string.Empty;
                // The path is normalized to a full path and then matched both as is and with the
                // \\?\ long-path prefix, because a row may store either form.
                fullName = new FileInfo(fullName).FullName;
                using (SQLiteCommand com = new SQLiteCommand("Select FileId from Document where ( FullName = @fullName OR FullName = @prefixedName ) LIMIT 1", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fullName);
                    com.Parameters.AddWithValue("@prefixedName", @"\\?\" + fullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            retVal = reader.GetString(0);
                        }
                    }
                }
                // The comparison is done as text because FileId is read with GetString. For
                // example, a stored "4294967301" matches a file whose index high part is 1 and low
                // part is 5.
                return retVal == getFileIdFromFile(fullName).ToString();
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsDocFileIdEqual({fullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Counts rows for the path that also carry the file's current id and an ErrorCode above 0.
        /// An error recorded for a different file id at the same path is therefore not reported.
        /// </summary>
        private bool getIsDocJobErrorInDB(string fullName)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                int count = 0;
                fullName = new FileInfo(fullName).FullName;
                using (SQLiteCommand com = new SQLiteCommand("Select Count(id) from Document where (FullName = @fullName OR FullName = @prefixedName) and FileId = @fileId and ErrorCode > 0", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fullName);
                    com.Parameters.AddWithValue("@prefixedName", @"\\?\" + fullName);
                    com.Parameters.AddWithValue("@fileId", getFileIdFromFile(fullName).ToString());
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            count = reader.GetInt32(0);
                        }
                    }
                }
                return count > 0;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsDocJobErrorInDB({fullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Reads LocalModified from the first matching row, or uses DateTime.MinValue when there is
        /// none. It reports the document as modified when that value's UTC text differs from the
        /// text of the file's LastWriteTimeUtc.
        /// </summary>
        private bool getIsDocModified(FileInfo fileInfo)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                DateTime localModified = DateTime.MinValue;
                using (SQLiteCommand com = new SQLiteCommand("Select LocalModified from Document where FullName = @fullName OR FullName = @prefixedName LIMIT 1", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fileInfo.FullName);
                    com.Parameters.AddWithValue("@prefixedName", @"\\?\" + fileInfo.FullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            localModified = reader.GetDateTime(0);
                        }
                    }
                }
                // ToUniversalTime converts values of Local or Unspecified kind from local time and
                // leaves Utc values unchanged, and SpecifyKind then marks the result as Utc.
                // ToString uses the current culture's general format, which shows whole seconds
                // only, so 10:00:00.2 and 10:00:00.9 compare as equal.
                localModified = DateTime.SpecifyKind(localModified.ToUniversalTime(), DateTimeKind.Utc);
                return localModified.ToString() != fileInfo.LastWriteTimeUtc.ToString();
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsDocModified({fileInfo.FullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// A document counts as new when no row matches either form of the path. Without a database
        /// connection the result is false, so nothing is flagged as new.
        /// </summary>
        private bool getIsDocNew(string fullName)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                int count = 0;
                fullName = new FileInfo(fullName).FullName;
                using (SQLiteCommand com = new SQLiteCommand("Select Count(Id) from Document where FullName = @fullName OR FullName = @prefixedName", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fullName);
                    com.Parameters.AddWithValue("@prefixedName", @"\\?\" + fullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            count = reader.GetInt32(0);
                        }
                    }
                }
                return count == 0;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsDocNew({fullName}): Execption {ex.Message}");
                return false;
            }
        }

        private bool getIsFolDoSyncShared(string fullName) {
            return getIsFolDoSync(fullName, true);
        }

        /// <summary>
        /// For a path that is not a directory, its parent directory is checked instead. Unlike the
        /// Document queries, FullName is matched only as passed, with no \\?\ form.
        /// </summary>
        private bool getIsFolDoSync(string fullName, bool shared = false)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                var directory = new FileInfo(fullName);
                if ((directory.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                    fullName = directory.DirectoryName;
                int count = 0;
                // Counts DoSync = 1 rows whose FxFolderId differs from Guid.Empty. Guid.Empty is
                // placed into the SQL text as a constant, and only @fullName comes from the
                // caller.
                string query = $"Select Count(Id) from Folder where FullName = @fullName and FxFolderId != '{Guid.Empty}' and DoSync = 1 ";
                // shared true selects rows that have a SharedFrom value, and false selects rows
                // without one. A folder is therefore counted by at most one of GetIsFolDoSync and
                // GetIsFolDoSyncShared.
                if (shared)
                    query += " and SharedFrom not null";
                else
                    query += " and SharedFrom is null";
                using (SQLiteCommand com = new SQLiteCommand(query, _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            count = reader.GetInt32(0);
                        }
                    }
                }
                return count > 0;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsFolDoSync({fullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Matches FullName exactly as passed, with no normalization and no parent-folder
        /// substitution. Returns true when any such Folder row has an ErrorCode above 0.
        /// </summary>
        private bool getIsFolJobErrorInDB(string fullName)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                int count = 0;
                using (SQLiteCommand com = new SQLiteCommand("Select Count(id) from Folder where FullName = @fullName and ErrorCode > 0", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            count = reader.GetInt32(0);
                        }
                    }
                }
                return count > 0;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsFolJobErrorInDB({fullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Reads LocalModified from the first Folder row for the directory, falling back to
        /// DateTime.MinValue. Its UTC text is compared with the short date text of the directory's
        /// LastAccessTimeUtc.
        /// </summary>
        private bool getIsFolModified(DirectoryInfo dirInfo)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                DateTime localModified = DateTime.MinValue;
                using (SQLiteCommand com = new SQLiteCommand("Select LocalModified from Folder where FullName = @fullName LIMIT 1", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", dirInfo.FullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            localModified = reader.GetDateTime(0);
                        }
                    }
                }
                localModified = DateTime.SpecifyKind(localModified.ToUniversalTime(), DateTimeKind.Utc);
                return localModified.ToString() != dirInfo.LastAccessTimeUtc.ToShortDateString();
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsFolModified({dirInfo.FullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Counts DoSync = 1 rows whose FxFolderId equals Guid.Empty, the opposite FxFolderId
        /// condition from getIsFolDoSync. No single row can make both methods count it. A file path
        /// is checked through its parent directory.
        /// </summary>
        private bool getIsFolNew(string fullName)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                var directory = new FileInfo(fullName);
                if ((directory.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                    fullName = directory.DirectoryName;
                int folCount = 0;
                using (SQLiteCommand com = new SQLiteCommand($"Select Count(Id) from Folder where FullName = @fullName and FxFolderId = '{Guid.Empty}' and DoSync = 1", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            folCount = reader.GetInt32(0);
                        }
                    }
                }
                return folCount != 0;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsFolNew({fullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// True when no Folder row has the path, or for a file its parent directory. When the
        /// database is unavailable the result is false, so no folder is reported as missing from
        /// it.
        /// </summary>
        private bool getIsFolNotInDB(string fullName)
        {
            try
            {
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return false;
                var directory = new FileInfo(fullName);
                if ((directory.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                    fullName = directory.DirectoryName;
                int folCount = 0;
                using (SQLiteCommand com = new SQLiteCommand("Select Count(Id) from Folder where FullName = @fullName", _sqlCon))
                {
                    com.Parameters.AddWithValue("@fullName", fullName);
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            folCount = reader.GetInt32(0);
                        }
                    }
                }
                return folCount <= 0;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsFolNotInDB({fullName}): Execption {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Expects a bare file name. desktop.ini and thumbs.db match case-insensitively because the
        /// input is lowered first, and any name starting with ~$ also counts. A full path ending in
        /// desktop.ini does not match, and a null name throws inside the try and yields false.
        /// </summary>
        private bool getIsHelperFile(string fileName)
        {
            try
            {
                if (fileName.ToLower() == "desktop.ini")
                    return true;
                if (fileName.ToLower() == "thumbs.db")
                    return true;
                if (fileName.StartsWith("~$"))
                    return true;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsHelperFile({fileName}): Execption {ex.Message}");
            }
            return false;
        }
        /// <summary>
        /// Compares only the last path segment, case-sensitively, with the two folder names. The
        /// DirectoryInfo is created before the try, so an exception from its constructor, such as
        /// for a null path, reaches the caller.
        /// </summary>
        private bool getIsHelperFolder(string fullName)
        {
            var folderInfo = new DirectoryInfo(fullName);
            try
            {
                if (folderInfo.Name == @".talmevel.cache")
                    return true;
                if (folderInfo.Name == @".talmevel.recycle")
                    return true;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getIsHelperFolder({fullName}): Execption {ex.Message}");
            }
            return false;
        }

        /// <summary>
        /// Returns the FullName of the first Folder row with IsRoot = 1. It returns an empty string
        /// when there is no such row, no connection or a query exception.
        /// </summary>
        private string getRootFolder()
        {
            try
            {
                string retVal = string.Empty;
                if (!_dbInitializationTried && File.Exists(_dbFile))
                    InitializeDBConnection();
                if (_sqlCon == null)
                    return retVal;
                using (SQLiteCommand com = new SQLiteCommand("Select FullName from Folder where IsRoot = 1 LIMIT 1", _sqlCon))
                {
                    using (SQLiteDataReader reader = com.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            retVal = reader.GetString(0);
                        }
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                if (IsDebugMode)
                    MessageBox.Show($"getRootFolder(): Execption {ex.Message}");
                return string.Empty;
            }
        }
        /// <summary>
        /// Declarations for the kernel32 call that getFileIdFromFile uses on non-Unix platforms.
        /// </summary>
        class WinAPI
        {
            /// <summary>
            /// Members are numbered consecutively starting from 1.
            /// </summary>
            public enum FILE_INFORMATION_CLASS
            {
                FileDirectoryInformation = 1,
                FileFullDirectoryInformation,
                FileBothDirectoryInformation,
                FileBasicInformation,
                FileStandardInformation,
                FileInternalInformation,
            };

            /// <summary>
            /// Field order and types follow the native structure, because the struct is marshaled
            /// with sequential layout. Reordering fields would scramble the values that
            /// GetFileInformationByHandle writes.
            /// </summary>
            public struct BY_HANDLE_FILE_INFORMATION
            {
                public uint FileAttributes;
                public System.Runtime.InteropServices.ComTypes.FILETIME CreationTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME LastWriteTime;
                public uint VolumeSerialNumber;
                public uint FileSizeHigh;
                public uint FileSizeLow;
                public uint NumberOfLinks;
                public uint FileIndexHigh;
                public uint FileIndexLow;
            }
            /// <summary>
            /// With SetLastError set, the Win32 error code of a failed call can be read with
            /// Marshal.GetLastWin32Error.
            /// </summary>
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern bool GetFileInformationByHandle(
                Microsoft.Win32.SafeHandles.SafeFileHandle hFile,
                out BY_HANDLE_FILE_INFORMATION lpFileInformation);
        }


    }

    /// <summary>
    /// The contract that clsMain implements: the debug flag, the database path, the root folder,
    /// the file id, and the document and folder status checks.
    /// </summary>
    public interface IclsMain
    {
        bool IsDebugMode { get; }
        string DBFile { get; }
        string RootFolder { get; }
        ulong GetFileIdFromFile(string fileName);
        bool GetIsDocNew(string fullName);
        bool GetIsDocModified(FileInfo fileInfo);
        bool GetIsDocJobErrorInDB(string fullName);
        bool GetIsDocFileIDEqual(string fullName);
        bool GetIsHelperFile(string fileName);
        bool GetIsFolNotInDB(string fullName);
        bool GetIsFolNew(string fullName);
        bool GetIsFolJobErrorInDB(string fullName);
        bool GetIsFolDoSync(string fullName);
        bool GetIsFolDoSyncShared(string fullName);
        bool GetIsHelperFolder(string fullName);

    }

}
