/*
 * A date picker bound through a CBindingControl to its Text property, which shows dates in the
 * dd.MM.yyyy pattern and turns Enter into Tab so that focus moves on.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
    public class BindDateTimePicker : System.Windows.Forms.DateTimePicker
    {
        /// <summary>
        /// Control charging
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
        /// Variables for controls
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Binding control
        /// </summary>
        private CBindingControl m_iBindingControl;

        /// <summary>
        /// Required method for designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public BindDateTimePicker()
        {
            InitializeComponent();
            m_iBindingControl = new CBindingControl(this, "Text");
            // The binding's NullValue and FormatString are set before the picker's own format, and
            // FormatString uses the same dd.MM.yyyy pattern as CustomFormat.
            iBindingControl.NullValue = DateTime.Now;
            iBindingControl.FormatString = "dd.MM.yyyy";

            // The Custom format is needed for CustomFormat to be displayed instead of the system
            // short or long date.
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "dd.MM.yyyy";

            // The Format handler is attached but leaves the converted value unchanged.
            iBindingControl.Format += new ConvertEventHandler(m_iBindingControl_Format);

            this.KeyPress += new KeyPressEventHandler(BindDateTimePicker_KeyPress);
        }

        /// <summary>
        /// Replace Enter key with Tab key
        /// </summary>
        void BindDateTimePicker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Sending Tab moves focus to the next control, and marking the key handled keeps
                // the picker from also processing Enter.
                SendKeys.Send("\t");
                e.Handled = true;
            }
        }
        

        /// <summary>
        /// Data Binding event
        /// </summary>
        void m_iBindingControl_Format(object sender, ConvertEventArgs e)
        {
        }

        /// <summary>
        /// Binding control identity
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            // The setter replaces the binding object, while the Format handler stays on the one
            // created in the constructor.
            set { m_iBindingControl = value; }
        }
    }
}
