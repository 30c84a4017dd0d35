using System;
using System.Windows.Forms;

namespace ZalmeDor.PropertyGrid
{
    /// <summary>
    /// This class implements a custom DataGridView editing control that only accepts
    /// 'numeric' data values. If other data types are required then additional constants
    /// can be set up to accommodate these.
    /// </summary>
    public class DataGridViewTextBoxNumericEditingControl : DataGridViewTextBoxEditingControl
    {
        /// <summary>
        /// Numeric datacheck constants
        /// </summary>
        const string _NUMERIC_DATA_CHECKSTRING = "1234567890.,";

        /// <summary>
        /// Constructor
        /// </summary>
        public DataGridViewTextBoxNumericEditingControl()
        {
            // The selection stays visible while focus is elsewhere.
            this.HideSelection = false;
        }

        /// <summary>
        /// On got focus
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            // Selecting all on focus means typing replaces the old cell value.
            base.SelectionStart = 0;
            base.SelectionLength = this.Text.Length;    // highlights the whole text in the editing cell

            base.OnGotFocus(e);
        }

        /// <summary>
        /// Event handler to control the type of characters that can be entered by the user
        /// interactively when editing the DataGridViewCell
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string numericChkString = _NUMERIC_DATA_CHECKSTRING;

            // Dot and Backspace are let through to the text box before the filter, without running
            // base.OnKeyPress.
            if (e.KeyChar == '.' || e.KeyChar == (char)8) // BACK
                return;

            // Do not accept the key if it is not one of the allowed numeric characters   
            if (numericChkString.IndexOf(e.KeyChar) < 0)
            {
                // characters we do not want to allow
                e.Handled = true;
                // Every other key, including control keys such as Ctrl+C, is dropped.
                return;
            }

            // Digits and comma pass through the normal key press handling.
            base.OnKeyPress(e);
        }
    }
}
