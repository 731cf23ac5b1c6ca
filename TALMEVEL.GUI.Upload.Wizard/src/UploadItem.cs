using System;
using System.Collections.Generic;
using System.IO;
using TALMEVEL.CAPI.Types;

namespace TALMEVEL.GUI.Upload.Wizard
{
    /// <summary>
    /// One file of the wizard with everything FrmUploadProgress applies to it after the upload.
    /// </summary>
    public class UploadItem
    {
        /// <summary>
        /// The file that is uploaded; FrmUploadProgress points it at its renamed copy.
        /// </summary>
        public FileInfo fileInfo { get; set; }
        /// <summary>
        /// The file as chosen; deleted after the upload when deleteLocalDocument is set.
        /// </summary>
        public FileInfo originalFileInfo { get; set; }
        public string displayName { get; set; }
        public string folderId { get; set; }
        public string docTypeId { get; set; }
        public Guid fxDocId { get; set; }
        public List<FxDocumentAttribute> attributes { get; set; }
        public string description { get; set; }
        public List<ACL> acls { get; set; }
        public string message { get; set; }
        public bool publishDocument { get; set; }
        public FxDocument fxDoc { get; set; }
        public bool deleteLocalDocument { get; set; }
    }
}
