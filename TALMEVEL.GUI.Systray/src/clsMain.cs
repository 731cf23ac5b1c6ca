/*
 * Drives a Windows Forms NotifyIcon that shows the client's state in the system tray. Each public
 * show method forwards to a private setter that sets the tooltip text and an icon taken from
 * TalmevelTemplates.CurrentTemplate. Every change to the icon goes through onUiThread, which hands
 * it to the synchronization context captured at construction, so callers may use any thread.
 * animateSystrayIcon(true) arms a thread-pool timer whose callback loops between two refresh icons
 * while _doAnimation stays true. animateSystrayIcon(false) clears that flag, waits, and restores
 * the normal icon through showSystrayIcon.
 */
namespace TALMEVEL.GUI.Systray;

using TALMEVEL.GUI.Partners.Templates;
using log4net;
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Tray-state operations, the CancelStart flag and direct access to the underlying NotifyIcon.
/// </summary>
public interface IclsMain
{
    bool CancelStart { get; set; }


    bool showSystrayIcon();
    void animateSystrayIcon(bool doAnimation = true);
    void showSystrayIconOk();
    void showSystrayIconPause();
    void showSystrayIconHinweis();
    void showSystrayIconError();
    void showSystrayIconUnkown();
    void hideSystrayIcon();

    NotifyIcon TrayIcon { get; }
}




public class clsMain : IclsMain
{
    /// <summary>
    /// Logger named after the declaring class, so its entries can be filtered by type.
    /// </summary>
    private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


    private readonly NotifyIcon _trayIcon;
    private readonly CAPI.IclsMain _foxApi;


    /// <summary>
    /// Created disarmed in the constructor and armed only by startAnimation; its callback disarms
    /// it again as soon as it runs.
    /// </summary>
    private System.Threading.Timer _trayIconAnimationTimer;
    private TimerCallback _trayIconAnimationCallback;

    /// <summary>
    /// Written by animateSystrayIcon and read by the timer callback's loop, which keeps running
    /// only while it is true.
    /// </summary>
    private bool _doAnimation;

    private bool _cancelStart;

    // The thread that created the icon: the icon is changed there only (Mono paints it there).
    private readonly SynchronizationContext _uiContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext;


    public clsMain(CAPI.IclsMain foxApi, NotifyIcon trayIcon)
    {
        this._foxApi = foxApi;
        this._trayIcon = trayIcon;

        // Animiertes Einblenden des TrayIcon
        _trayIconAnimationCallback = trayIconAnimationCallback;
        // Due time and period of -1 mean the timer never fires until startAnimation calls Change.
        _trayIconAnimationTimer = new System.Threading.Timer(_trayIconAnimationCallback, null, -1, -1);
    }


    /// <summary>
    /// Hides the icon when the object is finalized.
    /// </summary>
    ~clsMain()
    {
        hideSystrayIcon();
    }


    /************************************
     * The Task Bar Part
     ************************************/
    /// <summary>
    /// Makes the TALMEVEL icon visible in the windows task line
    /// </summary>
    public bool showSystrayIcon()
    {
        // Always returns true, because getSystrayIcon returns true even after logging an error.
        return getSystrayIcon();
    }

    public void hideSystrayIcon()
    {
        setSystrayIconHide();
    }

    public void animateSystrayIcon(bool doAnimation = true)
    {
        // The flag is set before starting or stopping, because a running animation loop ends only
        // when it sees false here.
        this._doAnimation = doAnimation;
        if (doAnimation)
        {
            startAnimation();
        }
        else
        {
            stopAnimation();
        }
    }


    public void showSystrayIconOk()
    {
        setSystrayIconOk();
    }

    public void showSystrayIconPause()
    {
        setSystrayIconPause();
    }

    public void showSystrayIconHinweis()
    {
        setSystrayIconInfo();
    }

    public void showSystrayIconError()
    {
        setSystrayIconError();
    }

    public void showSystrayIconUnkown()
    {
        setSystrayIconUnkown();
    }

    public bool CancelStart
    {
        get => _cancelStart;
        set => _cancelStart = value;
    }


    public NotifyIcon TrayIcon => _trayIcon;

    private void onUiThread(Action change)
    {
        // Runs the change at once when no WinForms context was captured (the object was built off
        // a UI thread) or when already on that thread. Otherwise Post queues it and returns before
        // the change is applied, so an exception raised inside it does not reach the caller's
        // try/catch.
        if (_uiContext == null || SynchronizationContext.Current == _uiContext)
            change();
        else
            _uiContext.Post(_ => change(), null);
    }


    private void setSystrayIconUnkown()
    {
        log.Info("setSystrayIconUnkown()");
        try
        {
            onUiThread(() =>
            {
                _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " - unbekannt";
                _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.Unknown;
            });
        }
        catch (Exception e)
        {
            log.Error("Fehler beim Einbleden des TrayNotifyIcon: " + e.Message);
        }

        log.Info("setSystrayIconUnkown() --> Return");
    }

