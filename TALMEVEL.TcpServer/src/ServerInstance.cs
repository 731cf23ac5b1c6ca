/*
 * Serves one accepted socket connection on its own thread. Process polls the socket every 200 ms,
 * gathers all bytes available at that moment into a buffer and passes each non-empty batch to the
 * ServerInterface's Receive, which builds the answer and may queue a ComPackage in the shared work
 * list. On each poll with no data it starts an STA thread running doMyWork, which empties that
 * list and routes each package by its ReceiveKey to a do* method. Each do* method resolves the
 * path through the local database and FoxApi and opens a dialog. The loop ends after 50 idle polls
 * (10 s), a SocketException or a four-byte "quit" message, and then the socket is closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.SQL;
using TALMEVEL.Worker.Global;
using TALMEVEL.Worker.Main;
// Worker.Global, Worker.Main and CAPI each have an IclsMain; the server works with the main worker.
using IclsMain = TALMEVEL.Worker.Main.IclsMain;

namespace TALMEVEL.TcpServer
{
    /// <summary>
    /// One instance per connection; socket, thread and interface object are public fields, and the
    /// finalizer and Process both clear them.
    /// </summary>
    internal class ServerInstance
    {
        /// <summary>
        /// Poll interval in milliseconds; with the idle limit of 50 in Process this gives 50 × 200
        /// ms = 10 s before an idle connection is closed.
        /// </summary>
        private const int SleepTime = 200;
        public ServerInterface instanceOfClass;
        public Thread serverThread;
        public Socket socket;
        /// <summary>
        /// 10240 bytes per Receive call; a larger batch is collected over several calls into the
        /// MemoryStream, so this is not a message size limit.
        /// </summary>
        private const int BufferSize = 1024 * 10;

        /// <summary>
        /// The constructor writes FoxWorkerMain and WorkList onto the passed interface object, so
        /// that object and this instance work on the caller's list; the list is not reassigned
        /// here, so ref only hands over the same object.
        /// </summary>
        public ServerInstance(Socket socket, ServerInterface instance, IclsMain foxWorkerMain, ref List<ComPackage> workList)
        {
            this.socket = socket;
            instanceOfClass = instance;
            instanceOfClass.FoxWorkerMain = foxWorkerMain;
            instanceOfClass.WorkList = workList;

            // The thread gets the constructing thread's UI culture and culture before it starts,
            // because a new thread does not take them over by itself.
            serverThread = new Thread(Process);

            //apply tcp connection with culture of main instance
            serverThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            serverThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;

            // Starting in the constructor means Process runs as soon as the object exists; all
            // fields are assigned before this line.
            serverThread.Start();
        }


        /// <summary>
        /// Runs on serverThread; receives, answers and idles until one of the exit conditions, then
        /// does the cleanup itself.
        /// </summary>
        public void Process()
        {
            var buffer = new MemoryStream();
            var bytes = new byte[BufferSize];

            var sleep = 0;

            instanceOfClass.newMessage("Server gestartet");
            // sleep counts consecutive polls without data and is reset to 0 whenever a batch
            // arrives, so only uninterrupted silence reaches 50.
            while (sleep < 50) //10 Sekunden Pause ohne Anfragen wird Verbindung geschlossen
            {
                // The buffer is emptied at the start of every pass so bytes from an earlier batch
                // are never sent again.
                buffer.Seek(0, SeekOrigin.Begin);
                buffer.SetLength(0);

                try
                {
                    // Reads only what Available reports now; bytes that arrive after it drops to
                    // zero are handled in a later pass as a separate batch.
                    while (socket.Available > 0)
                    {
                        var readBytes = socket.Receive(bytes, bytes.Length, 0);
                        if (readBytes > 0)
                        {
                            buffer.Write(bytes, 0, readBytes);
                        }
                    }
                }
                catch (SocketException)
                {
                    // A socket error ends the loop and falls through to the cleanup below.
                    break;
                }

                // Wenn etwas empfangen wurde
                if (buffer.Length > 0)
                {
                    // The quit check applies only to a batch of exactly 4 bytes, e.g. "quit";
                    // "QUIT" or "quit\n" (5 bytes) is passed to Receive like any other message.
                    if (buffer.Length == 4)
                        // Eingang Quit ?
                    {
                        if (Encoding.UTF8.GetString(buffer.ToArray(), 0, 4) == "quit")
                        {
                            // After this call the break leads to the cleanup below, where
                            // closeConnection is called once more.
                            instanceOfClass.closeConnection();
                            break;
                        }
                    }

                    // Receive gets an array copy of the buffer content, so resetting the stream
                    // right after does not affect it.
                    instanceOfClass.Receive(buffer.ToArray());
                    buffer.Seek(0, SeekOrigin.Begin);
                    buffer.SetLength(0);

                    // Any received batch restarts the idle countdown.
                    sleep = 0;
                }
                else
                {
                    //Bei keinem Empfang Inaktivität hochzählen
                    //Abarbeitung der Worklist

                    var workThread = new Thread(doMyWork);
                    // The do* methods show Windows Forms dialogs, which expect a single-threaded
                    // apartment, so the work thread is marked STA before it starts.
                    workThread.SetApartmentState(ApartmentState.STA);
                    // A new work thread is started on every idle poll, about every 200 ms;
                    // doMyWork returns at once when the list is empty.
                    workThread.Start();

                    // Counts this idle poll, then waits SleepTime before the next one.
                    sleep++;
                    Thread.Sleep(SleepTime); // 200ms
                }
            }

            // Cleanup order: notify the interface, close the socket and set it to null so the
            // finalizer skips it, then Abort, which here targets the running thread itself and
            // ends Process with a ThreadAbortException.
            instanceOfClass.closeConnection(); // Close correct connection
            socket.Close();
            socket = null;
            serverThread.Abort();
        }


        /// <summary>
        /// Finalizer: aborts the thread if it was created and closes the socket only when Process
        /// has not already set it to null.
        /// </summary>
        ~ServerInstance()
        {
            if (serverThread != null)
                serverThread.Abort();
            if (socket != null)
            {
                socket.Close();
                socket = null;
            }

        }

        /// <summary>
        ///     Durchführung der in der Worklist anstehenden Arbeiten
        /// </summary>
        public void doMyWork()
        {
            // Runs on a fresh STA thread started from Process and handles every package queued
            // since the last run.
            try
            {
                // Each work thread is new, so the UI culture is set here from
                // DALSAVELLanguage.LangId for the dialogs it opens.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(DALSAVELLanguage.LangId);

                // A null or empty list ends the call at once, which is the common case when
                // Process starts a thread on every idle poll.
                if (instanceOfClass.WorkList == null || instanceOfClass.WorkList.Count < 1) return;

                // copie
                var thisWorkList = new List<ComPackage>();
                // Working on a snapshot lets the shared list be cleared at once, so threads
                // started by later idle polls do not pick up these packages again while the
                // dialogs below are still open.
                thisWorkList.AddRange(instanceOfClass.WorkList);
                instanceOfClass.WorkList.Clear();

                foreach (var workPackage in thisWorkList)
                {
                    // The keys match those for which ComPackage answers "ok", and only "ok"
                    // answers are queued by Worker.Receive; keys such as getisalive never reach
                    // this switch, and unknown keys are skipped.
                    switch (workPackage.ReceiveKey)
                    {
                        case "index":
                            doIndex(workPackage.ReceiveValue);
                            break;
                        case "acl":
                            doAcl(workPackage.ReceiveValue);
                            break;
                        case "folder-acl":
                            doFolderAcl(workPackage.ReceiveValue);
                            break;
                        case "folder-audit":
                            doFolderAudit(workPackage.ReceiveValue);
                            break;
                        case "audit":
                            doAudit(workPackage.ReceiveValue);
                            break;
                        case "publish":
                            doPublish(workPackage.ReceiveValue);
                            break;
                        case "upload":
                            doUpload(workPackage.ReceiveValue);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from one handler ends the loop, so the rest of the snapshot is not
                // processed; the list was already cleared above.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }

        /// <summary>
        ///     liefet ein FxDocument aus der CAPI passend zum übergebenen Dokumentnamen
        /// </summary>
        /// <param name="fileName">der Dokumentname</param>
        /// <returns>ein gefülltes FxDocument</returns>
        private FxDocument getFxDoc(string fileName)
        {
            // Every failure path returns a new FxDocument, which callers detect by its Id being
            // Guid.Empty; only the last return gives a filled document.
            try
            {
                // FileInfo turns a relative name into a full path, so the database lookup by full
                // name below gets an absolute path.
                var file = new FileInfo(fileName);
                fileName = file.FullName;
                if (!file.Exists)
                {
                    // A missing file shows a message and stops before any database or FoxApi call.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg002"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", true, true);
                    return new FxDocument();
                }

                // Id equal to Guid.Empty means the database has no entry for this full name.
                var doc = instanceOfClass.FoxWorkerMain.FoxWorkerGlobal.DB.Doc.GetDocByFullname(fileName);
                if (doc.Id == Guid.Empty)
                {
                    var result = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg003"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question);
                    // On Yes the upload wizard opens; either way an empty document is returned, so
                    // the caller stops and shows no attribute, ACL or audit dialog.
                    if (result == DialogResult.Yes)
                    {
                        doUpload(fileName);
                        return new FxDocument();
                    }
                    return new FxDocument();
                }
                // The document is in the database but has no FxDocId, so there is nothing to ask
                // FoxApi for; the same upload prompt is offered.
                if (doc.FxDocId == Guid.Empty)
                {
                    var result = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg003"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        doUpload(fileName);
                        return new FxDocument();
                    }
                    return new FxDocument();
                }
                // Only reached when both the database Id and FxDocId are set; the details come
                // from FoxApi by FxDocId.
                return instanceOfClass.FoxWorkerMain.FoxApi.GetDocumentDetails(doc.FxDocId);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
                return new FxDocument();
            }
        }


        /// <summary>
        ///     liefet ein FxFolder aus der CAPI passend zum übergebenen Ordnernamen
        /// </summary>
        /// <param name="orderName">der Ordnername</param>
        /// <returns>ein gefülltes FxFolder</returns>
        private FxFolder getFxFolder(string orderName)
        {
            // Unlike getFxDoc, a missing directory only shows the message and the database lookup
            // still runs.
            try
            {
                var folder = new DirectoryInfo(orderName);
                if (!folder.Exists)
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg002"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", true, true);

                var dbFolder = instanceOfClass.FoxWorkerMain.FoxWorkerGlobal.DB.Fol.GetFolderByFullname(orderName);
                if (dbFolder.Id == Guid.Empty)
                {
                    var result = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg003"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // doUpload takes the parent of the given path for its sync check, e.g.
                        // C:\a\b checks C:\a, and then passes C:\a\b to the wizard.
                        doUpload(orderName);
                        return new FxFolder();
                    }
                    return new FxFolder();
                }
                if (dbFolder.FxFolderId == Guid.Empty)
                {
                    var result = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg003"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        doUpload(orderName);
                        return new FxFolder();
                    }
                    return new FxFolder();
                }
                // Reached only when the folder has both a database Id and an FxFolderId.
                return instanceOfClass.FoxWorkerMain.FoxApi.GetFolderDetails(dbFolder.FxFolderId);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
                return new FxFolder();
            }
        }

        /// <summary>
        ///     zeigt den Index der Datei an
        /// </summary>
        /// <param name="fileName">der Dateiname</param>
        private void doIndex(string fileName)
        {
            try
            {
                // Same pattern in every document handler: get the FxDocument, and on Guid.Empty
                // show the extra message only when CheckIsTalmevelOn returns false, then return.
                var fxDoc = getFxDoc(fileName);
                if (fxDoc.Id == Guid.Empty)
                {
                    if (!instanceOfClass.FoxWorkerMain.FoxApi.CheckIsTalmevelOn())
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELErrorHandlingMessage1"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information);
                    return;
                }


                // The attributes dialog is built from the worker main, while the ACL, audit and
                // publish dialogs below are built from FoxApi.
                GUI.Attributes.IclsMain attr = new GUI.Attributes.clsMain(instanceOfClass.FoxWorkerMain);
                attr.ShowAttributes(fxDoc);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }

        /// <summary>
        ///     zeigt die ACL der Datei zur Bearbeitung an
        /// </summary>
        /// <param name="fileName">der Dateiname</param>
        private void doAcl(string fileName)
        {
            try
            {
                var fxDoc = getFxDoc(fileName);
                if (fxDoc.Id == Guid.Empty)
                {
                    if (!instanceOfClass.FoxWorkerMain.FoxApi.CheckIsTalmevelOn())
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELErrorHandlingMessage1"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information);
                    return;
                }
                // The ACL dialog for a document also needs its parent folder, fetched by FolderId
                // from FoxApi.
                var parentFolder = instanceOfClass.FoxWorkerMain.FoxApi.GetFolderDetails(fxDoc.FolderId);
                GUI.ACL.IclsMain acl = new GUI.ACL.clsMain(instanceOfClass.FoxWorkerMain.FoxApi);
                acl.ShowACL(GUI.ACL.clsMain.TargetType.doc, fxDoc, parentFolder);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }

        /// <summary>
        ///     zeigt die ACL des Ordners zur Bearbeitung an
        /// </summary>
        /// <param name="folderName">der DateiPfad</param>
        private void doFolderAcl(string folderName)
        {
            try
            {
                var fxFolder = getFxFolder(folderName);
                if (fxFolder.Id == Guid.Empty)
                {
                    if (!instanceOfClass.FoxWorkerMain.FoxApi.CheckIsTalmevelOn())
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELErrorHandlingMessage1"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information);
                    return;
                }
                GUI.ACL.IclsMain acl = new GUI.ACL.clsMain(instanceOfClass.FoxWorkerMain.FoxApi);
                // For a folder target no document exists, so null is passed in the document slot.
                acl.ShowACL(GUI.ACL.clsMain.TargetType.folder, null, fxFolder);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }


        /// <summary>
        ///     zeigt die AuditLog des Ordners zur Ansicht an
        /// </summary>
        /// <param name="folderName">der DateiPfad</param>
        private void doFolderAudit(string folderName)
        {
            try
            {
                var fxFolder = getFxFolder(folderName);
                if (fxFolder.Id == Guid.Empty)
                {
                    if (!instanceOfClass.FoxWorkerMain.FoxApi.CheckIsTalmevelOn())
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELErrorHandlingMessage1"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information);
                    return;
                }
                GUI.AuditCompliance.IclsMain audit = new GUI.AuditCompliance.clsMain(instanceOfClass.FoxWorkerMain.FoxApi);
                // Opens the audit view for the folder resolved by getFxFolder.
                audit.ShowAuditComplianceForFolder(fxFolder);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }

        /// <summary>
        ///     zeigt die AuditLog der Datei zur Bearbeitung an
        /// </summary>
        /// <param name="fileName">der Dateiname</param>
        private void doAudit(string fileName)
        {
            try
            {
                var fxDoc = getFxDoc(fileName);
                if (fxDoc.Id == Guid.Empty)
                {
                    if (!instanceOfClass.FoxWorkerMain.FoxApi.CheckIsTalmevelOn())
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELErrorHandlingMessage1"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information);
                    return;
                }
                GUI.AuditCompliance.IclsMain audit = new GUI.AuditCompliance.clsMain(instanceOfClass.FoxWorkerMain.FoxApi);
                // Opens the audit view for the resolved document.
                audit.ShowAuditComplianceForDoc(fxDoc);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }

        /// <summary>
        ///     zeigt die Publish der Datei zur Bearbeitung an
        /// </summary>
        /// <param name="fileName">der Dateiname</param>
        private void doPublish(string fileName)
        {
            try
            {
                var fxDoc = getFxDoc(fileName);
                if (fxDoc.Id == Guid.Empty)
                {
                    if (!instanceOfClass.FoxWorkerMain.FoxApi.CheckIsTalmevelOn())
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELErrorHandlingMessage1"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information);
                    return;
                }

                GUI.PublishDoc.IclsMain publish = new GUI.PublishDoc.clsMain(instanceOfClass.FoxWorkerMain.FoxApi);
                // Opens the publish dialog for the resolved document.
                publish.ShowPublishDoc(fxDoc);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }

        /// <summary>
        ///     zeigt die Upload der Datei zur Bearbeitung an
        /// </summary>
        /// <param name="fileName">der Dateiname</param>
        private void doUpload(string fileName)
        {
            try
            {
                //verify if the dir of the filename is synced or not
                var file = new FileInfo(fileName);
                // For a file this is its folder; for a folder path passed from getFxFolder it is
                // the parent folder.
                var dir = file.Directory.FullName;
                var fol = instanceOfClass.FoxWorkerMain.FoxWorkerGlobal.DB.Fol.GetFolderByFullname(dir);

                // The confirmation is asked only when that folder is in the database with DoSync
                // set; No ends the call, in every other case the wizard opens directly.
                if (fol != null && (fol.Id != Guid.Empty && fol.DoSync))
                {
                    if (DALSAVELMsgDlg.ShowDALSAVELDlg((DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg001")),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                }

                GUI.Upload.Wizard.IclsMain upload = new GUI.Upload.Wizard.clsMain(instanceOfClass.FoxWorkerMain);
                // The wizard takes a list of paths; here it always holds exactly the one name
                // passed in.
                upload.ShowUploadWizard(new List<string>(new[] {fileName}));
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }
        }
    }
}
