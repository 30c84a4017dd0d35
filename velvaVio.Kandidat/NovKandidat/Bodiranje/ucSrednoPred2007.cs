/*
 * Shows a read-only panel with four subject and average-grade rows plus a points label, all bound
 * to the current candidate in a KandidatBindingSource. The two-argument constructor binds each
 * control to a "Bodiranje" member and subscribes every direct child's LostFocus to one handler.
 * That handler, only in edit or new mode, passes the current item to PresmetkaNaBodovi.Presmetaj
 * and then refreshes the binding and the points label. Grade boxes also filter keystrokes so only
 * digits, both decimal separators and control keys get through.
 */
using System;
using System.Windows.Forms;
using velvaVio.Kandidat;
using velvaVio.Data;
using ZalmeDor.Controls;
namespace NovKandidat.Bodiranje
{
    /// <summary>
    /// Points panel for secondary school finished before 2007: four subjects, each with its
    /// average grade.
    /// </summary>
    public class ucSrednoPred2007 : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private oXMultilangLabel oXMultilangLabel1;
        private BindTextBox btxtPredmet1;
        private BindTextBox btxtProsecnaOcenka1;
        private oXMultilangLabel oXMultilangLabel2;
        private BindTextBox btxtPredmet2;
        private BindTextBox btxtProsecnaOcenka2;
        private oXMultilangLabel oXMultilangLabel3;
        private BindTextBox btxtPredmet3;
        private BindTextBox btxtProsecnaOcenka3;
        private oXMultilangLabel oXMultilangLabel4;
        private BindTextBox btxtPredmet4;
        private BindTextBox btxtProsecnaOcenka4;
        private oXMultilangLabel oXMultilangLabel5;
        private BindLabel btxtBodovi;
        /// <summary>
        /// Shared by every bound control, and read by btxtOcenka_Leave to decide whether leaving a
        /// field triggers recalculation.
        /// </summary>
        private oXEditNavigateEx m_EditNavigate;
        /// <summary>
        /// Its Current item is the object handed to PresmetkaNaBodovi.Presmetaj and then refreshed
        /// on screen.
        /// </summary>
        private KandidatBindingSource m_BindingSource;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPredmet1 = new ZalmeDor.Controls.BindTextBox();
            this.btxtProsecnaOcenka1 = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPredmet2 = new ZalmeDor.Controls.BindTextBox();
            this.btxtProsecnaOcenka2 = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPredmet3 = new ZalmeDor.Controls.BindTextBox();
            this.btxtProsecnaOcenka3 = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPredmet4 = new ZalmeDor.Controls.BindTextBox();
            this.btxtProsecnaOcenka4 = new ZalmeDor.Controls.BindTextBox();
            this.btxtBodovi = new ZalmeDor.Controls.BindLabel();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(3, 19);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel1.STR_ID = "STR_PREDMET1";
            this.oXMultilangLabel1.TabIndex = 1;
            this.oXMultilangLabel1.Text = "STR_PREDMET1";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtPredmet1
            // 
            this.btxtPredmet1.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet1.Location = new System.Drawing.Point(186, 19);
            this.btxtPredmet1.Name = "btxtPredmet1";
            this.btxtPredmet1.ReadOnly = true;
            this.btxtPredmet1.RuleManager = null;
            this.btxtPredmet1.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet1.TabIndex = 2;
            this.btxtPredmet1.ValidteRule = "";
            // 
            // btxtProsecnaOcenka1
            // 
            this.btxtProsecnaOcenka1.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProsecnaOcenka1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProsecnaOcenka1.Location = new System.Drawing.Point(336, 19);
            this.btxtProsecnaOcenka1.Name = "btxtProsecnaOcenka1";
            this.btxtProsecnaOcenka1.ReadOnly = true;
            this.btxtProsecnaOcenka1.RuleManager = null;
            this.btxtProsecnaOcenka1.Size = new System.Drawing.Size(48, 21);
            this.btxtProsecnaOcenka1.TabIndex = 3;
            this.btxtProsecnaOcenka1.ValidteRule = "";
            this.btxtProsecnaOcenka1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(3, 49);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel2.STR_ID = "STR_PREDMET2";
            this.oXMultilangLabel2.TabIndex = 4;
            this.oXMultilangLabel2.Text = "STR_PREDMET2";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtPredmet2
            // 
            this.btxtPredmet2.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet2.Location = new System.Drawing.Point(186, 49);
            this.btxtPredmet2.Name = "btxtPredmet2";
            this.btxtPredmet2.ReadOnly = true;
            this.btxtPredmet2.RuleManager = null;
            this.btxtPredmet2.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet2.TabIndex = 5;
            this.btxtPredmet2.ValidteRule = "";
            // 
            // btxtProsecnaOcenka2
            // 
            this.btxtProsecnaOcenka2.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProsecnaOcenka2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProsecnaOcenka2.Location = new System.Drawing.Point(336, 49);
            this.btxtProsecnaOcenka2.Name = "btxtProsecnaOcenka2";
            this.btxtProsecnaOcenka2.ReadOnly = true;
            this.btxtProsecnaOcenka2.RuleManager = null;
            this.btxtProsecnaOcenka2.Size = new System.Drawing.Size(48, 21);
            this.btxtProsecnaOcenka2.TabIndex = 6;
            this.btxtProsecnaOcenka2.ValidteRule = "";
            this.btxtProsecnaOcenka2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(3, 79);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel3.STR_ID = "STR_PREDMET3";
            this.oXMultilangLabel3.TabIndex = 7;
            this.oXMultilangLabel3.Text = "STR_PREDMET3";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtPredmet3
            // 
            this.btxtPredmet3.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet3.Location = new System.Drawing.Point(186, 79);
            this.btxtPredmet3.Name = "btxtPredmet3";
            this.btxtPredmet3.ReadOnly = true;
            this.btxtPredmet3.RuleManager = null;
            this.btxtPredmet3.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet3.TabIndex = 8;
            this.btxtPredmet3.ValidteRule = "";
            // 
            // btxtProsecnaOcenka3
            // 
            this.btxtProsecnaOcenka3.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProsecnaOcenka3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProsecnaOcenka3.Location = new System.Drawing.Point(336, 79);
            this.btxtProsecnaOcenka3.Name = "btxtProsecnaOcenka3";
            this.btxtProsecnaOcenka3.ReadOnly = true;
            this.btxtProsecnaOcenka3.RuleManager = null;
            this.btxtProsecnaOcenka3.Size = new System.Drawing.Size(48, 21);
            this.btxtProsecnaOcenka3.TabIndex = 9;
            this.btxtProsecnaOcenka3.ValidteRule = "";
            this.btxtProsecnaOcenka3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(3, 109);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel4.STR_ID = "STR_PREDMET4";
            this.oXMultilangLabel4.TabIndex = 10;
            this.oXMultilangLabel4.Text = "STR_PREDMET4";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtPredmet4
            // 
            this.btxtPredmet4.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPredmet4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPredmet4.Location = new System.Drawing.Point(186, 109);
            this.btxtPredmet4.Name = "btxtPredmet4";
            this.btxtPredmet4.ReadOnly = true;
            this.btxtPredmet4.RuleManager = null;
            this.btxtPredmet4.Size = new System.Drawing.Size(144, 21);
            this.btxtPredmet4.TabIndex = 11;
            this.btxtPredmet4.ValidteRule = "";
            // 
            // btxtProsecnaOcenka4
            // 
            this.btxtProsecnaOcenka4.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProsecnaOcenka4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProsecnaOcenka4.Location = new System.Drawing.Point(336, 109);
            this.btxtProsecnaOcenka4.Name = "btxtProsecnaOcenka4";
            this.btxtProsecnaOcenka4.ReadOnly = true;
            this.btxtProsecnaOcenka4.RuleManager = null;
            this.btxtProsecnaOcenka4.Size = new System.Drawing.Size(48, 21);
            this.btxtProsecnaOcenka4.TabIndex = 12;
            this.btxtProsecnaOcenka4.ValidteRule = "";
            this.btxtProsecnaOcenka4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // btxtBodovi
            // 
            this.btxtBodovi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtBodovi.Location = new System.Drawing.Point(186, 145);
            this.btxtBodovi.Name = "btxtBodovi";
            this.btxtBodovi.Size = new System.Drawing.Size(75, 15);
            this.btxtBodovi.TabIndex = 13;
            this.btxtBodovi.Text = "0,000";
            this.btxtBodovi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(3, 145);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(180, 15);
            this.oXMultilangLabel5.STR_ID = "STR_BODOVI_MATURA";
            this.oXMultilangLabel5.TabIndex = 14;
            this.oXMultilangLabel5.Text = "STR_BODOVI_MATURA";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ucSrednoPred2007
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.oXMultilangLabel5);
            this.Controls.Add(this.btxtBodovi);
            this.Controls.Add(this.btxtProsecnaOcenka4);
            this.Controls.Add(this.btxtPredmet4);
            this.Controls.Add(this.oXMultilangLabel4);
            this.Controls.Add(this.btxtProsecnaOcenka3);
            this.Controls.Add(this.btxtPredmet3);
            this.Controls.Add(this.oXMultilangLabel3);
            this.Controls.Add(this.btxtProsecnaOcenka2);
            this.Controls.Add(this.btxtPredmet2);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.btxtProsecnaOcenka1);
            this.Controls.Add(this.btxtPredmet1);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucSrednoPred2007";
            this.Size = new System.Drawing.Size(470, 180);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Builds the layout only, so the controls stay unbound and no LostFocus handlers are
        /// attached.
        /// </summary>
        public ucSrednoPred2007()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor wires binding and recalculation. editNavigate must be non-null
        /// because every LostFocus reads it.
        /// </summary>
        public ucSrednoPred2007(KandidatBindingSource bindingSource, oXEditNavigateEx editNavigate)
            : this()
        {
            m_BindingSource = bindingSource;
            m_EditNavigate = editNavigate;

            btxtPredmet1.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet1.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet1.Zadolzitelno = true;
            btxtPredmet1.iBindingControl.ValueMember = "Bodiranje.Predmet1";

            btxtProsecnaOcenka1.iBindingControl.BindingSource = m_BindingSource;
            btxtProsecnaOcenka1.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProsecnaOcenka1.Zadolzitelno = true;
            btxtProsecnaOcenka1.iBindingControl.NullValue = 0;
            btxtProsecnaOcenka1.iBindingControl.ValueMember = "Bodiranje.ProsecnaOcenka1";

            btxtPredmet2.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet2.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet2.Zadolzitelno = true;
            btxtPredmet2.iBindingControl.ValueMember = "Bodiranje.Predmet2";

            btxtProsecnaOcenka2.iBindingControl.BindingSource = m_BindingSource;
            btxtProsecnaOcenka2.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProsecnaOcenka2.Zadolzitelno = true;
            btxtProsecnaOcenka2.iBindingControl.NullValue = 0;
            btxtProsecnaOcenka2.iBindingControl.ValueMember = "Bodiranje.ProsecnaOcenka2";

            btxtPredmet3.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet3.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet3.Zadolzitelno = true;
            btxtPredmet3.iBindingControl.ValueMember = "Bodiranje.Predmet3";

            btxtProsecnaOcenka3.iBindingControl.BindingSource = m_BindingSource;
            btxtProsecnaOcenka3.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProsecnaOcenka3.Zadolzitelno = true;
            btxtProsecnaOcenka3.iBindingControl.NullValue = 0;
            btxtProsecnaOcenka3.iBindingControl.ValueMember = "Bodiranje.ProsecnaOcenka3";

            btxtPredmet4.iBindingControl.BindingSource = m_BindingSource;
            btxtPredmet4.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPredmet4.Zadolzitelno = true;
            btxtPredmet4.iBindingControl.ValueMember = "Bodiranje.Predmet4";

            btxtProsecnaOcenka4.iBindingControl.BindingSource = m_BindingSource;
            btxtProsecnaOcenka4.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProsecnaOcenka4.Zadolzitelno = true;
            btxtProsecnaOcenka4.iBindingControl.NullValue = 0;
            btxtProsecnaOcenka4.iBindingControl.ValueMember = "Bodiranje.ProsecnaOcenka4";

            // The points label shows BodoviDopolnitelni with "N3": three decimals with group
            // separators, so 12.5 appears as 12.500 or 12,500 depending on the current culture.
            btxtBodovi.iBindingControl.BindingSource = m_BindingSource;
            btxtBodovi.iBindingControl.EditNavigate = m_EditNavigate;
            btxtBodovi.iBindingControl.ValueMember = "Bodiranje.BodoviDopolnitelni";
            btxtBodovi.iBindingControl.EnableFormating = true;
            btxtBodovi.iBindingControl.FormatString = "N3";

            // Every direct child triggers a recalculation when it loses focus.
            foreach (Control c in this.Controls)
            {
                // This covers exactly the 14 controls InitializeComponent added (five labels,
                // eight text boxes and the points label), and each is subscribed once per
                // constructed panel.
                c.LostFocus += new EventHandler(btxtOcenka_Leave);
            }
        }
        ~ucSrednoPred2007()
        {
        }

        private void btxtOcenka_Leave(object sender, EventArgs e)
        {
            // Points are recalculated only while editing or adding.
            if (m_EditNavigate.IsEditMode || m_EditNavigate.IsNew)
            {
                // Order matters: Presmetaj runs on the current item first, then ResetCurrentItem
                // and ReadValue make the controls re-read it, so the label shows the result of
                // this pass rather than a stale value.
                PresmetkaNaBodovi.Presmetaj(m_BindingSource.Current);
                m_BindingSource.ResetCurrentItem();
                btxtBodovi.iBindingControl.ReadValue();
            }
        }

        private void btxtBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The dot and the comma are both allowed so a decimal grade can be typed with either
            // separator.
            string sAllowedKeys = "0123456789.,";
            // For example, 'a' is not in the list and is not a control character, so it is
            // swallowed, while Backspace is not in the list either but passes because
            // char.IsControl is true for it.
            if (sAllowedKeys.IndexOf(e.KeyChar.ToString()) < 0 && !char.IsControl(e.KeyChar))
            {
                // Setting Handled suppresses the character, so it never reaches the text box.
                e.Handled = true;
            }
        }

    }
}
