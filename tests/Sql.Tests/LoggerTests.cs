using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using TALMEVEL.SQL.DomainModel;
using Xunit;

public class LoggerTests
{
    [Fact]
    public void SendLogAndDatabaseByEmail_HandsZipWithRowDumpsToMailClient()
    {
        string root = Path.Combine(Path.GetTempPath(), "loggertests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
        Environment.SetEnvironmentVariable("TALMEVEL_MAIL_DIR", Path.Combine(root, "mail"));
        TALMEVEL.Logger.Logger.Setup(false);
        SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
        TALMEVEL.Logger.Logger.SetSynchronizationContext();

        var docs = new List<Document> { new Document { Id = Guid.NewGuid(), Name = "report.pdf", FullName = "/r/report.pdf" } };
        var fols = new List<Folder> { new Folder { Id = Guid.NewGuid(), Name = "Projects" } };
        TALMEVEL.Logger.Logger.SendLogAndDatabaseByEmail("many deletions", "see log", docs, fols);
        TALMEVEL.Logger.Logger.StopLogger();

        string msgDir = Directory.GetDirectories(Path.Combine(root, "mail")).Single();
        Assert.Contains("Subject: many deletions", File.ReadAllText(Path.Combine(msgDir, "message.txt")));
        using (ZipFile zip = ZipFile.Read(Directory.GetFiles(msgDir, "*.zip").Single()))
        {
            Assert.Contains(zip.Entries, e => e.FileName == "talmevel sync.log");
            var dump = new MemoryStream();
            zip.Entries.Single(e => e.FileName.EndsWith("doc.json")).Extract(dump);
            Assert.Contains("report.pdf", System.Text.Encoding.UTF8.GetString(dump.ToArray()));
        }
    }
}
