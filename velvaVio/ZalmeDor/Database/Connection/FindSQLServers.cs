/*
 * A wizard page for choosing a database server and login type. The constructor reads the stored
 * settings through DatabaseXML.Get into m_XML, sets the radio buttons and user panel from them,
 * and fills the user and password boxes. On Load, the combo box is filled from
 * SqlLocator.GetServers and shows the saved server. Save reads the box text and radio buttons back
 * into m_XML and writes it with DatabaseXML.Set. The constructor, Load and Save all share the one
 * m_XML object, and Save does not read the settings again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Database.Controls;
using ZalmeDor.Controls;

namespace ZalmeDor.Database.Connection
{
    /// <summary>
    /// Wizard page that loads the saved connection settings, lets the user pick a server and login
    /// type, and writes them back on Save.
    /// </summary>
    public class FindSQLServers : WizardControl
    {
        CXML m_XML = new CXML();
        /// <summary>
        /// The selection handler updates this, but Save overwrites it from the box text before
        /// using it.
        /// </summary>
        private string m_SQLserver = string.Empty;
        /// <summary>
        /// Set only in SelectAuthentication; it keeps its earlier value when neither radio button
        /// is checked.
        /// </summary>
        private string m_Authentication = string.Empty;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbBoxFindSQLserver;
        private System.Windows.Forms.RadioButton radioButtonSQL;
        private System.Windows.Forms.RadioButton radioButtonWIN;
        private System.Windows.Forms.GroupBox groupBoxConfig;
        private oXMultilangLabel oXMultilangLabel1;
        private oXMultilangLabel oXMultilangLabel4;
        private oXMultilangLabel oXMultilangLabel3;
        private oXMultilangLabel oXMultilangLabel2;
        private Panel pnlUser;
        private TextBox txtPass;
        private TextBox txtUser;
        private oXMultilangLabel oXMultilangLabel6;
        private oXMultilangLabel oXMultilangLabel5;

        public FindSQLServers()
            : base()
        {
            InitializeComponent();
            // The server search runs at Load, after the constructor has already applied the stored
            // settings.
            this.Load += new EventHandler(FindSQLServers_Load);
            // A null result falls back to an empty settings object, so the property reads below
            // cannot hit a null.
            m_XML = DatabaseXML.Get();
            if (m_XML == null)
                m_XML = new CXML();
            // Only "WIN" or "SQL" moves the radio buttons; any other stored value leaves the
            // designer default button checked, and the panel follows it.
            SetAuthentication();
            txtUser.Text = m_XML.UserID;
            txtPass.Text = m_XML.Password;
        }

        private void FindSQLServers_Load(object sender, EventArgs e)
        {
            // On a null list the saved server name is shown directly, or "(local)" when none is saved.
            string[] arServers = SqlLocator.GetServers();
            if (arServers != null)
            {
                // Names are added in the order returned, without sorting or removing duplicates.
                foreach (string server in arServers)
                    cmbBoxFindSQLserver.Items.Add(server);

                // Set after the items are added, so a saved name shows even when it is not in the
                // found list.
                cmbBoxFindSQLserver.Text = m_XML.Server;
                // Applies the stored login type again on this branch only; the null-list branch
                // keeps the state the constructor set.
                SetAuthentication();
            }
            else
                cmbBoxFindSQLserver.Text = string.IsNullOrEmpty(m_XML.Server) ? "(local)" : m_XML.Server;
        }

        private void cmbBoxFindSQLserver_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection keeps the previously chosen server.
            if (cmbBoxFindSQLserver.Text != "")
                m_SQLserver = cmbBoxFindSQLserver.Text;
        }

        /// <summary>
        /// The two buttons share one group, so at most one branch runs and m_Authentication gets
        /// "SQL" or "WIN".
        /// </summary>
        private void SelectAuthentication()
        {
            if (radioButtonSQL.Checked == true)
            {
                m_Authentication = "SQL";
                pnlUser.Enabled = true;
            }
            if (radioButtonWIN.Checked == true)
            {
                m_Authentication = "WIN";
                pnlUser.Enabled = false;
            }
        }

        private void SetAuthentication()
        {
            // For example, a stored "WIN" checks the Windows button and disables the user panel,
            // while a stored "" falls to the default case.
            switch (m_XML.Authentisation)
            {
                case "WIN":
                    this.radioButtonWIN.Checked = true;
                    pnlUser.Enabled = false;
                    break;
                case "SQL":
                    this.radioButtonSQL.Checked = true;
                    pnlUser.Enabled = true;
                    break;
                default:
                    // The designer checks the SQL button, so with no recognised value the panel
                    // ends up enabled.
                    pnlUser.Enabled = radioButtonSQL.Checked;
                    break;
            }
        }

        /// <summary>
        /// The user name and password are written even when Windows login is chosen.
        /// </summary>
        public override bool Save()
        {
            bool bRet = false;
            base.Save();
            try
            {
                // Read from the box text, so a typed server name that is not in the list is saved
                // too.
                m_SQLserver = cmbBoxFindSQLserver.Text;
                SelectAuthentication();
                m_XML.Server = m_SQLserver;
                m_XML.Authentisation = m_Authentication;
                m_XML.Password = txtPass.Text;
                m_XML.UserID = txtUser.Text;
                // bRet becomes true only after the write returns without throwing.
                DatabaseXML.Set(m_XML);
                bRet = true;
            }
            catch(Exception e)
            {
                bRet = false;
                // Any exception from the steps above reaches the caller, so a failed save surfaces
                // as an exception and not as a false result.
                throw e;
            }
            return bRet;
        }

        public override bool Cancel()
        {
            return base.Cancel();
        }

        /// <summary>
        /// Shared by both radio buttons; the panel follows which button raised the event, not its
        /// Checked value.
        /// </summary>
        private void radioButtonWIN_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.radioButtonSQL)
                pnlUser.Enabled = true;
            else
                pnlUser.Enabled = false;

        }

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
        /// The SQL button starts checked while the user panel starts disabled. SetAuthentication in
        /// the constructor then sets the panel. Both buttons use radioButtonWIN_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbBoxFindSQLserver = new System.Windows.Forms.ComboBox();
            this.radioButtonSQL = new System.Windows.Forms.RadioButton();
            this.radioButtonWIN = new System.Windows.Forms.RadioButton();
            this.groupBoxConfig = new System.Windows.Forms.GroupBox();
            this.pnlUser = new System.Windows.Forms.Panel();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.groupBoxConfig.SuspendLayout();
            this.pnlUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbBoxFindSQLserver
            // 
            this.cmbBoxFindSQLserver.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBoxFindSQLserver.FormattingEnabled = true;
            this.cmbBoxFindSQLserver.Location = new System.Drawing.Point(39, 43);
            this.cmbBoxFindSQLserver.Name = "cmbBoxFindSQLserver";
            this.cmbBoxFindSQLserver.Size = new System.Drawing.Size(359, 21);
            this.cmbBoxFindSQLserver.TabIndex = 0;
            this.cmbBoxFindSQLserver.SelectedIndexChanged += new System.EventHandler(this.cmbBoxFindSQLserver_SelectedIndexChanged);
            // 
            // radioButtonSQL
            // 
            this.radioButtonSQL.AutoSize = true;
            this.radioButtonSQL.Checked = true;
            this.radioButtonSQL.Location = new System.Drawing.Point(35, 133);
            this.radioButtonSQL.Name = "radioButtonSQL";
            this.radioButtonSQL.Size = new System.Drawing.Size(14, 13);
            this.radioButtonSQL.TabIndex = 3;
            this.radioButtonSQL.TabStop = true;
            this.radioButtonSQL.UseVisualStyleBackColor = true;
            this.radioButtonSQL.CheckedChanged += new System.EventHandler(this.radioButtonWIN_CheckedChanged);
            // 
            // radioButtonWIN
            // 
            this.radioButtonWIN.AutoSize = true;
            this.radioButtonWIN.Location = new System.Drawing.Point(35, 111);
            this.radioButtonWIN.Name = "radioButtonWIN";
            this.radioButtonWIN.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWIN.TabIndex = 4;
            this.radioButtonWIN.UseVisualStyleBackColor = true;
            this.radioButtonWIN.CheckedChanged += new System.EventHandler(this.radioButtonWIN_CheckedChanged);
            // 
            // groupBoxConfig
            // 
            this.groupBoxConfig.Controls.Add(this.pnlUser);
            this.groupBoxConfig.Controls.Add(this.oXMultilangLabel4);
            this.groupBoxConfig.Controls.Add(this.oXMultilangLabel3);
            this.groupBoxConfig.Controls.Add(this.oXMultilangLabel2);
            this.groupBoxConfig.Controls.Add(this.oXMultilangLabel1);
            this.groupBoxConfig.Controls.Add(this.radioButtonWIN);
            this.groupBoxConfig.Controls.Add(this.cmbBoxFindSQLserver);
            this.groupBoxConfig.Controls.Add(this.radioButtonSQL);
            this.groupBoxConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConfig.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxConfig.Location = new System.Drawing.Point(0, 0);
            this.groupBoxConfig.Name = "groupBoxConfig";
            this.groupBoxConfig.Size = new System.Drawing.Size(407, 222);
            this.groupBoxConfig.TabIndex = 5;
            this.groupBoxConfig.TabStop = false;
            // 
            // pnlUser
            // 
            this.pnlUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUser.Controls.Add(this.txtPass);
            this.pnlUser.Controls.Add(this.txtUser);
            this.pnlUser.Controls.Add(this.oXMultilangLabel6);
            this.pnlUser.Controls.Add(this.oXMultilangLabel5);
            this.pnlUser.Enabled = false;
            this.pnlUser.Location = new System.Drawing.Point(13, 158);
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new System.Drawing.Size(388, 61);
            this.pnlUser.TabIndex = 12;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(150, 31);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(235, 21);
            this.txtPass.TabIndex = 13;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(150, 6);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(235, 21);
            this.txtUser.TabIndex = 12;
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(3, 36);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.STR_ID = "STR_DatabasePass";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(146, 13);
            this.oXMultilangLabel6.TabIndex = 7;
            this.oXMultilangLabel6.Text = "STR_DatabasePass";
            this.oXMultilangLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(3, 10);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.STR_ID = "STR_DatabaseUser";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(146, 13);
            this.oXMultilangLabel5.TabIndex = 7;
            this.oXMultilangLabel5.Text = "STR_DatabaseUser";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.AutoSize = true;
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(55, 111);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.STR_ID = "STR_WinAuthenticate";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(146, 13);
            this.oXMultilangLabel4.TabIndex = 8;
            this.oXMultilangLabel4.Text = "STR_WinAuthenticate";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.AutoSize = true;
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(55, 133);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.STR_ID = "STR_SQLAuthenticate";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(146, 13);
            this.oXMultilangLabel3.TabIndex = 7;
            this.oXMultilangLabel3.Text = "STR_SQLAuthenticate";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.AutoSize = true;
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(10, 84);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.STR_ID = "STR_Select_Authenticate";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(178, 16);
            this.oXMultilangLabel2.TabIndex = 6;
            this.oXMultilangLabel2.Text = "STR_Select_Authenticate";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.AutoSize = true;
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(6, 24);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.STR_ID = "STR_Select_SQLServer";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(161, 16);
            this.oXMultilangLabel1.TabIndex = 5;
            this.oXMultilangLabel1.Text = "STR_Select_SQLServer";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // FindSQLServers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.groupBoxConfig);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FindSQLServers";
            this.Size = new System.Drawing.Size(407, 222);
            this.groupBoxConfig.ResumeLayout(false);
            this.groupBoxConfig.PerformLayout();
            this.pnlUser.ResumeLayout(false);
            this.pnlUser.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
