/*
 * Keeps a registry of menu commands, each stored as a backslash-terminated path, a command type
 * and an index, and builds menu strips and context menus from it. Commands are registered directly
 * or found by scanning an assembly for oXMenuItemAttribute. Building starts at a path. BuildMenu
 * sorts the registry by index, takes the entries below the path and, for each direct child
 * segment, creates a new command instance through Activator. It sets the instance's Path and
 * Owner, checks oXSecurity and has the menu factory make the item, then recurses into that child's
 * own entries. Commands that implement ISubmenuBuilder add generated items as well. Item creation
 * uses the factory set in InitializeService, so that must run before any menu is built.
 */
#region Using definitions
using System;
using System.Reflection;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Commands;
using ZalmeDor.Services;
#endregion

namespace ZalmeDor.Services.Menu {
    public class MenuService : AbstractService, IMenuService {
        #region constant members

        private const string MAIN_MENU = "MainMenu";
        #endregion

        #region Constructor
        public MenuService()
            : base() {
            // The registry exists from construction on, so commands can be registered before
            // InitializeService runs.
            m_MenuCommandItems = new MenuCommandCollection();
        }
        #endregion

        #region IMenuService

        public IMenuFactory MenuFactory {
            get { return m_MenuFactory; }
            set { m_MenuFactory = value; }
        }

        public override void InitializeService(ConfigCollection config) {
            // This replaces any factory assigned earlier through MenuFactory.
            m_MenuFactory = new CMenuFactory();

            base.InitializeService(config);
        }

        public void AddMenuCommand(string path, Type type, int index) {
            // Paths are stored with a trailing backslash, for example "Main\File" becomes
            // "Main\File\". Lookups compare whole strings, and prefix searches rely on this
            // ending: without it, "Main" would also match "Mainly\". Duplicate paths are kept, but
            // lookups find only the first.
            if (!path.EndsWith("\\"))
                path += "\\";

            MenuCommandItem menuItem = new MenuCommandItem(path, type, index);
            m_MenuCommandItems.Add(menuItem);
        }

        public void AddMenuCommand(string path, IMenuCommand iMenuCommand) {
            if (!path.EndsWith("\\"))
                path += "\\";
            // Only the instance's type and index are stored. A new instance is created at build
            // time, so state set on this instance is not carried over.
            MenuCommandItem menuItem = new MenuCommandItem(path, iMenuCommand.GetType(), iMenuCommand.Index);
            m_MenuCommandItems.Add(menuItem);
        }

        public void AddMenuCommand(oXMenuItemAttribute menuAttribute, Type type) {
            string path = menuAttribute.Path;
            if (!path.EndsWith("\\"))
                path += "\\";

            MenuCommandItem menuItem = new MenuCommandItem(path, type, menuAttribute.Index);
            m_MenuCommandItems.Add(menuItem);
        }

        public void AddMenuCommand(Assembly asm) {
            // Any exception from the scan, including one from GetTypes, is caught. Commands
            // registered before the failure stay registered and the rest are skipped.
            try {
                foreach (Type type in asm.GetTypes()) {
                    oXMenuItemAttribute[] attrs = (oXMenuItemAttribute[])type.GetCustomAttributes(typeof(oXMenuItemAttribute), false);
                    if (attrs != null) {
                        foreach (oXMenuItemAttribute attr in attrs)
                            AddMenuCommand(attr, type);
                    }
                }
            }
            catch { }
        }

        public MenuStrip BuildMainMenu(string path) {
            // The strip itself is created here and not by the factory, though its items still come
            // from the factory.
            MenuStrip ms = new MenuStrip();
            if (!path.EndsWith("\\"))
                path += "\\";
            BuildMenu(path, ms.Items, null);
            return ms;
        }

        public ContextMenuStrip BuildContexMenu(string path, object owner) {
            return BuildCommandContexMenu(path, owner);
        }

        private ContextMenuStrip BuildCommandContexMenu(string path, object owner) {
            ContextMenuStrip cms = m_MenuFactory.CretateContexMenu();

            if (!path.EndsWith("\\"))
                path += "\\";

            BuildMenu(path, cms.Items, owner);
            return cms;
        }

        public void ShowContextMenu(string path, object owner, Control parentControl, Point point) {
            ContextMenuStrip m_Menu = null;

            if (m_Menu != null)
                m_Menu.Dispose();

            m_Menu = null;

            try {
                // A new context menu is built on every call and shown at a point in
                // parentControl's coordinates.
                m_Menu = this.BuildContexMenu(path, owner);
                if (m_Menu != null) {
                    GC.KeepAlive(m_Menu);
                    m_Menu.Show(parentControl, point);
                }
            }
            catch (Exception ex) {
                throw ex;
            }

        }

