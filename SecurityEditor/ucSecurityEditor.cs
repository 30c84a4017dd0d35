/*
 * Edits group-based security: the tree on the left picks a group, and the two grids on the right
 * show that group's permissions and its lica. Every group change, add or delete ends in
 * OnCategoryChanged. It clears both binding sources and reloads them from the IDBSecurityProvider,
 * so the grids always show what the database holds after each action. The permission and lica
 * command bars start disabled in the designer and are enabled only while a selectable group is
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ZalmeDor.GUI;
using ZalmeDor;
using ZalmeDor.Security;
using ZalmeDor.Controls;
using ZalmeDor.DataBinding;
using velvaVio.Data;
using velvaVio.DatabseProviders;

namespace SecurityEditor
{
    public partial class ucSecurityEditor : BaseWindowContent
    {
        /// <summary>
        /// Built in InitializeGUI rather than by the designer; its CategoryChanged event drives
        /// every reload of both grids.
        /// </summary>
        GrupiTree m_GrupiTree;
        PermissionBindingSource m_PermissionBindingSource;
        LicaBindingSource m_LicaBindingSource;

        public ucSecurityEditor()
        {
            InitializeComponent();
            oXSecurity.Sort();

            InitializeGUI();

            // Must follow InitializeGUI because it subscribes to m_GrupiTree; in the reverse order
            // that field would still be null and the subscription would throw.
            InitializeDataBinding();
        }

        private void InitializeGUI()
        {
            m_GrupiTree = new GrupiTree();
            m_GrupiTree.Dock = DockStyle.Fill;
            pnlTree.Controls.Add(m_GrupiTree);
            // Moving the tree to the front of the z-order makes it dock last, so it fills the
            // space left below panel1, which is docked Top, instead of sliding under it.
            m_GrupiTree.BringToFront();
            // Passes the category command bar to the tree, which manages those buttons; this form
            // wires no category button events itself.
            m_GrupiTree.CommandButtons = m_CategoryCommands;
            m_GrupiTree.Initialize();
        }

        private void InitializeDataBinding()
        {
            m_PermissionBindingSource = new PermissionBindingSource();
            m_LicaBindingSource = new LicaBindingSource();
            // Layouts
            oxdgLica.BindCollumnAttributeType = typeof(SecurityEditorCollumn);
            oxdgLica.DataSource = m_LicaBindingSource;

            oxdgPermissions.BindCollumnAttributeType = typeof(SecurityEditorCollumn);
            oxdgPermissions.DataSource = m_PermissionBindingSource;

            //Events
            m_GrupiTree.CategoryChanged += new EventHandler(m_GrupiTree_CategoryChanged);
        }

        void m_GrupiTree_CategoryChanged(object sender, EventArgs e)
        {
            OnCategoryChanged();
        }

        private void OnCategoryChanged()
        {
            try
            {
                // Clearing first means that an unselectable group, or an exception later in the
                // method, leaves both grids empty rather than showing the previous group's rows.
                m_PermissionBindingSource.Clear();
                m_LicaBindingSource.Clear();

                // An empty ID or the tree's MainParentID is not an editable group, so nothing is
                // loaded and both command bars are disabled.
                if (m_GrupiTree.SelectedCategoryID != Guid.Empty && m_GrupiTree.SelectedCategoryID != m_GrupiTree.MainParentID)
                {
                    IDBSecurityProvider db = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                    // Premissions
                    // select all permissions settings in this group
                    List<string> Paths = db.GetGroupPermissionPaths(m_GrupiTree.SelectedCategoryID);
                    // now get permissions by path
                    List<CPermission> Permissions = new List<CPermission>();
                    // Keeps only the in-memory permissions whose path the database lists for the
                    // group. For example, if the stored paths are A and C and oXSecurity has A and
                    // B, only A is shown; C has no matching permission and never appears.
                    foreach (CPermission item in oXSecurity.Permissions)
                    {
                        if (Paths.Contains(item.PermissionPath))
                        {
                            Permissions.Add(item);
                        }
                    }
                    Permissions.Sort();
                    m_PermissionBindingSource.Bind(Permissions, false);

                    // licate
                    List<CLice> lica = db.GetLicaByGroup(m_GrupiTree.SelectedCategoryID);
                    m_LicaBindingSource.Bind(lica, false);

                    m_CommandPermissions.Enabled = true;
                    m_CommandsLica.Enabled = true;
                }
                else 
                {
                    m_CommandPermissions.Enabled = false;
                    m_CommandsLica.Enabled = false;
                }

            }
            catch (System.Exception exc)
            {
                // On failure the grids stay cleared, but the command bars keep whatever enabled
                // state they already had.
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }

        }

        private void m_CommandPermissions_NewButtonClick(object sender, EventArgs e)
        {
            FrmAddPermission addpr = new FrmAddPermission(m_GrupiTree.SelectedCategoryID);
            addpr.ShowDialog();

            // Reloads after the dialog closes, whatever its result, so any rows it added appear.
            OnCategoryChanged();
        }

        private void m_CommandsLica_NewButtonClick(object sender, EventArgs e)
        {
            FrmAddLica addUsers = new FrmAddLica(m_GrupiTree.SelectedCategoryID);
            addUsers.ShowDialog();

            OnCategoryChanged();
        }

        private void m_CommandsLica_DeleteButtonClick(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = DialogResult.Cancel;

                // Asks for confirmation using a localized string; only OK goes on to the delete.
                string yourCode = oXMultiLang.Language.GetString("STR_Delete_CurentItem");

                result = MessageBox.Show(yourCode + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    IDBSecurityProvider db = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));

                    // Removes the row currently selected in the lica grid from the selected group.
                    db.RemoveLiceFromGroupa(m_LicaBindingSource.Current, m_GrupiTree.SelectedCategoryID);

                    MessageBox.Show(oXMultiLang.Language.GetString("STR_Uspesno_Brisenje"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
            finally
            {
                // Runs on OK, on Cancel and on failure, so the grids always match the database
                // afterwards.
                OnCategoryChanged();
            }
        }

        private void m_CommandPermissions_DeleteButtonClick(object sender, EventArgs e)
        {
            try
            {

                DialogResult result = DialogResult.Cancel;

                string yourCode = oXMultiLang.Language.GetString("STR_Delete_CurentItem");

                result = MessageBox.Show(yourCode + "?", "...", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    IDBSecurityProvider db = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                    // Deletes by the selected permission's path, the same key OnCategoryChanged
                    // uses to match permissions to the group.
                    db.RemovePermissionPathFromGroupa(m_PermissionBindingSource.Current.PermissionPath, m_GrupiTree.SelectedCategoryID);

                    System.Windows.Forms.MessageBox.Show(oXMultiLang.Language.GetString("STR_Uspesno_Brisenje"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (System.Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
            finally
            {
                OnCategoryChanged();
            }
        }
    }
}
