using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SharpShell.Interop;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.ShellContextMenu;
using TALMEVEL.ShellIconOverlay.Ext01;
using TALMEVEL.ShellIconOverlay.Ext02;
using TALMEVEL.ShellIconOverlay.Ext03;
using TALMEVEL.ShellIconOverlay.Ext04;
using TALMEVEL.ShellIconOverlay.Ext05;
using TALMEVEL.ShellIconOverlay.Ext06;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.XMLConfig;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A synced folder with its database (%APPDATA% under Mono is XDG_CONFIG_HOME), a process named
/// TALMEVEL.sync (a copy of sleep; the extensions look for that name), a GAC of its own
/// (MONO_GAC_PREFIX) and the command port (a free one, in the TCPServer setting Port) answered as
/// the tray program's TCP server does.
/// </summary>
public class ShellEnvironment : IDisposable
{
    public readonly string Temp = Path.Combine(Path.GetTempPath(), "shelltests-" + Guid.NewGuid().ToString("N"));
    public string Root { get { return Path.Combine(Temp, "root"); } }
    public readonly ConcurrentQueue<string> Received = new ConcurrentQueue<string>();
    private readonly Process sync;
    private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    public string SharpShellInGac { get { return Path.Combine(Temp, "gac", "lib", "mono", "gac", "SharpShell"); } }

    public ShellEnvironment()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "cfg"));
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Temp, "reg"));
        Environment.SetEnvironmentVariable("MONO_GAC_PREFIX", Path.Combine(Temp, "gac"));
        string dbDir = Path.Combine(Temp, "cfg", "talmevel", "DB");
        Directory.CreateDirectory(dbDir);
        foreach (string dir in new[] { "synced", "shared", "blocked", "local" })
            Directory.CreateDirectory(Path.Combine(Root, dir));
        foreach (string file in new[] { "synced/ok.txt", "synced/changed.txt", "synced/new.txt", "synced/failed.txt", "blocked/file.txt" })
            File.WriteAllText(Path.Combine(Root, file), file);

        AppDomain.CurrentDomain.SetData("DataDirectory", dbDir);
        using (var uow = new UnitOfWork())
        {
            Assert.True(uow.CreateDB());
            AddFolder(uow, "", true, null).IsRoot = true;
            AddFolder(uow, "synced", true, null);
            AddFolder(uow, "shared", true, "owner@example.org");
            AddFolder(uow, "blocked", false, null);
            AddDocument(uow, "synced/ok.txt", 0, 0);
            AddDocument(uow, "synced/changed.txt", -3600, 0);
            AddDocument(uow, "synced/failed.txt", 0, 3);
            AddDocument(uow, "blocked/file.txt", 0, 0);
            uow.Commit();
        }

        string sleep = Path.Combine(Temp, "TALMEVEL.sync");
        File.Copy("/bin/sleep", sleep);
        sync = Process.Start(sleep, "600");

        listener.Start();
        TCPServer.Instance.ConfSectionDic["TCPServer"].SetSettingValue("Port", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        TCPServer.Instance.Save();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private Folder AddFolder(UnitOfWork uow, string path, bool doSync, string sharedFrom)
    {
        var folder = new Folder { Id = Guid.NewGuid(), Name = path, Path = path, FullName = Path.Combine(Root, path).TrimEnd('/'), DoSync = doSync, SharedFrom = sharedFrom, FxFolderId = Guid.NewGuid() };
        uow.Folders.Add(folder);
        return folder;
    }

    private void AddDocument(UnitOfWork uow, string path, int modifiedSecondsOff, int errorCode)
    {
        string fullName = Path.Combine(Root, path);
        uow.Documents.Add(new Document
        {
            Id = Guid.NewGuid(), Name = Path.GetFileName(path), FullName = fullName, ErrorCode = errorCode,
            FileId = new FileInfoHelper().GetFileID_KERNEL32(fullName).ToString(),
            LocalModified = File.GetLastWriteTimeUtc(fullName).AddSeconds(modifiedSecondsOff)
        });
    }

    /// <summary>One request per connection: "key@|@value", answered with a language or "ok", then "quit".</summary>
    private void Serve()
    {
        var buffer = new byte[10240];
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                string message = Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                Received.Enqueue(message);
                byte[] answer = Encoding.UTF8.GetBytes(message.StartsWith("GetLangId@|@") ? "en-US" : "ok");
                stream.Write(answer, 0, answer.Length);
                stream.Read(buffer, 0, buffer.Length);
            }
        }
    }

    public void Dispose()
    {
        listener.Stop();
        sync.Kill();
        sync.WaitForExit();
        Directory.Delete(Temp, true);
    }
}

