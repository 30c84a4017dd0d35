using System.Windows.Forms;


using System.ComponentModel;

using ZalmeDor;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Bindable CheckBox
    /// </summary>
    public class BindCheckBox : oXCheckBox, ISupportBinding
    {
        private CBindingControl m_iBindingControl;
        private System.ComponentModel.IContainer components;

        public BindCheckBox()
        {
            InitializeComponent();
            // Binds the Checked property instead of Text.
            m_iBindingControl = new CBindingControl(this, "Checked");        
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            set { m_iBindingControl = value; }
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (m_iBindingControl != null)
            {
                m_iBindingControl.WriteValue();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The binding control is released on the dispose path only (the finalizer thread must not
            // touch the control), and set to null so a second call does nothing.
            if (disposing && m_iBindingControl != null)
            {
                m_iBindingControl.Dispose();
            }
            m_iBindingControl = null;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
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
