/*
 * Shows a name box and a description box for a candidate filter and writes that filter to the
 * database when its host workspace dialog is closed with Save. Assigning WorkspaceDialog
 * subscribes to the host's closing and closed events and sets the host's title, description and
 * Save button. On a Save close, SaveFilter looks up the typed name through the filter provider. It
 * then either updates the matching record, stores a new one under a fresh ID, or gives up. Its
 * result decides whether the close goes ahead. All edits are written into the filter object given
 * to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.GUI;
using ZalmeDor.Controls;
namespace velvaVio.PregledNaKandidati
{
    /// <summary>
    /// Hosted inside a workspace dialog and saves the filter when that dialog is closed with its
    /// Save button.
    /// </summary>
    public class SafeFilterDialog : UserControl, IDialogContent
    {
        IContainer components;
        oXMultilangLabel oXMultilangLabel1;
        oXMultilangLabel oXMultilangLabel12;
        oXTextBox txtFilterName;
        oXTextBox txtFilterDescription;
        /// <summary>
        /// Replace this only through the WorkspaceDialog property, so that the event subscriptions
        /// stay matched to whichever host is current.
        /// </summary>
        protected IWorkspaceDialog m_WorkspaceDialog;
        /// <summary>
        /// Holds the filter being edited. SaveFilter overwrites its Oznaka, Description and ID
        /// before passing it to the provider.
        /// </summary>
        Data.KandidatiFilter m_KandidatFilter;
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call, when disposing is
            // true, and not when the finalizer runs.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a fixed layout with labels at x=3 and text boxes at x=134. The boxes are
        /// anchored left and right, so they widen with the control. The description box is
        /// multiline, 58 pixels tall.
        /// </summary>
        void InitializeComponent()
        {
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel12 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtFilterName = new ZalmeDor.Controls.oXTextBox();
            this.txtFilterDescription = new ZalmeDor.Controls.oXTextBox();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(3, 33);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(125, 13);
            this.oXMultilangLabel1.STR_ID = "STR_FilterDescription";
            this.oXMultilangLabel1.TabIndex = 41;
            this.oXMultilangLabel1.Text = "STR_FilterDescription";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel12
            // 
            this.oXMultilangLabel12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.oXMultilangLabel12.Location = new System.Drawing.Point(3, 9);
            this.oXMultilangLabel12.Name = "oXMultilangLabel12";
            this.oXMultilangLabel12.Size = new System.Drawing.Size(125, 13);
            this.oXMultilangLabel12.STR_ID = "STR_FilterName";
            this.oXMultilangLabel12.TabIndex = 40;
            this.oXMultilangLabel12.Text = "STR_FilterName";
            this.oXMultilangLabel12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtFilterName
            // 
            this.txtFilterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtFilterName.Location = new System.Drawing.Point(134, 3);
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new System.Drawing.Size(272, 21);
            this.txtFilterName.TabIndex = 42;
            // 
            // txtFilterDescription
            // 
            this.txtFilterDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtFilterDescription.Location = new System.Drawing.Point(134, 30);
            this.txtFilterDescription.Multiline = true;
            this.txtFilterDescription.Name = "txtFilterDescription";
            this.txtFilterDescription.Size = new System.Drawing.Size(272, 58);
            this.txtFilterDescription.TabIndex = 43;
            // 
            // SafeFilterDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.Controls.Add(this.txtFilterDescription);
            this.Controls.Add(this.txtFilterName);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Controls.Add(this.oXMultilangLabel12);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "SafeFilterDialog";
            this.Size = new System.Drawing.Size(409, 93);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public SafeFilterDialog()
            : base()
        {
            InitializeComponent();
            // This runs after InitializeComponent because the text boxes do not exist until that
            // call has created them.
            this.txtFilterDescription.Zadolzitelno = true;
            this.txtFilterName.Zadolzitelno = true;
        }

        public SafeFilterDialog(Data.KandidatiFilter kandidatFilter)
            : this()
        {
            // The filter passed in is changed in place when saving, so the caller's object ends up
            // with the new name, description and ID.
            m_KandidatFilter = kandidatFilter;
            // Loads the filter's current values into the boxes. Whatever the user leaves in them
            // is what SaveFilter writes back.
            this.txtFilterDescription.Text = m_KandidatFilter.Description;
            this.txtFilterName.Text = m_KandidatFilter.Oznaka;

        }

        ~SafeFilterDialog()
        {
        }

        #region IDialogContent Members

        /// <summary>
        /// Returns the control itself, so the host embeds this instance directly.
        /// </summary>
        public System.Windows.Forms.Control Control
        {
            get
            {
                return this;
            }
        }

        public ZalmeDor.GUI.IWorkspaceDialog WorkspaceDialog
        {
            get
            {
                return m_WorkspaceDialog;
            }
            set
            {
                // Unhook the previous dialog first, so its events no longer reach this control and
                // a re-assignment does not subscribe twice.
                if (m_WorkspaceDialog != null)
                {
                    m_WorkspaceDialog.WorkspaceDialogClosing -= new WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing);
                    m_WorkspaceDialog.WorkspaceDialogClosed -= new EventHandler(m_WorkspaceDialog_WorkspaceDialogClosed);
                }

                m_WorkspaceDialog = value;

                if (m_WorkspaceDialog != null)
                {
                    m_WorkspaceDialog.WorkspaceDialogClosing += new WorkspaceDialogEventHandler(m_WorkspaceDialog_WorkspaceDialogClosing);
                    m_WorkspaceDialog.WorkspaceDialogClosed += new EventHandler(m_WorkspaceDialog_WorkspaceDialogClosed);
                }

                // Runs on every assignment, including null. The title and button setup inside it
                // is applied only when a host is present.
                this.OnWorkspaceDialogChanged();
            }
        }

        private void m_WorkspaceDialog_WorkspaceDialogClosed(object sender, EventArgs e)
        {
            this.OnWorkspaceDialogClosed();
        }

        private void m_WorkspaceDialog_WorkspaceDialogClosing(object sender, WorkspaceDialogEventArgs e)
        {
            this.OnWorkspaceDialogClosing(e);
        }

        /// <summary>
        /// Reports the current size, which is 409 by 93 as set by InitializeComponent unless the
        /// control has been resized since.
        /// </summary>
        public virtual Size DialogSize
        {
            get
            {
                return new Size(this.Width, this.Height);
            }
        }

        /// <summary>
        /// Fetches the localized title and description each time a host is attached, so a newly
        /// attached host shows the save-filter texts.
        /// </summary>
        protected virtual void OnWorkspaceDialogChanged()
        {
            if (this.WorkspaceDialog != null)
            {
                this.WorkspaceDialog.Title = ZalmeDor.oXMultiLang.Language.GetString("STR_SaveFilter");
                this.WorkspaceDialog.Description = ZalmeDor.oXMultiLang.Language.GetString("STR_SaveFilterMsg");
                this.WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Save, true);
            }
        }

        protected virtual void OnWorkspaceDialogClosing(WorkspaceDialogEventArgs e)
        {
            // Only the Save button leads to a save. Any other button lets the dialog close without
            // touching the filter or the database.
            if (e.Button == WorkspaceDialogButtons.Save)
            {
                // Cancelling the close keeps the dialog open when saving fails or the user cancels
                // the overwrite prompt; the success message appears only when the dialog actually
                // closes.
                e.Cancel = !this.SaveFilter();
                if (!e.Cancel)
                {
                    MessageBox.Show(ZalmeDor.oXMultiLang.Language.GetString("STR_Filter_Saved_Msg"), this.WorkspaceDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        protected virtual void OnWorkspaceDialogClosed()
        {
        }

        protected virtual void OnDialogContentDispose()
        {
        }
        /// <summary>
        /// Returns true only after a record is written. There are three paths. If no stored name
        /// matches, the filter gets a new ID and goes to Save. If a name matches and the user
        /// answers Yes, it takes the stored ID and goes to Update. If a name matches and the user
        /// answers No, it gets a new ID and goes to Save. Cancel or an exception yields false.
        /// </summary>
        private bool SaveFilter()
        {
            bool rez = true;
            try
            {
                DatabseProviders.IDBKandidatiFilter tmp = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(DatabseProviders.IDBKandidatiFilter)) as DatabseProviders.IDBKandidatiFilter;
                // Names are matched against the name text box as typed; a hit means a filter with
                // this name is already stored.
                Data.KandidatiFilter postoecki = tmp.Find(this.txtFilterName.Text);
                if (postoecki != null)
                {
                    // This starting value is replaced by the answer from MessageBox.Show before it
                    // is tested.
                    DialogResult dlgRez = DialogResult.Cancel;
                    String poraka = ZalmeDor.oXMultiLang.Language.GetString("STR_FilterOznaka_Exists");
                    String poraka1 = ZalmeDor.oXMultiLang.Language.GetString("STR_Filter_Overwrite");//Da li zelite da go prepisete postoecki ili da go zapisete kako nov?
                    String poraka2 = ZalmeDor.oXMultiLang.Language.GetString("STR_Filter_SaveAsNew");
                    // Joins the three localized messages on newlines into one prompt, for example
                    // "exists\noverwrite?\nsave as new?".
                    String poraka3 = String.Format("{0}\n{1}\n{2}", poraka, poraka1, poraka2);
                    // Yes overwrites, No saves as a new filter, Cancel aborts; Cancel is the
                    // default button so pressing Enter never overwrites.
                    dlgRez = MessageBox.Show(poraka3, this.WorkspaceDialog.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (dlgRez == DialogResult.Yes)
                    {
                        this.m_KandidatFilter.Oznaka = this.txtFilterName.Text;
                        this.m_KandidatFilter.Description = this.txtFilterDescription.Text;
                        // Taking the stored ID makes Update replace the existing record instead of
                        // adding a new one.
                        this.m_KandidatFilter.ID = postoecki.ID;
                        tmp.Update(this.m_KandidatFilter);
                    }
                    else if (dlgRez == DialogResult.No)
                    {
                        this.m_KandidatFilter.Oznaka = this.txtFilterName.Text;
                        this.m_KandidatFilter.Description = this.txtFilterDescription.Text;
                        // Each branch that saves as new looks up the numbering provider itself.
                        DatabseProviders.IDBDokumentNumber dbDok = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(DatabseProviders.IDBDokumentNumber)) as DatabseProviders.IDBDokumentNumber;
                        // A fresh ID from the document numbering provider, so the new record sits
                        // beside the one with the same name.
                        this.m_KandidatFilter.ID = dbDok.GetDokumentID();
                        tmp.Save(this.m_KandidatFilter);
                    }
                    else
                    {
                        rez = false;
                        return false;
                    }
                }
                else
                {
                    this.m_KandidatFilter.Oznaka = this.txtFilterName.Text;
                    this.m_KandidatFilter.Description = this.txtFilterDescription.Text;
                    DatabseProviders.IDBDokumentNumber dbDok = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(DatabseProviders.IDBDokumentNumber)) as DatabseProviders.IDBDokumentNumber;
                    // A name with no match is always stored as a new record under a newly issued
                    // ID.
                    this.m_KandidatFilter.ID = dbDok.GetDokumentID();
                    tmp.Save(this.m_KandidatFilter);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a provider lookup that yields null, is shown to the user
                // and reported as false so the close is cancelled.
                MessageBox.Show(ex.ToString());
                rez = false;
            }
            // Stays true unless the user cancels the overwrite prompt or an exception is caught.
            return rez;
        }
        #endregion
    }
}
