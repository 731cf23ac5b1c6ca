using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using dalbeto.talmevel.WebApi.Client.Exception;
using RestSharp;
using FileIO = System.IO.File;
using Method = RestSharp.Method;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Class that implements the calls to the 
    /// API-Webservices directly.
    /// </summary>
    public static class ApiClient
    {
        #region methods

        #region public methods
        /// <summary>
        /// Does an HTTP POST request to the given URL.
        /// </summary>
        /// <param name="url"></param>
        /// <typeparam name="T">Return type</typeparam>
        /// <returns></returns>
        public static T PostRequest<T>(Uri url) where T : BaseResult, new()
        {
            if(url == null)
                { throw new ArgumentNullException("url"); }
            // A new client is built for every call, so no connection or proxy state is shared
            // between requests.
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.POST);
            request = SetApiHeaders(request);
            // RestSharp reports transport and deserialization failures on the response object and
            // does not throw them, so ExecuteChecked turns them into an exception.
            return ExecuteChecked<T>(client, request);
        }

        /// <summary>
        /// Does an HTTP POST request to the given URL.
        /// </summary>
        /// <param name="url"></param>
        /// <typeparam name="T">Return type</typeparam>
        /// <returns></returns>
        public static T PostRequest<T>(Uri url, string token)
            where T : BaseResult, new()
        {
            if (url == null)
                throw new ArgumentNullException("url");
            // A token of only whitespace is refused, just like null or empty.
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException(
                    "this parameter cant be empty", "token");

            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.POST);
            request = SetApiHeaders(request);
            // The token is added after the shared application headers, so every authenticated call
            // sends both sets.
            request.AddHeader("X-TOKEN", token);
            return ExecuteChecked<T>(client, request);
        }

        /// <summary>
        /// Does an HTTP POST request to the given URL.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="url"></param>
        /// <typeparam name="T">Return type</typeparam>
        /// <returns></returns>
        public static T PostRequest<T>(NameValueCollection values, Uri url)
            where T : BaseResult, new()
        {
            if(url == null)
                {throw new ArgumentNullException("url");}
            if(values == null)
                {throw new ArgumentNullException("values");}
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.POST);
            request = SetApiHeaders(request);
            // The loop runs once per distinct key. If a key was added twice, values[i] returns the
            // values joined by commas, for example "a"="1" and "a"="2" are sent as a=1,2.
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }          
            return ExecuteChecked<T>(client, request);
        }

        /// <summary>
        /// Does an HTTP POST request to the given URL.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="url"></param>
        /// <param name="token">User token</param>
        /// <typeparam name="T">Return type</typeparam>
        /// <returns></returns>
        public static T PostRequest<T>(NameValueCollection values, Uri url,
            string token)
            where T : BaseResult, new()
        {
            if (values == null)
                { throw new ArgumentNullException("values"); }
            if (url == null)
                { throw new ArgumentNullException("url"); }
            // A token of only whitespace is refused, just like null or empty.
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException(
                    "this parameter cant be empty", "token");

            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.POST);
            request = SetApiHeaders(request);
            request.AddHeader("X-TOKEN", token);
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }
            return ExecuteChecked<T>(client, request);
        }

        /// <summary>
        /// Executes a POST HTTP request with a multi-part formdata
        /// request  to upload a file to the WebAPI-Service.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="values"></param>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <typeparam name="T">return type of the call</typeparam>
        /// <returns></returns>
        public static T PostFile<T>(FileInfo file, NameValueCollection values, 
            Uri url, string token) where T : BaseResult, new()
        {
            if(file==null)
                {throw new ArgumentNullException("file");}
            if(values == null)
                {throw new ArgumentNullException("values");}
            if(url == null)
                {throw new ArgumentNullException("url");}
            // The null checks come first so that file.Exists is never called on a null reference.
            if (!file.Exists)
                throw new FileNotFoundException("Cant find this file", 
                    file.FullName);
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException
                    ("this parameter cant be empty", "token");
            
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            // The request copies the client timeout. This is only correct because SetupRestClient
            // has already run; moving that call below this line would copy the old value.
            var request = new RestRequest(url, Method.POST) { Timeout = client.Timeout };
            request = SetApiHeaders(request);
            request.AddHeader("X-TOKEN", token);
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }
            // The multipart field name "file" is what the service reads the upload from. The form
            // values above are sent in the same request.
            request.AddFile("file", file.FullName);
            return ExecuteChecked<T>(client, request);
        }

        /// <summary>
        /// Executes a POST HTTP request with a multi-part formdata
        /// request  to upload a file to the WebAPI-Service.
        /// </summary>
        /// <param name="fileData"></param>
        /// <param name="fileName"></param>
        /// <param name="values"></param>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <typeparam name="T">return type of the call</typeparam>
        /// <returns></returns>
        public static T PostFile<T>(byte[] fileData,string fileName, 
            NameValueCollection values, 
            Uri url, string token) where T : BaseResult, new()
        {
            if (fileName == null) { throw new ArgumentNullException("fileName"); }
            if (fileData == null) { throw new ArgumentNullException("fileData"); }
            // An empty array is rejected. An empty fileName is still accepted; only null is
            // refused.
            if (fileData.Length == 0)
                { throw new ArgumentException("this parameter cant be empty", "fileData"); }
            if (values == null) { throw new ArgumentNullException("values"); }
            if (url == null) { throw new ArgumentNullException("url"); }
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException
                    ("this parameter cant be empty", "token");
            
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.POST);
            request = SetApiHeaders(request);
            request.AddHeader("X-TOKEN", token);
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }   
            // The content comes from memory, and fileName only sets the name reported in the
            // multipart part.
            request.AddFile("file", fileData, fileName);
            return ExecuteChecked<T>(client, request);
        }

        /// <summary>
        /// Gets the given content (file) as temporary file
        /// on local file store.
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetFile(Uri url)
        {
            // The name is built before the arguments are checked. A new Guid makes each download
            // path unique, so parallel calls never share a file. Nothing here deletes the file;
            // the caller owns it.
            var filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            if (url == null)
                {throw new ArgumentNullException("url");}
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.GET);
            request = SetApiHeaders(request);
            var resp = client.Execute(request);
            // Only an exact 200 counts as success. Other 2xx codes such as 204 or 206 go to the
            // exception below.
            if (resp.StatusCode == HttpStatusCode.OK)
            {
                FileIO.WriteAllBytes(filename, resp.RawBytes);
                return filename;
            }
            // The message is the numeric code and the reason phrase, for example "404: Not Found".
            // If no response arrived, the code is 0.
            throw new WebApiException(string.Format("{0}: {1}",
                (int)resp.StatusCode, resp.StatusDescription));
        }

        /// <summary>
        /// Gets the given content (file) as temporary file
        /// on local file store.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        /// <exception cref="WebApiException">
        /// Thrown if the server answers with a 
        /// http status code != 200
        /// </exception>
        public static string GetFile(Uri url, string token)
        {
            var filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            if (url == null)
                {throw new ArgumentNullException("url");}
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException
                    ("this parameter cant be empty", "token");
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.GET);
            request = SetApiHeaders(request);
            request.AddHeader("X-TOKEN", token);
            var resp = client.Execute(request);
            if (resp.StatusCode == HttpStatusCode.OK)
            {
                FileIO.WriteAllBytes(filename, resp.RawBytes);
                return filename;
            }
            throw new WebApiException(string.Format("{0}: {1}",
                (int)resp.StatusCode, resp.StatusDescription));
        }

        /// <summary>
        /// Gets the given content (file) as temporary file
        /// on local file store.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetFile(NameValueCollection values, Uri url)
        {
            var filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            if (url == null)
                { throw new ArgumentNullException("url"); }
            // A null collection here means no query parameters. The PostRequest overloads throw on
            // null values instead.
            if (values == null)
                values = new NameValueCollection();
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.GET);
            request = SetApiHeaders(request);
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }  
            var resp = client.Execute(request);
            if (resp.StatusCode == HttpStatusCode.OK)
            {
                FileIO.WriteAllBytes(filename, resp.RawBytes);
                return filename;
            }
            throw new WebApiException(string.Format("{0}: {1}",
                (int)resp.StatusCode, resp.StatusDescription));
        }

        /// <summary>
        /// Gets the given content (file) as temporary file
        /// on local file store.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        /// <exception cref="WebApiException">
        /// Thrown if the server answers with a 
        /// http status code != 200
        /// </exception>
        public static string GetFile(NameValueCollection values, Uri url, string token)
        {
            var filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            if (url == null)
                { throw new ArgumentNullException("url"); }
            if(values == null)
                values = new NameValueCollection();
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException
                    ("this parameter cant be empty", "token");
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.GET);
            request = SetApiHeaders(request);
            request.AddHeader("X-TOKEN", token);
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }
            var resp = client.Execute(request);
            if (resp.StatusCode == HttpStatusCode.OK)
            {
                FileIO.WriteAllBytes(filename, resp.RawBytes);
                return filename;
            }
            throw new WebApiException(string.Format("{0}: {1}",
                (int)resp.StatusCode, resp.StatusDescription));
        }

        /// <summary>
        /// Gets the given content (file) as temporary file
        /// on local file store.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <param name="password"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        /// <exception cref="WebApiException">
        /// Thrown if the server answers with a 
        /// http status code != 200
        /// </exception>
        public static string GetSecureFile(NameValueCollection values, Uri url, 
            string password, string token)
        {
            var filename =Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            if (url == null)
                { throw new ArgumentNullException("url"); }
            if (values == null)
                values = new NameValueCollection();
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException
                    ("this parameter cant be empty", "token");
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            // This method sets the headers itself instead of calling SetApiHeaders. X-DEVICEID is
            // therefore not sent on this request.
            var request = new RestRequest(url, Method.GET);
            SetupRestClient(client);
            request.AddHeader("X-DEVID", ApplicationInformation.DeveloperId);
            request.AddHeader("X-APPID", ApplicationInformation.ApplicationId);
            request.AddHeader("X-APPVER", ApplicationInformation.Version);
            request.AddHeader("X-LANG", ApplicationInformation.Language);
            request.AddHeader("X-TOKEN", token);
            // X-KEYPASS carries the document password for protected documents. It goes out with
            // every request made by this method.
            request.AddHeader("X-KEYPASS", password);
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }
            var resp = client.Execute(request);
            if (resp.StatusCode == HttpStatusCode.OK)
            {
                FileIO.WriteAllBytes(filename, resp.RawBytes);
                return filename;
            }
            throw new WebApiException(string.Format("{0}: {1}",
                (int)resp.StatusCode, resp.StatusDescription));
        }

        /// <summary>
        /// Gets the content of the file.
        /// </summary>
        /// <param name="values"></param>
        /// <param name="url"></param>
        /// <param name="password"></param>
        /// <param name="token"></param>
        /// <exception cref="WebApiException">
        /// Thrown if the server answers with a 
        /// http status code != 200
        /// </exception>
        /// <returns></returns>
        public static byte[] GetSecureData(NameValueCollection values, Uri url,
            string password, string token)
        {
            if (url == null)
                { throw new ArgumentNullException("url"); }
            if (values == null)
                values = new NameValueCollection();
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException
                    ("this parameter cant be empty", "token");
            var client = new RestClient(ApiFunctionUrls.BaseUrl.ToString());
            SetupRestClient(client);
            var request = new RestRequest(url, Method.GET);
            request = SetApiHeaders(request);
            request.AddHeader("X-TOKEN", token);
            request.AddHeader("X-KEYPASS", password);
            for (int i = 0; i < values.Count; i++)
            {
                request.AddParameter(values.GetKey(i), values[i]);
            }
            IRestResponse resp;
            try
            {
                // The bare rethrow keeps the original stack trace, so a transport exception
                // reaches the caller unchanged.
                resp = client.Get(request);
            }
            catch (System.Exception)
            {
                throw;
            }

            if (resp.StatusCode == HttpStatusCode.OK)
            {
                // The body is returned in memory and no temporary file is written. The whole
                // document is held in one array.
                return resp.RawBytes;
            }
            throw new WebApiException(string.Format("{0}: {1}",
                (int)resp.StatusCode, resp.StatusDescription));
        }
        #endregion
        #region update methods

        /// <summary>
        /// Do a request with the given url. This function is a 
        /// wrapper for the function 
        /// <c>PostRequest</c> and gives back an 
        /// error result if any exception are thrown.
        /// </summary>
        /// <param name="url"></param>
        /// <typeparam name="T">Return type</typeparam>
        public static T DoRequest<T>(Uri url) 
            where T : BaseResult, new()
        {
            try
            {
                return PostRequest<T>(url);
            }
            catch (System.Exception e)
            {
                // Any exception, including argument errors from the checks in PostRequest, becomes
                // Status 400. This makes it look the same as a server 400; only StatusMsg holds
                // the full exception text.
                var result = new T
                {
                    Status = 400,
                    StatusMsg = e.ToString(),
                    Error = ErrorCode.UndefinedError_Other
                };
                return result;
            }
        }

        /// <summary>
        /// Do a request with the given url. This function is a 
        /// wrapper for the function 
        /// <c>PostRequest</c> and gives back an 
        /// error result if any exception are thrown.
        /// </summary>
        /// <param name="url"></param>
        /// <typeparam name="T">Return type</typeparam>
        public static T DoRequest<T>(Uri url, string token)
            where T : BaseResult, new()
        {
            try
            {
                return PostRequest<T>(url, token);
            }
            catch (System.Exception e)
            {
                var result = new T
                {
                    Status = 400,
                    StatusMsg = e.ToString(),
                    Error = ErrorCode.UndefinedError_Other
                };
                return result;
            }
        }
        /// <summary>
        /// Do a request with the given url. This function is a 
        /// wrapper for the function 
        /// <c>PostRequest</c> and gives back an 
        /// error result if any exception are thrown.
        /// </summary>
        public static T DoRequest<T>(NameValueCollection parameters, Uri url) where T : BaseResult, new()
        {
            try
            {
                // A null collection falls back to the overload without parameters, so null never
                // reaches the check that would throw.
                return parameters != null
                    ? PostRequest<T>(parameters, url) : PostRequest<T>(url);
            }
            catch (System.Exception e)
            {
                var result = new T
                {
                    Status = 400,
                    StatusMsg = e.ToString(),
                    Error = ErrorCode.UndefinedError_Other
                };
                return result;
            }
        }

        /// <summary>
        /// Do a request with the given url. This function is a 
        /// wrapper for the function 
        /// <c>PostRequest</c> and gives back an 
        /// error result if any exception are thrown.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <typeparam name="T">Return type</typeparam>
        public static T DoRequest<T>(NameValueCollection parameters, Uri url,
            string token) where T : BaseResult, new()
        {
            try
            {
                // A null collection falls back to the overload that sends only the token.
                return parameters != null
                    ? PostRequest<T>(parameters, url, token)
                    : PostRequest<T>(url, token);
            }
            catch (System.Exception e)
            {
                var result = new T
                {
                    Status = 400,
                    StatusMsg = e.ToString(),
                    Error = ErrorCode.UndefinedError_Other
                };
                return result;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Executes the request and throws if the response carries an error.
        /// </summary>
        static T ExecuteChecked<T>(RestClient client, RestRequest request) where T : BaseResult, new()
        {
            var response = client.Execute<T>(request);
            if (response.ErrorException != null)
                throw new WebApiException(response.ErrorMessage);
            return response.Data;
        }

        /// <summary>
        /// Adds the application headers to the request.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        static RestRequest SetApiHeaders(RestRequest request)
        {
            // These headers identify the developer, application, version, language and device on
            // every request built through this helper.
            request.AddHeader("X-DEVID", ApplicationInformation.DeveloperId);
            request.AddHeader("X-APPID", ApplicationInformation.ApplicationId);
            request.AddHeader("X-APPVER", ApplicationInformation.Version);
            request.AddHeader("X-LANG", ApplicationInformation.Language);
            request.AddHeader("X-DEVICEID", ApplicationInformation.DeviceId);
            return request;
        }
        
        /// <summary>
        /// Applies the timeout and proxy settings to a fresh client. Every public method calls this
        /// right after creating its client, so changes to ApplicationSettings take effect on the
        /// next request.
        /// </summary>
        static void SetupRestClient(RestClient client)
        {
            // The timeout is in milliseconds, as RestSharp expects.
            client.Timeout = ApplicationSettings.HttpTimeout;
            switch (ApplicationSettings.Proxy)
            {
                case ApplicationSettings.ProxySettings.None:
                    // A null proxy means a direct connection with no proxy at all.
                    client.Proxy = null;
                    break;
                case ApplicationSettings.ProxySettings.SystemDefault:
                    // Uses the proxy configured in the operating system for the current user.
                    client.Proxy = WebRequest.GetSystemWebProxy();
                    break;
                case ApplicationSettings.ProxySettings.Userdefined:
                    client.Proxy = ApplicationSettings.WebProxy;
                    break;
                // Auto changes nothing and keeps whatever proxy RestSharp picks by default. Any
                // unknown enum value is treated the same way.
                case ApplicationSettings.ProxySettings.Auto:
                default:
                    break;
            }
           
        }
    }
}
