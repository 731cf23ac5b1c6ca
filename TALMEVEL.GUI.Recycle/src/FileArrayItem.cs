/*
 * Builds a flat record of one stored document, either from a file on disk or from an FxDocument.
 * Both filling constructors set the same eight properties, and the parameterless one leaves them
 * unset.
 */
using System;
using System.Collections.Generic;
using System.IO;

using TALMEVEL.Helper;
using TALMEVEL.CAPI.Types;

namespace TALMEVEL.GUI.Recycle
{
    public class FileArrayItem
    {
        public FileArrayItem() { }
        public FileArrayItem(string fullName, string rootFolder)
        {
            // If the file does not exist, every property keeps its default value.
            if (File.Exists(fullName))
            {
                var fi = new FileInfo(fullName);
                var name = fi.Name;
                // Keeps the first 36 characters (the length of a formatted Guid) as the id, so a
                // shorter name throws; "<36-char id>_report.pdf" gives FileName "report.pdf".
                var dbid = name.Remove(Guid.Empty.ToString().Length);
                var fileName = fi.Name.Remove(0, dbid.Length + 1);
                var fileID = new FileInfoHelper().GetFileID_KERNEL32(fullName).ToString();

                this.DBDocumentId = dbid;
                this.FullName = fullName;
                this.FileName = fileName;
                this.FileId = fileID;
                this.Folder = fi.Directory.Name;
                // Makes the directory relative to rootFolder; Replace removes every occurrence of
                // it, not only a leading one.
                this.Path = fi.DirectoryName.Replace(rootFolder, "");
                if (this.Path.StartsWith("\\")) this.Path = this.Path.Remove(0, 1);
                this.CreationTimeUtc = fi.CreationTimeUtc;
                this.LastWriteTimeUtc = fi.LastWriteTimeUtc;
            }
        }

        public FileArrayItem(FxDocument fxDocument)
        {
            var dbid = fxDocument.Id.ToString();
            var fileName = fxDocument.Name;
            // FileId reuses the document Id, so it equals DBDocumentId for this source.
            var fileID = fxDocument.Id.ToString();

            this.DBDocumentId = dbid;
            this.FullName = System.IO.Path.Combine(fxDocument.FolderPath, fxDocument.Name);
            this.FileName = fileName;
            this.FileId = fileID;
            this.Folder = fxDocument.FolderName;
            this.Path = (fxDocument.FolderPath);
            if (this.Path.StartsWith("\\")) this.Path = this.Path.Remove(0, 1);
            // Value throws if Created or Modified has no value.
            this.CreationTimeUtc = fxDocument.Created.Value;
            this.LastWriteTimeUtc = fxDocument.Modified.Value;

        }

        public string DBDocumentId { get; set; }

        public string FullName { get; set; }

        public string FileName { get; set; }

        public string FileId { get; set; }

        public string Folder { get; set; }

        public string Path { get; set; }

        public DateTime CreationTimeUtc { get; set; }

        public DateTime LastWriteTimeUtc { get; set; }
    }
}
