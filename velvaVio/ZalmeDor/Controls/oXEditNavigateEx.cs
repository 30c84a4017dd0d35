/*
 * Extends the edit navigator with optional external buttons for save, edit, new, cancel, delete,
 * print preview and print. It also shows localized OK/Cancel prompts before ending an edit,
 * cancelling, deleting, previewing and printing. Assigning a button property hooks its Click to
 * the matching navigator action, and the navigator's edit events switch the buttons between an
 * edit layout and a normal layout. The force overloads set flags that the On... overrides read,
 * skipping the prompt while a flag is true. Prompt texts come from Language.GetString.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using static ZalmeDor.oXMultiLang;


namespace ZalmeDor.Controls
{
    #region oXEditNavigateEx Control.

    public class oXEditNavigateEx : oXEditNavigate
    {
        /// <summary>
        /// Optional buttons; any of them may be null, and every enable or disable step checks for
        /// that.
        /// </summary>
        private Control m_SaveButton;
        private Control m_EditButton;
        private Control m_NewButton;
        private Control m_CancelButton;
        private Control m_DeleteButton;
        private Control m_PrintPreviewButton;
        private Control m_PrintButton;

        /// <summary>
        /// While a flag is true, the matching prompt is skipped and the action goes ahead without
        /// asking.
        /// </summary>
        private bool m_ForceEndEdit = false;
        private bool m_ForceCancelEdit = false;
        private bool m_ForceDelete = false;
        private bool m_ForcePrintPreview = false;
        private bool m_ForcePrint = false;

        #region Construction


        public oXEditNavigateEx()
        {
        }
        #endregion

        #region Metods

        public void EndEdit(bool force)
        {
            // The flag is not cleared after the call. It is reset only in OnEditing, so it also
            // applies to any further EndEdit until a new edit begins.
            m_ForceEndEdit = force;
            EndEdit();
        }
        public void CancelEdit(bool force)
        {
            // Same lifetime as the end-edit flag: cleared only when a new edit starts.
            m_ForceCancelEdit = force;
            CancelEdit();
        }
        public void Delete(bool force)
        {
            m_ForceDelete = force;
            try
            {
                // The finally resets the flag even if Delete throws, so a forced delete never
                // leaves later deletes unprompted.
                Delete();
            }
            finally
            {
                m_ForceDelete = false;
            }
        }

        public void PrintPreview(bool force)
        {
            // This flag keeps its value until the next PrintPreview(bool) call. After
            // PrintPreview(true), the plain PrintPreview and its button also skip the prompt until
            // PrintPreview(false) is called.
            m_ForcePrintPreview = force;
            PrintPreview();
        }

        public void Print(bool force)
        {
            // Same for print: after Print(true), later Print calls skip the prompt until
            // Print(false).
            m_ForcePrint = force;
            Print();
        }


        #endregion

        #region OnEvents

        protected override void OnEditing(EventArgs e)
        {
            // Starting a new edit clears both flags, so a forced save or cancel from an earlier
            // edit does not carry over.
            m_ForceEndEdit = false;
            m_ForceCancelEdit = false;
            // The buttons switch before base raises the event, so handlers already see the edit
            // layout.
            SetEditMode();
            base.OnEditing(e);
        }

        protected override void OnEndedEdit(EventArgs e)
        {
            // A completed save and a cancel both restore the normal layout.
            SetNormalMode();
            base.OnEndedEdit(e);
        }
        protected override void OnEditCancel(EventArgs e)
        {
            SetNormalMode();
            base.OnEditCancel(e);
        }
        protected override void OnEndingEdit(System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ForceEndEdit)
            {
                DialogResult result = DialogResult.Cancel;
                String message = Language.GetString("STR_Save_Changes");
                // Choosing Cancel vetoes the save through e.Cancel, while OK leaves e.Cancel as it
                // was. Base is called in both cases with the same arguments.
                result = System.Windows.Forms.MessageBox.Show(message, "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            base.OnEndingEdit(e);
        }
        protected override void OnDeleting(CancelEventArgs e)
        {
            if (!m_ForceDelete)
            {
                DialogResult result = DialogResult.Cancel;
                String message = Language.GetString("STR_Delete_CurentItem");
                // Unlike the save prompt, this text gets a trailing question mark.
                result = System.Windows.Forms.MessageBox.Show(message + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            base.OnDeleting(e);
        }

        protected override void OnBeforeCancel(CancelEventArgs e)
        {
            if (!m_ForceCancelEdit)
            {
                DialogResult result = DialogResult.Cancel;
                String message = Language.GetString("STR_Cancel_Changes");
                // Declining keeps the edit open; the cancel-button handler checks IsEditMode
                // afterwards to see which way it went.
                result = System.Windows.Forms.MessageBox.Show(message + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            base.OnBeforeCancel(e);
        }

        protected override void OnPrintPreview(System.ComponentModel.CancelEventArgs e)
        {

            if (!m_ForcePrintPreview)
            {
                DialogResult result = DialogResult.Cancel;
                String message = Language.GetString("STR_PrintPreview_Changes");
                // Asked only while m_ForcePrintPreview is false.
                result = System.Windows.Forms.MessageBox.Show(message + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            base.OnPrintPreview(e);
        }

        protected override void OnPrint(System.ComponentModel.CancelEventArgs e)
        {

            if (!m_ForcePrint)
            {
                DialogResult result = DialogResult.Cancel;
                String message = Language.GetString("STR_Print_Changes");
                // Asked only while m_ForcePrint is false.
                result = System.Windows.Forms.MessageBox.Show(message + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            base.OnPrint(e);
        }

        #endregion

        #region Properties
        public override BindingSource BindingSource
        {
            get { return base.BindingSource; }
            set
            {
                // Assigning a source always resets the buttons to the normal layout, whatever
                // state the previous source was in.
                base.BindingSource = value;
                OnBindingSourceChanged();
            }

        }
        #endregion

        #region Private Properties

        private void OnBindingSourceChanged()
        {
            SetNormalMode();
        }

        /// <summary>
        /// Edit layout: Save, Cancel, Print and Print Preview are enabled; Edit, New and Delete are
        /// disabled.
        /// </summary>
        private void SetEditMode()
        {
            if (m_SaveButton != null)
            {
                m_SaveButton.Enabled = true;
            }

            if (m_EditButton != null)
            {
                m_EditButton.Enabled = false;
            }

            if (m_NewButton != null)
            {
                m_NewButton.Enabled = false;
            }

            if (m_CancelButton != null)
            {
                m_CancelButton.Enabled = true;
            }

            if (m_DeleteButton != null)
            {
                m_DeleteButton.Enabled = false;
            }

            if (m_PrintButton != null)
            {
                m_PrintButton.Enabled = true;
            }

            if (m_PrintPreviewButton != null)
            {
                m_PrintPreviewButton.Enabled = true;
            }
        }

        /// <summary>
        /// Normal layout is the exact inverse of the edit layout, so printing is offered only while
        /// editing.
        /// </summary>
        private void SetNormalMode()
        {
            if (m_SaveButton != null)
            {
                m_SaveButton.Enabled = false;
            }

            if (m_EditButton != null)
            {
                m_EditButton.Enabled = true;
            }

            if (m_NewButton != null)
            {
                m_NewButton.Enabled = true;
            }

            if (m_CancelButton != null)
            {
                m_CancelButton.Enabled = false;
            }

            if (m_DeleteButton != null)
            {
                m_DeleteButton.Enabled = true;
            }

            if (m_PrintButton != null)
            {
                m_PrintButton.Enabled = false;
            }

            if (m_PrintPreviewButton != null)
            {
                m_PrintPreviewButton.Enabled = false;
            }

        }

        public Control SaveButton
        {
            get
            {
                return m_SaveButton;
            }
            set
            {
                // The handler is removed from the old control before the new one is stored, so a
                // replaced button no longer drives the navigator. Removing with a new delegate
                // works because delegates compare by target and method.
                if (m_SaveButton != null)
                {
                    m_SaveButton.Click -= new EventHandler(m_SaveButton_Click);
                }

                m_SaveButton = value;

                if (m_SaveButton != null)
                {
                    // Assigning the same control twice does not double-subscribe, since the first
                    // step removed its existing handler.
                    m_SaveButton.Click += new EventHandler(m_SaveButton_Click);
                }
            }
        }

        void m_SaveButton_Click(object sender, EventArgs e)
        {
            // Takes the unforced path, so the save prompt appears unless an earlier EndEdit(true)
            // in this edit left the flag set.
            EndEdit();
        }

        public Control EditButton
        {
            get
            {
                return m_EditButton;
            }
            set
            {
                if (m_EditButton != null)
                {
                    m_EditButton.Click -= new EventHandler(m_EditButton_Click);
                }

                m_EditButton = value;

                if (m_EditButton != null)
                {
                    m_EditButton.Click += new EventHandler(m_EditButton_Click);
                }
            }
        }

        void m_EditButton_Click(object sender, EventArgs e)
        {
            BeginEdit();
        }

        public Control NewButton
        {
            get
            {
                return m_NewButton;
            }
            set
            {
                if (m_NewButton != null)
                {
                    m_NewButton.Click -= new EventHandler(m_NewButton_Click);
                }

                m_NewButton = value;

                if (m_NewButton != null)
                {
                    m_NewButton.Click += new EventHandler(m_NewButton_Click);
                }
            }
        }

        void m_NewButton_Click(object sender, EventArgs e)
        {
            New();
        }

        public Control CancelButton
        {
            get
            {
                return m_CancelButton;
            }
            set
            {
                if (m_CancelButton != null)
                {
                    m_CancelButton.Click -= new EventHandler(m_CancelButton_Click);
                }

                m_CancelButton = value;

                if (m_CancelButton != null)
                {
                    m_CancelButton.Click += new EventHandler(m_CancelButton_Click);
                }
            }
        }

        void m_CancelButton_Click(object sender, EventArgs e)
        {
            // If the prompt was declined, the navigator is still editing and the buttons keep the
            // edit layout. Otherwise the normal layout is applied here as well, which also covers
            // a click when no edit was open.
            CancelEdit();
            if (!IsEditMode && !IsNew)
            {
                SetNormalMode();
            }
        }

        public Control DeleteButton
        {
            get
            {
                return m_DeleteButton;
            }
            set
            {
                if (m_DeleteButton != null)
                {
                    m_DeleteButton.Click -= new EventHandler(m_DeleteButton_Click);
                }

                m_DeleteButton = value;

                if (m_DeleteButton != null)
                {
                    m_DeleteButton.Click += new EventHandler(m_DeleteButton_Click);
                }
            }
        }

        void m_DeleteButton_Click(object sender, EventArgs e)
        {
            // m_ForceDelete is false here because Delete(bool) always resets it, so OnDeleting
            // asks for confirmation.
            Delete();
        }

        public Control PrintPreviewButton
        {
            get
            {
                return m_PrintPreviewButton;
            }
            set
            {
                if (m_PrintPreviewButton != null)
                {
                    m_PrintPreviewButton.Click -= new EventHandler(m_PrintPreviewButton_Click);
                }

                m_PrintPreviewButton = value;

                if (m_PrintPreviewButton != null)
                {
                    m_PrintPreviewButton.Click += new EventHandler(m_PrintPreviewButton_Click);
                }
            }
        }

        void m_PrintPreviewButton_Click(object sender, EventArgs e)
        {
            // Whether this asks depends on the last PrintPreview(bool) call, since that flag is
            // never reset.
            PrintPreview();
        }

        public Control PrintButton
        {
            get
            {
                return m_PrintButton;
            }
            set
            {
                if (m_PrintButton != null)
                {
                    m_PrintButton.Click -= new EventHandler(m_PrintButton_Click);
                }

                m_PrintButton = value;

                if (m_PrintButton != null)
                {
                    m_PrintButton.Click += new EventHandler(m_PrintButton_Click);
                }
            }
        }

        void m_PrintButton_Click(object sender, EventArgs e)
        {
            // Whether this asks depends on the last Print(bool) call, since that flag is never
            // reset.
            Print();
        }

        #endregion


    }
    #endregion
}
