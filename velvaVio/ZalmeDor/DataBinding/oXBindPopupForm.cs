/*
 * A generic popup that lists the items of a BindingSource and links them to a parent control and
 * an optional second control. A key pressed in the parent opens the popup filtered by the parent's
 * text, using the ValueMember property for the accept key and DataMember for Down. Accepting an
 * item writes its ValueMember value into the parent, pushes it through the parent's binding, then
 * tabs on. Whenever the source's current item changes, DataMemberControl is refilled from that
 * item's DataMember property, unless a SetDataMemberControlText subscriber cancels.
 */
using System;
using ZalmeDor.Controls;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using System.Xml.Serialization;

using ZalmeDor;
using ZalmeDor.Controls.Popup;

namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// Class for popup edit entity with value name field
    /// </summary>
    public class oXBindPopupForm<TBind> : CPopupForm, IBindSourcePopup
    {
        /// <summary>
        /// Control container
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// DataSource
        /// </summary>
        protected BindingSource m_BindingSource;
        /// <summary>
        /// Value member
        /// </summary>
        protected string m_ValueMember = "";
        /// <summary>
        /// Data member
        /// </summary>
        protected string m_DataMember = "";
        /// <summary>
        /// Popup control
        /// </summary>
        private oXBindPopupControl m_BindPopupControl;
        /// <summary>
        /// Initialized
        /// </summary>
        protected bool m_IsInitialized;

        /// <summary>
        /// Event
        /// </summary>
        public event CancelEventHandler SetDataMemberControlText;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Standard construct
        /// </summary>
        public oXBindPopupForm()
        {
            InitializeComponent();
            // The bind popup control becomes the base class's m_PopupControl, so the base shows
            // it; a double-click and Enter in it both accept through m_PopupForm.
            m_BindPopupControl = new oXBindPopupControl();
            ((oXBindPopupControl)m_BindPopupControl).DoubleClick += new EventHandler(m_BindPopupControl_DoubleClick);
            ((oXBindPopupControl)m_BindPopupControl).KeyPress += new KeyPressEventHandler(m_BindPopupControl_KeyPress);
            m_PopupControl = m_BindPopupControl;
        }

        /// <summary>
        /// Key press
        /// </summary>
        private void m_BindPopupControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Return accepts; other keys are left to the list control.
            if (e.KeyChar == (char)Keys.Return)
                if (m_PopupForm != null)
                    m_PopupForm.OnAcceptKey();
        }

        /// <summary>
        /// Double click
        /// </summary>
        void m_BindPopupControl_DoubleClick(object sender, EventArgs e)
        {
            if (m_PopupForm != null)
                m_PopupForm.OnAcceptKey();
        }

        /// <summary>
        /// BindingSource
        /// </summary>
        public BindingSource BindingSource
        {
            get { return m_BindingSource; }
            set
            {
                if (m_BindingSource != null)
                    m_BindingSource.CurrentChanged -= new EventHandler(m_BindingSource_CurrentChanged);

                m_BindingSource = value;
                // OnBindingSourceChanged then hands the new source to the list and attaches the
                // handler again.
                OnBindingSourceChanged();
            }
        }
        /// <summary>
        /// Value Member
        /// </summary>
        public string ValueMember
        {
            get { return m_ValueMember; }
            set 
            {
                m_ValueMember = value;
            }
        }
        /// <summary>
        /// Data Member
        /// </summary>
        public string DataMember
        {
            get { return m_DataMember; }
            set 
            {
                m_DataMember = value;
            }
        }

        /// <summary>
        /// Show by ValueMember
        /// </summary>
        public void ShowByValueMember()
        {
            try
            {
                // When PrepareForm returns false, the method stops before the list is initialized
                // or shown.
                if (!PrepareForm())
                    return;
                m_PopupControl.Initialize();
                // With an empty ValueMember no filter is applied and the whole list is shown.
                if (!string.IsNullOrEmpty(m_ValueMember))
                    m_BindPopupControl.ApplyFilter(m_ValueMember, m_ParentControl.Text);
                ShowFormDialog();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Show by DataMember
        /// </summary>
        public void ShowByDataMember()
        {
            try
            {
                if (!PrepareForm())
                    return;
                m_PopupControl.Initialize();
                // Same flow as ShowByValueMember, but the parent's text filters on DataMember.
                if (!String.IsNullOrEmpty(m_DataMember))
                    m_BindPopupControl.ApplyFilter(m_DataMember, m_ParentControl.Text);
                ShowFormDialog();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fill Data - Initializr
        /// </summary>
        protected virtual void Initialize()
        {
            // FindByValueMember calls Initialize lazily, and this flag makes that happen once per
            // form.
            m_IsInitialized = true;
        }
        /// <summary>
        /// BindingSource changed
        /// </summary>
        protected virtual void OnBindingSourceChanged()
        {
            ((oXBindPopupControl)m_BindPopupControl).DataSource = this.BindingSource;
            if (m_BindingSource != null)
                m_BindingSource.CurrentChanged += new EventHandler(m_BindingSource_CurrentChanged);
        }
        /// <summary>
        /// Current changed
        /// </summary>
        private void m_BindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Each change of the source's current item refreshes DataMemberControl.
            OnSetDataMemberControlText();
        }

        /// <summary>
        /// Set value to text box
        /// </summary>
        protected void OnSetDataMemberControlText()
        {
            try
            {
                if (DataMemberControl == null)
                    return;
                // The text is cleared before the event is raised, so when a subscriber cancels,
                // the control keeps only what that subscriber wrote.
                DataMemberControl.Text = "";

                CancelEventArgs c = new CancelEventArgs();
                if(this.SetDataMemberControlText!=null)
                    this.SetDataMemberControlText(this, c);
                if (c.Cancel == true)
                    return;

                if (!String.IsNullOrEmpty(DataMember) && DataMemberControl != null)
                {
                    if (m_BindingSource.Current != null)
                    {
                        DataMemberControl.Text = "";
                        Type t = m_BindingSource.Current.GetType();
                        // The property is looked up by name on the current item's runtime type,
                        // and a missing property or a null value leaves empty text. With
                        // DataMember "Name" and a current item whose Name is "Oak", the control
                        // shows "Oak".
                        PropertyInfo p = t.GetProperty(DataMember);
                        object value = null;
                        if (p != null)
                            value = p.GetValue(m_BindingSource.Current, null);

                        DataMemberControl.Text = value != null ? value.ToString() : "";
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Key pressed in parent Control
        /// </summary>
        protected override bool OnParentKeyDown(object sender, KeyEventArgs e)
        {
            bool handled = base.OnParentKeyDown(sender, e);
            // The base class gets the key first; the popup opens only for keys it left unhandled.
            if (!handled)
            {
                try
                {
                    // The accept key filters by ValueMember and Down filters by DataMember;
                    // returning true tells the caller the key was consumed.
                    if (e.KeyData == m_AcceptKey)
                    {
                        this.ShowByValueMember();
                        handled = true;
                    }
                    else
                        if (e.KeyData == Keys.Down)
                        {
                            this.ShowByDataMember();
                            handled = true;
                        }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return handled;
        }
       

        /// <summary>
        /// Collumn attribute Type
        /// </summary>
        public Type BindCollumnAttributeType
        {
            get { return m_BindCollumnAttributeType; }
            set
            {
                m_BindCollumnAttributeType = value;
                // The type is forwarded to the list control on every assignment.
                m_BindPopupControl.BindCollumnAttributeType = m_BindCollumnAttributeType;
            }
        }
        /// <summary>
        /// DataMemberControl
        /// </summary>
        public Control DataMemberControl
        {
            get { return m_DataMemberControl; }
            // DataMemberControl may stay null; every use checks for null first.
            set { m_DataMemberControl = value; }
        }
        /// <summary>
        /// Collumn attribute Type
        /// </summary>
        private Type m_BindCollumnAttributeType;
        /// <summary>
        /// DataMemberControl
        /// </summary>
        private Control m_DataMemberControl;


        /// <summary>
        /// Current
        /// </summary>
        public TBind Current
        {
            get
            {
                // Casts the source's current item to TBind; an item of another type throws
                // InvalidCastException.
                return (TBind)m_BindingSource.Current;
            }
        }

        /// <summary>
        /// Popup form accept
        /// </summary>
        protected override void OnAccept(PopupFormEventArgs e)
        {
            // Only an accepted, non-null item with a parent control is written back; cancelled or
            // empty results fall through to the base.
            if (e.Status == PopupFormStatus.Accept && e.Object != null && ParentControl!=null)
            {
               
                if (!String.IsNullOrEmpty(ValueMember))
                {
                    PropertyInfo i = e.Object.GetType().GetProperty(ValueMember);
                    object o = null;
                    if (i != null)
                        o = i.GetValue(e.Object, null);
                    if (o != null)
                    {
                        // The parent's text is set first, and then WriteValue is called on its
                        // binding so that it runs on the new text.
                        ParentControl.Text = o.ToString();
                        if(ParentControl is ZalmeDor.Controls.ISupportBinding)
                            (ParentControl as ZalmeDor.Controls.ISupportBinding).iBindingControl.WriteValue();
                    }
                }
                // Tab is sent even when ValueMember is empty or the item lacks the property, which
                // moves focus past the parent.
                System.Windows.Forms.SendKeys.Send("\t");
            }
            base.OnAccept(e);
        }

        /// <summary>
        /// Find by Value ID
        /// </summary>
        public object FindByValueMember(object value)
        {
            object o = null;
            try
            {
                if (!m_IsInitialized)
                    this.Initialize();

                // A linear search that returns the first item whose ValueMember value equals the
                // argument, or null when none does.
                foreach (object i in m_BindingSource.List)
                {
                    // A missing ValueMember property on an item gives null, which never matches.
                    PropertyInfo p = i.GetType().GetProperty(ValueMember);
                    object valueO = null;
                    if (p != null)
                        valueO = p.GetValue(i, null);
                    // Strings on both sides are trimmed, so a list value "A12  " matches "A12".
                    // Equals also compares type, so an int 5 never matches the string "5".
                    if (valueO is string)
                        valueO = (valueO as string).Trim();
                    if (value is string)
                        value = (value as string).Trim();

                    if (valueO != null && valueO.Equals(value))
                    {
                        o = i;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return o;
        }
        /// <summary>
        /// Set Current by ValueMeber
        /// </summary>
        public void SetCurrentByValueMeber(object value)
        {
            try
            {
                // The value is looked up through FindByValueMember, which may run Initialize
                // first.
                object o = FindByValueMember(value);
                if (o != null)
                {
                    int i = m_BindingSource.Position;
                    m_BindingSource.Position = m_BindingSource.IndexOf(o);
                    // Setting Position to the index it already has raises no CurrentChanged, so in
                    // that case the text refresh is called directly.
                    if (i == m_BindingSource.Position)
                        OnSetDataMemberControlText();
                }
                else
                {
                    // When nothing matches, DataMemberControl is cleared and the current position
                    // is left as it was.
                    if (DataMemberControl != null)
                        DataMemberControl.Text = "";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Cancel action
        /// </summary>
        protected override void OnCancel(PopupFormEventArgs e)
        {
            // Cancelling clears DataMemberControl before the base handles the cancel.
            if (m_DataMemberControl != null)
                m_DataMemberControl.Text = String.Empty;
            base.OnCancel(e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
