/*
 * Declares key ring operations: listing keys and creating them with a password and optional hint,
 * plus renaming, setting the default, deleting, exporting, importing, validating and changing the
 * password of keys by Guid.
 */
using TALMEVEL.CAPI.Types;
using System;

namespace TALMEVEL.CAPI.KeyRing
{
    public interface IclsMain
    {
        FxListKeysResult ListKeys();
        FxKeyDetailsResult Create(string name, string password, string keyHint = "", bool isDefault = false);
        bool Rename(Guid keyId, string name, string password);
        bool SetDefault(Guid keyId, string password);
        bool Delete(Guid keyId, string password);
        bool ChangePassword(Guid keyId, string oldPasswort, string newPasswort, string keyHint = "");
        FxKeyExportResult Export(Guid keyId, string password);
        bool Import(Guid keyId, string newPassword, string keyHint, string keyData);
        bool ValidatePassword(Guid keyId, string password);
        FxKeyDetailsResult Details(Guid keyId);
    }
}