        public void ShowContextMenu(string path, object owner, Control parentControl) {
            // The default point is the left edge at half the control's height. For a control 40
            // pixels high that is (0, 20).
            ShowContextMenu(path, owner, parentControl, new Point(0, parentControl.Height / 2));
        }

        public ZalmeDor.Commands.IMenuCommand FindMenuCommandByPath(string path) {
            IMenuCommand menuCommand = null;
            // This is an exact match with no trailing-backslash normalisation. The returned
            // instance is new, and its Path and Owner are not set.
            MenuCommandItem commandItem = this.m_MenuCommandItems.FindMenuCommandByPath(path);

            if (commandItem != null)
                menuCommand = (IMenuCommand)Activator.CreateInstance(commandItem.Type);
            return menuCommand;
        }

        private void BuildMenu(string path, ToolStripItemCollection MenuItems, object owner) {
            // The registry is re-sorted by Index on every build level.
            m_MenuCommandItems.Sort();

            // Example: with entries "Main\File\" and "Main\File\Open\", BuildMenu("Main\") takes
            // both as descendants. The only direct child segment is "File". BuildSubItems finds
            // "Main\File\", makes its item and recurses with "Main\File\", which yields "Open". A
            // child with no entry at its own exact path produces nothing, and neither do its
            // descendants.
            MenuCommandCollection commandMenuItems = m_MenuCommandItems.FindMenuCommandsByParentPath(path);

            if (commandMenuItems != null) {
                ToolStripMenuItem mi;
                foreach(string subPath in commandMenuItems.FindAllSubPaths(path)){
                    mi = BuildSubItems(path+subPath, commandMenuItems, MenuItems, owner);
                    AddMenuItem(mi, MenuItems);
                }
            }
        }

        private ToolStripMenuItem BuildSubItems(string parentPath, MenuCommandCollection commandMenuItems, ToolStripItemCollection MenuItems, object owner) {
            ToolStripMenuItem retMenuItem = null;

            if (commandMenuItems == null || commandMenuItems.Count == 0)
                return null;

            if (!parentPath.EndsWith("\\"))
                parentPath += "\\";

            // An exact entry must exist for this path. If it does not, null is returned and
            // nothing below the path is built.
            MenuCommandItem menuCommand = commandMenuItems.FindMenuCommandByPath(parentPath);

            if (menuCommand != null) {
                retMenuItem = CreateMenuItem(menuCommand, owner, parentPath);

                if (retMenuItem != null) {
                    
                    BuildMenu(parentPath, retMenuItem.DropDownItems, owner);
                }
            }

            return retMenuItem;
        }

        private ToolStripMenuItem CreateMenuItem(MenuCommandItem menuCommand, object owner, string path) {
            return CreateMenuItem(menuCommand.Type, owner, path);
        }

        private ToolStripMenuItem CreateMenuItem(Type type, object owner, string path) {
            // The command type needs a public parameterless constructor. Each build creates a new
            // instance.
            IMenuCommand menuCommand = (IMenuCommand)Activator.CreateInstance(type);
            return CreateMenuItem(menuCommand, owner, path);
        }

        private ToolStripMenuItem CreateMenuItem(IMenuCommand menuCommand, object owner, string path) {
            ToolStripMenuItem mi = null;

            //--- Set Parent and Owner windows
            menuCommand.Path = path;
            menuCommand.Owner = owner;

            // A denied command returns null. The callers then skip it, so its whole subtree is
            // left out of the menu.
            if (oXSecurity.CheckRequestPermission(menuCommand))
                mi = m_MenuFactory.CreateMenuItem(menuCommand);
            else
                return null;
            if (menuCommand is ISubmenuBuilder) {
                IMenuCommand[] submenues = (menuCommand as ISubmenuBuilder).BuildSubmenu(owner);
                if (submenues != null) {
                    foreach (IMenuCommand subMenuCommand in submenues) {
                        // Generated submenu entries get no owner and the parent's path. Each one
                        // goes through the permission check, and none of them enters the registry.
                        ToolStripMenuItem subMenuItem = CreateMenuItem(subMenuCommand, null, path);
                        if (subMenuItem != null)
                            mi.DropDownItems.Add(subMenuItem);
                    }
                }
            }

            return mi;
        }


        private void AddMenuItem(ToolStripMenuItem mi, ToolStripItemCollection menuItems){
           
            if (mi == null) return;

            IMenuCommand menuCommand=mi as IMenuCommand;

            // The lookup is for an already built item with this command's path. When one exists,
            // the new item goes into its drop-down.
            ToolStripMenuItem parent = FindCommandMenuItemByPath(menuCommand.Path, menuItems);
            if (parent != null) {
                if (parent.DropDownItems.Count <= menuCommand.Index) {
                    parent.DropDownItems.Add(mi);
                }
                else {
                    parent.DropDownItems.Add(mi);
                }
                return;
            }


            // Index is used as the insertion position when it is within range, and the item is
            // appended otherwise. For example, with 2 items, Index 1 inserts at position 1 and
            // Index 5 appends at position 2.
            if (menuItems.Count >= menuCommand.Index) {
                menuItems.Insert(menuCommand.Index, mi);
            }
            else {
                menuItems.Add(mi);
            }
        }

