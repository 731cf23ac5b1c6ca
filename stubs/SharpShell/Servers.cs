// Stand-in for the SharpShell library (not served): the two server kinds the project derives from.
// Each implements Explorer's interface by calling the protected members, as SharpShell does.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SharpShell.Interop;

namespace SharpShell.SharpIconOverlayHandler
{
    public abstract class SharpIconOverlayHandler : SharpShellServer, IShellIconOverlayIdentifier
    {
        public override ServerType ServerType { get { return ServerType.ShellIconOverlayHandler; } }

        protected abstract bool CanShowOverlay(string path, FILE_ATTRIBUTE attributes);
        protected abstract Icon GetOverlayIcon();
        protected abstract int GetPriority();

        int IShellIconOverlayIdentifier.IsMemberOf(string path, FILE_ATTRIBUTE attributes)
        {
            return CanShowOverlay(path, attributes) ? 0 : 1;
        }

        int IShellIconOverlayIdentifier.GetOverlayInfo(out Icon icon)
        {
            icon = GetOverlayIcon();
            return 0;
        }

        int IShellIconOverlayIdentifier.GetPriority(out int priority)
        {
            priority = GetPriority();
            return 0;
        }
    }
}

namespace SharpShell.SharpContextMenu
{
    public abstract class SharpContextMenu : SharpShellServer, IShellExtInit, IContextMenu
    {
        private readonly List<ToolStripItem> items = new List<ToolStripItem>();

        public override ServerType ServerType { get { return ServerType.ShellContextMenu; } }

        protected IEnumerable<string> SelectedItemPaths { get; private set; } = new string[0];

        protected abstract bool CanShowMenu();
        protected abstract ContextMenuStrip CreateMenu();
        protected virtual void OnInitialiseMenu(int parentItemIndex) { }

        int IShellExtInit.Initialize(IEnumerable<string> selectedItemPaths)
        {
            SelectedItemPaths = selectedItemPaths.ToArray();
            return 0;
        }

        /// <summary>Adds the menu's items (sub-items indented) and returns how many were added; an
        /// item's command id is its position in the list.</summary>
        int IContextMenu.QueryContextMenu(IList<string> menu, uint indexMenu)
        {
            items.Clear();
            if (!CanShowMenu())
                return 0;
            OnInitialiseMenu((int)indexMenu);
            add(CreateMenu().Items, menu, 0);
            return items.Count;
        }

        int IContextMenu.InvokeCommand(uint idCmd)
        {
            if (idCmd >= items.Count)
                return 1;
            items[(int)idCmd].PerformClick();
            return 0;
        }

        private void add(ToolStripItemCollection collection, IList<string> menu, int level)
        {
            foreach (ToolStripItem item in collection)
            {
                items.Add(item);
                menu.Add(new string(' ', level * 2) + item.Text);
                var menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                    add(menuItem.DropDownItems, menu, level + 1);
            }
        }
    }
}
