/*
 * Menu registry keyed by path strings. Commands are added singly, by type and index, from an
 * oXMenuItemAttribute, or from a whole assembly. Main menus and context menus are then built for a
 * path, context menus for an owner object, and they can be shown on a control, optionally at a
 * point. The IMenuFactory turns commands into menu items.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalmeDor.Commands;
using System.Reflection;

namespace ZalmeDor.Services
{
    public interface IMenuService
    {
        void AddMenuCommand(string path, IMenuCommand iMenuCommand);
        void AddMenuCommand(string path, Type type, int index);
        void AddMenuCommand(oXMenuItemAttribute menuAttribute, Type type);
        MenuStrip BuildMainMenu(string path);
        ContextMenuStrip BuildContexMenu(string path, object owner);
        IMenuCommand FindMenuCommandByPath(string path);
        void AddMenuCommand(Assembly asm);
        void ShowContextMenu(string path, object owner, Control parentControl);
        void ShowContextMenu(string path, object owner, Control parentControl, Point point);

        IMenuFactory MenuFactory
        {
            get;
            set;
        }
    }
}
