/*
 * Base UserControl implementing IConfigPad. Each public interface method forwards to a protected
 * virtual hook, so subclasses override OnInitialize, OnApplay, OnSave, OnCancel, OnClose and
 * OnRedrawContent rather than the interface members. By default the hooks only record
 * initialization and report success from Applay and Save. Subclasses report unsaved changes
 * through OnDirtyChanged, which updates isDirty and raises DirtyChanged.
 */
using System;
using System.Windows.Forms;

namespace ZalmeDor.GUI
{
    public class CBaseConfigPad: UserControl, IConfigPad
    {

        #region Hidden Fields

        /// <summary>
        /// Title and Index come from the constructor. Description and Icon stay empty or null
        /// unless a subclass sets these protected fields.
        /// </summary>
        protected string m_Title = "";
        protected string m_Description = "";
        protected int m_Index = 0;
        protected System.Drawing.Bitmap m_Icon = null;
        protected bool m_IsDirty = false;
        protected bool m_IsInitialize = false;

        private System.ComponentModel.IContainer components;
        
        #endregion

        #region Public Events

        public event EventHandler DirtyChanged;

        #endregion

        #region Constructor

        public CBaseConfigPad(string title, int index)
        {
            InitializeComponent();
            m_Title = title;
            m_Index = index;
            this.BackColor = System.Drawing.Color.FromArgb(-1 * (int)DateTime.Now.Ticks);
            // Fills its parent container.
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region IConfigPad Members

        public string Title
        {
            get
            {
                return m_Title;
            }
        }

        public System.Drawing.Bitmap Icon
        {
            get
            {
                return m_Icon;
            }
        }

        public Control Control
        {
            get
            {
                // The pad itself is the control to host.
                return this;
            }
        }

        public void RedrawContent()
        {
            OnRedrawContent();
        }

        public void Initialize()
        {
            OnInitialize();
        }

        public void Close()
        {
            OnClose();
        }

        public bool Applay()
        {
            return OnApplay();
        }

        public void Cancel()
        {
            OnCancel();
        }

        public bool Save()
        {
            return OnSave();
        }

        public bool isDirty
        {
            get
            {
                return m_IsDirty;
            }
        }

        public bool IsInitialize
        {
            get
            {
                return m_IsInitialize;
            }
        }

        #endregion

        #region Protected Methods

        protected virtual void OnRedrawContent()
        {
        }

        /// <summary>
        /// Overrides should call this base method so that IsInitialize becomes true.
        /// </summary>
        protected virtual void OnInitialize()
        {
            m_IsInitialize = true;
        }

        protected virtual void OnClose()
        {
        }

        /// <summary>
        /// Reports success by default. Overrides can return false to report failure.
        /// </summary>
        protected virtual bool OnApplay()
        {
            return true;
        }

        protected virtual void OnCancel()
        {

        }

        protected virtual bool OnSave()
        {
            return true;
        }

        #endregion

        #region IConfigPad Members

        public string Description
        {
            get
            {
                return m_Description;
            }
        }
        #endregion

        /// <summary>
        /// Sets the flag and raises DirtyChanged on every call, even when the value has not
        /// changed.
        /// </summary>
        protected virtual void OnDirtyChanged(bool dirty)
        {
            m_IsDirty = dirty;

            if (DirtyChanged != null)
            {
                DirtyChanged(this, EventArgs.Empty);
            }
        }

        public int Index
        {
            get
            {
                return m_Index;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
