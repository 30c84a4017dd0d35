/*
 * Shows a candidate's three matura entries (subject and grade) bound to the current item of a
 * KandidatBindingSource, plus a points label. The two-argument constructor binds each field to a
 * member path under Bodiranje and hooks LostFocus on every child. The parameterless constructor
 * only builds the layout, so nothing is bound or recalculated. When a child loses focus in edit or
 * new mode, the points are recomputed on the current object, the binding source reports the item
 * as changed, and the points label re-reads its value. Grade boxes accept only a single digit from
 * 2 to 5.
 */
using System;
using System.Windows.Forms;
using velvaVio.Kandidat;
using velvaVio.Data;
using ZalmeDor.Controls;
namespace NovKandidat.Bodiranje
{
    /// <summary>
    /// Points panel for the school matura and the final exam: the compulsory subject, the
    /// elective subject and the project, each with its grade.
    /// </summary>
    public class ucUcilisnaMatura : UserControl
    {
        /// <summary>
        /// Dispose only disposes this container when it is non-null, and InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private oXMultilangLabel oXMultilangLabel1;
        private BindTextBox btxtZadolzitelenPredmet;
        private BindTextBox btxtZadolzitelenPredmetOcenka;
        private oXMultilangLabel oXMultilangLabel2;
        private BindTextBox btxtIzborenPredmet;
        private BindTextBox btxtIzborenPredmetOcenka;
        private oXMultilangLabel oXMultilangLabel3;
        private BindTextBox btxtProektnaZadaca;
        private BindTextBox btxtProektnaZadacaOcenka;
        private oXMultilangLabel oXMultilangLabel4;
        private BindLabel btxtBodovi;
        /// <summary>
        /// Assigned only by the two-argument constructor; with the parameterless constructor it
        /// stays null.
        /// </summary>
        private oXEditNavigateEx m_EditNavigate;
        /// <summary>
        /// Its Current object is what PresmetkaNaBodovi.Presmetaj recalculates and what every bound
        /// control on the panel reads and writes.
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
            this.btxtZadolzitelenPredmet = new ZalmeDor.Controls.BindTextBox();
            this.btxtZadolzitelenPredmetOcenka = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtIzborenPredmet = new ZalmeDor.Controls.BindTextBox();
            this.btxtIzborenPredmetOcenka = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtProektnaZadaca = new ZalmeDor.Controls.BindTextBox();
            this.btxtProektnaZadacaOcenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtBodovi = new ZalmeDor.Controls.BindLabel();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(3, 19);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel1.STR_ID = "STR_ZADOLZITELEN_PREDMET";
            this.oXMultilangLabel1.TabIndex = 1;
            this.oXMultilangLabel1.Text = "STR_ZADOLZITELEN_PREDMET";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtZadolzitelenPredmet
            // 
            this.btxtZadolzitelenPredmet.BackColor = System.Drawing.SystemColors.Window;
            this.btxtZadolzitelenPredmet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtZadolzitelenPredmet.Location = new System.Drawing.Point(186, 19);
            this.btxtZadolzitelenPredmet.Name = "btxtZadolzitelenPredmet";
            this.btxtZadolzitelenPredmet.ReadOnly = true;
            this.btxtZadolzitelenPredmet.RuleManager = null;
            this.btxtZadolzitelenPredmet.Size = new System.Drawing.Size(144, 21);
            this.btxtZadolzitelenPredmet.TabIndex = 2;
            this.btxtZadolzitelenPredmet.ValidteRule = "";
            // 
            // btxtZadolzitelenPredmetOcenka
            // 
            this.btxtZadolzitelenPredmetOcenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtZadolzitelenPredmetOcenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtZadolzitelenPredmetOcenka.Location = new System.Drawing.Point(336, 19);
            this.btxtZadolzitelenPredmetOcenka.MaxLength = 1;
            this.btxtZadolzitelenPredmetOcenka.Name = "btxtZadolzitelenPredmetOcenka";
            this.btxtZadolzitelenPredmetOcenka.ReadOnly = true;
            this.btxtZadolzitelenPredmetOcenka.RuleManager = null;
            this.btxtZadolzitelenPredmetOcenka.Size = new System.Drawing.Size(21, 21);
            this.btxtZadolzitelenPredmetOcenka.TabIndex = 3;
            this.btxtZadolzitelenPredmetOcenka.ValidteRule = "";
            this.btxtZadolzitelenPredmetOcenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(3, 49);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel2.STR_ID = "STR_IZBOREN_PREDMET";
            this.oXMultilangLabel2.TabIndex = 4;
            this.oXMultilangLabel2.Text = "STR_IZBOREN_PREDMET";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtIzborenPredmet
            // 
            this.btxtIzborenPredmet.BackColor = System.Drawing.SystemColors.Window;
            this.btxtIzborenPredmet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtIzborenPredmet.Location = new System.Drawing.Point(186, 49);
            this.btxtIzborenPredmet.Name = "btxtIzborenPredmet";
            this.btxtIzborenPredmet.ReadOnly = true;
            this.btxtIzborenPredmet.RuleManager = null;
            this.btxtIzborenPredmet.Size = new System.Drawing.Size(144, 21);
            this.btxtIzborenPredmet.TabIndex = 5;
            this.btxtIzborenPredmet.ValidteRule = "";
            // 
            // btxtIzborenPredmetOcenka
            // 
            this.btxtIzborenPredmetOcenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtIzborenPredmetOcenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtIzborenPredmetOcenka.Location = new System.Drawing.Point(336, 49);
            this.btxtIzborenPredmetOcenka.MaxLength = 1;
            this.btxtIzborenPredmetOcenka.Name = "btxtIzborenPredmetOcenka";
            this.btxtIzborenPredmetOcenka.ReadOnly = true;
            this.btxtIzborenPredmetOcenka.RuleManager = null;
            this.btxtIzborenPredmetOcenka.Size = new System.Drawing.Size(21, 21);
            this.btxtIzborenPredmetOcenka.TabIndex = 6;
            this.btxtIzborenPredmetOcenka.ValidteRule = "";
            this.btxtIzborenPredmetOcenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(3, 79);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel3.STR_ID = "STR_PROEKTNA_ZADACA";
            this.oXMultilangLabel3.TabIndex = 7;
            this.oXMultilangLabel3.Text = "STR_PROEKTNA_ZADACA";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtProektnaZadaca
            // 
            this.btxtProektnaZadaca.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProektnaZadaca.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProektnaZadaca.Location = new System.Drawing.Point(186, 79);
            this.btxtProektnaZadaca.Name = "btxtProektnaZadaca";
            this.btxtProektnaZadaca.ReadOnly = true;
            this.btxtProektnaZadaca.RuleManager = null;
            this.btxtProektnaZadaca.Size = new System.Drawing.Size(144, 21);
            this.btxtProektnaZadaca.TabIndex = 8;
            this.btxtProektnaZadaca.ValidteRule = "";
            // 
            // btxtProektnaZadacaOcenka
            // 
            this.btxtProektnaZadacaOcenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProektnaZadacaOcenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProektnaZadacaOcenka.Location = new System.Drawing.Point(336, 79);
            this.btxtProektnaZadacaOcenka.MaxLength = 1;
            this.btxtProektnaZadacaOcenka.Name = "btxtProektnaZadacaOcenka";
            this.btxtProektnaZadacaOcenka.ReadOnly = true;
            this.btxtProektnaZadacaOcenka.RuleManager = null;
            this.btxtProektnaZadacaOcenka.Size = new System.Drawing.Size(21, 21);
            this.btxtProektnaZadacaOcenka.TabIndex = 9;
            this.btxtProektnaZadacaOcenka.ValidteRule = "";
            this.btxtProektnaZadacaOcenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // btxtBodovi
            // 
            this.btxtBodovi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtBodovi.Location = new System.Drawing.Point(186, 115);
            this.btxtBodovi.Name = "btxtBodovi";
            this.btxtBodovi.Size = new System.Drawing.Size(75, 15);
            this.btxtBodovi.TabIndex = 10;
            this.btxtBodovi.Text = "0,000";
            this.btxtBodovi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(3, 115);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(180, 15);
            this.oXMultilangLabel4.STR_ID = "STR_BODOVI_MATURA";
            this.oXMultilangLabel4.TabIndex = 11;
            this.oXMultilangLabel4.Text = "STR_BODOVI_MATURA";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ucUcilisnaMatura
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.oXMultilangLabel4);
            this.Controls.Add(this.btxtBodovi);
            this.Controls.Add(this.btxtProektnaZadacaOcenka);
            this.Controls.Add(this.btxtProektnaZadaca);
            this.Controls.Add(this.oXMultilangLabel3);
            this.Controls.Add(this.btxtIzborenPredmetOcenka);
            this.Controls.Add(this.btxtIzborenPredmet);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.btxtZadolzitelenPredmetOcenka);
            this.Controls.Add(this.btxtZadolzitelenPredmet);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucUcilisnaMatura";
            this.Size = new System.Drawing.Size(470, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Builds the controls only: no binding and no LostFocus handlers, so the points label
        /// keeps its designer text "0,000".
        /// </summary>
        public ucUcilisnaMatura()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor wires binding and recalculation. editNavigate must be non-null
        /// because every LostFocus reads it.
        /// </summary>
        public ucUcilisnaMatura(KandidatBindingSource bindingSource, oXEditNavigateEx editNavigate)
            : this()
        {
            // The fields are stored first because every binding set up below is given these same
            // two instances.
            m_BindingSource = bindingSource;
            m_EditNavigate = editNavigate;

            btxtZadolzitelenPredmet.iBindingControl.BindingSource = m_BindingSource;
            btxtZadolzitelenPredmet.iBindingControl.EditNavigate = m_EditNavigate;
            btxtZadolzitelenPredmet.Zadolzitelno = true;
            btxtZadolzitelenPredmet.iBindingControl.ValueMember = "Bodiranje.ZadolzitelenPredmet";

            btxtZadolzitelenPredmetOcenka.iBindingControl.BindingSource = m_BindingSource;
            btxtZadolzitelenPredmetOcenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtZadolzitelenPredmetOcenka.Zadolzitelno = true;
            // Only the three grade boxes set NullValue to 0; the subject-name boxes leave it
            // unset.
            btxtZadolzitelenPredmetOcenka.iBindingControl.NullValue = 0;
            btxtZadolzitelenPredmetOcenka.iBindingControl.ValueMember = "Bodiranje.ZadolzitelenPredmetOcenka";

            btxtIzborenPredmet.iBindingControl.BindingSource = m_BindingSource;
            btxtIzborenPredmet.iBindingControl.EditNavigate = m_EditNavigate;
            btxtIzborenPredmet.Zadolzitelno = true;
            btxtIzborenPredmet.iBindingControl.ValueMember = "Bodiranje.IzborenPredmet";

            btxtIzborenPredmetOcenka.iBindingControl.BindingSource = m_BindingSource;
            btxtIzborenPredmetOcenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtIzborenPredmetOcenka.Zadolzitelno = true;
            btxtIzborenPredmetOcenka.iBindingControl.NullValue = 0;
            btxtIzborenPredmetOcenka.iBindingControl.ValueMember = "Bodiranje.IzborenPredmetOcenka";

            btxtProektnaZadaca.iBindingControl.BindingSource = m_BindingSource;
            btxtProektnaZadaca.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProektnaZadaca.Zadolzitelno = true;
            btxtProektnaZadaca.iBindingControl.ValueMember = "Bodiranje.ProektnaZadaca";

            btxtProektnaZadacaOcenka.iBindingControl.BindingSource = m_BindingSource;
            btxtProektnaZadacaOcenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProektnaZadacaOcenka.Zadolzitelno = true;
            btxtProektnaZadacaOcenka.iBindingControl.NullValue = 0;
            btxtProektnaZadacaOcenka.iBindingControl.ValueMember = "Bodiranje.ProektnaZadacaOcenka";

            btxtBodovi.iBindingControl.BindingSource = m_BindingSource;
            btxtBodovi.iBindingControl.EditNavigate = m_EditNavigate;
            // The label is displayed with format N3, three decimals with the current culture's
            // separators; for example 12.5 shows as 12.500 under en-US.
            btxtBodovi.iBindingControl.ValueMember = "Bodiranje.BodoviDopolnitelni";
            btxtBodovi.iBindingControl.EnableFormating = true;
            btxtBodovi.iBindingControl.FormatString = "N3";

            // Every direct child triggers a recalculation when it loses focus.
            foreach (Control c in this.Controls)
            {
                // The hook covers all eleven children, including the labels; a control nested
                // inside a child would not be hooked.
                c.LostFocus += new EventHandler(btxtOcenka_Leave);
            }
        }
        ~ucUcilisnaMatura()
        {
        }

        private void btxtOcenka_Leave(object sender, EventArgs e)
        {
            // Points are recalculated only while editing or adding.
            if (m_EditNavigate.IsEditMode || m_EditNavigate.IsNew)
            {
                // Calculation must run before ResetCurrentItem; otherwise the refreshed controls
                // would show the values from before the recalculation.
                PresmetkaNaBodovi.Presmetaj(m_BindingSource.Current);
                m_BindingSource.ResetCurrentItem();
                // The points label is re-read explicitly so that the new total appears straight
                // after the reset.
                btxtBodovi.iBindingControl.ReadValue();
            }
        }

        private void btxtOcenka_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: '4' is found in this string and passes. '1' gives IndexOf -1 and is not a
            // control character, so it is discarded. Backspace is a control character and passes.
            // With MaxLength 1, a grade box holds at most one digit.
            string sAllowedKeys = "2345";
            if (sAllowedKeys.IndexOf(e.KeyChar.ToString()) < 0 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

    }
}