public class ShellTests : IClassFixture<ShellEnvironment>
{
    private readonly ShellEnvironment env;

    public ShellTests(ShellEnvironment env)
    {
        this.env = env;
    }

    private bool Shown(Type handler, string path)
    {
        var overlay = (IShellIconOverlayIdentifier)Activator.CreateInstance(handler);
        return overlay.IsMemberOf(path, Directory.Exists(path) ? FILE_ATTRIBUTE.FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE.FILE_ATTRIBUTE_NORMAL) == 0;
    }

    [Theory]
    [InlineData(typeof(TALMEVELExt01), "synced/ok.txt", "synced/changed.txt")]
    [InlineData(typeof(TALMEVELExt01), "synced", "blocked")]
    [InlineData(typeof(TALMEVELExt02), "synced/changed.txt", "synced/ok.txt")]
    [InlineData(typeof(TALMEVELExt03), "synced/failed.txt", "synced/ok.txt")]
    [InlineData(typeof(TALMEVELExt04), "blocked", "synced")]
    [InlineData(typeof(TALMEVELExt04), "blocked/file.txt", "synced/ok.txt")]
    [InlineData(typeof(TALMEVELExt05), "synced/new.txt", "synced/ok.txt")]
    [InlineData(typeof(TALMEVELExt05), "local", "synced")]
    [InlineData(typeof(TALMEVELExt06), "shared", "synced")]
    public void Overlay_ShowsWhereItsRuleHolds(Type handler, string shown, string notShown)
    {
        Assert.True(Shown(handler, Path.Combine(env.Root, shown)));
        Assert.False(Shown(handler, Path.Combine(env.Root, notShown)));
    }

    [Fact]
    public void Overlay_NeverOnRootOrOutsideIt()
    {
        string outside = Path.Combine(env.Temp, "outside.txt");
        File.WriteAllText(outside, "");
        Assert.False(Shown(typeof(TALMEVELExt05), env.Root));
        Assert.False(Shown(typeof(TALMEVELExt05), outside));
        Assert.False(Shown(typeof(TALMEVELExt05), Directory.CreateDirectory(env.Root + "-old").FullName));
    }

    private List<string> Menu(object contextMenu, params string[] selected)
    {
        ((IShellExtInit)contextMenu).Initialize(selected);
        var menu = new List<string>();
        ((IContextMenu)contextMenu).QueryContextMenu(menu, 0);
        return menu;
    }

    private string Invoke(object contextMenu, uint item)
    {
        string message;
        while (env.Received.TryDequeue(out message)) { }
        Assert.Equal(0, ((IContextMenu)contextMenu).InvokeCommand(item));
        Assert.True(env.Received.TryDequeue(out message));
        return message;
    }

    [Fact]
    public void ContextMenu_FileItemsSendTheirCommand()
    {
        string file = Path.Combine(env.Root, "synced", "ok.txt");
        var contextMenu = new FOXDOXsyncCM01();
        Assert.Equal(6, Menu(contextMenu, file).Count);
        Assert.Equal("Index@|@" + file, Invoke(contextMenu, 1));
        Assert.Equal("Upload@|@" + file, Invoke(contextMenu, 5));
    }

    [Fact]
    public void ContextMenu_FolderItemSendsFolderCommand()
    {
        string folder = Path.Combine(env.Root, "synced");
        var contextMenu = new FOXDOXsyncCM02();
        Assert.Equal(3, Menu(contextMenu, folder).Count);
        Assert.Equal("folder-acl@|@" + folder, Invoke(contextMenu, 1));
    }

