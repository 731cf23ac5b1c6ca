/*
 * Runs the background synchronisation loop that keeps a local folder tree and the cloud account in
 * step, driven by a System.Threading.Timer and a file-system-watcher pass. StartSync checks
 * connectivity and login, then arms the timer; each tick runs syncCallBack, which pulls cloud
 * changes, optionally scans local folders, runs delete passes and then sets the tray icon and
 * state. Settings such as the interval, download-only and manual-only modes are re-read from the
 * "Sync" config section on every property read. The shared flags CancelSync, IsActive and
 * DoFSWSync coordinate StopSync, the timer pass and syncFSWCallBack so that only one pass works at
 * a time.
 */
using TALMEVEL.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TALMEVEL.Worker.Main;
using TALMEVEL.CAPI_v2;
using TALMEVEL.XMLConfig;
using System.Reflection;
using TALMEVEL.CAPI.ErrorHandling;
using TALMEVEL.SQL.DomainModel;
using System.Globalization;
using TALMEVEL.GUI.TaC;
using TALMEVEL.GUI.Proxy;
using TALMEVEL.Login;
using System.Diagnostics;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.Worker.Local.FSW;

namespace TALMEVEL.Worker.Main.Sync
{
  /// <summary>
  /// Sync controller for one worker host; it owns the timer and exposes the settings and timestamps
  /// the sync passes read and write.
  /// </summary>
  public class clsMain : IclsMain, IDisposable
  {
    private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    private bool _disposed = false;
    /// <summary>
    /// Host object that supplies the API client, global flags, database, tray icon and the cloud,
    /// local and watcher workers used by every pass.
    /// </summary>
    private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
    private SyncStates _syncState;
    /// <summary>
    /// Cloud change time captured before a cloud pull; it is stored as LastCloudChange only when
    /// that pull ends without errors or cancellation.
    /// </summary>
    private DateTime _fxSyncTo;
    /// <summary>
    /// 1000 * 60 * 15 = 900000 ms, i.e. 15 minutes; also used whenever the configured interval is
    /// below one minute.
    /// </summary>
    private const long defaultSyncInterval = 1000 * 60 * 15;
    /// <summary>
    /// Created disabled (due and period -1); nothing fires until StartSync or a pass calls Change.
    /// </summary>
    private System.Threading.Timer _syncTimer;
    private TimerCallback _syncCallback;
    /// <summary>
    /// Section reference taken once at construction; StartSync reads and writes the offline-message
    /// setting through it.
    /// </summary>
    private Section _secSync = ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"];
    /// <summary>
    /// Starts true so the first pass also scans local folders; cleared after a pass that ends
    /// active, and forced back to true in manual-only mode.
    /// </summary>
    private bool _isInitialSync = true;
    /// <summary>
    /// Set while syncFSWCallBack runs; both callbacks return early while it is true, so the two
    /// passes never overlap.
    /// </summary>
    private bool _doFSWSync;

    public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
    {
      _foxWorkerMain = foxWorkerMain;
      _syncCallback = new System.Threading.TimerCallback(syncCallBack);
      // Due time and period of -1 keep the timer stopped until StartSync arms it.
      _syncTimer = new System.Threading.Timer(this._syncCallback, null, -1, -1);
      _syncState = SyncStates.ready;
    }

