/*
 * Builds the main window's layout on a workspace: an add-in tool strip on top, a resizable pad
 * column on the left and a tab control filling the rest, with each view's window in its own tab
 * page. Attach must run first, since the other members use the workspace and controls it stores.
 * Tab selection changes raise ActivWindowChanged, and the tab's close command closes the selected
 * window.
 */
using System;
using System.Windows.Forms;

using ZalmeDor.GUI;
using ZalmeDor.Workspace.Pad;

namespace ZalmeDor.Workspace
{
    /// <summary>
    /// Lays out the main window: the pads on the left, the add-in tool strip on top and the views in tabs.
    /// </summary>
    public class calreNiaLayout : IWorkspaceLayout
    {
        private IWorkspace m_Workspace;
        private PadHost m_PadHost;
        private Splitter m_Splitter;
        private global::calreNia.TabControl.oXTabControl m_Tabs;
        private wsAddinToolStrip m_ToolStrip;

        public event EventHandler ActivWindowChanged;

        public void Attach(IWorkspace workspace)
        {
            m_Workspace = workspace;
            Form form = workspace.MainForm;

            m_Tabs = new global::calreNia.TabControl.oXTabControl();
            m_Tabs.Dock = DockStyle.Fill;
            m_Tabs.SelectedIndexChanged += delegate { if (ActivWindowChanged != null) ActivWindowChanged(this, EventArgs.Empty); };
            // The window's closing handlers or its content can still refuse the close.
            m_Tabs.CloseSelectedTab += delegate { if (ActivWindow != null) ActivWindow.CloseWindow(); };
            m_Splitter = new Splitter();
            m_Splitter.Dock = DockStyle.Left;
            m_PadHost = new PadHost();
            m_PadHost.Dock = DockStyle.Left;
            m_PadHost.Width = 220;
            m_ToolStrip = new wsAddinToolStrip();
            m_ToolStrip.Dock = DockStyle.Top;

            form.Controls.Add(m_Tabs);
            form.Controls.Add(m_Splitter);
            form.Controls.Add(m_PadHost);
            form.Controls.Add(m_ToolStrip);
            // In front of the form's other controls, the tabs dock last and fill what the tool
            // strip, pads and splitter leave.
            m_Tabs.BringToFront();

            // Pads the workspace already holds are shown at once.
            foreach (IPadContent pad in workspace.Pads)
                ShowPad(pad);
        }

        public void Detach()
        {
            // The four controls are removed from the form but not disposed.
            Form form = m_Workspace.MainForm;
            form.Controls.Remove(m_Tabs);
            form.Controls.Remove(m_Splitter);
            form.Controls.Remove(m_PadHost);
            form.Controls.Remove(m_ToolStrip);
        }

        public IWorkspaceWindow ActivWindow
        {
            get
            {
                // Null when nothing is selected or the page is not a view's page.
                WindowTabPage page = m_Tabs.SelectedTab as WindowTabPage;
                return page == null ? null : page.FrmWindow;
            }
            set { value.SelectWindow(); }
        }

        public void ShowPad(IPadContent padContent)
        {
            // A pad that is already initialized is not initialized again when it is shown anew.
            if (!padContent.IsInitialize)
                padContent.Initialize();
            m_PadHost.AddPadControl(new PadControl(padContent));
        }

        public void HidePad(IPadContent padContent)
        {
            // Finds the entry holding the pad's control, removes it from the host's collapsing
            // list and panel, and stops; a pad that isn't shown changes nothing.
            foreach (PadControl pad in m_PadHost.newPanel.Controls)
                if (pad.Controls.Contains(padContent.Control))
                {
                    m_PadHost.RemoveCollapsingControl(pad);
                    m_PadHost.newPanel.Controls.Remove(pad);
                    return;
                }
        }

        public bool IsPadVisible(IPadContent padContent)
        {
            return padContent.Control.Visible;
        }

        public void RedrawAllComponents()
        {
            m_Workspace.MainForm.Refresh();
        }

        public IWorkspaceWindow ShowView(IWindowContent windowContent)
        {
            // The content is laid out once its tab page has its place: squeezed into the new window and
            // page first, its anchored controls lost size under Mono that they never got back.
            windowContent.Control.SuspendLayout();
            // The window docks the content to fill it and registers itself as the content's
            // window.
            wsFrmWindow window = new wsFrmWindow(windowContent);
            m_Tabs.TabPages.Add(new WindowTabPage(window));
            windowContent.Control.ResumeLayout();
            return window;
        }

        public IWorkspaceDialog CreateDialog(IDialogContent dialogContent)
        {
            // Each call creates a new dialog, and the caller shows it.
            return new WorkspaceDialog(dialogContent);
        }
    }
}
