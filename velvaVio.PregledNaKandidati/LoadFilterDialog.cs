/*
 * A WinForms control, hosted in a workspace dialog, lists saved candidate filters and lets the
 * user pick one to load. When the host is assigned through WorkspaceDialog, the control moves its
 * closing and closed handlers to the new host. It then sets the title and description from
 * localized strings, disables the Load button and fills the list from the filter database
 * provider. Selecting a row enables Load, and double-clicking a row presses Load for the user. The
 * caller reads the chosen filter through KandidatiFilter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.GUI;
using ZalmeDor.Controls;

namespace velvaVio.PregledNaKandidati
{
    public class LoadFilterDialog : UserControl, IDialogContent
    {
        IContainer components;
        ListView listFilters;
        ColumnHeader colOznaka;
        ColumnHeader colDecription;
        /// <summary>
        /// Assign this only through WorkspaceDialog, so that handlers move with the host and the
        /// list is refilled; writing the field directly skips both.
        /// </summary>
        protected IWorkspaceDialog m_WorkspaceDialog;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.listFilters = new System.Windows.Forms.ListView();
            this.colOznaka = new System.Windows.Forms.ColumnHeader();
            this.colDecription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listFilters
            // 
            this.listFilters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOznaka,
            this.colDecription});
            this.listFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFilters.FullRowSelect = true;
            this.listFilters.GridLines = true;
            this.listFilters.Location = new System.Drawing.Point(3, 3);
            this.listFilters.MultiSelect = false;
            this.listFilters.Name = "listFilters";
            this.listFilters.Size = new System.Drawing.Size(444, 194);
            this.listFilters.TabIndex = 0;
            this.listFilters.UseCompatibleStateImageBehavior = false;
            this.listFilters.View = System.Windows.Forms.View.Details;
            this.listFilters.DoubleClick += new System.EventHandler(this.listFilters_DoubleClick);
            // 
            // colOznaka
            // 
            this.colOznaka.Text = "Ознака";
            this.colOznaka.Width = 175;
            // 
            // colDecription
            // 
            this.colDecription.Text = "Опис";
            this.colDecription.Width = 236;
            // 
            // LoadFilterDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(215)), ((System.Byte)(215)));
            this.Controls.Add(this.listFilters);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "LoadFilterDialog";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(450, 200);
            this.ResumeLayout(false);
        }

        public LoadFilterDialog()
            : base()
        {
            InitializeComponent();
            // This is attached after InitializeComponent because listFilters does not exist before
            // that call.
            this.listFilters.SelectedIndexChanged += new EventHandler(listFilters_SelectedIndexChanged);
        }

        void listFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is false, so the count is 0 or 1, and Load stays enabled only while a
            // row is selected.
            if (this.listFilters.SelectedItems.Count>0)
            {
                this.WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Load, true);
            }
            else
            {
                this.WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Load, false);
            }
        }

        ~LoadFilterDialog()
        {
        }

        #region IDialogContent Members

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
                // The control unhooks from the previous host first, so closing that dialog no
                // longer calls into this control.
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

                // This also runs when value is null; OnWorkspaceDialogChanged then leaves the
                // dialog untouched.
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

        public virtual Size DialogSize
        {
            get
            {
                return new Size(this.Width, this.Height);
            }
        }

        protected virtual void OnWorkspaceDialogChanged()
        {
            if (this.WorkspaceDialog != null)
            {
                this.WorkspaceDialog.Title = ZalmeDor.oXMultiLang.Language.GetString("STR_LoadFilter");
                this.WorkspaceDialog.Description = ZalmeDor.oXMultiLang.Language.GetString("STR_LoadFilterMsg");
                // Load starts disabled because the list is rebuilt with nothing selected. The
                // selection handler enables it once the user picks a row.
                this.WorkspaceDialog.EnableButton(WorkspaceDialogButtons.Load, false);
                ReadFilters();
            }
        }

        protected virtual void OnWorkspaceDialogClosing(WorkspaceDialogEventArgs e)
        {
        }

        protected virtual void OnWorkspaceDialogClosed()
        {
        }

        protected virtual void OnDialogContentDispose()
        {
        }
        #endregion

        public Data.KandidatiFilter KandidatiFilter
        {
            get
            {
                // This returns the filter object that ReadFilters stored in the row's Tag, or null
                // when no row is selected.
                if (this.listFilters.SelectedItems.Count > 0)
                {
                    return listFilters.SelectedItems[0].Tag as velvaVio.Data.KandidatiFilter;
                }
                else
                {
                  return null;
                }
            }
        }
        private void ReadFilters()
        {
            DatabseProviders.IDBKandidatiFilter tmp = ZalmeDor.oXDBProviderManager.DBProviders.GetProvider(typeof(DatabseProviders.IDBKandidatiFilter)) as DatabseProviders.IDBKandidatiFilter;
            List<velvaVio.Data.KandidatiFilter> filteri = tmp.GetAll();
            // The list is cleared before it is filled, so assigning a host again replaces the rows
            // instead of duplicating them. A null result from GetAll leaves the list empty.
            listFilters.Items.Clear();
            if (filteri != null)
            {
                foreach (velvaVio.Data.KandidatiFilter kf in filteri)
                {
                    // The first column shows Oznaka and the second shows Description. Tag keeps
                    // the whole filter object so that KandidatiFilter can return it without
                    // another lookup.
                    ListViewItem item = new ListViewItem(kf.Oznaka);
                    item.SubItems.Add(kf.Description);
                    item.Tag = kf;
                    listFilters.Items.Add(item);
                }
            }
        }

        private void listFilters_DoubleClick(object sender, EventArgs e)
        {
            // Load is pressed only when a row is actually selected, which keeps the host from
            // loading with a null filter.
            if (this.KandidatiFilter != null)
            {
                this.WorkspaceDialog.PreformClick(WorkspaceDialogButtons.Load);
            }
        }
    }
}
