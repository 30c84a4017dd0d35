using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Text box for numbers: only digits and the decimal separators are typed, the value is read
    /// and set through NumericValue.
    /// </summary>
    [DefaultProperty("NumericValue")]
    [DefaultEvent("NumericValueChanged")]
    [ToolboxBitmap(typeof(TextBox))]
    public class oXNumericTextBox : oXTextBox
    {
        public event EventHandler NumericValueChanged;

        public oXNumericTextBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// The text as a number; 0 when it is empty or not a number.
        /// </summary>
        [Category("Numeric settings")]
        public decimal NumericValue
        {
            get
            {
                decimal value;
                string text = this.Text.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                                       .Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                    return value;
                return 0;
            }
            set
            {
                this.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (NumericValueChanged != null)
                NumericValueChanged(this, EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || this.DesignMode || char.IsControl(e.KeyChar))
                return;
            if ("1234567890.,-".IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }
    }
}
