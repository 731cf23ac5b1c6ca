using System.Collections.Specialized;
using System.Globalization;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Class about user functions.
    /// </summary>
    public static class User
    {
        #region Register

        /// <summary>
        /// Register user (private account)
        /// </summary>
        /// <param name="userName">Userneme</param>
        /// <param name="password">Password</param>
        /// <param name="emailAddress">EmailAddress</param>
        /// <param name="acceptTac">Accepted terms and conditions (must be true)</param>
        /// <param name="acceptPP">Accepted privacy policy (must be true)</param>
        /// <param name="firstName">FirstName</param>
        /// <param name="lastName">LastName</param>
        /// <param name="country">Country code (ISO 3166-1 alpha-3)</param>
        /// <param name="title">Title</param>
        /// <param name="provider">Who is calling e.g. 'OS-Center' [optional]</param>
        /// <returns></returns>
        public static BaseResult Register(string userName, string password, string emailAddress, bool acceptTac, bool acceptPP, string firstName, string lastName, string country, int title, string provider)
        {
            // acceptTac and acceptPP are sent as "True" or "False" from bool.ToString; the client
            // does not enforce that they are true.
            NameValueCollection parameters = new NameValueCollection
            {
                { "username", userName},
                { "password", password},
                { "emailAddress", emailAddress},
                { "acceptTac", acceptTac.ToString()},
                { "acceptPP", acceptPP.ToString()},
                { "firstName", firstName},
                { "lastName", lastName},
                { "country", country},
                { "title", title.ToString()},
                { "provider", provider}
            };
            // No token is passed, since registration happens before any login.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserRegister);
        }

        /// <summary>
        /// Register business user (business account)
        /// </summary>
        /// <param name="userName">Userneme</param>
        /// <param name="password">Password</param>
        /// <param name="emailAddress">EmailAddress</param>
        /// <param name="acceptTac">Accepted terms and conditions (must be true)</param>
        /// <param name="acceptPP">Accepted privacy policy (must be true)</param>
        /// <param name="firstName">FirstName</param>
        /// <param name="lastName">LastName</param>
        /// <param name="country">Country code (ISO 3166-1 alpha-3)</param>
        /// <param name="title">Title</param>
        /// <param name="provider">Who is calling e.g. 'OS-Center' [optional]</param>
        /// <returns></returns>
        public static BaseResult RegisterBusiness(string userName, string password, string emailAddress, bool acceptTac, bool acceptPP, string firstName, string lastName, string country, int title, string provider)
        {
            // The parameter set is identical to Register; only the endpoint chooses a business
            // account.
            NameValueCollection parameters = new NameValueCollection
            {
                { "username", userName},
                { "password", password},
                { "emailAddress", emailAddress},
                { "acceptTac", acceptTac.ToString()},
                { "acceptPP", acceptPP.ToString()},
                { "firstName", firstName},
                { "lastName", lastName},
                { "country", country},
                { "title", title.ToString()},
                { "provider", provider}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserRegisterBusiness);
        }

        /// <summary>
        /// Finishing registration (complete userdata with personal data)
        /// </summary>
        /// <param name="emailAddress">EmailAddress</param>
        /// <param name="acceptTac">Accepted terms and conditions (must be true)</param>
        /// <param name="acceptPP">Accepted privacy policy (must be true)</param>
        /// <param name="firstName">FirstName</param>
        /// <param name="lastName">LastName</param>
        /// <param name="country">Country code (ISO 3166-1 alpha-3)</param>
        /// <param name="title">Title</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult Complete(string emailAddress, bool acceptTac, bool acceptPP, string firstName, string lastName, string country, int title, string token)
        {
            // The token goes as a separate argument, not in the collection, so username and
            // password are not resent here.
            NameValueCollection parameters = new NameValueCollection
            {
                { "emailAddress", emailAddress},
                { "acceptTac", acceptTac.ToString()},
                { "acceptPP", acceptPP.ToString()},
                { "firstName", firstName},
                { "lastName", lastName},
                { "country", country},
                { "title", title.ToString()}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserComplete, token);
        }

        /// <summary>
        /// Sending the account actication link.
        /// </summary>
        /// <param name="emailAddress">EmailAddress</param>
        /// <returns></returns>
        public static BaseResult SendActivation(string emailAddress)
        {
            // Runs without a login, as the account is not active yet.
            NameValueCollection parameters = new NameValueCollection
            {
                {"emailAddress", emailAddress}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserSendActivation);
        }

        /// <summary>
        /// Confirm registration with generated key (getting this key triggers creation of user account in talmevel system)
        /// </summary>
        /// <param name="key">Key getting from url</param>
        /// <returns></returns>
        public static BaseResult ConfirmRegister(string key)
        {
            // The key is sent exactly as given, so a key copied from a link must already be
            // URL-decoded.
            NameValueCollection parameters = new NameValueCollection
            {
                { "key", key}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserConfirmRegister);
        }

        #endregion

        #region Details, find and profile

        /// <summary>
        /// Getting details of specific user (current logged in)
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns>Details about user</returns>
        public static UserDetailsResult Details(string token)
        {
            // This overload of DoRequest takes no parameter collection; the user is identified
            // only by the token.
            return ApiClient.DoRequest<UserDetailsResult>(ApiFunctionUrls.UserDetails, token);
        }

        /// <summary>
        /// Find users.
        /// </summary>
        /// <param name="search">Term for searching</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns>List of UserFindItems (not for business accounts)</returns>
        public static UserFindResult Find(string search, string token)
        {
            // The search term goes out unchanged; empty or null terms are left for the server to
            // handle.
            NameValueCollection parameters = new NameValueCollection
            {
                {"search", search}
            };
            return ApiClient.DoRequest<UserFindResult>(parameters, ApiFunctionUrls.UserFind, token);
        }

        /// <summary>
        /// Get a user's public profile.
        /// </summary>
        /// <param name="userName">UserName of checked user</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static UserPublicProfileResult PublicProfile(string userName, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"userName", userName}
            };
            // Public and full profiles have separate endpoints and result types but take the same
            // userName parameter.
            return ApiClient.DoRequest<UserPublicProfileResult>(parameters, ApiFunctionUrls.UserPublicProfile, token);
        }

        /// <summary>
        /// Get a user's profile.
        /// </summary>
        /// <param name="userName">UserName of checked user</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static UserProfileResult Profile(string userName, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"userName", userName}
            };
            return ApiClient.DoRequest<UserProfileResult>(parameters, ApiFunctionUrls.UserProfile, token);
        }
        #endregion

        #region Changing user daten

        /// <summary>
        /// Changing user name.
        /// </summary>
        /// <param name="firstName">FirstName</param>
        /// <param name="lastName">LastName</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeName(string firstName, string lastName, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"firstName", firstName},
                {"lastName", lastName}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeName, token);
        }

        /// <summary>
        /// Changing user contact.
        /// </summary>
        /// <param name="telephone">Telephonenumber (optional)</param>
        /// <param name="cellphone">Cellphonenumber (optional)</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeContact(string telephone, string cellphone, string token)
        {
            // Both fields are always sent, so one left null is sent too and not skipped.
            NameValueCollection parameters = new NameValueCollection
            {
                {"telephone", telephone},
                {"cellphone", cellphone}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeContact, token);
        }

        /// <summary>
        /// Changing user company.
        /// </summary>
        /// <param name="companyName">Name of users's company</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeCompany(string companyName, string token)
        {
            // Only the company name is sent; business status is not checked on the client.
            NameValueCollection parameters = new NameValueCollection
            {
                {"companyName", companyName},
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeCompany, token);
        }

        /// <summary>
        /// Changing user address.
        /// </summary>
        /// <param name="address">Address of user</param>
        /// <param name="zipCode">Zipcode of address (optional)</param>
        /// <param name="city">City of address (optional)</param>
        /// <param name="province">Province of address (optional)</param>
        /// <param name="country">Country of address (optional)</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeAddress(string address, string zipCode, string city, string province, string country, string token)
        {
            // All five keys are sent even when the optional ones are null or empty.
            NameValueCollection parameters = new NameValueCollection
            {
                {"address", address},
                {"zipCode", zipCode},
                {"city", city},
                {"province", province},
                {"country", country}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeAddress, token);
        }

        /// <summary>
        /// Changing birthday.
        /// </summary>
        /// <param name="birthday">Birthday (optional)</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeBirthday(string birthday, string token)
        {
            // The birthday is a string, sent without parsing, so the server decides which format
            // it accepts.
            NameValueCollection parameters = new NameValueCollection
            {
                {"birthday", birthday}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeBirthday, token);
        }

        /// <summary>
        /// Changing userneme.
        /// </summary>
        /// <param name="username">New username</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeUserName(string username, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"username", username}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeUserName, token);
        }

        /// <summary>
        /// Changing title.
        /// </summary>
        /// <param name="title">New title</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeTitle(int title, string token)
        {
            // title is an int code formatted with the current culture.
            NameValueCollection parameters = new NameValueCollection
            {
                {"title", title.ToString()}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeTitle, token);
        }

        /// <summary>
        /// Changing emailaddress.
        /// </summary>
        /// <param name="emailAddress">New emailaddress</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeEmailAddress(string emailAddress, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"emailAddress", emailAddress}
            };
            // This starts the change; ConfirmChangeEmailAddress must follow with the request id
            // for it to take effect.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeEmail, token);
        }

        /// <summary>
        /// Confirm update of emailaddress.
        /// </summary>
        /// <param name="requestId">Request id of update (getting from ChangeEmailAddress)</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ConfirmChangeEmailAddress(string requestId, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"requestId", requestId}
            };
            // Needs the same login token that was used when the change was requested.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserConfirmChangeEmail, token);
        }

        /// <summary>
        /// Changing about.
        /// </summary>
        /// <param name="about">About text</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeAbout(string about, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"about", about}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeAbout, token);
        }

        /// <summary>
        /// Changing visibility of user's field.
        /// </summary>
        /// <param name="item">Name of item. Valid values are:
        /// username, birthday, telephone, cellphone, addressstreet, addresszip, addresscity, provincecity, addresscountry, company, emailadress, firstname, lastname
        /// (everyone, private) are added -1 and 1</param>
        /// <param name="visibility">0 = Visible, 1 = Invisible</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangeVisibility(string item, int visibility, string token)
        {
            // The invariant culture keeps the number in plain digits, such as -1, whatever the
            // thread culture is.
            NameValueCollection parameters = new NameValueCollection
            {
                {"item", item},
                {"visibility", visibility.ToString(CultureInfo.InvariantCulture)}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangeVisibility, token);
        }
        #endregion

        #region Changing password

        /// <summary>
        /// Changing password.
        /// </summary>
        /// <param name="oldPassword">Old password</param>
        /// <param name="newPassword">New password</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ChangePassword(string oldPassword, string newPassword, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"oldPassword", oldPassword},
                {"newPassword", newPassword}
            };
            // The old password goes along with the token, so a login token by itself cannot change
            // the password.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserChangePassword, token);
        }

        /// <summary>
        /// Sending repassword activationcode to emailaddress.
        /// </summary>
        /// <param name="emailAddress">Emailaddress of account</param>
        /// <returns></returns>
        public static BaseResult ResetPassword(string emailAddress)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"emailAddress", emailAddress}
            };
            // No token, as it serves users who cannot log in; the account is found by email
            // address alone.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserResetPassword);
        }

        /// <summary>
        /// Reset password.
        /// </summary>
        /// <param name="requestId">Request id or activationcode (getting from ResetPassword)</param>
        /// <param name="newPassword">New password</param>
        /// <returns></returns>
        public static BaseResult ConfirmResetPassword(string requestId, string newPassword)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"requestId", requestId},
                {"newPassword", newPassword}
            };
            // No token; the request id from ResetPassword is what identifies the account.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserConfirmResetPassword);
        }

        #endregion

        #region Privacy functions

        /// <summary>
        /// Listing privacy visibility of user.
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static ListVisibilityResult ListVisibility(string token)
        {
            return ApiClient.DoRequest<ListVisibilityResult>(ApiFunctionUrls.UserListVisibility, token);
        }
        #endregion

        #region Delete account and stuff

        /// <summary>
        /// Deletiing user account.
        /// </summary>
        /// <param name="userName">Username (for security)</param>
        /// <param name="password">Password (for security)</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult DeleteAccount(string userName, string password, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"username", userName},
                {"password", password}
            };
            // Username and password are required again on top of the token; deletion still needs
            // ConfirmDeleteAccount.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserDeleteAccount, token);
        }

        /// <summary>
        /// Confirm deletion of user account.
        /// </summary>
        /// <param name="requestId">Request id or activationcode (getting from DeleteAccount)</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult ConfirmDeleteAccount(string requestId, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"requestId", requestId}
            };
            // This is the second step after DeleteAccount, carrying the request id it returned.
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserConfirmDeleteAccount, token);
        }

        /// <summary>
        /// Getting info of storage sizes.
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static StorageInfoResult StorageInfo(string token)
        {
            return ApiClient.DoRequest<StorageInfoResult>(ApiFunctionUrls.UserStorageInfo, token);
        }

        /// <summary>
        ///  Getting infos about privileges.
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static FeatureInfoResult FeatureInfo(string token)
        {
            return ApiClient.DoRequest<FeatureInfoResult>(ApiFunctionUrls.UserFeatureInfo, token);
        }

        /// <summary>
        ///  Getting user overview.
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static UserOverviewResult UserOverview(string token)
        {
            return ApiClient.DoRequest<UserOverviewResult>(ApiFunctionUrls.UserOverview, token);
        }

        /// <summary>
        ///  Getting user change history.
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static UserChangeHistoryResult UserChangeHistory(string token)
        {
            return ApiClient.DoRequest<UserChangeHistoryResult>(ApiFunctionUrls.UserChangeHistory, token);
        }

        /// <summary>
        /// Updating push settings (for mobile applications)
        /// </summary>
        /// <param name="deviceType">Device type (1 = iOS, 2 = Android, 3 = Windows Phone)</param>
        /// <param name="pushId">Registration Token (Android) or Device Token (iOS)</param>
        /// <param name="enablePush">Enable or disable push notifications</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult UpdatePushSettings(int deviceType, string pushId, bool enablePush, string token)
        {
            // deviceType is a plain int; codes other than 1, 2 or 3 are not rejected on the
            // client.
            NameValueCollection parameters = new NameValueCollection
            {
                {"deviceType", deviceType.ToString()},
                {"pushId", pushId},
                {"enablePush", enablePush.ToString()}
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserUpdatePushSettings, token);
        }

        /// <summary>
        /// Updating language
        /// </summary>
        /// <param name="languageCode">Language code</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult UpdateLanguage(string languageCode, string token)
        {
            NameValueCollection parameters = new NameValueCollection
            {
                {"languageCode", languageCode},
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserUpdateLanguage, token);
        }

        #endregion

        #region App notification functions

        /// <summary>
        /// List all possibilities of notification settings for the requesting user.
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static ListNotificationSettingsResult ListNotificationSettings(string token)
        {
            return ApiClient.DoRequest<ListNotificationSettingsResult>(ApiFunctionUrls.UserListNotificationSettings, token);
        }

        /// <summary>
        /// Update one specific notification settings.
        /// </summary>
        /// <param name="eventId">int - ID of the notification event</param>
        /// <param name="channelId">int - ID of the communication channel</param>
        /// <param name="sendNotification">boolean - Send notification or not</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult UpdateNotificationSettings(int eventId, int channelId, bool sendNotification, string token)
        {
            // sendNotification goes as "True" or "False", the same bool encoding as the other
            // flags.
            NameValueCollection parameters = new NameValueCollection
            {
                {"eventId", eventId.ToString()},
                {"channelId", channelId.ToString()},
                {"sendNotification", sendNotification.ToString()},
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserUpdateNotificationSettings, token);
        }

        /// <summary>
        /// Upload a complete list of notification settings to save in database.
        /// </summary>
        /// <param name="settings">NotificationSettings as string</param>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static BaseResult UpdateNotificationSettingsBulk(string settings, string token)
        {
            // The settings string goes out unchanged under the key notificationSettings; its
            // format is not checked here.
            NameValueCollection parameters = new NameValueCollection
            {
                {"notificationSettings", settings},
            };
            return ApiClient.DoRequest<BaseResult>(parameters, ApiFunctionUrls.UserUpdateNotificationSettingsBulk, token);
        }

        #endregion

    }
}