    /// <summary>The tray program runs but its command port is closed: no menu, and a command says so in its own text.</summary>
    [Fact]
    public void ContextMenu_CommandPortClosed_MenuHiddenAndCommandReportsThePort()
    {
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        closed.Stop();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        string open = TCPServer.Instance.ConfSectionDic["TCPServer"].GetSettingValue("Port"), shown = null;
        TCPServer.Instance.ConfSectionDic["TCPServer"].SetSettingValue("Port", port.ToString());
        TCPServer.Instance.Save();
        try { Assert.Empty(Menu(new FOXDOXsyncCM01(), Path.Combine(env.Root, "synced", "ok.txt"))); }
        finally
        {
            TCPServer.Instance.ConfSectionDic["TCPServer"].SetSettingValue("Port", open);
            TCPServer.Instance.Save();
        }

        using (new System.Threading.Timer(_ =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated).ToList())
            {
                shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.BeginInvoke((Action)box.Close);
            }
        }, null, 100, 100))
            TALMEVEL.ShellContextMenu.Util.Util.getResult("127.0.0.1", port, "Index", out bool enabled, "x");
        Assert.Equal(string.Format(DALSAVELLanguage.getString("DALSAVELShellContextMenuMainMsgDlg001"), port), shown);
    }

    [Fact]
    public void ContextMenu_HiddenForSeveralItems()
    {
        Assert.Empty(Menu(new FOXDOXsyncCM01(), Path.Combine(env.Root, "synced", "ok.txt"), Path.Combine(env.Root, "synced", "new.txt")));
    }

    private int Run(string exe, string arguments)
    {
        exe = Path.Combine(Path.GetDirectoryName(typeof(ShellTests).Assembly.Location), exe);
        using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.GetFullPath(exe) + "\" " + arguments) { UseShellExecute = false }))
        {
            if (!process.WaitForExit(120000))
                process.Kill();
            return process.ExitCode;
        }
    }

    /// <summary>Read from disk each time: Mono's registry caches opened keys, not listings.</summary>
    private static int Count(RegistryKey hive, string key, string prefix)
    {
        using (RegistryKey parent = hive.OpenSubKey(key))
            return parent.GetSubKeyNames().Count(name => name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
    }

    private const string overlays = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers";
    private const string ShellManager = @"../../../bin/TALMEVEL.ShellManager.exe";

    [Fact]
    public void ShellManager_InstallsThenUninstallsTheExtensions()
    {
        const string fileMenus = @"*\shellex\ContextMenuHandlers";
        const string ext01 = "{697E0DEF-DC7A-4DB9-9F67-52A41BB1BD6D}";

        Assert.Equal(0, Run(ShellManager, "-install -silent"));
        Assert.True(Directory.Exists(env.SharpShellInGac));
        Assert.Equal(6, Count(Registry.LocalMachine, overlays, " TALMEVELExt0"));
        Assert.Equal(1, Count(Registry.ClassesRoot, fileMenus, "TALMEVEL.sync Context Menu"));
        Assert.Equal(1, Count(Registry.ClassesRoot, "CLSID", ext01));

        Assert.Equal(0, Run(ShellManager, "-uninstall -silent"));
        Assert.False(Directory.Exists(env.SharpShellInGac));
        Assert.Equal(0, Count(Registry.LocalMachine, overlays, " TALMEVELExt0") + Count(Registry.LocalMachine, overlays, "TALMEVELExt0"));
        Assert.Equal(0, Count(Registry.ClassesRoot, fileMenus, "TALMEVEL.sync Context Menu"));
        Assert.Equal(0, Count(Registry.ClassesRoot, "CLSID", ext01));
    }

    [Fact]
    public void ShellIconOverlayForm_RegistersThenUnregistersTheOverlays()
    {
        Assert.Equal(0, Run("Shell.Tests.exe", "register"));
        Assert.True(Directory.Exists(env.SharpShellInGac));
        Assert.Equal(6, Count(Registry.LocalMachine, overlays, "TALMEVELExt0"));

        Assert.Equal(0, Run("Shell.Tests.exe", "unregister"));
        Assert.False(Directory.Exists(env.SharpShellInGac));
        Assert.Equal(0, Count(Registry.LocalMachine, overlays, "TALMEVELExt0"));
    }
}

/// <summary>Shell.Tests.exe register|unregister: 021's form actions, run as a program so they find ShellIconOverlay beside it.</summary>
public static class Program
{
    public static int Main(string[] args)
    {
        var form = new TALMEVEL.GUI.ShellIconOverlay.clsMain("");
        return (args[0] == "register" ? form.RegisterShellIconOverlays(true) : form.UnRegisterShellIconOverlays(true)) ? 0 : 1;
    }
}
