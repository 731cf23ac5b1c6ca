/*
 * Declares the database-side contract for Document records: adding, deleting, looking up by
 * several keys, marking records checked or unchecked, and committing pending changes, with most
 * outcomes reported as bool results.
 */
using TALMEVEL.SQL.DomainModel;
using System;
using System.Collections.Generic;

namespace TALMEVEL.Worker.Global.DB.Doc
{
    public interface IclsMain
    {
        bool AddDocument(Document doc);

        bool CheckIsDocumentWithErrorInDB();

        bool DeleteDocument(Guid id);
        /// <summary>
        /// Unlike the one-argument overload, this one takes an explicit doCommit flag alongside the
        /// id.
        /// </summary>
        bool DeleteDocument(Guid id, bool doCommit);


        Document GetDocById(Guid id);
        Document GetDocByFileId(string fileId);
        Document GetDocByFullname(string fullName);
        Document GetDocumentByFxDocId(Guid fxDocId);
        Document GetDocumentFromFile(string fullName);
        Document GetDocLastChanged();


        /// <summary>
        /// subFolders defaults to false when omitted, so callers may pass only the two flags and
        /// syncFolder.
        /// </summary>
        void SetDocumentUnchecked(bool fxUnChecked, bool localUnChecked, string syncFolder, bool subFolders = false);
        void SetDocumentChecked(bool fxChecked, bool localChecked);

        bool CommitChanges();

        List<Document> GetAllDocuments();
    }
}
