/*
 * A CheckBox whose Checked value is tied to a data source through a CBindingControl, pushing each
 * change to the source as soon as the check state flips. The binding control is created in the
 * constructor and released in Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public class BindCheckBox : CheckBox, ISupportBinding
    {

        private CBindingControl m_iBindingControl;
        public BindCheckBox()
        {
            // Binds the Checked property; the binding control can be replaced or cleared through
            // iBindingControl.
            m_iBindingControl = new CBindingControl(this, "Checked");
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
       Browsable(true)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            set { m_iBindingControl = value; }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Guards against a binding control that was cleared through the property or already
            // disposed.
            if (m_iBindingControl != null)
            {
                // Runs after base, so CheckedChanged subscribers run before the value is written
                // back.
                m_iBindingControl.WriteValue();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The binding control is disposed whenever Dispose runs, whether or not disposing is
            // true.
            if (m_iBindingControl != null)
            {
                m_iBindingControl.Dispose();
                m_iBindingControl = null;
            }

            base.Dispose(disposing);
        }

    }
}
