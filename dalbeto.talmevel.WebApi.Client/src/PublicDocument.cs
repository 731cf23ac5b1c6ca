using System;
using System.Collections.Specialized;
using System.IO;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Class about public document functions.
    /// </summary>
    public static class PublicDocument
    {
        #region Details

        /// <summary>
        /// Getting details about a document (public).
        /// </summary>
        /// <param name="id">Id of document (for searching)</param>
        /// <returns>Result class with informations about the document (if found)</returns>
        public static PublicDocumentDetailsResult Details(string id)
        {
            // The id goes out unchecked; a null or empty id is left for the server to reject.
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id }
            };
            // No token is passed, so this call works without a login and relies on the document
            // being public.
            return ApiClient.DoRequest<PublicDocumentDetailsResult>(parameters, ApiFunctionUrls.PublicDetails);
        }

        #endregion

        #region Get document
        /// <summary>
        /// Getting document file (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file name and length (if document is found).</returns>
        public static GetFileResult GetDoc(string id, string token = "")
        {
            // A fresh GUID name under the temp folder keeps parallel downloads from overwriting
            // each other's files.
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            // The returned FileName points at this temp file, and the caller owns it and must
            // delete it when done.
            return GetDoc(id, fileName, token);
        }

        /// <summary>
        /// Getting document file (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="filename">File name of downloaded file</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file name and length (if document is found).</returns>
        public static GetFileResult GetDoc(string id, string filename, string token = "")
        {
            // Every outcome, success or failure, is reported through this result rather than
            // thrown.
            GetFileResult ret = new GetFileResult();
            // An empty token is still sent as a parameter, so the server sees the key with no
            // value.
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id },
                {"token", token }
            };
            try
            {
                // GetFile hands back the path of its own temporary download, which this method
                // then moves to the requested name.
                string tmp = ApiClient.GetFile(parameters, ApiFunctionUrls.PublicDocument);
                // Overwrite is true, so an existing file at filename is replaced without warning.
                File.Copy(tmp, filename, true);
                // The delete comes only after the copy succeeds; if the copy throws, the temp file
                // from GetFile is left behind.
                File.Delete(tmp);
                // This status is set locally and is not the HTTP code from the server; 200 here
                // only means the copy finished.
                ret.Status = 200;
                // The length is read back from disk, so it is the size of the file as written, not
                // a server-sent header.
                ret.ContentLength = new FileInfo(filename).Length;
                ret.FileName = filename;
            }
            catch (System.Exception e)
            {
                // Any exception, from the network or from file access, is reduced to status 400
                // with the same error code, so callers cannot tell the causes apart except by
                // StatusMsg.
                ret.Status = 400;
                // StatusMsg holds the full exception text with its stack trace, not a short
                // message.
                ret.StatusMsg = e.ToString();
                ret.Error = ErrorCode.PublicDocumentGetFile;
            }
            return ret;
        }

        /// <summary>
        /// Getting document file (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file content (if document is found).</returns>
        public static GetFileDataResult GetDocData(string id, string token)
        {
            // Unlike GetDoc, token has no default here, so callers must pass one even for an open
            // document.
            GetFileDataResult ret = new GetFileDataResult();
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id },
                {"token", token }
            };
            try
            {
                // The temp file from GetFile is read but never deleted, so each call leaves one
                // file in the temp folder.
                string tmp = ApiClient.GetFile(parameters, ApiFunctionUrls.PublicDocument);
                // Status is set before the read, but if ReadAllBytes throws the catch block
                // overwrites it with 400.
                ret.Status = 200;
                ret.Data = File.ReadAllBytes(tmp);
            }
            catch (System.Exception e)
            {
                ret.Status = 400;
                ret.StatusMsg = e.ToString();
                ret.Error = ErrorCode.PublicDocumentGetFile;
            }
            return ret;
        }

        /// <summary>
        /// Getting preview image file (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="page">Page number of document</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file name and length (if document is found).</returns>
        public static GetFileResult GetThumb(string id, int page = 1, string token = "")
        {
            // Same temp-name scheme as GetDoc; the caller owns and must remove the resulting file.
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            return GetThumb(id, fileName, page, token);
        }

        /// <summary>
        /// Getting preview image file (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="filename">Name of file to which file should be written</param>
        /// <param name="page">Page number of document</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file name and length (if document is found).</returns>
        public static GetFileResult GetThumb(string id, string filename, int page = 1, string token = "")
        {
            GetFileResult ret = new GetFileResult();
            // page is sent as-is; values below 1 are not checked here.
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id },
                {"page", page.ToString() },
                {"token", token }
            };
            try
            {
                string tmp = ApiClient.GetFile(parameters, ApiFunctionUrls.PublicThumb);
                // Same copy, delete and overwrite rules as GetDoc apply to the preview image.
                File.Copy(tmp, filename, true);
                File.Delete(tmp);
                ret.Status = 200;
                ret.ContentLength = new FileInfo(filename).Length;
                ret.FileName = filename;
            }
            catch (System.Exception e)
            {
                // Preview failures share the document error code, so they look the same as a
                // failed document download.
                ret.Status = 400;
                ret.StatusMsg = e.ToString();
                ret.Error = ErrorCode.PublicDocumentGetFile;
            }
            return ret;
        }

        /// <summary>
        /// Getting preview image file (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="page">Page number of document</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file content (if document is found).</returns>
        public static GetFileDataResult GetThumbData(string id, int page = 1, string token = "")
        {
            GetFileDataResult ret = new GetFileDataResult();
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id },
                {"page", page.ToString() },
                {"token", token }
            };
            try
            {
                // As in GetDocData, the temp file is left on disk after its bytes are read.
                string tmp = ApiClient.GetFile(parameters, ApiFunctionUrls.PublicThumb);
                ret.Status = 200;
                ret.Data = File.ReadAllBytes(tmp);
            }
            catch (System.Exception e)
            {
                ret.Status = 400;
                ret.StatusMsg = e.ToString();
                ret.Error = ErrorCode.PublicDocumentGetFile;
            }
            return ret;
        }

        /// <summary>
        /// Getting image file of document page (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="page">Page number of document</param>
        /// <param name="zoom">Zoomfactor</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file name and length (if document is found).</returns>
        public static GetFileResult GetPage(string id, int page = 1, int zoom = 100, string token = "")
        {
            // Defaults give page 1 at zoom 100; neither is range-checked before sending.
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            return GetPage(id, fileName, page, zoom, token);
        }

        /// <summary>
        /// Getting image file of document page (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="filename">Name of file to which file should be written</param>
        /// <param name="page">Page number of document</param>
        /// <param name="zoom">Zoomfactor</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file name and length (if document is found).</returns>
        public static GetFileResult GetPage(string id, string filename, int page = 1, int zoom = 100, string token = "")
        {
            GetFileResult ret = new GetFileResult();
            // The numbers are formatted with the current culture, unlike ChangeVisibility, which
            // uses the invariant culture.
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id },
                {"page", page.ToString() },
                {"zoom", zoom.ToString() },
                {"token", token }
            };
            try
            {
                // Page images come from their own endpoint but are handled exactly like document
                // downloads.
                string tmp = ApiClient.GetFile(parameters, ApiFunctionUrls.PublicPage);
                File.Copy(tmp, filename, true);
                File.Delete(tmp);
                ret.Status = 200;
                ret.ContentLength = new FileInfo(filename).Length;
                ret.FileName = filename;
            }
            catch (System.Exception e)
            {
                // A failed page image also reports PublicDocumentGetFile.
                ret.Status = 400;
                ret.StatusMsg = e.ToString();
                ret.Error = ErrorCode.PublicDocumentGetFile;
            }
            return ret;
        }

        /// <summary>
        /// Getting image file of document page (public).
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="page">Page number of document</param>
        /// <param name="zoom">Zoomfactor</param>
        /// <param name="token">Public token (from <see cref="PublicDocument.RequestPublicToken"/></param>
        /// <returns>Result with file content (if document is found).</returns>
        public static GetFileDataResult GetPageData(string id, int page = 1, int zoom = 100, string token = "")
        {
            GetFileDataResult ret = new GetFileDataResult();
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id },
                {"page", page.ToString() },
                {"zoom", zoom.ToString() },
                {"token", token }
            };
            try
            {
                // The temp file from GetFile is not deleted after the read.
                string tmp = ApiClient.GetFile(parameters, ApiFunctionUrls.PublicPage);
                ret.Status = 200;
                ret.Data = File.ReadAllBytes(tmp);
            }
            catch (System.Exception e)
            {
                ret.Status = 400;
                ret.StatusMsg = e.ToString();
                ret.Error = ErrorCode.PublicDocumentGetFile;
            }
            return ret;
        }

        #endregion

        #region Request public token

        /// <summary>
        /// Getting public token for a protected document.
        /// </summary>
        /// <param name="id">Id of document</param>
        /// <param name="password">Password that is needed to view document</param>
        /// <returns>Result class with request id and number of trys</returns>
        public static PublicTokenResult RequestPublicToken(string id, string password)
        {
            // The document password is sent as a plain request parameter; the token in the result
            // is what the GetDoc, GetThumb and GetPage calls take.
            NameValueCollection parameters = new NameValueCollection
            {
                {"id", id },
                {"password", password }
            };
            return ApiClient.DoRequest<PublicTokenResult>(parameters, ApiFunctionUrls.RequestPublicToken);
        }

        #endregion

    }
}
