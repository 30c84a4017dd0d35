/*
 * Hosts a candidate-entry editor inside a titled group, with a command-button strip docked at the
 * bottom. The constructor builds the layout, then creates one binding source and one edit/navigate
 * controller. It hands both to the nested editor and gives the controller to the command buttons.
 * On load, a factory command decides whether the whole control is enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ZalmeDor.GUI;
using ZalmeDor.Controls;

namespace velvaVio.Kandidat
{
    public class ucKandidat : BaseWindowContent
    {

        #region Controls

        private IContainer components;
        private oXMultilangGroupControl gropuKandidat;
        private Panel pnlKandidat;
        private Panel pnlCommand;
        
        private ucCommndButtons m_Commands;
        private ucNovKandidat m_NovKandidat;

        private oXEditNavigateEx m_EditNavigate;
        KandidatBindingSource m_KandidatBindingSource;

        #endregion

        #region GUI

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gropuKandidat = new ZalmeDor.Controls.oXMultilangGroupControl();
            this.pnlKandidat = new System.Windows.Forms.Panel();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.m_Commands = new ZalmeDor.Controls.ucCommndButtons();
            this.gropuKandidat.SuspendLayout();
            this.pnlCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // gropuKandidat
            // 
            this.gropuKandidat.Controls.Add(this.pnlKandidat);
            this.gropuKandidat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gropuKandidat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gropuKandidat.Location = new System.Drawing.Point(5, 5);
            this.gropuKandidat.Name = "gropuKandidat";
            this.gropuKandidat.Size = new System.Drawing.Size(740, 569);
            this.gropuKandidat.STR_ID = "STR_Kandidat";
            this.gropuKandidat.STRING_ID = "";
            this.gropuKandidat.TabIndex = 1;
            this.gropuKandidat.TabStop = false;
            this.gropuKandidat.TextAlignment = System.Drawing.StringAlignment.Near;
            this.gropuKandidat.TextLineAlignment = System.Drawing.StringAlignment.Center;
            this.gropuKandidat.TitleAligment = ZalmeDor.Controls.TitleBoxAligment.Left;
            this.gropuKandidat.TitleHeight = 25;
            // 
            // pnlKandidat
            // 
            this.pnlKandidat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKandidat.Location = new System.Drawing.Point(2, 25);
            this.pnlKandidat.Name = "pnlKandidat";
            this.pnlKandidat.Size = new System.Drawing.Size(736, 538);
            this.pnlKandidat.TabIndex = 0;
            // 
            // pnlCommand
            // 
            this.pnlCommand.Controls.Add(this.m_Commands);
            this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommand.Location = new System.Drawing.Point(5, 574);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(740, 30);
            this.pnlCommand.TabIndex = 3;
            // 
            // m_Commands
            // 
            this.m_Commands.AllowCancel = true;
            this.m_Commands.AllowDelete = false;
            this.m_Commands.AllowEdit = true;
            this.m_Commands.AllowNew = true;
            this.m_Commands.AllowSave = true;
            this.m_Commands.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_Commands.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_Commands.Location = new System.Drawing.Point(577, 0);
            this.m_Commands.Name = "m_Commands";
            this.m_Commands.Size = new System.Drawing.Size(163, 30);
            this.m_Commands.TabIndex = 0;
            // 
            // ucKandidat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(215)), ((int)(215)), ((int)(215)));
            this.Controls.Add(this.gropuKandidat);
            this.Controls.Add(this.pnlCommand);
            this.Name = "ucKandidat";
            this.Size = new System.Drawing.Size(750, 609);
            this.gropuKandidat.ResumeLayout(false);
            this.pnlCommand.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region C'TOR

        public ucKandidat()
            : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it adds the editor to pnlKandidat and sets
            // m_Commands.EditNavigate, which are both created there.
            InitDatabinding();
        }

        ~ucKandidat()
        {
        }

        #endregion

        #region Init Data binding

        private void InitDatabinding()
        {
            this.m_KandidatBindingSource = new KandidatBindingSource();
            this.m_EditNavigate = new oXEditNavigateEx();
            // The editor and the command buttons get this same controller, so both act on one
            // binding source.
            this.m_EditNavigate.BindingSource = this.m_KandidatBindingSource;

            this.m_NovKandidat = new ucNovKandidat(m_EditNavigate, m_KandidatBindingSource);
            this.pnlKandidat.Controls.Add(m_NovKandidat);
            this.m_NovKandidat.Dock = DockStyle.Fill;

            this.m_Commands.EditNavigate = this.m_EditNavigate;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, then the factory command's result is cast straight to bool
            // and enables or disables this control and its children.
            base.OnLoad(e);
            
            //Setup permisions
            this.Enabled = (bool)ZalmeDor.oXCommndFactory.Factory.ExecudeCommand("velvaVio\\PelvadexConfig\\Valid\\", "NovKandidat");
        }
    }
}
