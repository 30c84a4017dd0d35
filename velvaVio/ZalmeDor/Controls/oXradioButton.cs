using System.Windows.Forms;

using ZalmeDor;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// RadioButton with ID of multilanguage text
    /// </summary>
    public class oXradioButton : RadioButton
    {
        /// <summary>
        /// Variable for text ID
        /// </summary>
        protected string m_STR_ID = "";

        /// <summary>
        /// Set and get text ID
        /// </summary>
        public string STR_ID
        {
            get { return m_STR_ID; }
            set
            {
                m_STR_ID = value;
                OnSTR_ID_Changed();
            }
        }

        /// <summary>
        /// Get and set Text property; ignored while STR_ID is set.
        /// </summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                if (string.IsNullOrEmpty(m_STR_ID))
                    base.Text = value;
            }
        }

        /// <summary>
        /// Changed string ID
        /// </summary>
        protected virtual void OnSTR_ID_Changed()
        {
            if (!string.IsNullOrEmpty(m_STR_ID))
                base.Text = oXMultiLang.Language.GetString(m_STR_ID);
        }
    }
}
