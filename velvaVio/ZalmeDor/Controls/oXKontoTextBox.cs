using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Edit Numeric TextBox
    /// </summary>
    [DefaultProperty("NumericValue")]
    [DefaultEvent("NumericValueChanged")]
    [ToolboxBitmap(typeof(TextBox))]
    public class oXKontoTextBox : oXTextBox
    {
        /// <summary>
        /// Is valid if number string length is equals to maximum length
        /// </summary>
        private bool m_AllNumbersFromMaxLength;

        /// <summary>
        /// Edit box construct
        /// </summary>
        public oXKontoTextBox()
        {
            InitializeComponent();
            // Enter moves focus to the next control instead of being typed.
            TrapEnterKey = true;     // Traps the enter key.  Used to pass to next control.
            ChangeInputLanguage = true;  // changes the input language to (us) or what is active before the tab

            // Text is right-aligned like other numbers.
            TextAlign = HorizontalAlignment.Right;

            this.KeyDown += new KeyEventHandler(oXKontoTextBox_KeyDown);
            this.KeyPress += new KeyPressEventHandler(oXKontoTextBox_KeyPress);
            this.Validating += new CancelEventHandler(oXKontoTextBox_Validating);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // oXTextBox
            // 
            this.ResumeLayout(false);
        }

        [Category("Numeric settings")]
        public bool AllNumbersFromMaxLength
        {
            get { return m_AllNumbersFromMaxLength; }
            set
            {
                m_AllNumbersFromMaxLength = value;
            }
        }

        /// <summary>
        /// Key down
        /// </summary>
        void oXKontoTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.DesignMode)
                return;
           
            Keys k = e.KeyCode;
            switch (k)
            {
                case Keys.Delete:
                    // Delete with the whole text selected empties the box. Partial deletes go
                    // through normal handling.
                    if (!this.ReadOnly && this.SelectionLength == this.Text.Length)
                    {
                        this.Text = "";
                        this.SelectionStart = 1;
                        e.Handled = true;
                    }
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Form key press
        /// </summary>
        void oXKontoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.DesignMode)
                return;
            // Backspace is always allowed when editable. With everything selected it clears the
            // whole text in one step.
            if (e.KeyChar == (char)Keys.Back && !this.ReadOnly)
            {
                if (this.SelectionLength == this.Text.Length)
                {
                    this.Text = "";
                    this.SelectionStart = 1;
                    e.Handled = true;
                }
                if (e.KeyChar.Equals(null))
                    e.Handled = true;
                return;
            }
            // Only the digits 0 to 9 are accepted, with no sign, separator or other control key.
            string numericChkString = "1234567890";
            // Do not accept the key if it is not one of the allowed non numeric characters   
            if (numericChkString.IndexOf(e.KeyChar) < 0)
            {
                // characters we do not want to allow
                e.Handled = true;
                return;
            }

        }

        /// <summary>
        /// Validating
        /// </summary>
        private void oXKontoTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (this.DesignMode)
                return;
            // The length check applies only when AllNumbersFromMaxLength is on.
            if (AllNumbersFromMaxLength)
                if (!ProveriDaliSiteCifri())
                    e.Cancel = true;
        }
        /// <summary>
        /// Checks that the text is not empty and its length equals the maximum length
        /// </summary>
        private bool ProveriDaliSiteCifri()
        {
            // Valid only when the text is non-empty and exactly MaxLength long. With MaxLength 10,
            // "123" fails and "1234567890" passes.
            bool aDa = true;
            if (this.Text != "")
            {
                if (this.Text.Length != this.MaxLength)
                    aDa = false;
            }
            else
                aDa = false;
            return aDa;
        }
    }
}
