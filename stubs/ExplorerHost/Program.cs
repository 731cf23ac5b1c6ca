// Stand-in for Windows Explorer as the host of the shell extensions. It loads an extension
// assembly, creates its server classes and calls them through the shell interfaces as Explorer
// does through COM:
//   icon overlays: GetOverlayInfo, GetPriority, then IsMemberOf for every path shown;
//   context menus (those associated with the first path's kind): Initialize with the selected
//   paths, QueryContextMenu, then InvokeCommand on the item given by --invoke <number>.
// Usage: ExplorerHost <extension.dll> [--invoke <number>] <path>...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SharpShell;
using SharpShell.Attributes;
using SharpShell.Interop;

namespace ExplorerHost
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ExplorerHost <extension.dll> [--invoke <number>] <path>...");
                return 2;
            }
            var paths = args.Skip(1).ToList();
            int invoke = -1;
            int at = paths.IndexOf("--invoke");
            if (at >= 0)
            {
                invoke = int.Parse(paths[at + 1]);
                paths.RemoveRange(at, 2);
            }
            var servers = Assembly.LoadFrom(Path.GetFullPath(args[0])).GetTypes()
                .Where(t => !t.IsAbstract && typeof(ISharpShellServer).IsAssignableFrom(t));
            foreach (Type type in servers)
            {
                if (typeof(IShellIconOverlayIdentifier).IsAssignableFrom(type))
                    Overlay((IShellIconOverlayIdentifier)Activator.CreateInstance(type), paths);
                else if (typeof(IContextMenu).IsAssignableFrom(type) && Associated(type, paths[0]))
                    Menu((ISharpShellServer)Activator.CreateInstance(type), paths, invoke);
            }
            return 0;
        }

        private static FILE_ATTRIBUTE Attributes(string path)
        {
            return Directory.Exists(path) ? FILE_ATTRIBUTE.FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE.FILE_ATTRIBUTE_NORMAL;
        }

        private static bool Associated(Type type, string path)
        {
            var wanted = Directory.Exists(path) ? AssociationType.Directory : AssociationType.AllFiles;
            return Attribute.GetCustomAttributes(type, typeof(COMServerAssociationAttribute))
                .Any(a => ((COMServerAssociationAttribute)a).AssociationType == wanted);
        }

        private static void Overlay(IShellIconOverlayIdentifier handler, List<string> paths)
        {
            System.Drawing.Icon icon;
            int priority;
            handler.GetOverlayInfo(out icon);
            handler.GetPriority(out priority);
            Console.WriteLine("overlay \"{0}\": priority {1}, icon {2}", ((ISharpShellServer)handler).DisplayName.Trim(), priority, icon == null ? "none" : icon.Width + "x" + icon.Height);
            foreach (string path in paths)
                Console.WriteLine("  {0}: {1}", path, handler.IsMemberOf(path, Attributes(path)) == 0 ? "shown" : "not shown");
        }

        private static void Menu(ISharpShellServer server, List<string> paths, int invoke)
        {
            ((IShellExtInit)server).Initialize(paths);
            var menu = new List<string>();
            int count = ((IContextMenu)server).QueryContextMenu(menu, 0);
            Console.WriteLine("menu \"{0}\": {1} items", server.DisplayName, count);
            for (int i = 0; i < menu.Count; i++)
                Console.WriteLine("  {0}: {1}", i, menu[i]);
            if (invoke >= 0)
                Console.WriteLine("invoke {0}: {1}", invoke, ((IContextMenu)server).InvokeCommand((uint)invoke) == 0 ? "done" : "no such item");
        }
    }
}
