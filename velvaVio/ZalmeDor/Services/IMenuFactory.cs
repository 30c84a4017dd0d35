/*
 * Turns an IMenuCommand into a ToolStripMenuItem and creates context menu strips.
 */
using System.Windows.Forms;
using ZalmeDor.Commands;

namespace ZalmeDor.Services
{
    public interface IMenuFactory
    {
         ToolStripMenuItem CreateMenuItem(IMenuCommand iMenuCommand);
         ContextMenuStrip CretateContexMenu();
    }
}
