using System;
using System.Windows.Forms;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// Document content hosted in a workspace window.
    /// </summary>
    public interface IWindowContent : IDisposable
    {
        Control Control
        {
            get;
        }

        IWorkspaceWindow WorkspaceWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Raises DirtyChanged so that the host can prompt or mark the title.
        /// </summary>
        bool IsDirty
        {
            get;
            set;
        }

        bool IsReadOnly
        {
            get;
            set;
        }

        bool IsViewOnly
        {
            get;
            set;
        }

        event EventHandler DirtyChanged;
        
        /// <summary>
        /// Save content
        /// </summary>
        /// <returns></returns>
        bool SaveContent();

        /// <summary>
        /// This resets the content for a new document.
        /// </summary>
        void NewContent();

        /// <summary>
        /// At event close
        /// </summary>
        /// <returns>False if cancel request close</returns>
        bool CloseContent();

        /// <summary>
        /// True, Show tabpages in seaparate Window
        /// </summary>
        bool ShowInNewWindow { get; }
    }
}
