/*
 * A combo box that checks its content against a named rule of a RuleManager when it validates, and
 * a bound variant of it. On Validating it first writes the control's value to its first data
 * binding, then runs the rule, and cancels the focus change if the rule fails. The result is kept
 * in m_IsValid, so that Enter moves on with a Tab only after a check has passed. BindComboBox adds
 * a CBindingControl tied to Text, allows picks from the list only, and clears the selection when
 * Text is set to a value that is not an item.
 */
#region Using definitions

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.RuleEngine;
using ZalmeDor.Controls;

#endregion

namespace ZalmeDor.Controls
{
    public class oXComboBox : ComboBox
    {
        #region Constructor

        public oXComboBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            KeyPress += new KeyPressEventHandler(oXComboBox_KeyPress);
        }

        #endregion

        #region KeyPress

        private void oXComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Enter is key code 13. m_IsValid holds the result of the last OnValidating, so Enter
            // sends a Tab, which moves focus and validates again, only when that result passed.
            // The key is consumed either way.
            if (e.KeyChar == 13)
            {
                if (m_IsValid)
                {
                    System.Windows.Forms.SendKeys.SendWait("\t");
                }
                e.Handled = true;
            }
            else if (e.KeyChar == (char)27)
            {
                // Escape is consumed as well.
                e.Handled = true;
            }
        }

        #endregion

        #region Public
        /// <summary>
        /// A disabled control always passes. It also passes when there is no rule manager or the
        /// rule name is empty. Otherwise the named rule decides, and on failure the manager is
        /// asked to show the broken rule for this control.
        /// </summary>
        public virtual bool ValidateContent() {
            if (!this.Enabled)
                return true;
            bool check = true;

            if (this.RuleManager != null && !string.IsNullOrEmpty(this.ValidteRule))
            {
                check = this.RuleManager.CheckRulesByRuleName(this.ValidteRule);
                if (!check)
                    this.RuleManager.ShowBrokenRule(this);
            }

            return check;
        }

        [Browsable(true)]
        public RuleManager RuleManager
        {
            get { return m_RuleManager; }
            set { m_RuleManager = value; }
        }

        [Browsable(true)]
        public string ValidteRule
        {
            get { return m_ValidteRule; }
            set { m_ValidteRule = value; }
        }

        #endregion

        #region Protected

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            //--- Write value forward
            if (this.DataBindings != null && this.DataBindings.Count > 0) {
                // Only the first binding is written. This happens before the rule check and even
                // when the event arrives already cancelled.
                this.DataBindings[0].WriteValue();
            }
            // An event that arrives already cancelled skips the rule check and base.OnValidating.
            // In that case m_IsValid keeps its previous value and Validating subscribers are not
            // called.
            if (e.Cancel) {
                return;
            }

            m_IsValid = ValidateContent();
            // Cancelling Validating keeps the focus in this control until the rule passes.
            e.Cancel = !m_IsValid;

            // The base raises the Validating event only now, so subscribers see the Cancel flag
            // already set by the rule check.
            base.OnValidating(e);
        }

        #endregion

        #region Initialize

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region Privated members

        private System.ComponentModel.IContainer components;
        protected RuleManager m_RuleManager;

        /// <summary>
        /// An empty rule name means ValidateContent performs no rule check.
        /// </summary>
        protected string m_ValidteRule = "";
        /// <summary>
        /// This starts as true, so Enter advances focus before any validation has run.
        /// </summary>
        protected bool m_IsValid = true;

        #endregion
    }

    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    public class BindComboBox : oXComboBox, ISupportBinding
    {
        #region IBinding

        private CBindingControl m_iBindingControl;

        [Browsable(true)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CBindingControl iBindingControl
        {
            get { return m_iBindingControl; }
            set { m_iBindingControl = value; }
        }

        #endregion

        #region Constructor

        public BindComboBox()
        {
            // The binding helper is attached to this control's Text property.
            m_iBindingControl = new CBindingControl(this, "Text");

            // DropDownList allows only items from the list to be picked, with no free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        #endregion

        /// <summary>
        /// A bound value that is not in the list shows as no selection (Mono's drop-down list would
        /// keep showing the previous item).
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // FindStringExact returns -1 when no item matches. For example, with items "A" and
                // "B" and "B" selected, setting "C" clears the index before the base setter runs.
                if (FindStringExact(value) < 0)
                    SelectedIndex = -1;
                base.Text = value;
            }
        }

        #region Protected

        protected override void Dispose( bool disposing )
        {
            // Disposed on the dispose path only (not from the finalizer thread), and nulled so a
            // second Dispose does nothing.
            if (disposing && m_iBindingControl != null)
            {
                m_iBindingControl.Dispose();
                m_iBindingControl = null;
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Initialize

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region Privated members

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
