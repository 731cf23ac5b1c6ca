using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Key management for the keyring tied to the token. Most calls that change or reveal a key
    /// send its password too.
    /// </summary>
    public static class Keyring
    {
        /// <summary>
        /// Liefert alle KeyIDs des der REST-Session zurodneten Keyrings zurück
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListKeysResult ListKeys(string token)
        {
            // Returns the key ids only; Details returns the data for a single key.
            return ApiClient.DoRequest<ListKeysResult>(ApiFunctionUrls.KeyringListKeys, token);
        }

        /// <summary>
        /// Gibt die Details zu einem Schlüssel des Keyrings zurück
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static KeyDetailsResult Details(string keyId, string token)
        {
            return ApiClient.DoRequest<KeyDetailsResult>(new NameValueCollection
            {
                {"keyId", keyId}
            }, ApiFunctionUrls.KeyringDetails, token);
        }

        /// <summary>
        /// Erstellt ein neuer Schlüssel im dem der REST-Session zugeordneten Keyring
        /// </summary>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <param name="keyHint"></param>
        /// <param name="isDefault"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static KeyDetailsResult Create(string name, string password, string keyHint, bool isDefault, string token)
        {
            // The password and keyHint are passed through as given. isDefault is sent as "True" or
            // "False".
            return ApiClient.DoRequest<KeyDetailsResult>(new NameValueCollection
            {
                {"name", name},
                {"password", password},
                {"keyHint", keyHint},
                {"isDefault", isDefault.ToString()}
            }, ApiFunctionUrls.KeyringCreate, token);
        }

        /// <summary>
        /// Ändert den Namen eines Schlüssels
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult Rename(string keyId, string name, string password, string token)
        {
            // Renaming a key also needs its password, unlike renaming a folder.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"keyId", keyId},
                {"name", name},
                {"password", password}
            }, ApiFunctionUrls.KeyringRename, token);
        }

        /// <summary>
        /// Setzt einen Schlüssel im Keyring der REST-Session als Default
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="password"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult SetDefault(string keyId, string password, string token)
        {
            // Makes this key the keyring's default; the password is sent with the request.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"keyId", keyId},
                {"password", password}
            }, ApiFunctionUrls.KeyringSetDefault, token);
        }

        /// <summary>
        /// Ändert das Passwort zu einen Schlüssel eines Keyrings
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        /// <param name="keyHint"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult ChangePassword(string keyId, string oldPassword, string newPassword, string keyHint, string token)
        {
            // Both the old and new password are sent in one request, together with a new keyHint.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"keyId", keyId},
                {"oldPassword", oldPassword},
                {"newPassword", newPassword},
                {"keyHint", keyHint}
            }, ApiFunctionUrls.KeyringChangePassword, token);
        }

        /// <summary>
        /// Löscht einen Schlüssel aus einem Keyring
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="password"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult Delete(string keyId, string password, string token)
        {
            // Deleting a key also requires its password.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"keyId", keyId},
                {"password", password}
            }, ApiFunctionUrls.KeyringDelete, token);
        }

        /// <summary>
        /// Erzeugt und liefert ein Export eines Schlüssels
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="password"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static KeyExportResult Export(string keyId, string password, string token)
        {
            // Exporting needs the key's password. The key data comes back in KeyExportResult.
            return ApiClient.DoRequest<KeyExportResult>(new NameValueCollection
            {
                {"keyId", keyId},
                {"password", password}
            }, ApiFunctionUrls.KeyringExport, token);
        }

        /// <summary>
        /// Gibt den public-Teil eines frei zugänglichen Keys (globales talmevel-Secret) zurück
        /// </summary>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public static KeyExportResult ExportPublic(string keyId)
        {
            // Sends no token, so this returns a public key without a session.
            return ApiClient.DoRequest<KeyExportResult>(new NameValueCollection
            {
                {"keyId", keyId}
            }, ApiFunctionUrls.KeyringExportPublic);
        }

        /// <summary>
        /// The key data is sent along with a newPassword and keyHint for the imported key.
        /// </summary>
        public static BaseResult Import(string keyId, string newPassword, string keyHint, string keyData, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"keyId", keyId},
                {"newPassword", newPassword},
                {"keyHint", keyHint},
                {"keyData", keyData}
            }, ApiFunctionUrls.KeyringImport, token);
        }

        public static BaseResult ValidatePassword(string keyId, string password, string token)
        {
            // Checks a password against a key and changes nothing.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"keyId", keyId},
                {"password", password}
            }, ApiFunctionUrls.KeyringValidatePassword, token);
        }
    }
}
