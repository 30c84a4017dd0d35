#region Using definitions

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.RuleEngine;

#endregion

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Text box whose Validating step writes the bound value and checks a named rule. Enter and
    /// Tab move focus to the next control on the form (the designers set AcceptsReturn/AcceptsTab
    /// on single line boxes), Escape is handed to OnEscapeKey. Enter and Escape still reach the
    /// KeyPress handlers (Konfiguracija ChangeConfig sends Enter to its confirm button and closes on Escape);
    /// Enter moves on only when no handler took the focus away.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public class oXTextBox : TextBox
    {
        #region Constructor

        public oXTextBox()
        {
            InitializeComponent();
        }

        #endregion

        #region Keys

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || this.DesignMode)
                return;

            if (e.KeyCode == Keys.Escape)
            {
                OnEscapeKey();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return && (m_TrapEnterKey || !this.Multiline))
            {
                // Enter moves on in OnKeyPress, after the KeyPress handlers.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Tab && !this.Multiline && !e.Control)
            {
                SelectNextOnForm(!e.Shift);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Enter, Tab and Escape are never typed into a single line box.
            if ((!this.Multiline || m_TrapEnterKey && e.KeyChar == (char)13) && (e.KeyChar == (char)13 || e.KeyChar == (char)9 || e.KeyChar == (char)27))
            {
                int leaves = m_Leaves;
                if (e.KeyChar != (char)9)
                    base.OnKeyPress(e);
                // Enter moves on only when the last validation passed and no handler moved the focus.
                if (e.KeyChar == (char)13 && !e.Handled && leaves == m_Leaves && m_IsValid)
                    SelectNextOnForm((Control.ModifierKeys & Keys.Shift) == 0);
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// The next control in tab order across the whole form; SelectNextControl on the box itself
        /// only searches the box's own (absent) children, so focus never moved.
        /// </summary>
        private void SelectNextOnForm(bool forward)
        {
            Control top = this.FindForm();
            if (top == null)
                top = this.Parent;
            if (top != null)
                top.SelectNextControl(this, forward, true, true, true);
        }

        /// <summary>
        /// Called when Escape is pressed in the box.
        /// </summary>
        protected virtual void OnEscapeKey()
        {
        }

        #endregion

        #region Input language

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            if (m_ChangeInputLanguage && !this.DesignMode)
            {
                InputLanguage lang = InputLanguage.FromCulture(new System.Globalization.CultureInfo("en"));
                m_PreviousLanguage = InputLanguage.CurrentInputLanguage;
                if (lang != null)
                    InputLanguage.CurrentInputLanguage = lang;
            }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            m_Leaves++;
            if (m_ChangeInputLanguage && m_PreviousLanguage != null)
            {
                InputLanguage.CurrentInputLanguage = m_PreviousLanguage;
                m_PreviousLanguage = null;
            }
            base.OnLeave(e);
        }

        #endregion

        #region Public

        /// <summary>
        /// A disabled box always passes; without a rule manager or rule name there is nothing to
        /// check and it passes.
        /// </summary>
        public virtual bool ValidateContent()
        {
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

        /// <summary>
        /// Mandatory field.
        /// </summary>
        [Browsable(true), DefaultValue(false)]
        public bool Zadolzitelno
        {
            get { return m_Zadolzitelno; }
            set { m_Zadolzitelno = value; }
        }

        /// <summary>
        /// Switches the input language to English while the box has focus and back on leave.
        /// </summary>
        [Browsable(true), DefaultValue(false)]
        public bool ChangeInputLanguage
        {
            get { return m_ChangeInputLanguage; }
            set { m_ChangeInputLanguage = value; }
        }

        /// <summary>
        /// Traps the enter key, also in a multiline box, to pass to the next control.
        /// </summary>
        [Browsable(true), DefaultValue(false)]
        public bool TrapEnterKey
        {
            get { return m_TrapEnterKey; }
            set { m_TrapEnterKey = value; }
        }

        #endregion

        #region Protected

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// While editable the first binding is written to the source before the rules run, so
        /// rules see the new value.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            //--- Write value forward
            if (!this.ReadOnly && this.DataBindings != null && this.DataBindings.Count > 0)
            {
                this.DataBindings[0].WriteValue();
            }
            if (e.Cancel)
            {
                return;
            }

            m_IsValid = ValidateContent();
            e.Cancel = !m_IsValid;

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

        protected string m_ValidteRule = "";
        protected bool m_IsValid = true;
        protected bool m_Zadolzitelno;
        protected bool m_ChangeInputLanguage;
        protected bool m_TrapEnterKey;
        private int m_Leaves;
        private InputLanguage m_PreviousLanguage;

        #endregion
    }
}