    private void setSystrayIconInfo()
    {
        log.Info("setSystrayIconInfo()");
        try
        {
            onUiThread(() =>
            {
                _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " - Hinweis";
                _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.Hint;
            });
        }
        catch (Exception e)
        {
            log.Error("Fehler beim Einbleden des TrayNotifyIcon: " + e.Message);
        }

        log.Info("setSystrayIconInfo() --> Return");
    }

    private void setSystrayIconError()
    {
        log.Info("setSystrayIconError()");
        try
        {
            onUiThread(() =>
            {
                _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " - Fehler";
                _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.Error;
            });
        }
        catch (Exception e)
        {
            log.Error("Fehler beim Einbleden des TrayNotifyIcon: " + e.Message);
        }

        log.Info("setSystrayIconError() --> Return");
    }

    private void trayIconAnimationCallback(object obj)
    {
        log.Info("trayIconAnimationCallback");
        try
        {
            // Disarms the timer first, so its 200 ms period starts no further callbacks on other
            // pool threads while this loop supplies the timing itself.
            _trayIconAnimationTimer.Change(-1, -1);
            while (_doAnimation)
            {
                onUiThread(() => _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.Refresh1);
                // One pass of the loop shows Refresh1 for 200 ms, then Refresh2 for 200 ms, which
                // makes 400 ms per cycle.
                Thread.Sleep(200);
                onUiThread(() => _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.Refresh2);
                Thread.Sleep(200);
            }
        }
        catch (Exception ex)
        {
            log.Error(ex.Message);
        }

        log.Info("trayIconAnimationCallback() --> Return");
    }

    /// <summary>
    /// Gets the systrayicon. 
    /// </summary>
    private bool getSystrayIcon()
    {
        log.Info("getSystrayIcon()");

        try
        {
            onUiThread(() =>
            {
                // Icon and text are set before Visible becomes true, so the icon appears with its
                // normal image and tooltip instead of a refresh frame.
                _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.SystrayIcon;
                _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " client";
                _trayIcon.Visible = true;
            });
        }
        catch (Exception ex)
        {
            log.Error(ex.Message);
        }

        log.Info("getSystrayIcon() --> Return: True");
        // Returns true whether or not the block above failed.
        return true;
    }

    private void setSystrayIconPause()
    {
        log.Info("setSystrayIconPause()");

        try
        {
            onUiThread(() =>
            {
                _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " - angehalten";
                _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.Pause;
            });
        }
        catch (Exception e)
        {
            log.Error("Fehler beim Ausbleden des TrayNotifyIcon: " + e.Message);
        }

        log.Info("setSystrayIconPause() --> Return");
    }


    private void setSystrayIconOk()
    {
        log.Info("setSystrayIconOk()");
        try
        {
            onUiThread(() =>
            {
                _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " - ready";
                _trayIcon.Icon = TalmevelTemplates.CurrentTemplate.Check;
            });
        }
        catch (Exception e)
        {
            log.Error("Fehler beim Einbleden des TrayNotifyIcon: " + e.Message);
        }

        log.Info("setSystrayIconOk() --> Return");
    }

    private void setSystrayIconHide()
    {
        log.Info("setSystrayIconHide()");

        try
        {
            onUiThread(() =>
            {
                _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " - close";
                // The text is updated before the icon is hidden, so it reads "close" if the icon
                // is shown again without a new state.
                _trayIcon.Visible = false;
            });
        }
        catch (Exception e)
        {
            log.Error("Fehler beim Ausbleden des TrayNotifyIcon: " + e.Message);
        }

        log.Info("setSystrayIconHide() --> Return");
    }


    private void startAnimation()
    {
        log.Info("startAnimation()");
        try
        {
            onUiThread(() => _trayIcon.Text = TalmevelTemplates.CurrentTemplate.AppTitle + " - Synchronisation");
            // Fires after 1 ms; the period of 200 ms matters little, because the first callback
            // disarms the timer and then loops on its own.
            _trayIconAnimationTimer.Change(1, 200);
        }
        catch (Exception ex)
        {
            log.Error(ex.Message);
        }

        log.Info("startAnimation() --> Return");
    }

    private void stopAnimation()
    {
        log.Info("stopAnimation()");
        try
        {
            _trayIconAnimationTimer.Change(-1, -1);
            // 505 ms is longer than one 400 ms pass of the loop, so a pass already under way ends
            // after seeing the cleared flag before the normal icon is set.
            Thread.Sleep(505);
            // Restores the standard icon and tooltip and makes the icon visible, replacing the
            // last refresh frame and the "Synchronisation" text.
            showSystrayIcon();
        }
        catch (Exception ex)
        {
            log.Error(ex.Message);
        }

        log.Info("stoptAnimation() --> Return");
    }
}