    #region private methods
    /// <summary>
    /// Reloads the config and parses "LastCloudChange"; a missing or unparsable value yields
    /// DateTime.MinValue, which makes checkForChangeHistory request a full cloud pass. Load
    /// failures are shown in a dialog and also yield MinValue.
    /// </summary>
    private DateTime getLastCloudChange()
    {
      log.Info("getLastCloudChange()");
      DateTime lastCloudChange = DateTime.MinValue;

      try
      {
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();
        DateTime tmpDateTime;
        if (DateTime.TryParse(ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"].GetSettingValue("LastCloudChange", ""), out tmpDateTime))
        {
          lastCloudChange = tmpDateTime;
        }
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("getLastCloudChange() --> Return: {0}", lastCloudChange));
      return lastCloudChange;
    }

    /// <summary>
    /// Any value other than "true" (case-insensitive), including a missing setting, gives false;
    /// this flag makes every timer pass repeat the local scan.
    /// </summary>
    private bool getForceLocalCheck()
    {
      log.Info("getForceLocvalCheck()");
      bool forceLocalCheck = false;
      try
      {
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();
        forceLocalCheck = ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"].GetSettingValue("ForceLocalCheck", "false").ToLower() == "true";
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("getForceLocvalCheck() --> Return: {0}", forceLocalCheck));
      return forceLocalCheck;
    }

    /// <summary>
    /// Falls back to 900000 ms when the setting is missing or not a whole number; callers
    /// additionally replace values below 60000 ms with that default.
    /// </summary>
    private long getSyncInterval()
    {
      log.Info("getSyncInterval()");
      long syncInterval = defaultSyncInterval;

      try
      {
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();
        long tmpLong;
        if (Int64.TryParse(ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"].GetSettingValue("SyncInterval", ""), out tmpLong))
        {
          syncInterval = tmpLong;
        }
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("getSyncInterval() --> Return: {0}", syncInterval));
      return syncInterval;
    }

    /// <summary>
    /// When true the timer is armed with period -1, so StartSync triggers one pass and no repeats,
    /// and the watcher is not started.
    /// </summary>
    private bool getOnlyManualSync()
    {
      log.Info("getOnlyManualSync()");
      bool onlyManualSync = false;
      try
      {
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();
        onlyManualSync = ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"].GetSettingValue("OnlyManualSync", "false").ToLower() == "true";
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("getOnlyManualSync() --> Return: {0}", onlyManualSync));
      return onlyManualSync;
    }

    /// <summary>
    /// When true the local folder scan is skipped and the watcher pass stops itself, so only
    /// cloud-to-local changes are applied.
    /// </summary>
    private bool getDownloadOnly()
    {
      log.Info("getDownloadOnly()");
      bool downloadOnly = false;
      try
      {
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();
        downloadOnly = ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"].GetSettingValue("DownloadOnly", "false").ToLower() == "true";
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("getDownloadOnly() --> Return: {0}", downloadOnly));
      return downloadOnly;
    }

    /// <summary>
    /// Builds a fresh login object from the host's API and global state on each call; any exception
    /// is logged and reported as false.
    /// </summary>
    private bool loginToTALMEVEL()
    {
      try
      {
        TALMEVEL.Login.IclsMain login = new TALMEVEL.Login.clsMain(_foxWorkerMain.FoxApi, _foxWorkerMain.FoxWorkerGlobal);
        return login.doLogin();
      }
      catch (Exception ex)
      {
        log.Error(ex.Message.ToString());
      }
      return false;
    }

    /// <summary>
    /// No exception handling here, so a failure propagates out of StartSync before connectivity is
    /// checked.
    /// </summary>
    private void doSetDBUserCredentialsToCapi()
    {
      TALMEVEL.Login.IclsMain login = new TALMEVEL.Login.clsMain(_foxWorkerMain.FoxApi, _foxWorkerMain.FoxWorkerGlobal);
      login.SetDBUserCreadentialsToCapi();
    }

    /// <summary>
    /// Same pattern as getLastCloudChange: unset or unparsable "LastSyncRun" returns
    /// DateTime.MinValue.
    /// </summary>
    private DateTime getLastSyncRun()
    {
      log.Info("getLastSyncRun()");
      DateTime lastSync = DateTime.MinValue;

      try
      {
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();

        DateTime temp;
        if (DateTime.TryParse(ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"].GetSettingValue("LastSyncRun", ""), out temp))
        {
          lastSync = temp;
        };
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("getLastSyncRun() --> Return: {0}", lastSync));
      return lastSync;
    }

    private bool setLastCloudChange(DateTime lastCloudChange)
    {
      bool saveOk = false;

      log.Info(String.Format("setLastCloudChange({0})", lastCloudChange));
      try
      {
        // DateTime.MinValue acts as "no value given"; the public wrapper's default argument new
        // DateTime() equals MinValue, so calling it without an argument stamps the current time.
        if (lastCloudChange == DateTime.MinValue)
        {
          lastCloudChange = DateTime.Now;
          log.Info(String.Format("setLastCloudChange() --> Set Now = {0}", lastCloudChange));
        }

        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();
        Section sec = ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"];
        // Stored as DateTime.ToString() text and read back with DateTime.TryParse, both using the
        // current culture's format.
        sec.SetSettingValue("LastCloudChange", lastCloudChange.ToString());
        // The section is re-added with the overwrite flag and the whole config saved, so other
        // settings in the section are persisted with it.
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.AddSection(sec, true);
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Save(true);
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("setLastCloudChange(): Return --> {0} - {1}", saveOk, lastCloudChange));
      return saveOk;
    }

    /// <summary>
    /// Records when a non-cancelled pass finished; MinValue is replaced with DateTime.Now exactly
    /// as in setLastCloudChange.
    /// </summary>
    private bool setLastSyncRun(DateTime lastSync)
    {
      bool saveOk = false;

      log.Info(String.Format("setLastSyncRun({0})", lastSync));
      try
      {
        if (lastSync == DateTime.MinValue)
        {
          lastSync = DateTime.Now;
          log.Info(String.Format("setLastSyncRun() --> Set Now = {0}", lastSync));
        }

        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Load();
        Section sec = ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"];
        sec.SetSettingValue("LastSyncRun", lastSync.ToString());
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.AddSection(sec, true);
        ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Save(true);
      }
      catch (Exception ex)
      {
        DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
      }
      log.Info(String.Format("setLastSyncRun(): Return --> {0} - {1}", saveOk, lastSync));
      return saveOk;
    }
    #endregion private methods

    #region public variables and properties
    /// <summary>
    /// Standard dispose pattern; only the timer is released, and finalization is suppressed because
    /// no unmanaged state is held here.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposes the timer only on the first explicit call; _disposed is set in every case, so later
    /// calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        if (disposing)
        {
          _syncTimer.Dispose();
        }
      }
      _disposed = true;
    }
    public SyncStates SyncState { get { return this._syncState; } set { this._syncState = value; } }

    public bool IsInitialSync { get { return this._isInitialSync; } set { this._isInitialSync = value; } }

    /// <summary>
    /// Each read reloads the config file, so changes made while the worker runs take effect on the
    /// next pass.
    /// </summary>
    public long SyncInterval { get { return getSyncInterval(); } }

    public bool DownloadOnly { get { return getDownloadOnly(); } }

    public bool ForceLocalCheck { get { return getForceLocalCheck(); } }

    public bool OnlyManualSync { get { return getOnlyManualSync(); } }

    /// <summary>
    /// Calling without an argument records the current time (see setLastSyncRun).
    /// </summary>
    public bool SetLastSyncRun(DateTime lastSync = new DateTime())
    {
      return setLastSyncRun(lastSync);
    }
    public DateTime LastSyncRun { get { return getLastSyncRun(); } }

    /// <summary>
    /// Calling without an argument records the current time rather than a cloud time (see
    /// setLastCloudChange).
    /// </summary>
    public bool SetLastCloudChange(DateTime lastCloudChange = new DateTime())
    {
      return setLastCloudChange(lastCloudChange);
    }

    public DateTime LastCloudChange { get { return getLastCloudChange(); } }
    #endregion public variables and properties

    #region public properties

    public DateTime FxSyncTo { get { return _fxSyncTo; } set { _fxSyncTo = value; } }
    public bool DoFSWSync { get { return _doFSWSync; } set { this._doFSWSync = value; } }
    #endregion public properties

    #region public sync methods
    /// <summary>
    /// Resets the run flags, hands database credentials to the API, then arms the timer; offline,
    /// the timer is still armed so later ticks retry. With delay 500 and SyncInterval 1800000, the
    /// first pass starts after 0.5 s and repeats every 30 minutes.
    /// </summary>
    public void StartSync(int delay = 500)
    {
      this.IsInitialSync = true;
      _foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.ready;
      _foxWorkerMain.FoxWorkerGlobal.CancelSync = false;
      _foxWorkerMain.FoxWorkerGlobal.IsActive = true;
      doSetDBUserCredentialsToCapi();

      if (!_foxWorkerMain.FoxApi.CheckForInternet())
      {
        #region No Internet
        // The offline warning appears only while "TurnOffSyncOfflineMsg" is "false"; the user's
        // choice in the dialog is written back to that setting.
        if (_secSync.GetSettingValue("TurnOffSyncOfflineMsg", "false").ToLower() == "false")
        {
          DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELWorkerMainMsgDlg003Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, true);
          _secSync.SetSettingValue("TurnOffSyncOfflineMsg", DALSAVELMsgDlg.StopShowOfflineMsgNotification.ToString());
          // Unless the user opted out of further notices, the proxy dialog is opened so connection
          // settings can be corrected.
          if (!DALSAVELMsgDlg.StopShowOfflineMsgNotification)
          {
            TALMEVEL.GUI.Proxy.IclsMain clsProxy = new TALMEVEL.GUI.Proxy.clsMain(_foxWorkerMain.FoxApi, _foxWorkerMain.Portable);
            clsProxy.ShowDialogFrmProxy();
          }
        }

        // connection fault set system tray to unknown icon
        this.SyncState = SyncStates.unkown;
        // State becomes unkown so the tray shows an unknown icon until a later tick succeeds.
        _foxWorkerMain.FoxSysTray.showSystrayIconUnkown();

        if (!this.OnlyManualSync)
        {
          // An interval below 60000 ms is replaced by the default; e.g. a configured 30000 gives a
          // period of 900000 ms.
          _syncTimer.Change(delay, this.SyncInterval >= 1000 * 60 ? this.SyncInterval : defaultSyncInterval);
        }
        else
        {
          // Manual-only mode: one pass after the delay and no repetition.
          _syncTimer.Change(delay, -1);
        }
        #endregion No Internet
      }
      else
      {
        #region With Internet
        // no connection fault
        bool isLoggedIn = (!string.IsNullOrEmpty(_foxWorkerMain.FoxApi.Auth.Token));
        // An existing token is reused; an interactive login is attempted only when none is
        // present.
        if (!isLoggedIn)
          isLoggedIn = loginToTALMEVEL();

        if (isLoggedIn)
        {
          if (!this.OnlyManualSync)
          {
            _syncTimer.Change(delay, this.SyncInterval >= 1000 * 60 ? this.SyncInterval : defaultSyncInterval);
          }
          else
          {
            _syncTimer.Change(delay, -1);
          }

          // The watcher is started only in two-way, automatic mode, because its events feed
          // local-to-cloud uploads.
          if (!_foxWorkerMain.FoxWorkerSync.DownloadOnly && !_foxWorkerMain.FoxWorkerSync.OnlyManualSync)
          {
            _foxWorkerMain.FoxWorkerLocalFSW.StartFSW();
          }

        }
        else
        {
          // Failed login leaves sync paused with the timer stopped and the watcher off.
          StopSync(false, false);
        }
        #endregion With Internet
      }
    }

    /// <summary>
    /// Signals running requests to break, marks the worker inactive, stops watcher and timer, then
    /// optionally waits for the current pass; it always ends in the paused state.
    /// </summary>
    public void StopSync(bool cancelRuningSync, bool waitUntilDone)
    {
      // Static flag read by the request layer so in-flight requests can stop early.
      DalsavelRequest.BreakFlag = true;
      _foxWorkerMain.FoxWorkerGlobal.IsActive = false;
      _foxWorkerMain.FoxWorkerGlobal.CancelSync = cancelRuningSync;
      _foxWorkerMain.FoxWorkerLocalFSW.StopFSW();
      // -1/-1 disables the timer; a pass already running is not interrupted by this.
      _syncTimer.Change(-1, -1);
      if (waitUntilDone)
      {
        // Polls this instance's SyncState every 500 ms until it leaves the sync state.
        while (this.SyncState == SyncStates.sync)
        {
          Thread.Sleep(500);
        }
      }

      this.SyncState = SyncStates.paused;
      _foxWorkerMain.FoxSysTray.showSystrayIconPause();
    }

    public bool LoginToTALMEVEL()
    {
      return this.loginToTALMEVEL();
    }

    /// <summary>
    /// Returns true when a cloud pull is needed: when no cloud change time was ever stored, or when
    /// the server's change time is later than the stored one. E.g. stored 10:00 and server 10:05
    /// gives true, server 10:00 gives false.
    /// </summary>
    private bool checkForChangeHistory()
    {
      log.Info(String.Format("checkForChangeHistory:"));
      try
      {
        DateTime localLastCloudChange = LastCloudChange;
        DateTime cloudLastCloudChange = _foxWorkerMain.FoxApi.GetLastChangeTime;
        // MinValue means no earlier successful pull was recorded, so a full pull is requested
        // without comparing.
        if (LastCloudChange == DateTime.MinValue)
        {
          log.Debug(String.Format("checkForChangeHistory() --> Return: True (lastLocalSync = DateTime.MinValue)"));
          return true;
        }
        else
        {
          bool bRet = cloudLastCloudChange > localLastCloudChange;
          log.Debug(String.Format("checkForChangeHistory() --> Return: {0} (newCloudSync = '{1}' > oldCloudSync = '{2}')", bRet.ToString(), cloudLastCloudChange.ToString(), localLastCloudChange.ToString()));
          return bRet;
        }
      }
      catch (Exception ex)
      {
        log.Error(ex.Message);
        // Any failure of the check also forces a pull.
        return true;
      }
    }

    #region sync call backs
    // is called by Systemtimer without delay; create,cancel,change,due,period -1 means: no delay, no cycletime, ... don't start before cycletime has expired
    private void syncCallBack(object obj)
    {
      // Timer pass: refreshes the session, then, if the service is reachable and no other pass is
      // running, stops the timer, pulls cloud changes if needed, optionally scans local folders,
      // runs deletions, and finally sets state, tray icon and the next timer period.
      log.Info("syncCallBack()");
      try
      {
        // Returns on its first check, so a tick that arrives during a watcher pass is skipped
        // rather than delayed.
        while (this.DoFSWSync)
        {
          log.Info("syncCallBack(): FSW-Sync is running, WAIT");
          return;
        }

        // The watcher is stopped so file events caused by this pass are not queued as local
        // changes; it is restarted only at the successful end of the pass.
        _foxWorkerMain.FoxWorkerLocalFSW.StopFSW();

        // The v2 client is given the same token so both API clients stay logged in after the
        // refresh.
        _foxWorkerMain.FoxApi.Auth.KeepAlive();
        // Important: Set token of all APIs to same value
        _foxWorkerMain.FoxApi.v2.Auth.Token = _foxWorkerMain.FoxApi.Auth.Token;

        ConfigBase<Language>.Instance.Load();
        DALSAVELLanguage.UpdateLanguage(ConfigBase<Language>.Instance.ConfSectionDic["Language"].GetSettingValue("LangId", "en"));
        // Timer callbacks run on thread-pool threads, so the UI culture is set per pass for any
        // dialogs shown from it.
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(DALSAVELLanguage.LangId);

        if (!string.IsNullOrEmpty(_foxWorkerMain.FoxApi.Auth.GetToken(false)))
        {
          // The sequence of checks is important!
          if (!_foxWorkerMain.FoxApi.CheckIsTalmevelOn())
          {
            // Service unreachable: only the state and icon change; the timer keeps its period and
            // retries on the next tick.
            this.SyncState = SyncStates.unkown;
            _foxWorkerMain.FoxSysTray.showSystrayIconUnkown();
          }
          else if (_foxWorkerMain.FoxWorkerSync.SyncState == SyncStates.ready ||
                    _foxWorkerMain.FoxWorkerSync.SyncState == default(SyncStates))
          {
            // Stopping the timer keeps ticks from starting while this long pass runs.
            _syncTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);   // Stops the callback timer

            _foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.sync;

            #region CheckIsTaCAccept
            // If the terms are not accepted, the warning is shown and the process is killed; no
            // sync work happens without acceptance.
            if (!_foxWorkerMain.FoxApi.CheckIsTaCAccept())
            {
              TALMEVEL.GUI.TaC.IclsMain clsAccept = new TALMEVEL.GUI.TaC.clsMain(_foxWorkerMain.FoxApi);
              if (clsAccept.ShowTaCAccept() != DialogResult.OK)
              {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELLoginMsgDlg004Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                Process.GetCurrentProcess().Kill();
              }
            }
            #endregion CheckIsTaCAccept

            List<SyncErrorWrapper> syncErrors = new List<SyncErrorWrapper>();

            // Clears the current-job text and the download staging folder before any transfer.
            _foxWorkerMain.FoxWorkerGlobal.AkutellerJob = string.Empty;
            _foxWorkerMain.FoxWorkerGlobal.ClearDownloadFolder();

            // Update user info
            _foxWorkerMain.UserInfo = _foxWorkerMain.FoxApi.GetUserInfo();
            _foxWorkerMain.FoxSysTray.animateSystrayIcon(true);

            // Check for Changehistory or if there any fresh shared tree.
            // A complete sync with "cloud check" is in main work triggert by changehistory or shared trees

            bool foundFreshSharedTree = _foxWorkerMain.FoxWorkerGlobal.DB.Fol.GetAllFolders().FirstOrDefault(x => x.DoSync && x.SharedFrom != null) != null;  // just for performance
            // A shared folder marked for sync also forces the cloud pull, even when the change
            // time has not moved.
            if (checkForChangeHistory() || foundFreshSharedTree)
            {
              // The server change time is taken before pulling, so the stored mark never passes
              // the time this pull started from.
              _fxSyncTo = _foxWorkerMain.FoxApi.GetLastChangeTime;

              // Basic data download
              if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
              {
                List<SyncErrorWrapper> folCloudErrors = _foxWorkerMain.FoxWorkerCloud.DoFolderSync();
                syncErrors.AddRange(folCloudErrors);
              }
              if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
              {
                List<SyncErrorWrapper> docCloudErrors = _foxWorkerMain.FoxWorkerCloud.DoDocumentSync();
                syncErrors.AddRange(docCloudErrors);
              }

              // If there was no error set last sync to latest date from CAPI (prevent cloud effekts due to nonsynced time)
              if (syncErrors.Count == 0 && !_foxWorkerMain.FoxWorkerGlobal.CancelSync)
              {
                // Stored only when both pulls succeeded and nothing was cancelled; otherwise the
                // next pass compares against the old time and pulls again.
                SetLastCloudChange(this.FxSyncTo);
              }
            }

            // Local scan runs on the first pass after StartSync, in every pass when
            // ForceLocalCheck is set, and never in download-only mode.
            if (this.IsInitialSync || this.ForceLocalCheck)
            {
              if (!this.DownloadOnly)
              {
                if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                {
                  List<SyncErrorWrapper> folLocalErrors = _foxWorkerMain.FoxWorkerLocal.DoFolderSync(_foxWorkerMain.FoxWorkerGlobal.RootFolder, string.Empty, true);
                  syncErrors.AddRange(folLocalErrors);
                }
                if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                {
                  List<SyncErrorWrapper> docLocalErrors = _foxWorkerMain.FoxWorkerLocal.DoDocumentSync(_foxWorkerMain.FoxWorkerGlobal.RootFolder, true);
                  syncErrors.AddRange(docLocalErrors);
                }
              }
            }

            // On cancellation the document and folder rows are passed to
            // SetDocumentChecked/SetFolderChecked with (true, true) and LastSyncRun is left
            // unchanged.
            if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              _foxWorkerMain.FoxWorkerGlobal.DB.Doc.SetDocumentChecked(true, true);
              _foxWorkerMain.FoxWorkerGlobal.DB.Fol.SetFolderChecked(true, true);
            }
            else
            {
              SetLastSyncRun(DateTime.Now);
            }

            // Deletions run only in a pass that was not cancelled.
            if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              _foxWorkerMain.FoxWorkerGlobal.DoDeleteDocuments(_foxWorkerMain.FoxWorkerGlobal);
            }

            if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              _foxWorkerMain.FoxWorkerGlobal.DoDeleteFolders();
            }

            // If StopSync ran during the pass, IsActive is false and IsInitialSync stays true, so
            // the next StartSync repeats the local scan.
            if (_foxWorkerMain.FoxWorkerGlobal.IsActive)
            {
              IsInitialSync = false;
            }

            // In manual-only mode every run is treated as initial, so each manual pass includes
            // the local scan.
            if (this.OnlyManualSync)
            {
              this.IsInitialSync = true;
            }

            _foxWorkerMain.FoxWorkerGlobal.AkutellerJob = string.Empty;
            _foxWorkerMain.FoxSysTray.animateSystrayIcon(false);

            // Collected errors are shown in one dialog; an empty formatted text shows nothing.
            if (syncErrors.Count > 0)
            {
              string errorMessages = Util.ErrorMessagesToText(syncErrors, 2);
              if (errorMessages.Length > 0)
              {
                DALSAVELMsgDlg.ShowDALSAVELDlg(errorMessages, TalmevelTemplates.CurrentTemplate.FullAppTitle, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
              }
            }

            // Show system tray icon depending on sync state
            if (_foxWorkerMain.FoxWorkerGlobal.DB.Doc.CheckIsDocumentWithErrorInDB() || _foxWorkerMain.FoxWorkerGlobal.DB.Fol.CheckIsFolderWithErrorInDB())
            {
              // Error rows in the database take priority over every other outcome; the timer was
              // stopped above and is not re-armed here.
              this._foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.error;
              _foxWorkerMain.FoxSysTray.showSystrayIconError();
              DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELWorkerMainMsgDlg002Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
            }
            else if (_foxWorkerMain.FoxWorkerGlobal.IsActive == false)
            {
              // StopSync was called during the pass, so the paused state and icon are kept.
              this._foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.paused;
              _foxWorkerMain.FoxSysTray.showSystrayIconPause();
            }
            else if (this._foxWorkerMain.FoxWorkerSync.SyncState == SyncStates.sync)
            {
              // Only a pass still in the sync state is returned to ready and re-arms the timer.
              this._foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.ready;
              _foxWorkerMain.FoxSysTray.showSystrayIconOk();
              if (!this.OnlyManualSync)
              {
                // Due time equals the period, so the next pass starts one full interval after this
                // one finishes.
                if (this.SyncInterval >= 1000 * 60)
                {
                  _syncTimer.Change(this.SyncInterval, this.SyncInterval);
                }
                else
                {
                  _syncTimer.Change(defaultSyncInterval, defaultSyncInterval);
                }
              }

              // Reactivate system timer and restart FSW sync
              if (!this.DownloadOnly && !this.OnlyManualSync)
              {
                // The watcher lists are cleared under their locks, dropping events recorded while
                // this pass ran, before the watcher is restarted.
                lock (_foxWorkerMain.FoxWorkerLocalFSW.FSWDocList)
                  _foxWorkerMain.FoxWorkerLocalFSW.FSWDocList.Clear();
                lock (_foxWorkerMain.FoxWorkerLocalFSW.FSWFolList)
                  _foxWorkerMain.FoxWorkerLocalFSW.FSWFolList.Clear();
                ActivateFSW();
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any unexpected exception ends the pass in the error state with the timer still stopped.
        log.Error("SyncCallBack. General Error occurred", ex);
        _foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.error;
      }
      finally
      {
        log.Debug("syncCallback() --> Finish");
        // Cancellation applies to one pass only; the next pass starts uncancelled.
        _foxWorkerMain.FoxWorkerGlobal.CancelSync = false;
      }
    }
    #endregion sync call backs

    #region speziall sync call backs

    /// <summary>
    /// Watcher pass: processes the queued folder and document events by calling the local worker
    /// for each path, then runs deletions and sets the state, tray icon and timer as syncCallBack
    /// does.
    /// </summary>
    void syncFSWCallBack(object obj)
    {
      // Guard against re-entry while a previous watcher pass is still running.
      if (this.DoFSWSync)
      {
        return;
      }

      log.Debug("syncFSWCallBack()");
      try
      {
        // In download-only mode no local changes are uploaded, so the watcher is switched off and
        // the queued events are left as they are.
        if (this.DownloadOnly)
        {
          _foxWorkerMain.FoxWorkerLocalFSW.StopFSW();
          return;
        }

        ConfigBase<Language>.Instance.Load();
        DALSAVELLanguage.UpdateLanguage(ConfigBase<Language>.Instance.ConfSectionDic["Language"].GetSettingValue("LangId", "en"));

        // Start == Set Dosync Flag ==
        this.DoFSWSync = true;

        // Runs only with a token and when no timer pass is active; the flag set above already
        // keeps new timer passes from starting.
        if (!string.IsNullOrEmpty(_foxWorkerMain.FoxApi.Auth.Token) && _foxWorkerMain.FoxWorkerSync.SyncState == SyncStates.ready)
        {
          log.Debug("syncFSWCallBack() --> Sort list");
          List<FSWFolder> fswDirListTemp = _foxWorkerMain.FoxWorkerLocalFSW.FSWDocList;
          List<FSWFolder> fswFolListTemp = _foxWorkerMain.FoxWorkerLocalFSW.FSWFolList;
          // ToList makes snapshots, so events added during this pass go to the live lists and stay
          // queued for the next pass.
          List<FSWFolder> fswDirList = fswDirListTemp.ToList();
          List<FSWFolder> fswFolList = fswFolListTemp.ToList();

          // Sorted by FSWFolder's own comparison before processing.
          fswDirList.Sort();
          fswFolList.Sort();

          if (fswFolList.Count > 0 || fswDirList.Count > 0)
          {
            log.Debug("syncFSWCallBack() --> Sync DIRs");
            // The timer is stopped while watcher events are processed and re-armed at the end on
            // success.
            _syncTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);   // Stops the default synchronisation via CAPI 
            _foxWorkerMain.FoxWorkerGlobal.AkutellerJob = string.Empty;
            _foxWorkerMain.FoxWorkerGlobal.ClearDownloadFolder();

            this._foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.sync;
            _foxWorkerMain.FoxSysTray.animateSystrayIcon(true);

            if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              // First pass over folders: created folders are synced, then their documents.
              foreach (FSWFolder fswFol in fswFolList)
              {
                if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                {
                  break;
                }
                if (fswFol.Action == WatcherChangeTypes.Created)
                {
                  _foxWorkerMain.FoxWorkerLocal.DoFolderSync(fswFol.FullName, string.Empty, true);
                  _foxWorkerMain.FoxWorkerLocal.DoDocumentSync(fswFol.FullName, true);
                }
              }

              // Second pass: folders neither created nor deleted are synced with their old name,
              // so renames can be matched.
              foreach (FSWFolder fswFol in fswFolList)
              {
                if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                {
                  break;
                }
                if (fswFol.Action != WatcherChangeTypes.Deleted &&
                    fswFol.Action != WatcherChangeTypes.Created)
                {
                  _foxWorkerMain.FoxWorkerLocal.DoFolderSync(fswFol.FullName, fswFol.OldName, false);
                }
              }

              // Third pass: for deleted folders the documents are handled before the folder
              // itself.
              foreach (FSWFolder fswFol in fswFolList)
              {
                if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
                {
                  break;
                }
                if (fswFol.Action == WatcherChangeTypes.Deleted)
                {
                  _foxWorkerMain.FoxWorkerLocal.DoDocumentSync(fswFol.FullName, true);
                  _foxWorkerMain.FoxWorkerLocal.DoFolderSync(fswFol.FullName, string.Empty, true);
                }
              }

              // Only snapshot entries are removed from the live list; entries that arrived during
              // the pass stay.
              foreach (FSWFolder fswFol in fswFolList)
              {
                _foxWorkerMain.FoxWorkerLocalFSW.FSWFolList.Remove(fswFol);
              }

            }

            // Change DB flags for files and folders

            if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              log.Debug("syncFSWCallBack() --> Update files");
              // Each document entry is removed from the live list before its path is synced.
              foreach (FSWFolder fswDoc in fswDirList)
              {
                this._foxWorkerMain.FoxWorkerLocalFSW.FSWDocList.Remove(fswDoc);
                _foxWorkerMain.FoxWorkerLocal.DoDocumentSync(fswDoc.FullName, false);
              }
            }

            // On cancellation the same (true, true) checked-flag calls as in syncCallBack are
            // made, and deletions are skipped.
            if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              _foxWorkerMain.FoxWorkerGlobal.DB.Doc.SetDocumentChecked(true, true);
              _foxWorkerMain.FoxWorkerGlobal.DB.Fol.SetFolderChecked(true, true);
            }

            if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              log.Debug("syncFSWCallBack() --> Delete files");
              _foxWorkerMain.FoxWorkerGlobal.DoDeleteDocuments(_foxWorkerMain.FoxWorkerGlobal);
            }

            if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              log.Debug("syncFSWCallBack() --> Delete folders");
              _foxWorkerMain.FoxWorkerGlobal.DoDeleteFolders();
            }

            _foxWorkerMain.FoxWorkerGlobal.AkutellerJob = string.Empty;
            _foxWorkerMain.FoxSysTray.animateSystrayIcon(false);

            // Show system tray icon depending on sync state
            if (!_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              // A completed watcher pass also counts as the initial scan, so the next timer pass
              // skips the full local scan.
              IsInitialSync = false;
            }

            if (_foxWorkerMain.FoxWorkerGlobal.DB.Doc.CheckIsDocumentWithErrorInDB() || _foxWorkerMain.FoxWorkerGlobal.DB.Fol.CheckIsFolderWithErrorInDB())
            {
              this._foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.error;
              _foxWorkerMain.FoxSysTray.showSystrayIconError();
              DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELWorkerMainMsgDlg001Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
            }
            else if (_foxWorkerMain.FoxWorkerGlobal.CancelSync)
            {
              // Cancellation during the watcher pass leaves sync paused with the timer stopped.
              this._foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.paused;
              _foxWorkerMain.FoxSysTray.showSystrayIconPause();
            }
            else if (this._foxWorkerMain.FoxWorkerSync.SyncState == SyncStates.sync)
            {
              this._foxWorkerMain.FoxWorkerSync.SyncState = SyncStates.ready;
              _foxWorkerMain.FoxSysTray.showSystrayIconOk();

              // Same one-minute minimum as elsewhere; below it the 15-minute default is used.
              if (this.SyncInterval >= 1000 * 60)
              {
                _syncTimer.Change(this.SyncInterval, this.SyncInterval);
              }
              else
              {
                _syncTimer.Change(defaultSyncInterval, defaultSyncInterval);
              }
            }

            // Reset here because only this branch reaches it; the finally below resets only
            // DoFSWSync.
            _foxWorkerMain.FoxWorkerGlobal.CancelSync = false;
          }

        }
      }
      catch (Exception ex)
      {
        log.Error("SyncFSWCallBack General Error occurred", ex);
      }
      finally
      {
        // End == Reset Dosync Flag ==
        this.DoFSWSync = false;
        // DoFSWSync is cleared above even after an exception, so later timer ticks are no longer
        // skipped.
        log.Debug("syncFSWCallBack(): --> Finish");
      }
      return;
    }
    #endregion speziall sync call backs
    #endregion public sync methods

    /// <summary>
    /// Starts the host's file-system watcher; called at the end of a successful timer pass.
    /// </summary>
    private void ActivateFSW()
    {
      _foxWorkerMain.FoxWorkerLocalFSW.StartFSW();
    }

    /// <summary>
    /// Stops the host's file-system watcher.
    /// </summary>
    private void SuspendFSW()
    {
      _foxWorkerMain.FoxWorkerLocalFSW.StopFSW();
    }
  }
}
