/*
 * An oXTextBox whose Text is bound to a data source through a CBindingControl and which starts out
 * read-only. Escape cancels the edit on the navigator attached to the binding. Dispose releases
 * the binding control and the components container.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public class BindTextBox : oXTextBox, ISupportBinding
    {
        private System.ComponentModel.IContainer components;
        private CBindingControl m_iBindingControl;

        protected override void Dispose(bool disposing)
        {
            // Both the binding control and the container are released only when disposing is true.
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


        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();
        }

        public BindTextBox()
            : base()
        {
            // Creates the components container before the binding is set up.
            InitializeComponent();

            m_iBindingControl = new CBindingControl(this, "Text");
            // The box starts read-only; code that lets the user type must clear ReadOnly itself.
            ReadOnly = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
       Browsable(true)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            set { m_iBindingControl = value; }
        }

        protected override void OnEscapeKey()
        {
            base.OnEscapeKey();
            // Skipped when no navigator is attached, so Escape then runs only the base handling.
            if (m_iBindingControl != null && m_iBindingControl.EditNavigate != null)
            {
                m_iBindingControl.EditNavigate.CancelEdit();
            }

        }
  }
}
