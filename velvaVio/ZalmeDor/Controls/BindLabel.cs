/*
 * A Label whose Text is filled from a data source through a CBindingControl. It also holds a
 * components container created in InitializeComponent, and disposes it together with the binding
 * control.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
    public class BindLabel : Label, ISupportBinding
    {
        private CBindingControl m_iBindingControl;
        private System.ComponentModel.IContainer components;
        public BindLabel()
        {
            InitializeComponent();
            // Binds Text; nothing in this class writes the value back, so the label only displays
            // the bound value.
            m_iBindingControl = new CBindingControl(this, "Text");
        }

        [Browsable(true),
      DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            set { m_iBindingControl = value; }
        }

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

    }
}
