using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Methoden zur Arbeit mit einem Dokument
    /// </summary>
    public static class Document
    {
        /// <summary>
        /// Metode holt zugehörige Datei zum Document und legt Datei in TmpPath eines temporären Verzeichnisses ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath. Querverweis auf anderen Aufruf.</returns>
        public static GetFileResult GetDoc(string id, int version, string token)
        {
            // The target is a fresh GUID-named ".tmp" file in the user's temp directory. Its name
            // ends up in the result's FileName, and the caller owns it and must delete it.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            return GetDoc(id, version, targetFileName, token);
        }


        /// <summary>
        /// Methode holt zugehörige Datei zur Dokumentenid in Version und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="filename">Dateiname der abzulegenden Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetDoc(string id, int version, string filename, string token)
        {
            GetFileResult result = new GetFileResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };
            try
            {

                // ApiClient.GetFile returns the path of a local temporary file with the downloaded
                // content. This method copies it to the requested name and then removes it.
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDoc, token);


                // The copy overwrites an existing file at filename. If the copy throws, the delete
                // below is skipped, so the temporary download file stays on disk.
                File.Copy(tmpFile, filename, true);
                // Deletion runs only after a successful copy. Swapping these two lines would lose
                // the downloaded data.
                File.Delete(tmpFile);

                result.Status = 200;
                // The length is read from the copied target file, not from the server response, so
                // it reflects what actually landed on disk.
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;
            }
            catch (System.Exception ex)
            {
                // Any exception, whether from the network call or from local file access such as a
                // locked or missing target directory, is reported as status 400 with
                // ErrorCode.unknown_exception. Callers cannot tell these causes apart except
                // through StatusMsg.
                result.Status = 400;
                // Only the exception message is kept here, not the stack trace. The upload methods
                // keep the full ex.ToString().
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Metode holt zugehörige Datei zur Dokumentenid in Version und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetDocData(string id, int version, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };

            try
            {
                // The downloaded temporary file is read fully into memory. The whole document must
                // fit in a single byte array.
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDoc, token);

                // Status is set to 200 before the read. If ReadAllBytes throws, the catch block
                // overwrites it with 400, so a failed read never leaves 200 behind.
                result.Status = 200;


                // This method deletes no temporary file; the path returned by GetFile is not
                // removed here.
                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }


        /// <summary>
        /// Metode holt zugehörige Datei zum Offline-Document und legt Datei in TmpPath eines 
        /// temporären Verzeichnisses ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath. Querverweis auf anderen Aufruf.</returns>
        public static GetFileResult GetOfflineDoc(string id, string token)
        {

            // The offline variant takes no version parameter; only the id is sent to the server.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            return GetOfflineDoc(id, targetFileName, token);
        }

        /// <summary>
        /// Methode holt zugehörige Datei zum Offline-Dokument und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="filename">Dateiname der abzulegenden Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetOfflineDoc(string id, string filename, string token)
        {
            GetFileResult result = new GetFileResult();
            // Only "id" is sent. The server alone decides which content the offline document
            // delivers.
            NameValueCollection nvc = new NameValueCollection() { { "id", id } };
            try
            {

                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetOfflineDoc, token);

                File.Copy(tmpFile, filename, true);
                File.Delete(tmpFile);

                result.Status = 200;
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;

            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Metode holt zugehörige Datei zum Offline-Dokument und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetOfflineDocData(string id, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id } };

            try
            {
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetOfflineDoc, token);

                result.Status = 200;


                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }



        /// <summary>
        /// Methode holt zugehörige OCR-Datei zur Dokumentenid in Version und legt Datei in tmp Verzeichnis ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetOcr(string id, int version, string token)
        {
            // OCR results get the ".ocr" extension in the default temporary name. The caller owns
            // and deletes the file.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ocr");
            return GetOcr(id, version, targetFileName, token);
        }
        /// <summary>
        /// Methode holt zugehörige OCR-Datei zur Dokumentenid in Version und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="filename">Dateiname der abzulegenden Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename.</returns>
        public static GetFileResult GetOcr(string id, int version, string filename, string token)
        {
            GetFileResult result = new GetFileResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };
            try
            {

                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDocOcr, token);

                File.Copy(tmpFile, filename, true);
                File.Delete(tmpFile);

                result.Status = 200;
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;

            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Methode holt zugehörige OCR-Datei zur Dokumentenid in Version und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetOcrData(string id, int version, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };

            try
            {
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDocOcr, token);

                result.Status = 200;


                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }


        /// <summary>
        /// Metode holt zugehörige Datei im pdf-Format zum Document und legt Datei in TmpPath eines 
        /// temporären Verzeichnisses ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath. Querverweis auf anderen Aufruf.</returns>
        public static GetFileResult GetPdf(string id, int version, string token)
        {
            // The default file name carries the ".pdf" extension, so tools that go by extension
            // can open it directly.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            return GetPdf(id, version, targetFileName, token);
        }

        /// <summary>
        /// Methode holt zugehörige Datei im pdf-Format zur Dokumentenid in Version und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="filename">Dateiname der abzulegenden Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetPdf(string id, int version, string filename, string token)
        {
            GetFileResult result = new GetFileResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };
            try
            {

                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDocPdf, token);

                File.Copy(tmpFile, filename, true);
                File.Delete(tmpFile);

                result.Status = 200;
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;

            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Metode holt zugehörige Datei im pdf-Format zur Dokumentenid in Version und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetPdfData(string id, int version, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };

            try
            {
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDocPdf, token);

                result.Status = 200;


                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }


        /// <summary>
        /// Methode holt zugehörige Paketdatei zur Dokumentenid in Version und legt Datei in TmpPath eines 
        /// temporären Verzeichnisses ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath. Querverweis auf anderen Aufruf.</returns>
        public static GetFileResult GetPackage(string id, int version, string token)
        {
            // Packages are stored with the ".zip" extension. The result is still only a file name;
            // nothing here unpacks it.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "." + "zip");
            return GetPackage(id, version, targetFileName, token);
        }

        /// <summary>
        /// Methode holt Paketdatei zur Dokumentenid in Version und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="filename">Dateiname der abzulegenden Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetPackage(string id, int version, string filename, string token)
        {
            GetFileResult result = new GetFileResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };
            try
            {

                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDocPackage, token);

                File.Copy(tmpFile, filename, true);
                File.Delete(tmpFile);

                result.Status = 200;
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;

            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Metode holt Paketdatei zur Dokumentenid in Version und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="version">zu holende Version</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetPackageData(string id, int version, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "version", version.ToString() } };

            try
            {
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetDocPackage, token);

                result.Status = 200;


                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }





        /// <summary>
        /// Methode holt zugehörige verschlüsselten Datei zum Document und legt Datei in TmpPath eines 
        /// temporären Verzeichnisses ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="password">Passwort zum Absichern der Datei. Muss beim  entpacken angegeben werden.</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath. Querverweis auf anderen Aufruf.</returns>
        public static GetFileResult GetSecureDoc(string id, string password, string token)
        {


            // The default target is a GUID-named ".tmp" file. The content stays encrypted, so the
            // password passed in is needed again to open it.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            return GetSecureDoc(id, password, targetFileName, token);

        }


        /// <summary>
        /// Methode holt zugehörige verschlüsselte Datei zur Dokumentenid und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="password">Passwort zum Absichern der Datei. Muss beim  entpacken angegeben werden.</param>
        /// <param name="filename">Dateiname der abzulegenden Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetSecureDoc(string id, string password, string filename, string token)
        {
            GetFileResult result = new GetFileResult();
            // The password is not part of the query collection. It is handed to
            // ApiClient.GetSecureFile as a separate argument.
            NameValueCollection nvc = new NameValueCollection() { { "id", id } };
            try
            {

                // GetSecureFile is used instead of GetFile so that the password travels with the
                // request. The rest of the flow (copy, delete, size) matches GetDoc.
                string tmpFile = ApiClient.GetSecureFile(nvc, ApiFunctionUrls.DocumentGetSecureDoc, password, token);


                File.Copy(tmpFile, filename, true);
                File.Delete(tmpFile);

                result.Status = 200;
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }




        /// <summary>
        /// Metode holt zugehörige verschlüsselte Datei zur Dokumentenid und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="password">Passwort zum Absichern der Datei. Muss beim  entpacken angegeben werden.</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetSecureDocData(string id, string password, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id } };

            try
            {
                // The bytes returned here are the protected file content as delivered for this
                // password, read whole into memory.
                string tmpFile = ApiClient.GetSecureFile(nvc, ApiFunctionUrls.DocumentGetSecureDoc, password, token);

                result.Status = 200;


                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }







        /// <summary>
        /// Metode holt Thumbnail Bilddatei zur Dokumenten-Id und Seite in Version und legt Datei in tmp-Verzeichnis ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="page">Seite des Dokuments ab 1</param>
        /// <param name="version">"Version des Dokumetens" </param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetThumb(string id, int page, int version, string token)
        {
            // The default thumbnail target has a ".tmp" extension because the image format is not
            // fixed here.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            return GetThumb(id, page, version, targetFileName, token);
        }

        /// <summary>
        /// Metode holt Thumbnail Bilddatei zur Dokumenten-Id und Seite in Version und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="page">Seite des Dokuments ab 1</param>
        /// <param name="version">"Version des Dokumetens" </param>
        /// <param name="filename">Dateiname der abzulegenden Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetThumb(string id, int page, int version, string filename, string token)
        {
            GetFileResult result = new GetFileResult();

            // The page number is counted from 1, following the parameter documentation. The
            // numbers are formatted with the current culture here, unlike GetPage, which uses the
            // invariant culture.
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "page", page.ToString() }, { "version", version.ToString() } };
            try
            {

                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetThumb, token);

                File.Copy(tmpFile, filename, true);
                File.Delete(tmpFile);

                result.Status = 200;
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;

            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }



        /// <summary>
        /// Metode holt Thumbnail Bilddatei zur Dokumenten-Id und Seite in Version und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="page">Seite des Dokuments ab 1</param>
        /// <param name="version">Version des Dokuments</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetThumbData(string id, int page, int version, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            // Same parameters as GetThumb. The numbers are formatted with the current culture's
            // default integer format.
            NameValueCollection nvc = new NameValueCollection() { { "id", id }, { "page", page.ToString() }, { "version", version.ToString() } };

            try
            {
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetThumb, token);

                result.Status = 200;


                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }








        #region Seiten als Bilddateien

        /// <summary>
        /// Metode holt zugehörige Datei zur Dokumentenid und Seitennummer als Seitenbild und legt Datei in tmp-Verzeichnis ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="page">Seitennummer ab 1.</param>
        /// <param name="zoom">Zoom für die Bilddatei.</param>
        /// <param name="version">Version des Dokuments.</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetPage(string id, int page, int zoom, int version, string token)
        {

            // Page images are written to a ".tmp" file. With the filename overload, the caller
            // chooses the extension, including a suitable image extension.
            string targetFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tmp");
            return GetPage(id, page, zoom, version, targetFileName, token);
        }


        /// <summary>
        /// Methode holt zugehörige Seitenbilddatei zur Dokumentenid in Version und legt Datei in angegebenem Filenamen ab.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="page">Seitennummer ab 1.</param>
        /// <param name="zoom">Zoom für die Bilddatei.</param>
        /// <param name="filename">Dateiname der abzulegenden Datei inkl PathExtension.</param>
        /// <param name="version">Version des Dokuments.</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt auch file-size und filename nebst TmpPath.</returns>
        public static GetFileResult GetPage(string id, int page, int zoom, int version, string filename, string token)
        {
            GetFileResult result = new GetFileResult();
            // Page, zoom and version are formatted with CultureInfo.InvariantCulture so that the
            // query values are plain digits regardless of the machine culture. For example, page
            // 3, zoom 100 and version 2 become "3", "100" and "2".
            NameValueCollection nvc = new NameValueCollection() { { "id", id },
                { "page", page.ToString(CultureInfo.InvariantCulture)},
                { "zoom", zoom.ToString(CultureInfo.InvariantCulture) },
                { "version", version.ToString(CultureInfo.InvariantCulture) } };
            try
            {

                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetPage, token);

                File.Copy(tmpFile, filename, true);
                File.Delete(tmpFile);

                result.Status = 200;
                result.ContentLength = new FileInfo(filename).Length;
                result.FileName = filename;

            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Metode holt zugehörige Page-Datei in angegebenem Zoom zur Dokumentenid in Version 
        /// und gibt Daten als ByteArray im Rumpf zurück.
        /// </summary>
        /// <param name="id">id des Dokuments</param>
        /// <param name="page">Seitennummer ab 1.</param>
        /// <param name="zoom">Zoom für die Bilddatei.</param>
        /// <param name="version">"Version des Dokumetens" </param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Enthält im Auswertungsobjekt die Filedaten. 
        /// </returns>
        public static GetFileDataResult GetPageData(string id, int page, int zoom, int version, string token)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection nvc = new NameValueCollection() { { "id", id },
                { "page", page.ToString(CultureInfo.InvariantCulture)},
                { "zoom", zoom.ToString(CultureInfo.InvariantCulture) },
                { "version", version.ToString(CultureInfo.InvariantCulture) } };

            try
            {
                // This uses the same endpoint as GetPage; only the delivery differs, as bytes
                // instead of a file.
                string tmpFile = ApiClient.GetFile(nvc, ApiFunctionUrls.DocumentGetPage, token);

                result.Status = 200;


                result.Data = File.ReadAllBytes(tmpFile);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.unknown_exception;
            }
            return result;
        }


        #endregion



        /// <summary>
        /// Methode zum holen von Detailinformationen zu einem Dokument.
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt mit den Details.</returns>
        public static DocumentDetailsResult Details(string documentId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            // No try/catch here; failure handling is left to ApiClient.DoRequest and its result
            // object.
            return ApiClient.DoRequest<DocumentDetailsResult>(param, ApiFunctionUrls.DocumentDetails, token);
        }

        /// <summary>
        /// Methode zum Umbenennen eines Dokuments
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="name">Neuer Dokumentenname</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt.</returns>
        public static BaseResult Rename(string documentId, string name, string token)
        {
            // The parameter order in the collection does not matter for the request; the server
            // reads the values by key.
            NameValueCollection param = new NameValueCollection() { { "name", name }, { "documentId", documentId } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentRename, token);
        }


        /// <summary>
        /// Methode zum Hochladen eines Dokuments
        /// </summary>
        /// <param name="folderId">id des Zielordner</param>
        /// <param name="doctypeId">id des Doctyps</param>
        /// <param name="keyId">Dokumentenschlüssel</param>
        /// <param name="file">Datei mit Namen die abgelegt werden soll.</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt des Uploads.</returns>
        public static DocumentUploadResult Upload(string folderId, string doctypeId, string keyId, FileInfo file, string token)
        {
            // This pre-created result is only returned when PostFile throws. On success it is
            // replaced by the object PostFile returns.
            DocumentUploadResult result = new DocumentUploadResult();
            NameValueCollection param = new NameValueCollection() { { "folderId", folderId }, { "doctypeId", doctypeId }, { "keyId", keyId } };
            try
            {
                // The file is passed as FileInfo, so PostFile reads it from disk and uses its
                // name.
                result = ApiClient.PostFile<DocumentUploadResult>(file, param, ApiFunctionUrls.DocumentUpload, token);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                // Upload errors keep the full ex.ToString(), including the stack trace, unlike the
                // download methods, which keep only ex.Message.
                result.StatusMsg = ex.ToString();
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }
        /// <summary>
        /// Methode zum Hochladen eines Dokuments
        /// </summary>
        /// <param name="folderId">id des Zielordner</param>
        /// <param name="doctypeId">id des Doctyps</param>
        /// <param name="keyId">Dokumentenschlüssel</param>
        /// <param name="fileName">Name der Datei die abgelegt werden soll.</param>
        /// <param name="fileData">Dateninhalt der Datei die abgelegt werden soll.</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt des Uploads.</returns>
        public static DocumentUploadResult Upload(string folderId, string doctypeId, string keyId, byte[] fileData, string fileName, string token)
        {
            DocumentUploadResult result = new DocumentUploadResult();
            NameValueCollection param = new NameValueCollection() { { "folderId", folderId }, { "doctypeId", doctypeId }, { "keyId", keyId } };
            try
            {

                // The byte-array variant needs fileName separately because there is no file on
                // disk to take a name from.
                result = ApiClient.PostFile<DocumentUploadResult>(fileData, fileName, param, ApiFunctionUrls.DocumentUpload, token);

            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.ToString();
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Erzeugt eine neue Version zu einem Dokument
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="comment">Kommentar</param>
        /// <param name="file">Datei</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt als DocumentUploadNewVersionResult. </returns>
        public static DocumentUploadNewVersionResult UploadNewVersion(string documentId, string comment, FileInfo file, string token)
        {
            DocumentUploadNewVersionResult result = new DocumentUploadNewVersionResult();
            // The comment is sent as the version comment for the new version of the existing
            // document named by documentId.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "comment", comment } };
            try
            {
                // On success the returned object replaces the pre-created result, so the status
                // values set in the catch block never mix with a server answer.
                result = ApiClient.PostFile<DocumentUploadNewVersionResult>(file, param, ApiFunctionUrls.DocumentUploadNewVersion, token);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.ToString();
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Erzeugt eine neue Version zu einem Dokument
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="comment">Kommentar</param>
        /// <param name="fileData">Dateidaten</param>
        /// <param name="fileName">Dateiname</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt als DocumentUploadNewVersionResult. </returns>
        public static DocumentUploadNewVersionResult UploadNewVersion(string documentId, string comment, byte[] fileData, string fileName, string token)
        {
            DocumentUploadNewVersionResult result = new DocumentUploadNewVersionResult();
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "comment", comment } };
            try
            {
                result = ApiClient.PostFile<DocumentUploadNewVersionResult>(fileData, fileName, param, ApiFunctionUrls.DocumentUploadNewVersion, token);
            }
            catch (System.Exception ex)
            {
                result.Status = 400;
                result.StatusMsg = ex.ToString();
                result.Error = ErrorCode.unknown_exception;
            }

            return result;
        }

        /// <summary>
        /// Methode zum suchen von Dokumenten.
        /// </summary>
        /// <param name="keywords">Suchwort</param>
        /// <param name="folderId">Suchbereich</param>
        /// <param name="includeShared">Geteilte Dokumente einbeziehen</param>
        /// <param name="includeDeleted">Gelöschte Dokumente einbeziehen</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt mit den gefundenen Dokumenten.</returns>
        public static DocumentFindResult Find(string keywords, string folderId, bool includeShared, bool includeDeleted, string token)
        {

            // The flags are sent as bool.ToString(), which gives "True" or "False" with a capital
            // first letter.
            NameValueCollection param = new NameValueCollection() { { "keywords", keywords }, { "folderId", folderId }, { "includeShared", includeShared.ToString() }, { "includeDeleted", includeDeleted.ToString() } };
            return ApiClient.DoRequest<DocumentFindResult>(param, ApiFunctionUrls.DocumentFind, token);
        }

        /// <summary>
        /// Methode zum suchen von Dokumenten.
        /// </summary>
        /// <param name="keywords">Suchwort</param>
        /// <param name="folderId">Suchbereich</param>
        /// <param name="includeShared">Geteilte Dokumente einbeziehen</param>
        /// <param name="includeDeleted">Gelöschte Dokumente einbeziehen</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns>Ergebnisobjekt mit detaillierter Liste der gefundenen Dokumente.</returns>
        public static DocumentFindAsDetailedListResult FindAsDetailedList(string keywords, string folderId, bool includeShared, bool includeDeleted, string token)
        {

            // Same parameters as Find. Only the endpoint and the result type differ, which carries
            // the detailed list.
            NameValueCollection param = new NameValueCollection() { { "keywords", keywords }, { "folderId", folderId }, { "includeShared", includeShared.ToString() }, { "includeDeleted", includeDeleted.ToString() } };
            return ApiClient.DoRequest<DocumentFindAsDetailedListResult>(param, ApiFunctionUrls.DocumentFindAsDetailedList, token);
        }

        /// <summary>
        /// Methode zum verschieben eine Dokumentes in einen anderen Ordner
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="targetFolderId">Zielordnerid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult Move(string documentId, string targetFolderId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "targetFolderId", targetFolderId } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentMove, token);
        }

        /// <summary>
        /// Methode zum Löschen eine Dokumentes
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult Delete(string documentId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentDelete, token);
        }

        /// <summary>
        /// Methode zum Ändern des Dokumenttyps für ein Dokument
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="documentTypeId">Dokumenttypid</param>
        /// <param name="attributes">Attribute als AttributMapp</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult ChangeDocType(string documentId, string documentTypeId, string attributes, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "documentTypeId", documentTypeId }, { "attributes", attributes } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentChangeDocType, token);
        }

        /// <summary>
        /// Methode zum Veröffentlichen eines Dokument per Internet
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="isPublic">Ist das Dokument Public</param>
        /// <param name="isProtected">Ist das Dokument durch ein Passwort geschützt</param>
        /// <param name="password">Passwort</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static PublishDocumentResult Publisch(string documentId, bool isPublic, bool isProtected, string password, string token)
        {
            // The password is sent even when isProtected is false. The method passes it through
            // unchanged.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "isPublic", isPublic.ToString() }, { "isProtected", isProtected.ToString() }, { "password", password } };
            return ApiClient.DoRequest<PublishDocumentResult>(param, ApiFunctionUrls.DocumentPublish, token);
        }

        /// <summary>
        /// Methode zum Zugriff gewähren für einen Useraccount
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="userName">Username</param>
        /// <param name="rights">Zugriffsrechte</param>
        /// <param name="comment">Kommentar</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        [Obsolete("Please use AllowSid")]
        public static BaseResult Allow(string documentId, string userName, int rights, string comment, string token)
        {
            // Rights are sent as an integer formatted with InvariantCulture. The meaning of the
            // bits or values is defined by the server.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "userName", userName }, { "rights", rights.ToString(CultureInfo.InvariantCulture) }, { "comment", comment } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentAllow, token);
        }

        /// <summary>
        /// Methode zum Zugriff gewähren für eine Gruppe
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="groupName">Gruppenname</param>
        /// <param name="rights">Zugriffsrechte</param>
        /// <param name="comment">Kommentar</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        [Obsolete("Please use AllowSid")]
        public static BaseResult AllowGroup(string documentId, string groupName, int rights, string comment, string token)
        {
            // This call sends the document id under the key "docId", while the other calls in this
            // class use "documentId".
            NameValueCollection param = new NameValueCollection() { { "docId", documentId }, { "groupName", groupName }, { "rights", rights.ToString(CultureInfo.InvariantCulture) }, { "comment", comment } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentAllowGroup, token);
        }

        /// <summary>
        /// Methode zum Zugriff gewähren für einen Useraccount
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="sid">Benutzer oder Gruppe sid</param>
        /// <param name="rights">Zugriffsrechte</param>
        /// <param name="comment">Kommentar</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult AllowSid(string documentId, string sid, int rights, string comment, string token)
        {
            // The sid can name either a user or a group, which is why this single call covers both
            // Allow and AllowGroup.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "sid", sid }, { "rights", rights.ToString(CultureInfo.InvariantCulture) }, { "comment", comment } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentAllowSid, token);
        }

        /// <summary>
        /// Methode zum Zugriff gewähren für einen oder mehre Benutzer oder Gruppen
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="acl">Liste von Zugriffseinträgen als JSON</param>
        /// <param name="comment">Kommentar</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult AllowBulk(string documentId, string acl, string comment, string token)
        {
            // The acl string is passed through as JSON text, so the caller must serialise it;
            // nothing is validated here.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "acl", acl }, { "comment", comment } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentAllowBulk, token);
        }


        /// <summary>
        /// Methode um den Zugriff für einen Useraccount zu entziehen 
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="userName">Username</param>
        /// <param name="rights">Zugriffsrechte</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        [Obsolete("Please use DenySid")]
        public static BaseResult Deny(string documentId, string userName, int rights, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "userName", userName }, { "rights", rights.ToString(CultureInfo.InvariantCulture) } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentDeny, token);
        }


        /// <summary>
        /// Methode um den Zugriff für eine Gruppe zu entziehen 
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="groupName">Gruppenname</param>
        /// <param name="rights">Zugriffsrechte</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        [Obsolete("Please use DenySid")]
        public static BaseResult DenyGroup(string documentId, string groupName, int rights, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "groupName", groupName }, { "rights", rights.ToString(CultureInfo.InvariantCulture) } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentDenyGroup, token);
        }


        /// <summary>
        /// Methode um den Zugriff für eine Useraccount zu entziehen 
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="sid">Benutzer oder Gruppe sid</param>
        /// <param name="rights">Zugriffsrechte</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult DenySid(string documentId, string sid, int rights, string token)
        {
            // The sid can stand for a user or a group. Rights are formatted invariantly, as in
            // AllowSid.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "sid", sid }, { "rights", rights.ToString(CultureInfo.InvariantCulture) } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentDenySid, token);
        }

        /// <summary>
        /// Methode um alle bisherigen Rechtevergaben für dieses Dokument zu entziehen 
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult RemoveShare(string documentId, string token)
        {
            // Removes every share entry of the document at once, not a single user or group.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentRemoveShare, token);
        }


        /// <summary>
        /// Methode um die Zugriffsrechte des Dokuments zu erhalten
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static DocumentAclResult Acl(string documentId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            return ApiClient.DoRequest<DocumentAclResult>(param, ApiFunctionUrls.DocumentAcl, token);
        }

        /// <summary>
        /// Methode zum ändern der Dokumentenbeschreibung
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="description">Dokumentenbeschreibung</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult UpdateDescription(string documentId, string description, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "description", description } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentUpdateDescription, token);
        }
        /// <summary>
        /// Methode zum ändern von Name, Beschreibung und Attributen eines Dokuments
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="name">Dokumentenname</param>
        /// <param name="description">Dokumentenbeschreibung</param>
        /// <param name="attributes">Attribute des Dokuments</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult UpdateBulk(string documentId, string name, string description, string attributes, string token)
        {
            // Name, description and attributes are all sent in one request. Whether null values
            // are sent or left out depends on ApiClient.DoRequest.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "name", name }, { "description", description }, { "attributes", attributes } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentUpdateBulk, token);
        }
        /// <summary>
        /// Methode zum ändern von Attributewerten
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="attributeId">Attributid</param>
        /// <param name="value">Neuer wert</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult UpdateAttribute(string documentId, string attributeId, string value, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "attributeId", attributeId }, { "value", value } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentUpdateAttribute, token);
        }

        /// <summary>
        /// Methode zum prüfen ob für einen Useraccount ein Schreibrecht vorliegt.
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static DocumentCanWriteResult CanWrite(string documentId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            return ApiClient.DoRequest<DocumentCanWriteResult>(param, ApiFunctionUrls.DocumentCanWrite, token);
        }


        /// <summary>
        /// Methode zum Abrufen einer Liste von Dokumenten welche mit einem bestimmten Useraccound-Account geteilt wurden.
        /// </summary>
        /// <param name="userName">Username</param>
        /// <param name="folderId">Sucbereich</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static ListSharedDocumentsResult ListSharedDocs(string userName, string folderId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "username", userName }, { "folderId", folderId } };
            return ApiClient.DoRequest<ListSharedDocumentsResult>(param, ApiFunctionUrls.DocumentListSharedDocs, token);
        }

        /// <summary>
        /// Methode zum Abrufen aller Dokumente
        /// </summary>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static ListAllDocumentsResult ListAllDocs(string token)
        {
            // This overload of DoRequest takes no parameter collection; the token alone selects
            // the account.
            return ApiClient.DoRequest<ListAllDocumentsResult>(ApiFunctionUrls.DocumentListAllDocs, token);
        }

        /// <summary>
        /// Methode zum Abrufen aller gelöschten Dokumente
        /// </summary>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static ListDeletedDocumentsResult ListDeletedDocs(string token)
        {
            return ApiClient.DoRequest<ListDeletedDocumentsResult>(ApiFunctionUrls.DocumentListDeletedDocs, token);
        }

        /// <summary>
        /// Methode zum Abrufen aller OfflineDokumente eines Useraccounts
        /// </summary>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static ListOfflineDocumentsResult ListOfflineDocs(string token)
        {
            return ApiClient.DoRequest<ListOfflineDocumentsResult>(ApiFunctionUrls.DocumentListOfflineDocs, token);
        }

        /// <summary>
        /// Methode zum löschen eines Dokumentes in den Trash
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult MarkAsDeleted(string documentId, string token)
        {
            // Moves the document to the trash. RestoreFromDeleted undoes this, whereas Delete uses
            // a separate endpoint.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentMarkAsDeleted, token);
        }


        /// <summary>
        /// Methode zum wiederherstellen eines Dokumentes.
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult RestoreFromDeleted(string documentId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentRestoreFromDeleted, token);
        }


        /// <summary>
        /// Methode zum versenden eines Dokumentes an einen Useraccount
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="userName">Useraccont</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult Send(string documentId, string userName, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "userName", userName } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentSend, token);
        }

        /// <summary>
        /// Methode zum Kennzeichnung eines Dokumentes zur Bereitstellung als PWA OfflineFile.
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="isOffline">ist PWA Offledokument wahr/falsch</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult OfflineAvailable(string documentId, bool isOffline, string token)
        {
            // The flag is sent as "True" or "False" from bool.ToString().
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "isOffline", isOffline.ToString() } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentOfflineAvailable, token);
        }


        /// <summary>
        /// Methode zum Abrufen der Versionshistorie eines Dokumentes.
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static DocumentVersionHistoryResult VersionHistory(string documentId, string token)
        {
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId } };
            return ApiClient.DoRequest<DocumentVersionHistoryResult>(param, ApiFunctionUrls.DocumentVersionHistory, token);
        }

        /// <summary>
        /// Methode zum Abrufen aller revisionssicheren Dokumente
        /// </summary>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static ListAuditProofDocumentsResult ListAuditProofDocs(string token)
        {
            return ApiClient.DoRequest<ListAuditProofDocumentsResult>(ApiFunctionUrls.DocumentListAuditProofDocs, token);
        }


        /// <summary>
        /// Methode zum Kennzeichnen eines Dokument als Revisionssicher mit einem Sperrdatum.
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="auditProofUntil">Datum für Revisionssicher</param>
        /// <param name="isAuditProof">ist Revisionssicher</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static BaseResult MarkAsAuditProof(string documentId, DateTime auditProofUntil, bool isAuditProof, string token)
        {
            // The date is formatted with DateTime.ToString() in the current culture and time zone,
            // so the text sent depends on the machine's regional settings.
            NameValueCollection param = new NameValueCollection() { { "documentId", documentId }, { "auditProofUntil", auditProofUntil.ToString() }, { "isAuditProof", isAuditProof.ToString() } };
            return ApiClient.DoRequest<BaseResult>(param, ApiFunctionUrls.DocumentMarkAsAuditProof, token);
        }


        /// <summary>
        /// Methode zum Entschlüsseln eines Dokumentes.
        /// </summary>
        /// <param name="documentId">Dokumentenid</param>
        /// <param name="password">Passwort</param>
        /// <param name="deleteAfterDecrypt">Nach Entschlüsselung verschlüsselte Datei löschen</param>
        /// <param name="token">Token das die Authentifizierung darstellt.</param>
        /// <returns></returns>
        public static DocumentDecryptResult Decrypt(string documentId, string password, bool deleteAfterDecrypt, string token)
        {
            // With deleteAfterDecrypt set to true, the server is asked to remove the encrypted
            // file once decryption has succeeded.
            NameValueCollection param = new NameValueCollection() { 
                { "documentId", documentId },
                { "password", password },
                { "deleteAfterDecrypt", deleteAfterDecrypt.ToString() }
            };
            return ApiClient.DoRequest<DocumentDecryptResult>(param, ApiFunctionUrls.DocumentDecrypt, token);
        }



        /// <summary>
        /// Metode zum Holen von öffentlichen Informationen zu einem Dokument.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DocumentPublicSettingsResult GetDocumentPublicSettings(string id)
        {
            NameValueCollection nvc = new NameValueCollection() { { "id", id } };

            // This request is sent without a token, so it only reaches the document's public
            // settings.
            return ApiClient.DoRequest<DocumentPublicSettingsResult>(nvc, ApiFunctionUrls.GetDocumentPublicSettings);
        }


    }
}
