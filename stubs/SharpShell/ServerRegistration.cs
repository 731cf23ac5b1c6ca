// Stand-in for the SharpShell library (not served): server registration as SharpShell writes it
// (class under HKCR\CLSID, the overlay identifier or the context menu handler keys, the approval),
// here into Mono's file-backed registry.
using System;
using Microsoft.Win32;
using SharpShell.Attributes;

namespace SharpShell.ServerRegistration
{
    public enum RegistrationType { OS32Bit, OS64Bit }

    public class ShellExtensionRegistrationInfo
    {
        public Guid ServerCLSID { get; set; }
        public string DisplayName { get; set; }
        public string ServerPath { get; set; }
        /// <summary>Registered: listed under the approved shell extensions.</summary>
        public bool IsApproved { get; set; }
    }

    public static class ServerRegistrationManager
    {
        private const string IconOverlays = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers\";
        private const string Approved = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved";

        private static RegistryKey root(RegistryHive hive, RegistrationType type)
        {
            return RegistryKey.OpenBaseKey(hive, type == RegistrationType.OS64Bit ? RegistryView.Registry64 : RegistryView.Registry32);
        }

        private static string clsidKey(Guid clsid) { return @"CLSID\" + clsid.ToString("B"); }

        public static void InstallServer(ISharpShellServer server, RegistrationType type, bool codeBase)
        {
            using (var key = root(RegistryHive.ClassesRoot, type).CreateSubKey(clsidKey(server.ServerClsid)))
            using (var inproc = key.CreateSubKey("InprocServer32"))
            {
                key.SetValue(null, server.DisplayName);
                inproc.SetValue(null, "mscoree.dll");
                inproc.SetValue("ThreadingModel", "Apartment");
                inproc.SetValue("Assembly", server.GetType().Assembly.FullName);
                inproc.SetValue("Class", server.GetType().FullName);
                if (codeBase)
                    inproc.SetValue("CodeBase", server.GetType().Assembly.CodeBase);
            }
        }

        public static void UninstallServer(ISharpShellServer server, RegistrationType type)
        {
            root(RegistryHive.ClassesRoot, type).DeleteSubKeyTree(clsidKey(server.ServerClsid), false);
        }

        public static void RegisterServer(ISharpShellServer server, RegistrationType type)
        {
            string clsid = server.ServerClsid.ToString("B");
            foreach (string handlerKey in handlerKeys(server))
                using (var key = root(handlerKey.StartsWith("SOFTWARE") ? RegistryHive.LocalMachine : RegistryHive.ClassesRoot, type).CreateSubKey(handlerKey))
                    key.SetValue(null, clsid);
            using (var key = root(RegistryHive.LocalMachine, type).CreateSubKey(Approved))
                key.SetValue(clsid, server.DisplayName);
        }

        public static void UnregisterServer(ISharpShellServer server, RegistrationType type)
        {
            foreach (string handlerKey in handlerKeys(server))
                root(handlerKey.StartsWith("SOFTWARE") ? RegistryHive.LocalMachine : RegistryHive.ClassesRoot, type).DeleteSubKeyTree(handlerKey, false);
            using (var key = root(RegistryHive.LocalMachine, type).CreateSubKey(Approved))
                key.DeleteValue(server.ServerClsid.ToString("B"), false);
        }

        /// <summary>Null when the class is not installed.</summary>
        public static ShellExtensionRegistrationInfo GetServerRegistrationInfo(Guid serverCLSID, RegistrationType type)
        {
            using (var key = root(RegistryHive.ClassesRoot, type).OpenSubKey(clsidKey(serverCLSID)))
            using (var approved = root(RegistryHive.LocalMachine, type).OpenSubKey(Approved))
            {
                if (key == null)
                    return null;
                using (var inproc = key.OpenSubKey("InprocServer32"))
                    return new ShellExtensionRegistrationInfo
                    {
                        ServerCLSID = serverCLSID,
                        DisplayName = key.GetValue(null) as string,
                        ServerPath = inproc?.GetValue("CodeBase") as string,
                        IsApproved = approved?.GetValue(serverCLSID.ToString("B")) != null
                    };
            }
        }

        /// <summary>Overlays: ShellIconOverlayIdentifiers\ClassName; menus: shellex\ContextMenuHandlers per association.</summary>
        private static string[] handlerKeys(ISharpShellServer server)
        {
            if (server.ServerType == ServerType.ShellIconOverlayHandler)
                return new[] { IconOverlays + server.GetType().Name };
            var associations = (COMServerAssociationAttribute[])Attribute.GetCustomAttributes(server.GetType(), typeof(COMServerAssociationAttribute));
            return Array.ConvertAll(associations, a => (a.AssociationType == AssociationType.Directory ? "Directory" : "*") + @"\shellex\ContextMenuHandlers\" + server.DisplayName);
        }
    }
}
