/*
 * Queues file-system change events and replays them against the local worker on one background
 * thread. AddToSyncQueue merges batches of folder and file actions into an FSSyncQueue and signals
 * an AutoResetEvent. The thread then drains folder actions before file actions, provided the API
 * token is set, the state is ready and no cancel is active, and afterwards finalizes deletions or
 * pauses. An event touching the path in progress sets _breakSync and the global CancelSync, so the
 * loop stops, keeps the unfinished item and runs again on the pending signal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using log4net;

using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.Worker.Main.Sync;
using TALMEVEL.Worker.Local.FSW;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.CAPI;
using TALMEVEL.GUI.TaC;

namespace TALMEVEL.Worker.Main.Sync
{
	public class SyncFSWWorker
	{
		private Thread _processingThread;
	    private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
		/// <summary>
		/// Set by CheckRestartCurrentAction on the caller's thread and read and cleared by the
		/// worker thread; it tells a restart apart from a plain cancel.
		/// </summary>
		public bool _breakSync;
		/// <summary>
		/// Each Set releases one WaitOne, and a Set made while the thread is busy stays pending, so
		/// the thread starts another pass right after the current one.
		/// </summary>
		readonly AutoResetEvent resetEvent = new AutoResetEvent(false);
		readonly FSSyncQueue _syncQueue = new FSSyncQueue();
		/// <summary>
		/// Path of the item being processed, or null between items; incoming events are compared
		/// with it to decide on a restart.
		/// </summary>
		private string _currentFolder;

		public SyncFSWWorker(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
		{
            _foxWorkerMain = foxWorkerMain;
            // A background thread does not keep the process alive; it starts before the
            // constructor returns.
            _processingThread = new Thread(DoWorkOnQueue) { IsBackground = true };
            _processingThread.Start();
		}

		/// <summary>
		/// Both lists are emptied in every case, and the queued items are the same objects the
		/// caller passed. Returns false without queuing while a global cancel is active.
		/// </summary>
		public bool AddToSyncQueue(List<FSWFolder> folderActions, List<FSWFolder> fileActions)
		{
            if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
                folderActions.Clear();
                fileActions.Clear();

                return false;
            }

            // This is the same object FSSyncQueue locks on, so the restart check and the merge
            // happen as one step relative to RemoveFromQueue.
            lock (_syncQueue)
			{
				CheckRestartCurrentAction(folderActions, fileActions);

				_syncQueue.AddToQueue(folderActions, fileActions);

				// Signals after the merge, so the thread finds the new items when it wakes.
				resetEvent.Set();
				folderActions.Clear();
				fileActions.Clear();

                return true;
            }
		}

		/// <summary>
		/// Uses case-sensitive comparisons and appends a backslash so that a sibling does not
		/// match. With current item C:\A\B, events for C:\A\B, C:\A\B\x.txt or the parent C:\A
		/// force a restart, but C:\A\BC does not.
		/// </summary>
		private void CheckRestartCurrentAction(List<FSWFolder> folderActions, List<FSWFolder> fileActions)
		{
			if (string.IsNullOrEmpty(_currentFolder))
			{
				return;
			}

			bool mustRestart = false;
			foreach (FSWFolder fs in folderActions)
			{
				if (fs.FullName.Equals(_currentFolder))
				{
					mustRestart = true;
				}
				if (fs.FullName.StartsWith(_currentFolder + "\\"))
				{
					mustRestart = true;
				}
				if (_currentFolder.StartsWith(fs.FullName + "\\"))
				{
					mustRestart = true;
				}
			}

			foreach (FSWFolder fs in fileActions)
			{
				if (fs.FullName.Equals(_currentFolder))
				{
					mustRestart = true;
				}
				if (fs.FullName.StartsWith(_currentFolder + "\\"))
				{
					mustRestart = true;
				}
				if (_currentFolder.StartsWith(fs.FullName + "\\"))
				{
					mustRestart = true;
				}
			}
			// Setting the global cancel makes the running DoProcess call return false, so its item
			// stays queued.
			if (mustRestart)
			{
                _breakSync = true;
				_foxWorkerMain.FoxWorkerGlobal.CancelSync = true;
			}
		}

		private void DoWorkOnQueue()
		{
		    // Runs for the life of the process; each pass consumes one signal.
		    while (true)
		    {
                resetEvent.WaitOne();
                
                List<TALMEVEL.CAPI.ErrorHandling.SyncErrorWrapper> syncErrors = new List<TALMEVEL.CAPI.ErrorHandling.SyncErrorWrapper>();
                FSWFolder actionFolder = null;
                FSWFolder actionFile = null;

                // If this test fails, the signal is used up and nothing is processed; the items
                // wait for the next AddToSyncQueue call.
                if (!string.IsNullOrEmpty(_foxWorkerMain.FoxApi.Auth.Token) && _foxWorkerMain.FoxWorkerSync.SyncState == SyncStates.ready && !_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(DALSAVELLanguage.LangId);

                    // When the terms are not accepted and the dialog does not return OK, the
                    // process is killed right after the error dialog.
                    if (_foxWorkerMain.FoxApi.CheckIsTaCAccept() == false)
                    {
                        TALMEVEL.GUI.TaC.IclsMain ta_c = new TALMEVEL.GUI.TaC.clsMain(_foxWorkerMain.FoxApi);
                        var ret = ta_c.ShowTaCAccept();
                        if (ret != System.Windows.Forms.DialogResult.OK)
                        {
                            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELLoginMsgDlg004Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                        } 
                    }

                    // A folder action is taken whenever one exists, so files wait until the folder
                    // list is empty. Items stay in the queue until they succeed, and an item whose
                    // processing throws is logged and dropped from the queue.
                    while ((actionFolder = _syncQueue.GetFolderAction()) != null || (actionFile = _syncQueue.GetFileAction()) != null)
                    {
                        // Tested after the head item was fetched, so a cancelled run leaves that
                        // item in the queue.
                        if (_breakSync || _foxWorkerMain.FoxWorkerGlobal.CancelSync)
                        {
                            break;
                        }

                        _foxWorkerMain.FoxWorkerSync.DoFSWSync = true;
                        try
                        {
                            if (actionFolder != null)
                            {
                                // Set before processing so that CheckRestartCurrentAction can
                                // compare incoming events with it.
                                _currentFolder = actionFolder.FullName;
                                // False means CancelSync was set during processing; the item is
                                // kept, and the next loop test breaks out.
                                if (DoProcessFolderAction(actionFolder, syncErrors))
                                {
                                    _syncQueue.RemoveFromQueue(actionFolder);
                                }
                            }
                            else if (actionFile != null)
                            {
                                _currentFolder = actionFile.FullName;
                                if (DoProcessFileAction(actionFile))
                                {
                                    _syncQueue.RemoveFromQueue(actionFile);
                                }
                            }
                            _currentFolder = null;
                        }
                        catch (Exception e)
                        {
                            LogManager.GetLogger(GetType()).Error("Exception in SyncFSWorker ", e);
                            _syncQueue.RemoveFromQueue(actionFolder ?? actionFile);
                        }
                    }

                    // A normal finish runs Clear to finalize deletions, and a cancel without
                    // restart runs Clear to pause. A restart (both flags set) only resets the
                    // flags and skips Clear; the signal left by AddToSyncQueue then starts a new
                    // pass over the remaining items.
                    if (!_breakSync && !_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                    {
                        Clear();
                    }
                    else if (!_breakSync && _foxWorkerMain.FoxWorkerGlobal.CancelSync)
                    {
                        Clear();
                        _breakSync = false;
                    }
                    else if (_breakSync && _foxWorkerMain.FoxWorkerGlobal.CancelSync)
                    {
                        _foxWorkerMain.FoxWorkerGlobal.CancelSync = false;
                        _breakSync = false;
                    }

                    // Only folder actions add entries to syncErrors.
                    if (syncErrors.Count > 0)
					{
						var sErr = Util.ErrorMessagesToText(syncErrors, 10);
						if (sErr.Length > 0)
                        {
                            DALSAVELMsgDlg.ShowDALSAVELDlg(sErr, TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
						}
					}

                    // Whatever state Clear chose, the state is ready when this block ends, which
                    // lets the next signal pass the entry test.
                    _foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.ready;
                }

                // Runs even when the entry test failed, so the flag is false while the thread
                // waits.
                _foxWorkerMain.FoxWorkerSync.DoFSWSync = false;
			}
		}

		/// <summary>
		/// When cancelled, it marks documents and folders as checked and skips both deletion steps.
		/// Otherwise it deletes documents and then folders, and a cancel arriving between the two
		/// skips the folder step.
		/// </summary>
		private void Clear()
		{
			try
			{
				if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
				{
					_foxWorkerMain.FoxWorkerGlobal.DB.Doc.SetDocumentChecked(true, true);
					_foxWorkerMain.FoxWorkerGlobal.DB.Fol.SetFolderChecked(true, true);
				}

				if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
				{
                    _foxWorkerMain.FoxWorkerGlobal.DoDeleteDocuments(_foxWorkerMain.FoxWorkerGlobal);
				}

				if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
				{
                    _foxWorkerMain.FoxWorkerGlobal.DoDeleteFolders();
				}

                _foxWorkerMain.FoxWorkerGlobal.AkutellerJob = String.Empty;
				_foxWorkerMain.FoxSysTray.animateSystrayIcon(false);

                // A document or folder row with an error switches to the error state, the error
                // icon and a dialog.
                if (_foxWorkerMain.FoxWorkerGlobal.DB.Doc.CheckIsDocumentWithErrorInDB() || _foxWorkerMain.FoxWorkerGlobal.DB.Fol.CheckIsFolderWithErrorInDB())
				{
					_foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.error;
                    _foxWorkerMain.FoxSysTray.showSystrayIconError();
                    
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELWorkerMainMsgDlg001Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
				}
			}
			catch (Exception e)
			{
				LogManager.GetLogger(GetType()).Error("Exception in SyncFSWorker ", e);
			}
            finally
            {
                // Runs even after an exception: a cancel ends paused, a state still at sync ends
                // ready with the OK icon, and an error state set above is left as is.
                if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                {
                	_foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.paused;
                    _foxWorkerMain.FoxSysTray.showSystrayIconPause();
                }
                else if (_foxWorkerMain.FoxWorkerSync.SyncState == SyncStates.sync)
				{
					_foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.ready;
                    _foxWorkerMain.FoxSysTray.showSystrayIconOk();
                }
            }
		}

		/// <summary>
		/// Syncs one document path and returns true unless CancelSync was set during the call; the
		/// result of DoDocumentSync is not used.
		/// </summary>
		private bool DoProcessFileAction(FSWFolder fileAction)
		{
            _foxWorkerMain.FoxWorkerGlobal.AkutellerJob = String.Empty;
            _foxWorkerMain.FoxWorkerGlobal.ClearDownloadFolder();
        	
            _foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.sync;
            _foxWorkerMain.FoxSysTray.animateSystrayIcon(true);

            _foxWorkerMain.FoxWorkerLocal.DoDocumentSync(fileAction.FullName, false);

            return _foxWorkerMain.FoxWorkerGlobal.CancelSync == false;
		}
		
		/// <summary>
		/// The order follows the watcher change type. Created syncs the folder and then its
		/// documents, and Deleted syncs the documents and then the folder. Any other type, such as
		/// Renamed, syncs the folder with its OldName.
		/// </summary>
		private bool DoProcessFolderAction(FSWFolder folderAction, List<TALMEVEL.CAPI.ErrorHandling.SyncErrorWrapper> syncErrors)
		{
            _foxWorkerMain.FoxWorkerGlobal.AkutellerJob = String.Empty;
            _foxWorkerMain.FoxWorkerGlobal.ClearDownloadFolder();
			
            _foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.sync;
            _foxWorkerMain.FoxSysTray.animateSystrayIcon(true);

            // A cancel that is already set skips the work and returns false, which keeps the item
            // queued.
            if (_foxWorkerMain.FoxWorkerGlobal.CancelSync == false)
			{
				if (folderAction.Action == System.IO.WatcherChangeTypes.Created)
				{
					var sErr = _foxWorkerMain.FoxWorkerLocal.DoFolderSync(folderAction.FullName, String.Empty, true);
					syncErrors.AddRange(sErr);
					sErr = _foxWorkerMain.FoxWorkerLocal.DoDocumentSync(folderAction.FullName, true);
					syncErrors.AddRange(sErr);
				}
				if (folderAction.Action != System.IO.WatcherChangeTypes.Deleted && folderAction.Action != System.IO.WatcherChangeTypes.Created)
				{
                    var sErr = _foxWorkerMain.FoxWorkerLocal.DoFolderSync(folderAction.FullName, folderAction.OldName, false);
					syncErrors.AddRange(sErr);
				}
				if (folderAction.Action == System.IO.WatcherChangeTypes.Deleted)
				{
                    var sErr = _foxWorkerMain.FoxWorkerLocal.DoDocumentSync(folderAction.FullName, true);
					syncErrors.AddRange(sErr);
                    sErr = _foxWorkerMain.FoxWorkerLocal.DoFolderSync(folderAction.FullName, String.Empty, true);
					syncErrors.AddRange(sErr);
                }
			}

            return _foxWorkerMain.FoxWorkerGlobal.CancelSync == false;
		}
	}

	/// <summary>
	/// Holds pending folder and file actions in two lists, sorted after each merge; the head of a
	/// list is the next item, and it stays there until RemoveFromQueue.
	/// </summary>
	internal class FSSyncQueue
	{
		readonly List<FSWFolder> _folderActionEvents = new List<FSWFolder>();
		readonly List<FSWFolder> _fileActionEvents = new List<FSWFolder>();

		public List<FSWFolder> FolderActionEvents
		{
			get { return _folderActionEvents; }
		}

		public List<FSWFolder> FileActionEvents
		{
			get { return _fileActionEvents; }
		}

		public void ClearQueue()
		{
			lock (this)
			{
				FolderActionEvents.Clear();
				FileActionEvents.Clear();
			}
		}

		/// <summary>
		/// With C:\A\B queued, adding C:\A queues C:\A and removes C:\A\B, and adding C:\A\B\C
		/// later is skipped. A file already queued under the same exact path gets its Action and
		/// LastChange updated instead of a second entry.
		/// </summary>
		public void AddToQueue(List<FSWFolder> folderAction, List<FSWFolder> fileAction)
		{
			lock (this)
			{
				List<FSWFolder> removeItems = new List<FSWFolder>();
				foreach (FSWFolder action in folderAction)
				{
					// A folder under an already queued folder is skipped, and the folders after it
					// in this batch are still queued.
					if (FolderActionEvents.FirstOrDefault(xx => { return action.FullName.StartsWith(xx.FullName + "\\"); }) != null)
						continue;

					// SingleOrDefault throws InvalidOperationException if two queued entries
					// match; the exception leaves AddToSyncQueue before the signal and before the
					// caller's lists are cleared.
					FSWFolder star = FolderActionEvents.SingleOrDefault(xx => { return xx.FullName.Equals(action.FullName + "\\"); });
					if (star != null)
					{
						star.Action = action.Action;
						star.LastChange = action.LastChange;
					}
					else
						FolderActionEvents.Add(action);

					// Queued subfolders of this folder are collected and removed from
					// FolderActionEvents.
					List<FSWFolder> delItems = FolderActionEvents.Where(xx => { return xx.FullName.StartsWith(action.FullName + "\\"); }).ToList();
					removeItems.AddRange(delItems);
				}
				foreach (FSWFolder fs in removeItems)
				{
					FolderActionEvents.Remove(fs);
				}
				foreach (FSWFolder action in fileAction)
				{
					FSWFolder doc = FileActionEvents.SingleOrDefault(xx => { return xx.FullName.Equals(action.FullName); });
					if (doc != null)
					{
						doc.Action = action.Action;
						doc.LastChange = action.LastChange;
					}
					else
						FileActionEvents.Add(action);
				}
				// Sort uses FSWFolder's own comparison, which decides which entry GetFolderAction
				// and GetFileAction return next.
				FileActionEvents.Sort();
				FolderActionEvents.Sort();
			}
		}

		/// <summary>
		/// Removes from both lists because the caller does not say which list holds the item; an
		/// item in neither list leaves both unchanged.
		/// </summary>
		public void RemoveFromQueue(FSWFolder action)
		{
			lock (this)
			{
				_folderActionEvents.Remove(action);
				_fileActionEvents.Remove(action);
			}
		}

		/// <summary>
		/// Returns the head without removing it, so an item that failed or was interrupted comes
		/// back on the next call.
		/// </summary>
		public FSWFolder GetFolderAction()
		{
			if (_folderActionEvents.Count == 0) return null;
			return _folderActionEvents[0];
		}

		public FSWFolder GetFileAction()
		{
			if (_fileActionEvents.Count == 0) return null;
			return _fileActionEvents[0];
		}
	}
}
