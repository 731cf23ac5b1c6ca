/*
 * Wraps the document-type calls of a web API client: listing document types with their attributes,
 * listing all attributes, creating, renaming and deleting document types, and adding, renaming and
 * removing attributes on a type. Each public method forwards to a private one. The private method
 * checks any arguments it has, then calls the static DocType client with the token held by the
 * injected IclsMain's Auth object, and retries once after a token refresh. Status 200 counts as
 * success. Otherwise most methods log the status, show a localized message dialog and return false
 * or a result object holding defaults. Exceptions are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TALMEVEL.CAPI.Types;

using dalbeto.talmevel.WebApi.Client;
using dalbeto.talmevel.Types.WebAPI.ResultTypes; 

using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using log4net;

namespace TALMEVEL.CAPI.DocType
{
    using DocType = dalbeto.talmevel.WebApi.Client.DocType;

    /// <summary>
    /// Besides the logger, the only state is the injected interface. Each API call reads
    /// _fxCapi.Auth.Token at the moment it runs, so a retry picks up whatever token the refresh
    /// left there.
    /// </summary>
    public class clsMain : IclsMain
    {
        // Log-Details für die Datei
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// This is the only source of the Auth object used for every call. It is set once in the
        /// constructor and never reassigned.
        /// </summary>
        private TALMEVEL.CAPI.IclsMain _fxCapi;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public clsMain(TALMEVEL.CAPI.IclsMain fxCapi)
        {
            // No null check is done here. A null value only surfaces at the first API call, inside
            // that method's try block, where it is logged and the method returns false or a
            // default result.
            _fxCapi = fxCapi;
        }

        /// <summary>
        /// Gibt die Liste der Dokumententypen zurück
        /// </summary>
        public FxListDocumentTypesResult ListAllDocsTypeIds()
        {
            // On any failure the caller gets a result object, not null.
            return listAllDocsTypeIds();
        }

        /// <summary>
        /// Gibt die Liste aller vorhandenen Attribute zurück
        /// </summary>
        public FxListAttributesResult ListAllAttributes()
        {
            // As with the document type list, failures yield a result object rather than null, so
            // callers should check its Status for 200.
            return listAllAttributes();
        }

        /// <summary>
        /// Löscht ein angegebenen Dokumententyp
        /// </summary>
        public bool DeleteDocumentType(Guid fxDocTypeId)
        {
            // An empty Guid returns false at once, with no API call and no dialog.
            return deleteDokumentType(fxDocTypeId);
        }

        /// <summary>
        /// Fügt einen Dokumententyp hinzu
        /// </summary>
        /// <param name="name">Name des Dokumententyps</param>
        public FxCreateDocumentTypeResult AddDocumentType(string name)
        {
            // Only a successful call fills Id, Name, Status and StatusMsg, so callers tell success
            // from failure by the returned Status.
            return addDocumentTyp(name);
        }

        /// <summary>
        /// Fügt ein Attribut hinzu
        /// </summary>
        /// <param name="fxDocTypeId">ID des Dokumententyps</param>
        /// <param name="fxAttributeId">ID des Attributs</param>
        /// <param name="name">Name des Attributs</param>
        public bool AddAttribute(Guid fxDocTypeId, Guid fxAttributeId, string name)
        {
            // Both ids come from the caller. The attribute id is passed to the server as given,
            // not generated here.
            return addAttribute(fxDocTypeId, fxAttributeId, name);
        }

        /// <summary>
        /// Entfernt ein Attribut von einen Dokumententyp
        /// </summary>
        /// <param name="fxDocTypeId">ID des Dokumententyps</param>
        /// <param name="fxAttributeId">ID des Attributs</param>
        public bool RemoveAttribute(Guid fxDocTypeId, Guid fxAttributeId)
        {
            return removeAttribute(fxDocTypeId, fxAttributeId);
        }

        /// <summary>
        /// Benannt ein Attribute um
        /// </summary>
        /// <param name="fxDocTypeId">ID des Dokumententyps</param>
        /// <param name="fxAttributeId">ID des Attributs</param>
        /// <param name="name">Name des Attributs</param>
        public bool RenameAttribute(Guid fxDocTypeId, Guid fxAttributeId, string name)
        {
            return renameAttribute(fxDocTypeId, fxAttributeId, name);
        }

        /// <summary>
        /// Ändert den Namen eines Dokumententyps
        /// </summary>
        /// <param name="fxDoxTypeId">ID des Dokumententyps</param>
        /// <param name="name">Name des Dokumententyps</param>
        public bool ChangeDocumentTypeName(Guid fxDoxTypeId, string name)
        {
            // The parameter is handed on unchanged as the id of the private implementation.
            return changeDocumentTypeName(fxDoxTypeId, name);
        }

        /// <summary>
        /// Ändert den Namen eines Dokumententyps
        /// </summary>
        /// <param name="id">ID des Dokumententyps</param>
        /// <param name="name">Name des Dokumententyps</param>
        private bool changeDocumentTypeName(Guid id, string name)
        {
            log.Debug("changeDocumentTypeName");

            try
            {
                // Only the id is validated here. An empty Guid skips the API call and the dialog,
                // and falls through to the false return at the end.
                if (id != Guid.Empty)
                {
                    log.Info($"changeDocumentTypeName({id.ToString()},{name})");

                    // Aufruf der API
                    var result = DocType.ChangeDocumentTypeName(id.ToString(), name, _fxCapi.Auth.Token);

                    // An expired access token is renewed at most once per call. The retry only
                    // happens when the server answers 401 with the TokenInvalid error; any
                    // other 401 goes straight to the error path.
                    if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid)
                    {
                        // If RequestToken returns false, the original 401 result is kept. It then
                        // reaches the error dialog below, which shows status 401.
                        if (_fxCapi.Auth.RequestToken()) 
                            result = DocType.ChangeDocumentTypeName(id.ToString(), name, _fxCapi.Auth.Token);
                    }

                    // Rückgabe
                    if (result.Status == 200)
                    {
                        log.Info($"changeDocumentTypeName(id = {id.ToString()}) --> Return: True");
                        return true;
                    }

                    // Every non-200 outcome reaches this point: a first call that failed, a 401
                    // whose refresh failed, or a retry that failed again.
                    log.Error(
                        $"changeDocumentTypeName: Fehler --> {result.Status.ToString()} - {result.StatusMsg}");
                    // The localized template receives the status code and the status message as
                    // its two format arguments. The caption falls back to an empty string when the
                    // current template has no title. The dialog is raised here, so the caller
                    // learns only the bool.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg041Text"), result.Status.ToString(),
                            result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                }
            }
            catch (Exception e)
            {
                // Exceptions from the API call, the token refresh or the dialog all end up here.
                // Only the message is logged, no dialog is shown, and execution continues to the
                // false return.
                log.Error(e.Message);
            }

            // All failing paths end here: invalid id, non-200 status, or exception.
            log.Info($"changeDocumentTypeName(id = {id.ToString()}) --> Return: False");
            return false;
        }

        /// <summary>
        /// Benennt ein Attribut um
        /// </summary>
        /// <param name="fxDocTypeId">ID des Dokumententyps</param>
        /// <param name="fxAttributeId">ID des Attributs</param>
        /// <param name="name">Name des Attributs</param>
        private bool renameAttribute(Guid fxDocTypeId, Guid fxAttributeId, string name)
        {
            log.Debug("renameAttribute");

            try
            {
                // All three inputs must be present. For example, a valid pair of ids with name ""
                // returns false without contacting the server.
                if (fxDocTypeId != Guid.Empty && fxAttributeId != Guid.Empty && !string.IsNullOrEmpty(name))
                {
                    log.Info($"renameAttribute: docTypeId = {fxDocTypeId.ToString()}, attributeId = {fxAttributeId.ToString()}, name = {name}");

                    // Aufruf der API
                    var result = DocType.RenameAttribute(fxDocTypeId.ToString(), fxAttributeId.ToString(), name, _fxCapi.Auth.Token);

                    // This uses the same single-retry token renewal as changeDocumentTypeName. If
                    // the retry also fails, its result decides the outcome.
                    if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid) 
                    {
                        if (_fxCapi.Auth.RequestToken()) 
                             result = DocType.RenameAttribute(fxDocTypeId.ToString(), fxAttributeId.ToString(), name, _fxCapi.Auth.Token);
                    }
                   
                    // Rückgabe
                    if (result.Status == 200)
                    {
                        log.Info($"renameAttribute(name = {name}) --> Return: True");
                        return true;
                    }

                    log.Error(
                        $"renameAttribute: Fehler --> {result.Status.ToString()} - {result.StatusMsg}");
                    // This follows the same dialog pattern as the other mutating methods but uses
                    // its own text key, so each operation shows a distinct message.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg040Text"), result.Status.ToString(),
                            result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                }
            }
            catch (Exception e)
            {
                // The exception message goes to the log only. The user sees no dialog for
                // exceptions.
                log.Error(e.Message);
            }

            log.Info($"renameAttribute(name = {name}) --> Return: False");
            return false;
        }

        /// <summary>
        /// Entfernt ein Attribut
        /// </summary>
        /// <param name="fxDocTypeId">ID des Dokumententyps</param>
        /// <param name="fxAttributeId">ID des Attributs</param>
        private bool removeAttribute(Guid fxDocTypeId, Guid fxAttributeId)
        {
            log.Debug("removeAttribute");

            try
            {
                // No name is needed for removal, so only the two ids are checked. Either one being
                // empty returns false without an API call.
                if (fxDocTypeId != Guid.Empty && fxAttributeId != Guid.Empty)
                {
                    log.Info($"removeAttribute: docTypeId = {fxDocTypeId.ToString()}, attributeId = {fxAttributeId.ToString()}");

                    // Aufruf der API
                    var result = DocType.RemoveAttribute(fxDocTypeId.ToString(), fxAttributeId.ToString(), _fxCapi.Auth.Token);

                    // A 401 with any other error code skips the refresh and is reported directly
                    // with status 401.
                    if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid)
                    {
                        if (_fxCapi.Auth.RequestToken())
                            result = DocType.RemoveAttribute(fxDocTypeId.ToString(), fxAttributeId.ToString(), _fxCapi.Auth.Token);
                    }

                   
                    // Rückgabe
                    if (result.Status == 200)
                    {
                        log.Info($"removeAttribute(attributeId = {fxAttributeId.ToString()}) --> Return: True");
                        return true;
                    }

                    log.Error(
                        $"removeAttribute: Fehler --> {result.Status.ToString()} - {result.StatusMsg}");
                    // Removal failures use their own localized text key, filled with status code
                    // and message.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg035Text"), result.Status.ToString(),
                            result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }

            log.Info($"removeAttribute(attributeId = {fxAttributeId.ToString()}) --> Return: False");
            return false;
        }

        /// <summary>
        /// Fügt ein Attribut hinzu
        /// </summary>
        /// <param name="fxDocTypeId">ID des Dokumententyps</param>
        /// <param name="fxAttributeId">ID des Attributs</param>
        /// <param name="name">Name des Attributs</param>
        private bool addAttribute(Guid fxDocTypeId, Guid fxAttributeId, string name)
        {
            log.Debug("addAttribute");

            try
            {
                // The checks match renameAttribute. Both ids must be non-empty Guids, and the name
                // must be neither null nor empty.
                if (fxDocTypeId != Guid.Empty && fxAttributeId != Guid.Empty && !string.IsNullOrEmpty(name))
                {
                    log.Info($"addAttribute: docTypeId = {fxDocTypeId.ToString()}, attributeId = {fxAttributeId.ToString()}, name = {name}");

                    // Aufruf der API
                    var result = DocType.AddAttribute(fxDocTypeId.ToString(), fxAttributeId.ToString(), name, _fxCapi.Auth.Token);

                    // After a successful refresh the attribute is sent again with the same ids and
                    // name.
                    if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid)
                    {
                        if (_fxCapi.Auth.RequestToken())
                            result = DocType.AddAttribute(fxDocTypeId.ToString(), fxAttributeId.ToString(), name, _fxCapi.Auth.Token);
                    }

                   
                    // Rückgabe
                    if (result.Status == 200)
                    {
                        log.Info($"addAttribute(name = {name}) --> Return: True");
                        return true;
                    }

                    log.Error(
                        $"addAttribute: Fehler --> {result.Status.ToString()} - {result.StatusMsg}");
                    // The dialog uses the add-attribute text key. Status and message are passed as
                    // strings to string.Format.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg034Text"), result.Status.ToString(),
                            result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }

            log.Info($"addAttribute(name = {name}) --> Return: False");
            return false;
        }

        /// <summary>
        /// Fügt ein DokumentenType hinzu
        /// </summary>
        /// <param name="name">Name des Dokumententyps</param>
        private FxCreateDocumentTypeResult addDocumentTyp(string name)
        {
            log.Debug("addDocumentTyp");
            // The result is created before the try block, so the method has a non-null object to
            // return on every path, including exceptions.
            var fxResult = new FxCreateDocumentTypeResult();

            try
            {
                // A null or empty name skips the API call and returns the untouched default
                // result.
                if (!string.IsNullOrEmpty(name))
                {
                    log.Info($"addDocumentTyp: name = {name}");
                    
                    // The typed client result provides the new type's Id and Name on success.
                    CreateDocumentTypeResult result = DocType.AddDocumentType(name,_fxCapi.Auth.Token);

                    if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid)
                    {
                        if (_fxCapi.Auth.RequestToken())
                            result = DocType.AddDocumentType(name, _fxCapi.Auth.Token);
                    }

                    // Rückgabe
                    if (result.Status == 200)
                    {
                        log.Info($"addDocumentTyp(name = {name}) --> Return: True");
                        // The client result is copied field by field into the CAPI result type.
                        // For example, a 200 answer with a new Id and Name yields an object with
                        // that Id, that Name and Status 200.
                        fxResult.Id = result.Id;
                        fxResult.Name = result.Name;
                        fxResult.Status = result.Status;
                        fxResult.StatusMsg = result.StatusMsg;
                    }
                    else
                    {
                        log.Error($"addDocumentTyp: Fehler --> {result.Status.ToString()} - {result.StatusMsg}");
                        // On failure fxResult is left with its defaults. Only the dialog and the
                        // log record the server's status.
                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                            string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg033Text"), result.Status.ToString(),
                                result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    }

                }
            }
            catch (Exception e)
            {
                // An exception after a successful call but before the copy finishes can leave
                // fxResult partly filled.
                log.Error(e.Message);
            }

            log.Info($"addDocumentTyp(name = {name}) --> Return: False");
            return fxResult;
        }

        /// <summary>
        /// Löscht einen Dokumententyp
        /// </summary>
        /// <param name="id">ID des Dokumententyps</param>
        private bool deleteDokumentType(Guid id)
        {
            log.Debug("deleteDokumentType");

            try
            {
                // An empty Guid returns false directly, with no server call and no dialog.
                if (id != Guid.Empty)
                {
                    log.Info($"deleteDokumentType: id = {id.ToString()}");

                    // Aufruf der API
                    var result = DocType.DeleteDocumentType(id.ToString(), _fxCapi.Auth.Token);

                    // This is the same one-time renewal on a TokenInvalid 401, resending the
                    // delete with the refreshed token.
                    if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid)
                    {
                        if (_fxCapi.Auth.RequestToken())
                            result = DocType.DeleteDocumentType(id.ToString(), _fxCapi.Auth.Token);
                    }

                    // Rückgabe
                    if (result.Status == 200)
                    {
                        log.Info($"deleteDokumentType(id = {id.ToString()}) --> Return: True");
                        return true;
                    }

                    log.Error(
                        $"deleteDokumentType: Fehler --> {result.Status.ToString()} - {result.StatusMsg}");
                    // Delete failures are shown with their own localized text, naming the status
                    // code and message.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg032Text"), result.Status.ToString(),
                            result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                }
            }
            catch (Exception e)
            {
                // Only the exception message is kept. The stack trace is not logged.
                log.Error(e.Message);
            }

            log.Info($"deleteDokumentType(id = {id.ToString()}) --> Return: False");
            return false;
        }

        /// <summary>
        /// Listet alle Attribute auf
        /// </summary>
        private FxListAttributesResult listAllAttributes()
        {
            log.Info("listAllAttributes()");
            // The result is created before the try block, so an exception still returns a non-null
            // object with default values.
            var fxResult = new FxListAttributesResult();
            try
            {
                // WebAPI Aufruf
                var result = DocType.ListAttributes(_fxCapi.Auth.Token);

                // This method has no arguments to check, so it always reaches the server once,
                // plus at most one retry.
                if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid)
                {
                    if (_fxCapi.Auth.RequestToken())
                         result = DocType.ListAttributes(_fxCapi.Auth.Token);
                }

                
                // Status and message are copied before the success check, so a failing call still
                // reports its status to the caller.
                fxResult.Status = result.Status;
                fxResult.StatusMsg = result.StatusMsg;

                if (fxResult.Status == 200)
                {
                    log.Debug($"ListAttributes - Return: Attribute Anzahl = {result.Items.Count().ToString()}");
                    // Items is only assigned for status 200. Callers should check Status before
                    // reading it.
                    fxResult.Items = new List<FxDocTypeAttribute>();
                    // Each client attribute becomes a new FxDocTypeAttribute with Id, DataType,
                    // Length, Name and Rows copied. Five server attributes give five entries in
                    // the same order.
                    foreach (var docTypeAttribute in result.Items)
                    {
                        var attribute = new FxDocTypeAttribute();
                        attribute.Id = docTypeAttribute.Id;
                        attribute.DataType = docTypeAttribute.DataType;
                        attribute.Length = docTypeAttribute.Length;
                        attribute.Name = docTypeAttribute.Name;
                        attribute.Rows = docTypeAttribute.Rows;

                        fxResult.Items.Add(attribute);
                    }
                }
                else
                {
                    log.Error($"Fehler beim 'listAllAttributes':\n {result.Status.ToString()} - {result.StatusMsg}");
                    // This failure also shows a dialog, with the list-attributes text key, in
                    // addition to the log entry.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg031Text"), result.Status.ToString(),
                            result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                }

            }
            catch (Exception e)
            {
                // After an exception, the result may still hold Status and StatusMsg if the
                // failure came after they were copied.
                log.Error("Fehler beim Abrufen der gesamten Attributliste: " + e.Message);
            }

            return fxResult;
        }

        /// <summary>
        /// Listet alle Dokumenten- und Attribut-Ids auf
        /// </summary>
        private FxListDocumentTypesResult listAllDocsTypeIds()
        {
            log.Info("listAllDocsTypeIds()");
            // This instance is returned on success and after exceptions. A non-200 status instead
            // returns a separate fresh instance from the early check above.
            var fxResult = new FxListDocumentTypesResult();
            try
            {
                // WebAPI Aufruf
                var result = DocType.ListDocumentTypes(_fxCapi.Auth.Token);    

                if (result.Status == 401 && result.Error == ErrorCode.TokenInvalid)
                {
                    if (_fxCapi.Auth.RequestToken())
                        result = DocType.ListDocumentTypes(_fxCapi.Auth.Token);
                }

                // Status ist errorhaft
                if (result.Status != 200)
                    return new FxListDocumentTypesResult();

                // Only status 200 reaches this point. Any other status, including a 401 whose
                // refresh failed, has already returned an empty result without logging or a
                // dialog.
                fxResult.Status = result.Status;
                fxResult.StatusMsg = result.StatusMsg;

                if (fxResult.Status == 200)
                {
                    log.Debug($"listAllDocsTypeIds - Return: DocumentType Anzahl = {result.Items.Count().ToString()}");
                    // A new list is built for each call, so the returned items are not shared with
                    // the client's result.
                    fxResult.Items = new List<FxListDocumentTypesResult.Item>();
                    foreach (var i in result.Items)
                    {
                        var item = new FxListDocumentTypesResult.Item();
                        item.Id = i.Id;
                        item.Name = i.Name;
                        // The system flag of each document type is passed through unchanged.
                        item.IsSystem = i.IsSystem;

                        // Each document type gets its own attribute list, copied with the same
                        // fields as in listAllAttributes. Two types with three and zero attributes
                        // give two items, the second with an empty list.
                        var attributes = new List<FxDocTypeAttribute>();
                        foreach (var attribute in i.Attributes)
                        {
                            var fxAttribute = new FxDocTypeAttribute();
                            fxAttribute.Id = attribute.Id;
                            fxAttribute.Name = attribute.Name;
                            fxAttribute.DataType = attribute.DataType;
                            fxAttribute.Length = attribute.Length;
                            fxAttribute.Rows = attribute.Rows;

                            attributes.Add(fxAttribute);
                        }
                        // The attribute list is attached before the item is added, so every
                        // returned item carries a list, possibly empty.
                        item.Attributes = attributes;

                        fxResult.Items.Add(item);
                    }

                }
                else
                {
                    log.Error(
                        $"Fehler beim 'listAllDocsTypeIds':\n {result.Status.ToString()} - {result.StatusMsg}");
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg005Text"), result.Status.ToString(),
                            result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");

                }

            }
            catch (Exception e)
            {
                // Exceptions here are only logged. Whatever was filled into fxResult before the
                // exception is returned as is.
                log.Error("Fehler beim Abrufen der DokumentenTypeliste: " + e.Message);
            }

            return fxResult;
        }

    }
}
