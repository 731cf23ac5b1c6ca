// Stand-in for the SharpShell library (not served): the server base, its attributes and the
// interop shapes. Explorer's COM calls appear as the managed interfaces in SharpShell.Interop, which
// the Explorer stand-in (stubs/ExplorerHost) calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using SharpShell.Attributes;

namespace SharpShell
{
    /// <summary>Every server is found by MEF (037 LoadServers) through this inherited export.</summary>
    [InheritedExport(typeof(ISharpShellServer))]
    public interface ISharpShellServer
    {
        string DisplayName { get; }
        ServerType ServerType { get; }
        Guid ServerClsid { get; }
    }

    public enum ServerType { None, ShellContextMenu, ShellIconOverlayHandler }

    public abstract class SharpShellServer : ISharpShellServer
    {
        public string DisplayName
        {
            get
            {
                var attribute = (DisplayNameAttribute)Attribute.GetCustomAttribute(GetType(), typeof(DisplayNameAttribute));
                return attribute != null ? attribute.DisplayName : GetType().Name;
            }
        }

        public abstract ServerType ServerType { get; }

        /// <summary>The class's [Guid]; without one (Mono gives Guid.Empty), a GUID from the class name.</summary>
        public Guid ServerClsid
        {
            get
            {
                if (GetType().GUID != Guid.Empty)
                    return GetType().GUID;
                using (var md5 = MD5.Create())
                    return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(GetType().FullName)));
            }
        }
    }
}

namespace SharpShell.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DisplayNameAttribute : Attribute
    {
        public DisplayNameAttribute(string displayName) { DisplayName = displayName; }
        public string DisplayName { get; private set; }
    }

    public enum AssociationType { AllFiles, Directory }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType) { AssociationType = associationType; }
        public AssociationType AssociationType { get; private set; }
    }
}

namespace SharpShell.Diagnostics
{
    public static class Logging
    {
        public static void Log(string message) { System.Diagnostics.Trace.WriteLine(message); }
    }
}

namespace SharpShell.Interop
{
    [Flags]
    public enum FILE_ATTRIBUTE : uint { FILE_ATTRIBUTE_DIRECTORY = 0x10, FILE_ATTRIBUTE_NORMAL = 0x80 }

    // Explorer's shell interfaces in managed form: HRESULTs as int (S_OK = 0, S_FALSE = 1), the
    // native menu as a list of item texts, the overlay icon as an Icon instead of a file name.
    public interface IShellIconOverlayIdentifier
    {
        int IsMemberOf(string path, FILE_ATTRIBUTE attributes);
        int GetOverlayInfo(out Icon icon);
        int GetPriority(out int priority);
    }

    public interface IShellExtInit
    {
        int Initialize(IEnumerable<string> selectedItemPaths);
    }

    public interface IContextMenu
    {
        int QueryContextMenu(IList<string> menu, uint indexMenu);
        int InvokeCommand(uint idCmd);
    }
}
