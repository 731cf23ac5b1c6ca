using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SqlTests
{

    private static string NewDataDirectory()
    {
        string dir = Path.Combine(Path.GetTempPath(), "sqltests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        return dir;
    }

    private static UnitOfWork NewDatabase()
    {
        NewDataDirectory();
        var uow = new UnitOfWork();
        Assert.True(uow.CreateDB());
        return uow;
    }

    [Fact]
    public void NewFile_GetsSchemaAndCurrentVersion()
    {
        using (var uow = NewDatabase())
        {
            Assert.True(uow.DBIsValid);
            Assert.Equal(4L, uow.ExecuteScalar("SELECT count(*) FROM sqlite_master WHERE type='table' AND name IN ('Document','Folder','User','DBVersion')"));
        }
        using (var uow = new UnitOfWork())
        {
            Assert.True(uow.DBIsValid);
            Assert.Equal(7L, uow.ExecuteScalar("SELECT Version FROM DBVersion"));
            Assert.Empty(uow.Folders.GetAll().ToList());
        }
    }

    [Fact]
    public void OlderFile_IsUpgradedToCurrentVersion()
    {
        string dir = NewDataDirectory();
        Guid rootFx = Guid.NewGuid();
        using (var con = new SQLiteConnection("Data Source=" + Path.Combine(dir, "TALMEVEL.db") + ";BinaryGUID=False"))
        {
            con.Open();
            new SQLiteCommand(@"CREATE TABLE Document (Id guid PRIMARY KEY, Created datetime, LastChanged datetime, FileId text, Name text, Folder text, Path text,
                  LocalCreated datetime, LocalModified datetime, FullName text, FxDocId guid, FxFolderId guid, FxCreated datetime, FxModified datetime,
                  FxVersion integer, IsLocalChecked bit, IsFxChecked bit, ErrorCode integer);
                CREATE TABLE Folder (Id guid PRIMARY KEY, Created datetime, LastChanged datetime, Name text, Path text, IsRoot bit, DoSync bit,
                  LocalCreated datetime, LocalModified datetime, FullName text, FxFolderId guid, FxParentFolderId guid, FxCreated datetime,
                  FxModified datetime, IsLocalChecked bit, IsFxChecked bit, IsFav bit, ErrorCode integer);
                CREATE TABLE User (Id guid PRIMARY KEY, Created datetime, LastChanged datetime, Name text, Password text);
                CREATE TABLE AppConfig (Id guid PRIMARY KEY, SyncInterval integer);
                INSERT INTO Folder (Id, Name, Path, IsRoot, DoSync, FullName, FxFolderId, IsFav, ErrorCode) VALUES ('" + Guid.NewGuid() + "', 'root', '', 1, 1, '/r', '" + rootFx + "', 0, 0)", con).ExecuteNonQuery();
        }
        using (var uow = new UnitOfWork())
        {
            Assert.True(uow.DBIsValid);
            Assert.Equal(7L, uow.ExecuteScalar("SELECT Version FROM DBVersion"));
            Assert.Equal(0L, uow.ExecuteScalar("SELECT count(*) FROM sqlite_master WHERE name='AppConfig'"));
            Folder community = uow.Folders.GetById(Guid.Empty);
            Assert.Equal("My Community", community.Name);
            Assert.Equal(rootFx, community.FxParentFolderId);
            uow.Documents.Add(new Document { Id = Guid.NewGuid(), Name = "a.txt", FullName = "/r/a.txt", OCR = "text" });
            uow.Commit();
        }
    }

    [Fact]
    public void Repositories_AddFindUpdateDelete_DocumentAndFolder()
    {
        var doc = new Document { Id = Guid.NewGuid(), Name = "a.txt", Path = "sub", FullName = @"C:\r\sub\a.txt", FxDocId = Guid.NewGuid(), FxVersion = 1, LocalModified = DateTime.Now };
        var fol = new Folder { Id = Guid.NewGuid(), Name = "sub", Path = "sub", FullName = @"C:\r\sub", DoSync = true, FxFolderId = Guid.NewGuid() };
        using (var uow = NewDatabase())
        {
            uow.Documents.Add(doc);
            uow.Folders.Add(fol);
            uow.Commit();
        }
        using (var uow = new UnitOfWork())
        {
            Document d = uow.Documents.GetAll().Single(x => x.FxDocId == doc.FxDocId);
            Assert.Equal(TALMEVEL.Helper.Helpers.LongPathPrefix + @"C:\r\sub\a.txt", d.FullName);
            Assert.Equal(DateTimeKind.Utc, d.LocalModified.Value.Kind);
            Assert.True(uow.Folders.GetById(fol.Id).DoSync);
            uow.Documents.AddOrUpdate(new Document { Id = doc.Id, Name = "b.txt", FullName = @"C:\r\sub\b.txt", FxVersion = 2 });
            fol.DoSync = false;
            uow.Folders.AddOrUpdate(fol);
            uow.Commit();
        }
        using (var uow = new UnitOfWork())
        {
            Assert.Equal(2, uow.Documents.GetById(doc.Id).FxVersion);
            Assert.Equal("b.txt", uow.Documents.GetById(doc.Id).Name);
            Assert.False(uow.Folders.GetById(fol.Id).DoSync);
            uow.Documents.Delete(doc.Id);
            uow.Folders.Delete(fol.Id);
            uow.Documents.Delete(Guid.NewGuid());
            uow.Commit();
        }
        using (var uow = new UnitOfWork())
        {
            Assert.False(uow.Documents.Exists(doc.Id));
            Assert.False(uow.Folders.Exists(fol.Id));
        }
    }

    [Fact]
    public void OtherAppFileId_BlanksStoredPasswords_AndTheNextLoginKeepsItsPassword()
    {
        using (var uow = NewDatabase())
        {
            uow.Users.Add(new User { Id = Guid.NewGuid(), Name = "u", Password = "secret" });
            uow.Commit();
        }
        using (var uow = new UnitOfWork())
        {
            Assert.Equal("secret", uow.Users.GetAll().Single().Password);
            uow.DoSqlCmd("UPDATE DBVersion SET AppFileId = '1'");
        }
        // The new build's first unit of work lives on, as the worker's does.
        using (var uow = new UnitOfWork())
        {
            using (var check = new UnitOfWork())
            {
                Assert.Equal("", check.Users.GetAll().Single().Password);
            }
            // The log-in that follows stores the password through its own unit of work (004 Auth).
            using (var login = new UnitOfWork())
            {
                User user = login.Users.GetAll().Single();
                user.Password = "again";
                login.Users.AddOrUpdate(user);
                login.Commit();
            }
            uow.Commit();
        }
        using (var uow = new UnitOfWork())
        {
            Assert.Equal("again", uow.Users.GetAll().Single().Password);
        }
    }
}
