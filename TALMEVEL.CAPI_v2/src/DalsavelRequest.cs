using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace TALMEVEL.CAPI_v2
{
    /// <summary>
    /// Klasse zum verarbeiten von HTTP-Aufrufen
    /// </summary>
    public sealed class DalsavelRequest
    {
        #region Variables
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Applied to the service point of each target host, so up to 1000 parallel connections per
        /// host are allowed.
        /// </summary>
        private int _connectionLimit = 1000;
        /// <summary>
        /// 1048576 bytes is 1 MiB, used as the chunk size for file uploads and downloads.
        /// </summary>
        private int _uploadBuffer = 1048576;

        /// <summary>
        /// Converted to milliseconds at use: 60 minutes gives 3,600,000 ms for the whole request.
        /// </summary>
        private int _timeout_minutes = 60;
        /// <summary>
        /// 5 minutes gives 300,000 ms, the longest wait for a single read or write on the stream.
        /// </summary>
        private int _read_write_timeout_minutes = 5;

        private static DalsavelRequest _instance = null;
        private DalsavelRequest()
        {
        }

        private bool _cert_validation_disabled = false;
        #endregion
        #region Properties
        /// <summary>
        /// ConnectionLimit
        /// </summary>
        public static int ConnectionLimit
        {
            get
            {
                return _instance._connectionLimit;
            }
        }
        /// <summary>
        /// UploadBuffer
        /// </summary>
        public static int UploadBuffer
        {
            get
            {
                return _instance._uploadBuffer;
            }
        }
        /// <summary>
        /// Break Flag
        /// </summary>
        public static bool BreakFlag = false;
        #endregion
        #region Constructor
        /// <summary>
        /// The instance must exist before CertValidation runs, because that method reads and sets a
        /// field on it; the properties also rely on it never being null.
        /// </summary>
        static DalsavelRequest()
        {
            _instance = new DalsavelRequest();
            // Runs once per process, so the certificate callback is in place before any request in
            // this class is made.
            CertValidation(false);
        }
        #endregion
        #region Methods
        /// <summary>
        /// CertValidation before Request
        /// </summary>
        /// <param name="validate"></param>
        public static void CertValidation(bool validate)
        {
            log.Debug(string.Format("Function call {0}", MethodBase.GetCurrentMethod().Name));

            // The flag makes the callback install only once per process; passing true changes
            // nothing and never removes a callback already set.
            if (!validate && !_instance._cert_validation_disabled)
            {
                // The callback is process-wide through ServicePointManager, so it applies to every
                // HTTPS request in the application, not only these. It accepts a certificate only
                // when the policy check reports no errors.
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                _instance._cert_validation_disabled = true;
            }
        }

        /// <summary>
        /// Upload File
        /// </summary>
        /// <param name="url"></param>
        /// <param name="file_path"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool UploadFile(string url, string file_path, string user = null, string password = null)
        {
            // Clears any earlier stop request; from here on only a stop set during this upload
            // counts.
            BreakFlag = false;

            log.Debug(string.Format("Function call {0}", MethodBase.GetCurrentMethod().Name));

            bool result = true;
            
            Stream stream = null;
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = (1000 * 60) * _instance._timeout_minutes;
                httpWebRequest.ReadWriteTimeout = (1000 * 60) * _instance._read_write_timeout_minutes;

                FileInfo file = new FileInfo(file_path);
                // The length is announced up front, so exactly this many bytes must be written. If
                // the file changes size or the loop is stopped early, the request cannot complete
                // and the catch below turns it into false.
                httpWebRequest.ContentLength = file.Length;
                httpWebRequest.ServicePoint.ConnectionLimit = ConnectionLimit;
                // Basic authentication is added only when both user and password are non-empty;
                // one of them alone sends no header.
                if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password))
                {
                    // Example: user "a" and password "b" give "a:b", sent as "Basic YTpi".
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
                }
                using (stream = httpWebRequest.GetRequestStream())
                {
                    using (FileStream fileStream = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        byte[] buffer = new byte[UploadBuffer];

                        int bytesRead = fileStream.Read(buffer, 0, buffer.Length);

                        // A zero read marks end of file; an empty file sends no body bytes at all.
                        while (bytesRead != 0 && !BreakFlag)
                        {
                            stream.Write(buffer, 0, bytesRead);
                            bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                        }
                        // Mono waits for the answer to a body cut short until the timeout; aborted,
                        // GetResponse throws at once. The last chunk read is unsent when stopped.
                        if (fileStream.Position - bytesRead != file.Length)
                            httpWebRequest.Abort();
                    }

                    // HttpWebRequest throws a WebException for error status codes, so most
                    // failures reach the catch instead of the status check below.
                    response = httpWebRequest.GetResponse() as HttpWebResponse;

                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        log.Debug(string.Format("Statuscode != 200 in {0}\n{1}", MethodBase.GetCurrentMethod().Name, "File could not be saved on the storage server"));
                        result = false;
                    }
                    response.Close();
                    response = null;

                    stream.Close();
                    stream.Dispose();
                }
                // Cleared so the finally block does not close the stream a second time.
                stream = null;
            }
            catch (Exception ex)
            {
                // All errors are only logged at debug level; the caller sees nothing but false.
                log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                result = false;
            }
            finally
            {
                if (stream != null)
                {
                    try
                    {
                        stream.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    try
                    {
                        stream.Dispose();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    stream = null;
                }
                if (response != null)
                {
                    try
                    {
                        response.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    response = null;
                }
            }

            log.Debug(string.Format("Result of function call {0} => {1}", MethodBase.GetCurrentMethod().Name, result.ToString()));

            return result;
        }

        /// <summary>
        /// Upload File and return response
        /// </summary>
        /// <param name="url"></param>
        /// <param name="file_path"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string UploadFile_WithResponse(string url, string file_path, string user = null, string password = null)
        {
            // Clears any earlier stop request; only a stop set during this upload counts.
            BreakFlag = false;

            log.Debug(string.Format("Function call {0}", MethodBase.GetCurrentMethod().Name));

            string result = string.Empty;
            
            Stream stream = null;
            Stream responseStream = null;
            HttpWebResponse response = null;

            //md5 - hash
            byte[] md5 = null;

            try
            {
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.Method = "POST";
                // Same values as the instance fields: 3,600,000 ms and 300,000 ms.
                httpWebRequest.Timeout = 1000 * 60 * 60; // 60 minutes
                httpWebRequest.ReadWriteTimeout = 1000 * 60 * 5; // 5 Minutes

                FileInfo file = new FileInfo(file_path);
                httpWebRequest.ContentLength = file.Length;
                httpWebRequest.ServicePoint.ConnectionLimit = ConnectionLimit;
                if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
                }
                using (stream = httpWebRequest.GetRequestStream())
                {
                    using (FileStream fileStream = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        MD5CryptoServiceProvider md5csp = new MD5CryptoServiceProvider();
                        // The file is read twice: once for the hash and once for sending.
                        fileStream.Seek(0, SeekOrigin.Begin);
                        md5 = md5csp.ComputeHash(fileStream);
                        // Rewinding is required; without it the read below starts at end of file
                        // and no body bytes are sent.
                        fileStream.Seek(0, SeekOrigin.Begin);

                        byte[] buffer = new byte[UploadBuffer];
                        int bytesRead = fileStream.Read(buffer, 0, buffer.Length);

                        while (bytesRead != 0 && !BreakFlag)
                        {
                            stream.Write(buffer, 0, bytesRead);
                            bytesRead = fileStream.Read(buffer, 0, buffer.Length);
                        }
                        // Mono waits for the answer to a body cut short until the timeout; aborted,
                        // GetResponse throws at once. The last chunk read is unsent when stopped.
                        if (fileStream.Position - bytesRead != file.Length)
                            httpWebRequest.Abort();
                    }

                    response = httpWebRequest.GetResponse() as HttpWebResponse;

                    // The server hash is optional; without the header no comparison is made.
                    if (response.Headers.Get("X-Content-Hash") != null)
                    {
                        // The header value is lowercased and any "md5:" prefix removed, then
                        // compared with the local hash as lowercase hex without dashes. Example:
                        // bytes 0A FF become "0A-FF", then "0aff".
                        if (response.Headers.Get("X-Content-Hash").ToLower().Replace("md5:", "") != BitConverter.ToString(md5).Replace("-", "").ToLower())
                        {
                            // A mismatch is only logged; the server reply is still returned.
                            log.Error("Content-Hash for is wrong." + file_path);
                        }
                    }

                    // A reply body is read only for status 200; any other status that does not
                    // throw returns an empty string.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        try
                        {
                            using (responseStream = response.GetResponseStream())
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    byte[] buffer = new byte[8192];
                                    int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                    while (bytesRead > 0)
                                    {
                                        ms.Write(buffer, 0, bytesRead);
                                        bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                    }
                                    ms.Position = 0;
                                    // The body is decoded as UTF-8 whatever charset the server
                                    // names.
                                    result = Encoding.UTF8.GetString(ms.ToArray());
                                }

                                responseStream.Close();
                                responseStream.Dispose();
                            }
                            responseStream = null;
                        }
                        catch (Exception ex)
                        {
                            log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                        }
                    }

                    response.Close();
                    response = null;

                    stream.Close();
                    stream.Dispose();
                }
                stream = null;
            }
            catch (Exception ex)
            {
                log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                // Null marks a failed request, unlike the empty string for a non-200 reply.
                result = null;
            }
            finally
            {
                if (stream != null)
                {
                    try
                    {
                        stream.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    try
                    {
                        stream.Dispose();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    stream = null;
                }
                if (responseStream != null)
                {
                    try
                    {
                        responseStream.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    try
                    {
                        responseStream.Dispose();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    responseStream = null;
                }
                if (response != null)
                {
                    try
                    {
                        response.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    response = null;
                }
            }

            log.Debug(string.Format("Result of function call {0} => {1}", MethodBase.GetCurrentMethod().Name, result));
            return result;
        }

        /// <summary>
        /// Download file from URL
        /// </summary>
        /// <param name="url"></param>
        /// <param name="file_path"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool DownloadFile(string url, string file_path, string user = null, string password = null)
        {
            // Clears any earlier stop request; only a stop set during this download counts.
            BreakFlag = false;

            log.Debug(string.Format("Function call {0}", MethodBase.GetCurrentMethod().Name));

            bool result = true;
            
            Stream responseStream = null;
            HttpWebResponse response = null;
            string hash = "";

            try
            {
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.Timeout = (1000 * 60) * _instance._timeout_minutes;
                httpWebRequest.ReadWriteTimeout = (1000 * 60) * _instance._read_write_timeout_minutes;
                httpWebRequest.ServicePoint.ConnectionLimit = ConnectionLimit;
                if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
                }
                response = httpWebRequest.GetResponse() as HttpWebResponse;

                // A status other than 200 skips writing the file, so no local file is created or
                // overwritten.
                result = response.StatusCode == HttpStatusCode.OK;
                // An empty value means the server sent no hash and the check below is skipped.
                hash = response.GetResponseHeader("X-Content-Hash");
            }
            catch (Exception ex)
            {
                log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                result = false;
            }
            
            //Get Response
            if (result)
            {
                try
                {
                    // FileMode.Create truncates an existing file, so a failed or stopped download
                    // leaves a partial file in place of the old one. ReadWrite access is needed to
                    // read the file back for the hash.
                    using (FileStream fileStream = new FileStream(file_path, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        try
                        {
                            using (responseStream = response.GetResponseStream())
                            {
                                byte[] buffer = new byte[UploadBuffer];
                                int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                
                                while (bytesRead > 0 && !BreakFlag)
                                {
                                    fileStream.Write(buffer, 0, bytesRead);
                                    bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                }

                                // Pending writes must reach the file before it is read back for
                                // the hash.
                                fileStream.Flush();

                                //Check Hash
                                MD5CryptoServiceProvider md5csp = new MD5CryptoServiceProvider();
                                // The hash covers everything written so far, read from the start
                                // of the file.
                                fileStream.Seek(0, SeekOrigin.Begin);
                                byte[] md5 = md5csp.ComputeHash(fileStream);

                                if (!string.IsNullOrEmpty(hash)) // check only if a hash was sent
                                {
                                    // Same normalisation as for uploads: lowercase, "md5:" prefix
                                    // removed, compared with lowercase hex without dashes.
                                    if (hash.ToLower().Replace("md5:", "") != BitConverter.ToString(md5).Replace("-", "").ToLower())
                                    {
                                        log.Error("md5 broken for file " + file_path);
                                        result = false;
                                    }
                                }
                                // Only a stop that cut the transfer short counts as failure; if
                                // the stream had already ended the download stays successful.
                                if (bytesRead > 0 && BreakFlag)
                                    result = false;
                            }
                        }
                        finally
                        {
                            if (responseStream != null)
                            {
                                responseStream.Flush();
                                responseStream.Close();
                                responseStream.Dispose();
                            }
                        }
                        responseStream = null;
                    }
                    // Closed here on the success path; the checks below handle a response left
                    // open by an exception.
                    response.Close();
                }
                catch (Exception ex)
                {
                    log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    result = false;
                }
            }

            //Ressources freigeben
            if (responseStream != null)
            {
                try
                {
                    responseStream.Close();
                }
                catch (Exception ex)
                {
                    log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                }
                try
                {
                    responseStream.Dispose();
                }
                catch (Exception ex)
                {
                    log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                }
                responseStream = null;
            }
            if (response != null)
            {
                try
                {
                    response.Close();
                }
                catch (Exception ex)
                {
                    log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                }
                response = null;
            }

            log.Debug(string.Format("Result of function call {0} => {1}", MethodBase.GetCurrentMethod().Name, result));

            return result;
        }

        //Send and Get Buffer
        /// <summary>
        /// Send Request to Url. Could be GET or SET Data.
        /// </summary>
        /// <param name="url">Destination to send data</param>
        /// <param name="method">Default Methode is POST</param>
        /// <param name="contentType">Default content type is JSON</param>
        /// <param name="addHeader">key/value datas</param>
        /// <param name="data">String to places in request body</param>
        /// <param name="user">If empty then no basic authentication headers will inserted</param>
        /// <param name="password">If empty then no basic authentication headers will inserted</param>
        /// <returns></returns>
        public static string Send(string url, string method = "POST", string contentType = "application/json", Dictionary<string, string> addHeader = null, string data = null, string user = null, string password = null, bool getResponse = true)
        {
            log.Debug(string.Format("Function call {0}", MethodBase.GetCurrentMethod().Name));

            HttpWebResponse response = null;
            Stream stream = null;
            Stream responseStream = null;
            byte[] bytes = null;

            string result = string.Empty;
            try
            {
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.Method = method;
                httpWebRequest.Timeout = (1000 * 60) * _instance._timeout_minutes;
                // No ReadWriteTimeout is set here, so the library default applies to stream reads
                // and writes.
                httpWebRequest.ServicePoint.ConnectionLimit = ConnectionLimit;

                //Additionl Headers
                if (addHeader != null)
                {
                    // Each pair is added as a raw header; the library throws for headers it
                    // manages itself, and the whole call then returns an empty string.
                    foreach (string key in addHeader.Keys)
                    {
                        httpWebRequest.Headers.Add(key, addHeader[key]);
                    }
                }

                if (!string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password))
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
                }

                // A null or empty body sends no content and leaves ContentLength unset.
                if (!string.IsNullOrEmpty(data))
                {
                    bytes = System.Text.Encoding.UTF8.GetBytes(data);
                    // The length is counted in UTF-8 bytes, not characters: "ä" is 1 character but
                    // 2 bytes.
                    httpWebRequest.ContentLength = bytes.Length;
                    httpWebRequest.ContentType = contentType;
                }

                //Data present -> transfer to Stream
                if (bytes != null)
                {
                    stream = httpWebRequest.GetRequestStream();
                    stream.Write(bytes, 0, bytes.Length);
                }

                response = httpWebRequest.GetResponse() as HttpWebResponse;

                // Any status other than 200 that does not throw gives an empty string, the same as
                // a failed call.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // With getResponse false the body is not read and an empty string is returned
                    // even on success.
                    if (getResponse)
                    {
                        try
                        {
                            using (responseStream = response.GetResponseStream())
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    byte[] buffer = new byte[8192];
                                    int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                    while (bytesRead > 0)
                                    {
                                        ms.Write(buffer, 0, bytesRead);
                                        bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                                    }
                                    ms.Position = 0;
                                    // The body is decoded as UTF-8 whatever charset the server
                                    // names.
                                    result = Encoding.UTF8.GetString(ms.ToArray());
                                }

                                responseStream.Close();
                                responseStream.Dispose();
                            }
                            responseStream = null;
                        }
                        catch (Exception ex)
                        {
                            log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                        }
                    }
                }
                //Ressourcen: Stream freigeben
                if (bytes != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                stream = null;
            }
            catch (Exception ex)
            {
                log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                // Errors return an empty string, so the caller cannot tell a failure from an empty
                // reply.
                result = string.Empty;
            }
            finally
            {
                if (stream != null && stream != null)
                {
                    try
                    {
                        stream.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    try
                    {
                        stream.Dispose();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    stream = null;
                }
                if (responseStream != null && responseStream != null)
                {
                    try
                    {
                        responseStream.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    try
                    {
                        responseStream.Dispose();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    responseStream = null;
                }
                if (response != null)
                {
                    try
                    {
                        response.Close();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(string.Format("Caught exception in {0}\n{1}", MethodBase.GetCurrentMethod().Name, ex.ToString()));
                    }
                    response = null;
                }
            }
            
            log.Debug(string.Format("Result of function call {0} => {1}", MethodBase.GetCurrentMethod().Name, result));
            return result;
        }
        #endregion
    }
}
