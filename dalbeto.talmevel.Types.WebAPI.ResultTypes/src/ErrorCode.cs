using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{

    /// <summary>
    /// Fehlercodes
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 0 means no error. All real codes start at 201100, and the leading digits group them: 201
        /// for general and data errors, 202 for login, 203 for features and quota, 204 for required
        /// confirmations, 205 and 206 for server and client errors, and 207 for third-party
        /// authentication. Codes are sent to clients as numbers, so existing values must never
        /// change.
        /// </summary>
        None = 0,

        #region General

        /// <summary>
        /// Ein genereller nicht näher spezifizierter Fehler
        /// </summary>
        General = 201100,

        /// <summary>
        /// Erforderlicher Parameter fehlt oder ist Inhaltslos.
        /// </summary>
        ParameterIsEmpty = 201101,

        /// <summary>
        /// Ein Parameter hat nicht das erwartete Format.
        /// </summary>
        ParameterIsMalformed = 201102,

        #endregion

        #region Registration

        /// <summary>
        /// Einzeichungscode wurde nicht gefunden
        /// </summary>
        InvitationCodeNotFound = 201103,

        /// <summary>
        /// Die Einladung wurde nicht gefunden.
        /// </summary>
        InvitationNotFound = 201166,

        /// <summary>
        /// Die Kontaktanfrage wurde nicht gefunden.
        /// </summary>
        ContactRequestNotFound = 201167,

        /// <summary>
        /// Der gewünschte Benutzer konnte nicht eingeladen werden, da E-Mail Adresse bereits registriert wurde. (verwendeter API-Einladung-Einzeichnen)
        /// </summary>
        [Obsolete]
        InvitationEmailAlreadyRegistered = 201141,
        
        /// <summary>
        /// Der Benutzer kann sich selbst nicht einladen.
        /// </summary>
        InvitationUserCaNotInviteHimSelf = 201165,
        
        /// <summary>
        /// Der Benutzer mit dieser E-Mail Adresse kann nicht eingeladen werden, da die Adresse schon in der Kontaktliste ist.
        /// </summary>
        InvitationEmailAlreadyRegisteredAndIsContact = 201164,

        /// <summary>
        /// Es existiert bereits ein Benutzer mit diesem Namen
        /// </summary>
        RegisterUsernameAlreadyRegistered = 201104,

        /// <summary>
        /// Die angegebene Mailadresse ist schon in unserem System zu finden.
        /// </summary>
        RegisterEmailAlreadyRegistered = 201105,

        /// <summary>
        /// Es wurden unzulässige Zeichen im Benutzernamen verwendet.
        /// </summary>
        RegisterInvalidUsername = 201106,

        /// <summary>
        /// Der gewünschte Benutzername ist nicht verfügbar, da er von unserem auf der Blacklist steht.
        /// </summary>
        RegisterUsernameBlacklisted = 201107,

        /// <summary>
        /// Mail Domain steht auf unserer Blacklist.
        /// </summary>
        RegisterMailDomainBlacklisted = 201108,

        /// <summary>
        /// Der Benutzername ist zu kurz.
        /// </summary>
        RegisterUsernameToShort = 201109,

        /// <summary>
        /// Das Einzeichpasswort ist zu kurz.
        /// </summary>
        RegisterPasswordToShort = 201110,

        /// <summary>
        /// The country code is not valid.
        /// </summary>
        RegisterInvalidCountryCode = 201142,        

        /// <summary>
        /// Aktivierungscode konnte nicht gesendet werden
        /// </summary>
        ActivationCantSendCode = 201111,

        /// <summary>
        /// Ungültiger oder nicht vorhandener Aktivierungscode
        /// </summary>
        ActivationInvalidCode = 201112,
        #endregion

        #region Contacts

        /// <summary>
        /// Suchbegriff für Kontaktsuche ist zu kurz
        /// </summary>
        ContactSearchTermToShort = 201113,

        /// <summary>
        /// Der BenutzerSID wurde nicht gefunden
        /// 
        /// Sichtbare Referenz auf den gefundenen Nutzer, wenn man nicht wissen will, warum es nicht geklappt hat.
        /// keine Person mit der angegeben BenutzerSID gefunden 
        /// keine Person unter Deinen Kontakten vorhanden
        /// keine Person unter Deinen Servicekontakten vorhanden
        /// </summary>
        UserNotFound = 201114,

        #endregion

        #region Contact Groups

        /// <summary>
        /// Kontakgruppe wurde nicht gefunden
        /// </summary>
        ContactGroupNotFound = 201115,

        /// <summary>
        /// Kontakgruppe existiert bereits (die Einfüge-Methode)
        /// </summary>
        ContactGroupExists = 201116,

        #endregion

        #region Document Types

        /// <summary>
        /// Dokumenttyp wird verwendet und kann nicht gelöscht werden
        /// </summary>
        DocumentTypeInUse = 201117,

        /// <summary>
        /// Dokumentenart nicht gefunden
        /// </summary>
        DocumentTypeNotFound = 201118,

        /// <summary>
        /// Attribut wird verwendet und kann nicht gelöscht werden
        /// </summary>
        AttributeInUse = 201119,

        /// <summary>
        /// Attribut nicht gefunden
        /// </summary>
        AttributeNotFound = 201120,        

        #endregion

        #region Documents

        /// <summary>
        /// Dokument wurde nicht gefunden
        /// </summary>
        DocumentNotFound = 201121,

        /// <summary>
        /// Dokument kann nicht verschoben werden
        /// </summary>
        DocumentCantMove = 201122,
        
        /// <summary>
        /// Dokument kann Art nicht geändert werden
        /// </summary>
        DocumentCantChangeType = 201123,

        /// <summary>
        /// Dokument kann nicht gelöscht werden
        /// </summary>
        DocumentCantDelete = 201124,

        /// <summary>
        /// Dokument kann nicht restauriert werden
        /// </summary>
        DocumentCantRestore = 201125,

        /// <summary>
        /// Dokument kann nicht versendet werden
        /// </summary>
        DocumentCantSendToUser = 201126,

        /// <summary>
        /// Dokument ist schon als Beweissicher markiert
        /// </summary>
        DocumentIsAuditProof = 201148,

        /// <summary>
        /// Dokument wird gerade barbeitet
        /// </summary>
        DocumentIsInProcessing = 201150,

        /// <summary>
        /// Dokument ist noch nicht gespeichert
        /// </summary>
        DocumentNotStored = 201163,

        #endregion

        #region Folders

        /// <summary>
        /// Ordner wurde nicht gefunden
        /// </summary>
        FolderNotFound = 201127,

        /// <summary>
        /// Ordner existiert schon
        /// </summary>
        FolderExists = 201128,

        /// <summary>
        /// Ordner ist nicht leer
        /// </summary>
        FolderNotEmpty = 201129,

        /// <summary>
        /// Ordner kann nicht verschoben werden
        /// </summary>
        FolderCantMove = 201130,

        /// <summary>
        /// Ordner ist ein Providerordner
        /// </summary>
        FolderIsProviderFolder = 201161,

        #endregion

        #region Uploads

        /// <summary>
        /// Datei ist leer (kann nicht gespeichert werden)
        /// </summary>
        UploadEmptyFile = 201131,

        /// <summary>
        /// Upload-Nicht unterstützter Dateityp
        /// </summary>
        UploadUnsupportedFile = 201132,

        /// <summary>
        /// Upload-Dokument soll verschlüsselt werden, ist bereits verschlüsselt.
        /// </summary>
        UploadCantEncrypt = 201133,

        /// <summary>
        /// Wenn auch die Initiale Version Verschlüsselt werden soll.
        /// </summary>
        UploadInitialVersionIsEncrypted = 201147,

        /// <summary>
        /// Datei zum Hochladen ist zu groß. 
        /// Die Dateigröße, die hochgeladen wird muss kleiner sein als Disk Quota abzüglich des bereits gebrauchten Speicherplatzes.
        /// </summary>
        UploadFileTooLarge = 201149,
        #endregion

        #region Key Identification

        /// <summary>
        /// Schlüssel existiert bereits (passiert wenn der PKI Key generiert wird und schon einer existiert).
        /// </summary>
        KeyExists = 201134,

        /// <summary>
        /// Ein vorhandenes Schlüsselpaar kann nicht geändert werden.
        /// </summary>
        KeyCantChangePassword = 201135,

        /// <summary>
        /// Schlüsselpaar wird verwendet und kann deshalb nicht gelöscht werden.
        /// </summary>
        KeyInUse = 201136,

        /// <summary>
        /// Schlüssel wurde nicht gefunden.
        /// </summary>
        KeyNotFound = 201137,

        #endregion

        #region Messaging

        /// <summary>
        /// Nachricht wurde nicht gefunden.
        /// </summary>
        MessageNotFound = 201138,

        /// <summary>
        /// Nachrichtensender wurde nicht gefunden.
        /// </summary>
        MessageSenderNotFound = 201139,

        /// <summary>
        /// Nachrichtenempfänger wurde nicht gefuhnd.
        /// </summary>
        MessageRecipientNotFound = 201140,

        #endregion

        /// <summary>
        /// Dokumenttypname existiert bereits (Fehler bei Dokumenttypänderung).
        /// </summary>
        DocumentTypeAlreadyExists = 201141,

        /// <summary>
        /// Passwordresettoken nicht gefunden.
        /// </summary>
        PasswordResetTokenNotFound = 201143,

        #region Providers and Services
        /// <summary>
        /// Provider wurde nicht gefunden.
        /// </summary>
        ProviderNotFound = 201144,

        /// <summary>
        /// Diensteintrag wurde nicht gefunden.
        /// </summary>
        ProviderServiceNotFound = 201145,

        /// <summary>
        /// Die gewünschte Listenansicht hat keine Einträge.
        /// </summary>
        ProviderServiceListIsEmpty = 201146,

        /// <summary>
        /// Die Ablehnungsschwelle für den Dienst wurde erreicht.
        /// </summary>
        ProviderServiceDeclineLimitReached = 201151,

        /// <summary>
        /// Der gewünschte Abonnent wurde nicht gefunden.
        /// </summary>
        ProviderServiceSubscriptionNotFound = 201152,

        
        /// <summary>
        /// Empfänger akzeptiert keine Lieferungen aus dem Dienst.
        /// </summary>
        ProviderServiceNotPermitted = 201153,
        #endregion

        #region Quicksubscriptions

        /// <summary>
        /// Schnellabonnementinformationen wurden nicht gefunden.
        /// </summary>
        ProviderQuickSubscriptionInfoNotFound = 201154,

        /// <summary>
        /// Schnellabonnements können nur anhand der E-Mail Adresse des Nutzers erstellt werden.
        /// </summary>
        ProviderQuickSubscriptionInvalid = 201155,

        #endregion

        /// <summary>
        /// Email-Änderungsanfrage wurde nicht gefunden
        /// </summary>
        ChangeEmailRequestNotFound = 201156,

        /// <summary>
        /// IsSystemDefault = true for Provider
        /// </summary>
        ProviderIsSystemDefault = 201157,

        /// <summary>
        /// The password given for the key is wrong.
        /// </summary>
        InvalidPasswordForKey = 201158,

        /// <summary>
        /// Too many wrong passwords have been entered for the key.
        /// </summary>
        KeyBadPasswordCount = 201159,

        /// <summary>
        /// Es besteht bereits ein Abonnement
        /// </summary>
        SubscriberAlreadyExists = 201160,

        /// <summary>
        /// The request to delete the account was not found.
        /// </summary>
        DeleteAccountRequestNotFound = 201162,

        #region Public Document Sharing

        /// <summary>
        /// Das Passwort der öffentlichen Dokumentenfreigabe ist zu kurz.
        /// </summary>
        PublicDocumentPasswordIsToShort = 201168,

        /// <summary>
        /// Es wurde versucht sich zu oft am Zugriff auf Teilungsinformationen zu versuchen.
        /// </summary>
        PublicDocumentBadPasswordCount = 201169,

        /// <summary>
        /// Es existieren keine Teilungsinformationen.
        /// </summary>
        DocumentPublicSettingsNotFound = 201170,

        /// <summary>
        /// Eine angeforderte Gültigkeit ist ungültig.
        /// </summary>
        PublicDocumentPublicUntilIsInvalid = 201171,
        #endregion

        #region Login

        /// <summary>
        /// Der angegebene Benutzername wurde nicht gefunden.
        /// </summary>
        LoginUsernameNotFound = 202101,

        /// <summary>
        /// Die angegebene E-Mail Adresse wurde nicht gefunden.
        /// </summary>
        LoginEmailAddressNotFound = 202102,

        //sichtbare Referenz auf den gefundenen Nutzer, wenn man nicht wissen will, warum es nicht geklappt hat
        //* falscher Benuter 
        //* falsches Passwort
        //* falscher Mandant

        /// <summary>
        /// Die Zugangsdaten (Passwort, BenutzerSID), sind nicht korrekt.
        /// </summary>
        LoginWrongCredentials = 202103,

        /// <summary>
        /// Das Kunden-Konto ist nicht aktiv
        /// </summary>
        LoginAccountIncative = 202104,

        /// <summary>
        /// Das übergebene Token ist nicht gültig.
        /// </summary>
        TokenInvalid = 202105,

        /// <summary>
        /// Die Mindestkontolaufzeit ist überschritten.
        /// </summary>
        LoginAccountExpired = 202106,

        /// <summary>
        /// Zu viele fehlgeschlagene Anmeldeversuche.
        /// </summary>
        LoginBadPasswordCount = 202107,

        /// <summary>
        /// The Tenant requires a Two Step verification before login.
        /// </summary>
        LoginTwoFactorRequired = 202108,

        /// <summary>
        /// The third party authentication seems to lost the registration confirmation
        /// </summary>
        LoginTwoFactorNotYetConfirmed = 202109,

        #endregion

        /// <summary>
        /// Eine gewünschte Funktion ist im aktuellen Funktionsumfang nicht enthalten.
        /// </summary>
        FeatureNotAvailable = 203101,

        /// <summary>
        /// Dem Mandant/Nutzer steht nicht genügend Speicherplatz zur Verfügung, um die gewünschte Operation auszuführen.
        /// </summary>
        DiscQuotaExceeded = 203102,

        /// <summary>
        /// Ein Channel hat die Anforderung die AGB durch den Benutzer bestätigen zu lassen.
        /// </summary>
        MustAcceptTacToContinue = 204101,

        /// <summary>
        /// The user must accept before continuing, in the same way as MustAcceptTacToContinue.
        /// </summary>
        MustAcceptPPToContinue = 204102,

        /// <summary>
        /// The account data must be completed before continuing.
        /// </summary>
        MustCompleteAccountDataToContinue = 204103,

        #region Errors with White Backgrounds
        
        /// <summary>
        /// Der Server meldet einen unerwarteten Fehler
        /// </summary>
        InternalServerError = 205100,        

        /// <summary>
        /// Client Fehler der White Background wird ein 300er error zurückgeben. 
        /// </summary>
        ClientError = 206100,
        /// <summary>
        /// Codes the client sets itself when a request fails before or without an answer
        /// </summary>
        UndefinedError_Other = 206101,
        unknown_exception = 206102,
        PublicDocumentGetFile = 206103,
        QrCodeImageGenerationFailed = 206104,
        ApiRequestFailed = 206105,
        ApiNotAvailable = 206106,
        TokenExists = 206107,
        #endregion


        #region Thirdparty authentication methods

        /// <summary>
        /// Es steht schon ein Datensatz mit derselben externen ID bereit.
        /// </summary>
        ThirdPartyAuthDataAlreadyExists = 207101,

        /// <summary>
        /// Der Datensatz mit der gegebenen externen ID wurde nicht gefunden.
        /// </summary>
        ThirdPartyAuthDataNotFound = 207102,

        /// <summary>
        /// Fehler beim Ausführen der 3rd-Party Authentifzierung
        /// </summary>
        ThirdPartyAuthLogInProcessFailed = 207103,

        #endregion


        /// <summary>
        /// Server is blocked by a server maintenance process.
        /// </summary>
        FunctionNotAvailableDueToMaintenanceWork = 299999
    }    
    
}