        private ToolStripMenuItem FindCommandMenuItemByPath(string path, ToolStripItemCollection menuItems) {
            ToolStripMenuItem ret = null;

            if (menuItems != null) {
                // Only the first item that is an IMenuCommand is examined. If its path does not
                // match, the search continues only inside that item's drop-down.
                foreach (ToolStripMenuItem mi in menuItems) {
                    if ((mi) is IMenuCommand) {
                        if (((mi) as IMenuCommand).Path == path) {
                            ret = mi;
                            break;
                        }
                        else {
                            ret = FindCommandMenuItemByPath(path, mi.DropDownItems);
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        #endregion

        #region Privated

        private MenuCommandCollection m_MenuCommandItems;
        private IMenuFactory m_MenuFactory;
        #endregion

        /// <summary>
        /// One registration. Items are ordered by Index alone, and comparison with any other type
        /// gives 0.
        /// </summary>
        internal class MenuCommandItem : IComparable {
            private string m_Path;
            private Type m_Type;
            private int m_Index;

            public MenuCommandItem(string path, Type type, int index) {
                m_Path = path;
                m_Type = type;
                m_Index = index;
            }

            public string Path {
                get { return m_Path; }
            }

            public Type Type {
                get { return m_Type; }
            }

            public int Index {
                get { return m_Index; }
            }

            #region IComparable Members

            public int CompareTo(object obj) {
                if (obj is MenuCommandItem)
                    return this.Index.CompareTo((obj as MenuCommandItem).Index);
                else
                    return 0;
            }

            #endregion
        }

        internal class MenuCommandCollection : System.Collections.ArrayList, IComparer {
            public MenuCommandCollection() { }

            public int Add(MenuCommandItem menuItem) {
                return base.Add(menuItem);
            }

            /// <summary>
            /// Returns all descendants at any depth by prefix, excluding the path itself, sorted by
            /// Index.
            /// </summary>
            public MenuCommandCollection FindMenuCommandsByParentPath(string path) {
                MenuCommandCollection tmp = new MenuCommandCollection();

                foreach (MenuCommandItem mic in this) {
                    if (mic.Path.StartsWith(path) && mic.Path != path) {
                        tmp.Add(mic);
                    }
                }

                tmp.Sort();
                return tmp;
            }

            /// <summary>
            /// The first exact match wins, so later duplicates of the same path are never returned.
            /// </summary>
            public MenuCommandItem FindMenuCommandByPath(string path) {
                foreach (MenuCommandItem mic in this) {
                    if (mic.Path == path) {
                        return mic;
                    }
                }
                return null;
            }

            public  ArrayList FindAllSubPaths(string path){
                ArrayList retPath = new ArrayList();

                if (!path.EndsWith("\\"))
                    path += "\\";

                string checkPath = string.Empty;

                // Each entry is cut after the parent path and kept only if exactly one backslash
                // remains. For example, "Main\File\" gives "File", while "Main\File\Open\" has two
                // backslashes and is skipped. The segments keep their first-seen order, which
                // follows the Index sort.
                foreach (MenuCommandItem mic in this) {
                    checkPath = mic.Path;
                    checkPath = checkPath.Substring(path.Length);
                    int firstIndex = checkPath.IndexOf("\\");
                    int lastIndex = checkPath.LastIndexOf("\\");
                    if(firstIndex==lastIndex){
                        int nextPathIndex = checkPath.IndexOf("\\");
                        if (nextPathIndex > 0) {
                            checkPath = checkPath.Substring(0, nextPathIndex);
                        }
                        else {
                            checkPath = string.Empty;
                        }

                        if (!retPath.Contains(checkPath))
                            retPath.Add(checkPath);
                    }
                }
                return retPath;
            }

            /// <summary>
            /// Hides ArrayList.Sort() so that sorting always uses this collection's Index comparer.
            /// </summary>
            public void Sort(){
                base.Sort(this);
            }

            #region IComparer Members

            public int Compare(object x, object y) {
                if (x is MenuCommandItem && y is MenuCommandItem) {
                    MenuCommandItem mciX = (x as MenuCommandItem);
                    MenuCommandItem mciY = (y as MenuCommandItem);
                    return mciX.CompareTo(mciY);
                }
                else
                    return 0;
            }
            #endregion

        }
    }
}
