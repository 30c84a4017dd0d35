/*
 * A UserControl base for document-like window content. It keeps the hosting IWorkspaceWindow and
 * the dirty, read-only and view-only flags, and it gives default SaveContent, NewContent and
 * CloseContent methods for subclasses to override. The constructor sets up double-buffered user
 * painting with a fixed grey background and 5-pixel padding. At run time OnLoad docks the control
 * to fill its parent, and Dispose releases every child control before the base disposal. IsDirty
 * raises DirtyChanged only on a real change, and the WorkspaceWindow setter shows subclasses the
 * new window before storing it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalmeDor.GUI
{
    public class BaseWindowContent : UserControl,IWindowContent
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Changed through WorkspaceWindow; while OnWorkspaceWindowChanging runs, this field still
        /// holds the previous window.
        /// </summary>
        protected IWorkspaceWindow m_WorkspaceWindow;
        protected bool m_IsDirty;
        protected bool m_IsReadOnly;
        protected bool m_IsViewOnly;

        #endregion

                #region Events

            public event EventHandler DirtyChanged;
        #endregion

        #region Protected method

        /// <summary>
        /// Called before the field is replaced, so an override can compare m_WorkspaceWindow with
        /// newWindow, which may be null.
        /// </summary>
        protected virtual void OnWorkspaceWindowChanging(IWorkspaceWindow newWindow)
        {
        }

        protected virtual void OnDirtyChanged()
        {
            if (DirtyChanged != null)
            {
                DirtyChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Constructors
        public BaseWindowContent()
        {
            InitializeComponent();
            this.Padding = new Padding(5);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // With UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer, all drawing happens
            // in WM_PAINT through an off-screen buffer; ResizeRedraw repaints the whole control on
            // each resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.FromArgb(215, 215, 215);
        }

        #endregion
        #region override method
        protected override void OnLoad(EventArgs e)
        {
            // Skipped in the designer so the control keeps its own size there instead of filling
            // the design surface.
            if (!DesignMode)
            {
                Dock = DockStyle.Fill;
            }

            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            // On the dispose path only: the finalizer thread must not touch the controls.
            if (disposing)
            {
                // The loop runs backwards because disposing a child removes it from Controls;
                // counting up would skip every other control.
                for (int i = this.Controls.Count - 1; i >= 0; i--)
                {
                    this.Controls[i].Dispose();
                }
                // Clears anything still listed, so base.Dispose finds no children.
                this.Controls.Clear();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "BaseWindowContent";
            this.Size = new System.Drawing.Size(175, 150);
            this.ResumeLayout(false);
        }
        #endregion

        #region IWindowContent Members

        public System.Windows.Forms.Control Control
        {
            get
            {
                return this;
            }
        }

        public IWorkspaceWindow WorkspaceWindow
        {
            get
            {
                return m_WorkspaceWindow;
            }
            set
            {
                OnWorkspaceWindowChanging(value);
                m_WorkspaceWindow = value;
            }
        }

        public bool IsDirty
        {
            get
            {
                return m_IsDirty;
            }
            set
            {
                // The guard stops repeated equal assignments from raising the event; setting true
                // twice raises DirtyChanged once.
                if (m_IsDirty != value)
                {
                    m_IsDirty = value;
                    OnDirtyChanged();
                }
            }
        }

        /// <summary>
        /// Stored without raising any event, and this class itself never reads IsReadOnly or
        /// IsViewOnly.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return m_IsReadOnly;
            }
            set
            {
                m_IsReadOnly = value;
            }
        }

        public bool IsViewOnly
        {
            get
            {
                return m_IsViewOnly;
            }
            set
            {
                m_IsViewOnly = value;
            }
        }

        /// <summary>
        /// The default saves nothing and reports success.
        /// </summary>
        public virtual bool SaveContent()
        {
            return true;
        }

        public virtual void NewContent()
        {
        }

        public virtual bool CloseContent()
        {
            return true;
        }
        public virtual bool ShowInNewWindow
        {
             get
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards to Component.Dispose, which calls the Dispose(bool) override above with
        /// disposing set to true.
        /// </summary>
        public virtual void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}
