using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;

using ZalmeDor;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Custom button with ID of multilanguage text
    /// </summary>
    public class oXMultilangButton : Button
    {
        /// <summary>
        /// Variable for text ID
        /// </summary>
        protected  string m_STR_ID = "";

        /// <summary>
        /// Control container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public oXMultilangButton()
        {
            // The translated text is applied only when STR_ID is set, not here.
            InitializeComponent();
        }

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
        /// Get and set Text property
        /// </summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                // Once STR_ID is set, assigning Text is ignored so the translated caption cannot
                // be overwritten.
                if (string.IsNullOrEmpty(m_STR_ID))
                    base.Text = value;
            }
        }

        /// <summary>
        /// Changed string ID
        /// </summary>
        protected virtual void OnSTR_ID_Changed()
        {
            // An empty id leaves the current text as it is.
            if (!string.IsNullOrEmpty(m_STR_ID))
                base.Text = oXMultiLang.Language.GetString(m_STR_ID);
        }

        /// <summary>
        /// Destroy all control in form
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
