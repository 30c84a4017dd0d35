/*
 * A window that holds one IWindowContent. It has a title, select and close calls, a TitleChanged
 * event, a cancelable WindowClosing event and a WindowClosed event.
 */
using System;
using System.ComponentModel;

namespace ZalmeDor.GUI
{
    public interface IWorkspaceWindow : IDisposable
    {
        string Title
        {
            get;
            set;
        }

        IWindowContent WindowContent
        {
            get;
            set;
        }

        bool CloseWindow();

        void SelectWindow();

        event EventHandler TitleChanged;
        event CancelEventHandler WindowClosing;
        event EventHandler WindowClosed;
    }
}
