/*
 * Declares the database-side contract for Folder records, mirroring the document contract: add,
 * delete, lookup by id, remote id, path or full name, checked and unchecked marking, and commit.
 */
using TALMEVEL.SQL.DomainModel;
using System;
using System.Collections.Generic;

namespace TALMEVEL.Worker.Global.DB.Fol
{
    public interface IclsMain
    {
        bool AddFolder(Folder folder);
        /// <summary>
        /// This overload adds an explicit commit flag beyond the single-argument form.
        /// </summary>
        bool AddFolder(Folder folder, bool commit);

        bool CheckIsFolderWithErrorInDB();

        bool DeleteFolder(Guid id);


        Folder GetFolderById(Guid id);
        Folder GetFolderByFxFolderId(Guid fxFolderId);
        Folder GetFolderByPath(string path);
        Folder GetFolderByFullname(string fullName);


        void SetFolderUnchecked(bool fxUnChecked, bool localUnChecked, string syncFolder, bool subFolders = false);
        void SetFolderChecked(bool fxChecked, bool localChecked);

        bool CommitChanges();

        List<Folder> GetAllFolders();
    }
}
