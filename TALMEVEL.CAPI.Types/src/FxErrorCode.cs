/*
 * Defines the numeric error codes, with None as zero and every other member a six-digit value
 * whose leading digits place it in a group: 2011xx for request, registration, contact, document,
 * folder, upload, key, message and provider errors; 2021xx for login and token errors; 2031xx for
 * feature and quota limits; 2041xx for required acceptance; 205100 and 206100 for server and
 * client errors.
 */
namespace TALMEVEL.CAPI.Types
{
    public enum FxErrorCode
    {
        /// <summary>
        /// Being zero, None is the default value of any FxErrorCode field that is never assigned.
        /// </summary>
        None = 0,
        /// <summary>
        /// General is the base value 201100 of its block, and the specific codes after it count up
        /// from 201101.
        /// </summary>
        General = 201100,
        ParameterIsEmpty = 201101,
        ParameterIsMalformed = 201102,
        InvitationCodeNotFound = 201103,
        RegisterUsernameAlreadyRegistered = 201104,
        RegisterEmailAlreadyRegistered = 201105,
        RegisterInvalidUsername = 201106,
        RegisterUsernameBlacklisted = 201107,
        RegisterMailDomainBlacklisted = 201108,
        RegisterUsernameToShort = 201109,
        RegisterPasswordToShort = 201110,
        ActivationCantSendCode = 201111,
        ActivationInvalidCode = 201112,
        ContactSearchTermToShort = 201113,
        UserNotFound = 201114,
        ContactGroupNotFound = 201115,
        ContactGroupExists = 201116,
        DocumentTypeInUse = 201117,
        DocumentTypeNotFound = 201118,
        AttributeInUse = 201119,
        AttributeNotFound = 201120,
        DocumentNotFound = 201121,
        DocumentCantMove = 201122,
        DocumentCantChangeType = 201123,
        DocumentCantDelete = 201124,
        DocumentCantRestore = 201125,
        DocumentCantSendToUser = 201126,
        FolderNotFound = 201127,
        FolderExists = 201128,
        FolderNotEmpty = 201129,
        FolderCantMove = 201130,
        UploadEmptyFile = 201131,
        UploadUnsupportedFile = 201132,
        UploadCantEncrypt = 201133,
        KeyExists = 201134,
        KeyCantChangePassword = 201135,
        KeyInUse = 201136,
        KeyNotFound = 201137,
        MessageNotFound = 201138,
        MessageSenderNotFound = 201139,
        MessageRecipientNotFound = 201140,
        DocumentTypeAlreadyExists = 201141,
        InvitationEmailAlreadyRegistered = 201141,
        RegisterInvalidCountryCode = 201142,
        RasswordResetTokenNotFound = 201143,
        ProviderNotFound = 201144,
        ProviderServiceNotFound = 201145,
        ProviderServiceListIsEmpty = 201146,
        UploadInitialVersionIsEncrypted = 201147,
        DocumentIsAuditProof = 201148,
        UploadFileTooLarge = 201149,
        DocumentIsInProcessing = 201150,
        ProviderServiceDeclineLimitReached = 201151,
        ProviderServiceSubscriptionNotFound = 201152,
        ProviderServiceNotPermitted = 201153,
        ProviderQuickSubscriptionInfoNotFound = 201154,
        ProviderQuickSubscriptionInvalid = 201155,
        /// <summary>
        /// Login and token failures start a separate block at 202101 instead of continuing the
        /// 2011xx sequence.
        /// </summary>
        LoginUsernameNotFound = 202101,
        LoginEmailAddressNotFound = 202102,
        LoginWrongCredentials = 202103,
        LoginAccountIncative = 202104,
        TokenInvalid = 202105,
        LoginAccountExpired = 202106,
        LoginBadPasswordCount = 202107,
        /// <summary>
        /// The 2031xx block holds limits on what the account may use or store.
        /// </summary>
        FeatureNotAvailable = 203101,
        DiscQuotaExceeded = 203102,
        /// <summary>
        /// The 2041xx block covers cases where an acceptance is required before the request can
        /// continue.
        /// </summary>
        MustAcceptTacToContinue = 204101,
        MustAcceptPPToContinue = 204102,
        /// <summary>
        /// 205100 and 206100 each sit alone at the base of their own block.
        /// </summary>
        InternalServerError = 205100,
        ClientError = 206100,

    }
}
