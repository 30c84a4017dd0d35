using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// ComboBox listing the names of an enumeration; SelectedEnumValue is the selected member.
    /// </summary>
    public class EnumComboBox : ComboBox
    {
        protected Type m_EnummerationType;

        public event EventHandler SelectedEnumValueChanged;

        /// <summary>
        /// The enumeration whose names fill the list; null empties it.
        /// </summary>
        [Browsable(true)]
        public Type EnummerationType
        {
            get { return m_EnummerationType; }
            set
            {
                m_EnummerationType = value;
                Items.Clear();
                if (m_EnummerationType != null)
                {
                    foreach (string name in Enum.GetNames(m_EnummerationType))
                        Items.Add(name);
                }
            }
        }

        /// <summary>
        /// The selected member of EnummerationType, or null when nothing is selected.
        /// </summary>
        [Browsable(true)]
        public object SelectedEnumValue
        {
            get
            {
                if (m_EnummerationType == null || SelectedIndex < 0)
                    return null;
                return Enum.Parse(m_EnummerationType, (string)SelectedItem);
            }
            set
            {
                if (value == null || m_EnummerationType == null || value == DBNull.Value)
                {
                    SelectedIndex = -1;
                    return;
                }
                object member = value is string ? Enum.Parse(m_EnummerationType, (string)value) : Enum.ToObject(m_EnummerationType, value);
                SelectedIndex = Items.IndexOf(Enum.GetName(m_EnummerationType, member));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnSelectedEnumValueChanged();
        }

        protected virtual void OnSelectedEnumValueChanged()
        {
            if (SelectedEnumValueChanged != null)
                SelectedEnumValueChanged(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                OnEscapeKey();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Called when Escape is pressed in the list.
        /// </summary>
        protected virtual void OnEscapeKey()
        {
        }
    }
}
