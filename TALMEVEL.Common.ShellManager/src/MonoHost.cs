// Host adaptation (Unix, Mono): Mono has no fusion.dll and doesn't implement System.EnterpriseServices'
// Publish (GacInstall, GacRemove) nor RegistrationServices' COM registration. On a Unix host 037
// ShellManager and 021 GUI.ShellIconOverlay do that work through here: the GAC through Mono's gacutil,
// the extensions' registration through SharpShell's own (as 037's SharpShellServerAPI does).
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using SharpShell;
using SharpShell.ServerRegistration;

namespace TALMEVEL.Common.ShellManager
{
    public static class MonoHost
    {
        public static bool IsUnix { get { return Environment.OSVersion.Platform == PlatformID.Unix; } }

        /// <summary>
        /// gacutil with one command (-i file, -u name, -us file, -l name); returns what it prints. With
        /// MONO_GAC_PREFIX set it works in the GAC under that folder (where Mono looks too), else in the machine's.
        /// </summary>
        public static string Gacutil(string command, string argument)
        {
            string prefix = Environment.GetEnvironmentVariable("MONO_GAC_PREFIX");
            string root = String.IsNullOrEmpty(prefix) ? "" : " -root \"" + Path.Combine(prefix, "lib") + "\"";
            var start = new ProcessStartInfo("gacutil", command + " \"" + argument + "\"" + root) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process gacutil = Process.Start(start))
            {
                string output = gacutil.StandardOutput.ReadToEnd();
                gacutil.WaitForExit();
                return output;
            }
        }

        /// <summary>The assembly's full name as the GAC lists it (where fusion gives its path); "" when it isn't there.</summary>
        public static string GacQuery(string assemblyName)
        {
            return Gacutil("-l", assemblyName).Split('\n').FirstOrDefault(line => line.StartsWith(assemblyName + ",")) ?? "";
        }

        /// <summary>
        /// RegistrationServices.RegisterAssembly (SetCodeBase) / UnregisterAssembly with SharpShell's register
        /// functions: every SharpShell server in the assembly; false when it holds none.
        /// </summary>
        public static bool RegisterAssembly(Assembly assembly, bool register)
        {
            var type = Environment.Is64BitOperatingSystem & Environment.Is64BitProcess ? RegistrationType.OS64Bit : RegistrationType.OS32Bit;
            var servers = assembly.GetTypes().Where(t => !t.IsAbstract && typeof(ISharpShellServer).IsAssignableFrom(t)).ToList();
            foreach (Type serverType in servers)
            {
                var server = (ISharpShellServer)Activator.CreateInstance(serverType);
                if (register)
                {
                    ServerRegistrationManager.InstallServer(server, type, true);
                    ServerRegistrationManager.RegisterServer(server, type);
                }
                else
                {
                    ServerRegistrationManager.UnregisterServer(server, type);
                    ServerRegistrationManager.UninstallServer(server, type);
                }
            }
            return servers.Count > 0;
        }
    }
}
