/*
 * Describes a pad shown by the workspace: a control with an editable title, icon and name. It
 * raises change events for title and icon, has a redraw call, and has an Initialize step whose
 * completion IsInitialize reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.DataBinding;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// Provides the content of all Document PadContential
    /// </summary>
    public interface IPadContent : IDisposable
    {
        string Title
        {
            get;
            set;
        }

        Bitmap Icon
        {
            get;
            set;
        }
        Control Control
        {
            get;
            set;
        }

        void RedrawContent();
        string Name
        {
            get;
            set;
        }

        event EventHandler TitleChanged;
        event EventHandler IconChanged;

        void Initialize();
        bool IsInitialize { get; }
    }
}
