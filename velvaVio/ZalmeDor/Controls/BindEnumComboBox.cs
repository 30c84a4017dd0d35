/*
 * An EnumComboBox whose SelectedEnumValue property is bound through a CBindingControl. A new
 * selection is written to the source right away. Escape cancels the current edit on the navigator
 * tied to the binding, if there is one.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
    public class BindEnumComboBox : EnumComboBox, ISupportBinding
    {
        private CBindingControl m_iBindingControl;

        public BindEnumComboBox()
        {
            // SelectedEnumValue is the bound property; a Format handler is attached to the binding
            // at construction.
            m_iBindingControl = new CBindingControl(this, "SelectedEnumValue");
            m_iBindingControl.Format += new ConvertEventHandler(m_iBindingControl_Format);
        }

        void m_iBindingControl_Format(object sender, ConvertEventArgs e)
        {
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
       Browsable(true)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            set { m_iBindingControl = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // The binding control is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && m_iBindingControl != null)
            {
                m_iBindingControl.Dispose();
                m_iBindingControl = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnSelectedEnumValueChanged()
        {
            if (m_iBindingControl != null)
            {
                // Writing before calling base means the source already holds the new value when
                // the base notification runs.
                m_iBindingControl.WriteValue();
            }
            base.OnSelectedEnumValueChanged();
        }

        protected override void OnEscapeKey()
        {
            base.OnEscapeKey();
            // EditNavigate is null when no navigator is attached; Escape then does only the base
            // behavior.
            if (m_iBindingControl != null && m_iBindingControl.EditNavigate != null)
            {
                m_iBindingControl.EditNavigate.CancelEdit();
            }

        }


    }
}
