using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;

using ZalmeDor;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Custom base link label class
    /// </summary>
    public class oXLinkLabel : LinkLabel
    {
        /// <summary>
        /// Control container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Variable for Validating event canceling
        /// </summary>
        protected bool m_IsValid = true;
        /// <summary>
        /// Variable for text ID
        /// </summary>
        protected string m_STR_ID = "";
        /// <summary>
        /// Variable for text ID
        /// </summary>
        protected string m_LinkTextTitle = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public oXLinkLabel()
        {
            InitializeComponent();
            // Clicking passes the LinkTextTitel value to Process.Start. Any failure there is
            // swallowed, so a bad path does nothing.
            this.LinkClicked += new LinkLabelLinkClickedEventHandler(oXLinkLabel_LinkClicked);
        }

        /// <summary>
        /// LinkClicked
        /// </summary>
        void oXLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(m_LinkTextTitle))
                {
                    System.Diagnostics.Process.Start(this.m_LinkTextTitle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Call validation
        /// </summary>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
        }

        /// <summary>
        /// Call validation
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // A false result cancels Validating, which keeps focus on the control, and the base
            // Validating event is not raised.
            m_IsValid = ValidateContent();
            e.Cancel = !m_IsValid;
            if (e.Cancel)
                return;
            base.OnValidating(e);
        }
        /// <summary>
        /// Function for validating
        /// </summary>
        public virtual bool ValidateContent()
        {
            // Always valid here. Subclasses override this to add checks.
            return true;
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
        /// Set and get text ID
        /// </summary>
        public string LinkTextTitel
        {
            get { return m_LinkTextTitle; }
            set
            {
                m_LinkTextTitle = value;
                // OnSTR_ID_Changed is called here but only reads STR_ID, so the displayed text
                // does not follow this value.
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
                // While STR_ID is set, Text assignments are ignored and the translated string
                // stays shown.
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

        /// <summary>
        /// Destroy all control in form
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.SuspendLayout();
            // 
            // oXLinkLabel
            // 
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Size = new System.Drawing.Size(120, 21);
            this.Text = "oXLinkLabel";
            this.ResumeLayout(false);
        }
        #endregion            
    }
}
