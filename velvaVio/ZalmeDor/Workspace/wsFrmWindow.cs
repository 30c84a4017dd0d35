using System;
using System.ComponentModel;
using System.Windows.Forms;

using ZalmeDor.GUI;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// The window of one view; the layout hosts it in a tab page of the document area.
    /// </summary>
    public class wsFrmWindow : Form, IWorkspaceWindow
    {
        private IWindowContent m_WindowContent;

        public event EventHandler TitleChanged;
        public event CancelEventHandler WindowClosing;
        public event EventHandler WindowClosed;

        public wsFrmWindow(IWindowContent windowContent)
        {
            FormBorderStyle = FormBorderStyle.None;
            WindowContent = windowContent;
            TextChanged += delegate { if (TitleChanged != null) TitleChanged(this, EventArgs.Empty); };
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public IWindowContent WindowContent
        {
            get { return m_WindowContent; }
            set
            {
                m_WindowContent = value;
                m_WindowContent.Control.Dock = DockStyle.Fill;
                Controls.Add(m_WindowContent.Control);
                m_WindowContent.WorkspaceWindow = this;
            }
        }

        private WindowTabPage TabPage
        {
            get { return Parent as WindowTabPage; }
        }

        public void SelectWindow()
        {
            TabControl tabs = TabPage == null ? null : TabPage.Parent as TabControl;
            if (tabs != null)
                tabs.SelectedTab = TabPage;
        }

        public bool CloseWindow()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (WindowClosing != null)
                WindowClosing(this, e);
            if (e.Cancel || !m_WindowContent.CloseContent())
                return false;

            WindowTabPage page = TabPage;
            if (page != null && page.Parent != null)
            {
                // The focus leaves the page first: Mono's TabControl throws when the page it
                // removes holds the focus, and the window would then be left undisposed.
                TabControl tabs = (TabControl)page.Parent;
                tabs.Focus();
                // A neighbour is selected first: Mono's TabControl, removing the selected page, leaves
                // the page that then takes its index selected but hidden.
                if (tabs.SelectedTab == page && tabs.TabCount > 1)
                    tabs.SelectedIndex += tabs.SelectedIndex + 1 < tabs.TabCount ? 1 : -1;
                tabs.Controls.Remove(page);
            }
            calreNiaSingleton.WorkSpace.CloseView(m_WindowContent);
            if (WindowClosed != null)
                WindowClosed(this, EventArgs.Empty);
            if (page != null)
                page.Dispose();
            Dispose();
            return true;
        }
    }
}
