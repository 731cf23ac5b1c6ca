using System.Data.SQLite;

namespace TALMEVEL.SQL.Update
{
    public interface IclsMain
    {
        bool CreateDB(SQLiteConnection sqlCon);
        bool PrepareDB(SQLiteConnection sqlCon);
        int GetDbVersion(SQLiteConnection sqlCon);
        void SetDbVersionAndAppID(SQLiteConnection sqlCon, int dbVersion, string appFileId);
        string GetAppFileID(SQLiteConnection sqlCon);
    }
}
