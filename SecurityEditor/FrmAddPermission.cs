/*
 * Shows a dialog that lists the program's registered permissions not yet given to one group, lets
 * the user tick them, and saves the ticked paths to that group when the dialog closes with OK. The
 * Guid constructor runs the designer setup, then InitializeDataBinding, then Init, which fills the
 * binding source from the security provider and the shared permission list. The Save and Cancel
 * buttons only set DialogResult and close. The write happens in OnClosing, which reads the same
 * binding source back. The parameterless constructor leaves the group id empty and never calls
 * Init, so the grid stays empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalmeDor;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.DataBinding;
using velvaVio.DatabseProviders;
namespace SecurityEditor
{
    public class FrmAddPermission : System.Windows.Forms.Form 
    {
        #region Designer generate Members
        private System.ComponentModel.IContainer components = null;
        private ZalmeDor.Controls.oXMultilangGroupControl oXMultilangGroupControl1;
        private System.Windows.Forms.Panel panel1;
        private ZalmeDor.Controls.ucCommndButtons ucCommndButtons1;
        private ZalmeDor.DataBinding.oXDataGrid oxdgPermissions;
        #endregion
        #region Custom Members
        /// <summary>
        /// Holds the candidate permissions shown in the grid. Init fills it, and OnClosing reads
        /// each item's Status to decide what gets saved.
        /// </summary>
        PermissionBindingSource m_PermissionBindingSource;
        #endregion
        #region Form Overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.oXMultilangGroupControl1 = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.oxdgPermissions = new ZalmeDor.DataBinding.oXDataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCommndButtons1 = new ZalmeDor.Controls.ucCommndButtons();
            this.oXMultilangGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // oXMultilangGroupControl1
            // 
            this.oXMultilangGroupControl1.Controls.Add(this.oxdgPermissions);
            this.oXMultilangGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oXMultilangGroupControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangGroupControl1.Location = new System.Drawing.Point(0, 0);
            this.oXMultilangGroupControl1.Name = "oXMultilangGroupControl1";
            this.oXMultilangGroupControl1.Size = new System.Drawing.Size(438, 231);
            this.oXMultilangGroupControl1.STR_ID = "STR_Prava";
            this.oXMultilangGroupControl1.STRING_ID = "";
            this.oXMultilangGroupControl1.TabIndex = 3;
            this.oXMultilangGroupControl1.TabStop = false;
            this.oXMultilangGroupControl1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.oXMultilangGroupControl1.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.oXMultilangGroupControl1.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.oXMultilangGroupControl1.TitleHeight = 25;
            // 
            // oxdgPermissions
            // 
            this.oxdgPermissions.AllowUserToAddRows = false;
            this.oxdgPermissions.AllowUserToDeleteRows = false;
            this.oxdgPermissions.AllowUserToResizeRows = false;
            this.oxdgPermissions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.oxdgPermissions.BindCollumnAttributeType = typeof(ZalmeDor.DataBinding.oXDataGridCollumnAttribute);
            this.oxdgPermissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.oxdgPermissions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.oxdgPermissions.iEditNavigate = null;
            this.oxdgPermissions.Location = new System.Drawing.Point(3, 26);
            this.oxdgPermissions.MultiSelect = false;
            this.oxdgPermissions.Name = "oxdgPermissions";
            this.oxdgPermissions.ReadOnly = true;
            this.oxdgPermissions.RowHeadersVisible = false;
            this.oxdgPermissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.oxdgPermissions.ShowCellErrors = false;
            this.oxdgPermissions.ShowCellToolTips = false;
            this.oxdgPermissions.ShowEditingIcon = false;
            this.oxdgPermissions.ShowRowErrors = false;
            this.oxdgPermissions.Size = new System.Drawing.Size(432, 199);
            this.oxdgPermissions.StandardTab = true;
            this.oxdgPermissions.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucCommndButtons1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 231);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 35);
            this.panel1.TabIndex = 2;
            // 
            // ucCommndButtons1
            // 
            this.ucCommndButtons1.AllowCancel = true;
            this.ucCommndButtons1.AllowDelete = false;
            this.ucCommndButtons1.AllowEdit = false;
            this.ucCommndButtons1.AllowNew = false;
            this.ucCommndButtons1.AllowSave = true;
            this.ucCommndButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucCommndButtons1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCommndButtons1.Location = new System.Drawing.Point(357, 0);
            this.ucCommndButtons1.Name = "ucCommndButtons1";
            this.ucCommndButtons1.Size = new System.Drawing.Size(81, 35);
            this.ucCommndButtons1.TabIndex = 0;
            this.ucCommndButtons1.CancleButtonClick += new System.EventHandler(this.ucCommndButtons1_CancleButtonClick);
            this.ucCommndButtons1.SaveButtonClick += new System.EventHandler(this.ucCommndButtons1_SaveButtonClick);
            // 
            // FrmAddPermission
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ClientSize = new System.Drawing.Size(438, 266);
            this.ControlBox = false;
            this.Controls.Add(this.oXMultilangGroupControl1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAddPermission";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.oXMultilangGroupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oxdgPermissions)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region private Members
        /// <summary>
        /// Stays Guid.Empty unless the Guid constructor sets it.
        /// </summary>
        Guid m_GrupaID = Guid.Empty;
        #endregion
        #region Constructores
        public FrmAddPermission()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overrides the designer's grid
            // settings (column attribute type, ReadOnly, EditMode, SelectionMode).
            InitializeDataBinding();
            this.Text = Language.GetString("STR_Prava");
        }
        /// <summary>
        /// Конструктор со параметар
        /// </summary>
        /// <param name="grupaID">гуид на групата во база</param>
        public FrmAddPermission(Guid grupaID):this()
        {
            //само ја памтам групата за која треба да се додадат привилегии
             m_GrupaID = grupaID;
            //иницијализација
             Init();
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Инцијлизација на податочен bind
        /// </summary>
        void InitializeDataBinding()
        {
            //креирај нов податочен binding
            m_PermissionBindingSource = new PermissionBindingSource();
            //поставувам едит
            m_PermissionBindingSource.Edit = true;
            //поставувам биндинг атрибут за работа со едитибилна конфигурација
            oxdgPermissions.BindCollumnAttributeType = typeof(ZalmeDor.Security.SecurityEditorEditCollumn);
            //поставувам да не е само за читање контролата
            oxdgPermissions.ReadOnly = false;
            oxdgPermissions.DataSource = m_PermissionBindingSource;

            // Replaces the designer's EditProgrammatically so a cell enters edit mode as soon as
            // it gets focus, letting the user tick rows directly.
            oxdgPermissions.EditMode = DataGridViewEditMode.EditOnEnter;
            oxdgPermissions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


        }
        
        /// <summary>
        /// Почетна иницијализација
        /// </summary>
        void Init()
        {
            // Looks up the provider by interface type in the shared provider registry. The cast
            // assumes the registered object implements IDBSecurityProvider.
            IDBSecurityProvider sProvider = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
            //прво ги земам сите привилегии за постоечката група
            List<string> грПривилегии = sProvider.GetGroupPermissionPaths(m_GrupaID);
            //на сите дефинирани привилегии додадени во програмот направи сор
            oXSecurity.Permissions.Sort();
            //само оние привилегии кши немаат дефинирано привилегија за групата
            foreach (ZalmeDor.Security.CPermission perm in oXSecurity.Permissions)
            {
                // Uses the default string equality, which is case-sensitive and ordinal. A
                // permission whose path already appears in the group's list is left out, so only
                // permissions the group lacks are offered.
                if (!грПривилегии.Contains(perm.PermissionPath))
                {
                    m_PermissionBindingSource.Add(perm);
                }
            }

        }

        #endregion
        #region events of ui
        private void ucCommndButtons1_SaveButtonClick(object sender, EventArgs e)
        {
            DialogResult rResult = DialogResult.Cancel;
            string сообMessage = Language.GetString("STR_Save_Changes");
            // On Cancel in the message box nothing changes and the dialog stays open.
            rResult = MessageBox.Show(сообMessage, "...", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (rResult == DialogResult.OK)
            {
                // OnClosing checks this value to decide whether to write to the database.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ucCommndButtons1_CancleButtonClick(object sender, EventArgs e)
        {
            DialogResult rResult = DialogResult.Cancel;
            string сообMessage = Language.GetString("STR_Cancel_Changes");
            // DialogResult.Cancel makes OnClosing skip the save entirely.
            rResult = MessageBox.Show(сообMessage + "?", "...", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (rResult == DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The base call runs first, so Closing event handlers run before any save.
            base.OnClosing(e);

            // Closing by any path other than the confirmed Save writes nothing.
            if (DialogResult == DialogResult.OK)
            {
                try
                {
                    IDBSecurityProvider sProvider = (IDBSecurityProvider)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBSecurityProvider));
                    List<string> слПрива = new List<string>();
                    //сето земам од binding srouce
                    foreach (ZalmeDor.Security.CPermission priv in m_PermissionBindingSource)
                    {
                        // Only ticked rows are sent. If none are ticked, an empty list is still
                        // passed to the provider.
                        if (priv.Status)
                        {
                            слПрива.Add(priv.PermissionPath);
                        }

                    }
                    sProvider.AddPermissionPathToGroup(слПрива, m_GrupaID);
                    MessageBox.Show(Language.GetString("STR_Uspesno_Snimanje"),"",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    // Cancelling the close keeps the dialog and the user's ticks on screen after a
                    // failed save, instead of losing them.
                    e.Cancel = true;
                }
            }
        }
        #endregion

    }
}
