/*
 * A link label whose LinkTextTitel, the target opened when the link is clicked, is bound through a
 * CBindingControl; Dispose releases that binding and the components container.
 */
using System.Windows.Forms;

using System.ComponentModel;

using ZalmeDor;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Bindable LinkLabel
    /// </summary>
    public class BindLinkLabel : oXLinkLabel, ISupportBinding
    {
        private CBindingControl m_iBindingControl;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Binding cleanup runs on the dispose path only. Nulling the field makes a repeat
            // Dispose skip it.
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
            this.components = new System.ComponentModel.Container();
        }

        public BindLinkLabel()
        {
            InitializeComponent();
            // The binding is created after InitializeComponent and targets LinkTextTitel, whose
            // setter also refreshes the translated text when an STR_ID is set.
            m_iBindingControl = new CBindingControl(this, "LinkTextTitel");
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            // Dispose releases whichever binding is held here at that time.
            set { m_iBindingControl = value; }

        }
    }
}
