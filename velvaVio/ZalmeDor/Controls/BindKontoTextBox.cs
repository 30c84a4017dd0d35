/*
 * Wraps the account text box as a read-only, data-bound control. The constructor creates a
 * CBindingControl tied to the Text property. The Escape key cancels any edit in progress through
 * the binding's EditNavigate. The text box owns the binding control and releases it in Dispose.
 */
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    public class BindKontoTextBox : oXKontoTextBox, ISupportBinding
    {

        #region Hidden Fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in the constructor and bound to this control's Text property; the
        /// iBindingControl setter can replace it.
        /// </summary>
        private CBindingControl m_iBindingControl = null;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The binding control is released only when disposing. The field is cleared,
            // so a second Dispose call skips this block.
            if (disposing && m_iBindingControl != null)
            {
                m_iBindingControl.Dispose();
                m_iBindingControl = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public BindKontoTextBox()
        {
            InitializeComponent();
            // Set before the binding is created, so the box starts out read-only.
            this.ReadOnly = true;
            m_iBindingControl = new CBindingControl(this, "Text");
        }

        #region ISupportBinding Members

        /// <summary>
        /// Shown in the property grid but hidden from designer serialization, so generated designer
        /// code does not overwrite the binding that the constructor creates.
        /// </summary>
        [System.ComponentModel.Browsable(true),
        System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden),
        ]
        public CBindingControl iBindingControl
        {
            get
            {
                return m_iBindingControl;
            }
            set
            {
                m_iBindingControl = value;
            }
        }

        #endregion

        protected override void OnEscapeKey()
        {
            base.OnEscapeKey();
            // The base handling runs first. The cancel is skipped when no binding or no navigator
            // is attached.
            if (m_iBindingControl != null && m_iBindingControl.EditNavigate != null)
            {
                m_iBindingControl.EditNavigate.CancelEdit();
            }
        }

    }
}
