/*
 * Binds five whole-number boxes and a points label to the Bodiranje part of the current candidate
 * in a KandidatBindingSource, and recomputes that candidate's points when a child control loses
 * focus. Counts can be typed or brought back from the grade-count dialog, and both routes end in
 * the same step. That step calls PresmetkaNaBodovi.Presmetaj on the current candidate, refreshes
 * the current item and re-reads the points label. The recalculation and the dialog button act only
 * while the shared oXEditNavigateEx is in edit or new mode. The two-argument constructor must be
 * used, because it alone sets the binding source and navigator that the handlers read.
 */
using System;
using System.Windows.Forms;
using velvaVio.Kandidat;
using velvaVio.Data;
using ZalmeDor.Controls;
namespace NovKandidat.Bodiranje
{
    /// <summary>
    /// Shared block of points from secondary school: the number of subjects and of fives, fours,
    /// threes and twos, typed or taken from the grade-count dialog.
    /// </summary>
    public class ucBrojNaOcenki : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private oXMultilangLabel oXMultilangLabel1;
        private BindTextBox btxtVkupnoPredmeti;
        private oXMultilangLabel oXMultilangLabel2;
        private BindTextBox btxtPetki;
        private oXMultilangLabel oXMultilangLabel3;
        private BindTextBox btxtCetvorki;
        private oXMultilangLabel oXMultilangLabel4;
        private BindTextBox btxtTrojki;
        private oXMultilangLabel oXMultilangLabel5;
        private BindTextBox btxtDvojki;
        private oXMultilangLabel oXMultilangLabel6;
        private BindLabel btxtBodovi;
        private oXMultilangButton btnOcenki;
        /// <summary>
        /// Both stay null after the parameterless constructor; only the two-argument constructor
        /// sets them, and the focus and click handlers read them.
        /// </summary>
        private oXEditNavigateEx m_EditNavigate;
        private KandidatBindingSource m_BindingSource;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch does not run and the
            // child controls are released through base.Dispose.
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
            this.btxtVkupnoPredmeti = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtPetki = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtCetvorki = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtTrojki = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtDvojki = new ZalmeDor.Controls.BindTextBox();
            this.btxtBodovi = new ZalmeDor.Controls.BindLabel();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btnOcenki = new ZalmeDor.Controls.oXMultilangButton();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(3, 19);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel1.STR_ID = "STR_VKUPNO_PREDMETI";
            this.oXMultilangLabel1.TabIndex = 1;
            this.oXMultilangLabel1.Text = "STR_VKUPNO_PREDMETI";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtVkupnoPredmeti
            // 
            this.btxtVkupnoPredmeti.BackColor = System.Drawing.SystemColors.Window;
            this.btxtVkupnoPredmeti.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtVkupnoPredmeti.Location = new System.Drawing.Point(186, 19);
            this.btxtVkupnoPredmeti.Name = "btxtVkupnoPredmeti";
            this.btxtVkupnoPredmeti.ReadOnly = true;
            this.btxtVkupnoPredmeti.RuleManager = null;
            this.btxtVkupnoPredmeti.Size = new System.Drawing.Size(48, 21);
            this.btxtVkupnoPredmeti.TabIndex = 2;
            this.btxtVkupnoPredmeti.ValidteRule = "";
            this.btxtVkupnoPredmeti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtCelBroj_KeyPress);
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(3, 49);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel2.STR_ID = "STR_PETKI";
            this.oXMultilangLabel2.TabIndex = 3;
            this.oXMultilangLabel2.Text = "STR_PETKI";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtPetki
            // 
            this.btxtPetki.BackColor = System.Drawing.SystemColors.Window;
            this.btxtPetki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtPetki.Location = new System.Drawing.Point(186, 49);
            this.btxtPetki.Name = "btxtPetki";
            this.btxtPetki.ReadOnly = true;
            this.btxtPetki.RuleManager = null;
            this.btxtPetki.Size = new System.Drawing.Size(48, 21);
            this.btxtPetki.TabIndex = 4;
            this.btxtPetki.ValidteRule = "";
            this.btxtPetki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtCelBroj_KeyPress);
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(3, 79);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel3.STR_ID = "STR_CETVORKI";
            this.oXMultilangLabel3.TabIndex = 5;
            this.oXMultilangLabel3.Text = "STR_CETVORKI";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtCetvorki
            // 
            this.btxtCetvorki.BackColor = System.Drawing.SystemColors.Window;
            this.btxtCetvorki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtCetvorki.Location = new System.Drawing.Point(186, 79);
            this.btxtCetvorki.Name = "btxtCetvorki";
            this.btxtCetvorki.ReadOnly = true;
            this.btxtCetvorki.RuleManager = null;
            this.btxtCetvorki.Size = new System.Drawing.Size(48, 21);
            this.btxtCetvorki.TabIndex = 6;
            this.btxtCetvorki.ValidteRule = "";
            this.btxtCetvorki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtCelBroj_KeyPress);
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(3, 109);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel4.STR_ID = "STR_TROJKI";
            this.oXMultilangLabel4.TabIndex = 7;
            this.oXMultilangLabel4.Text = "STR_TROJKI";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtTrojki
            // 
            this.btxtTrojki.BackColor = System.Drawing.SystemColors.Window;
            this.btxtTrojki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtTrojki.Location = new System.Drawing.Point(186, 109);
            this.btxtTrojki.Name = "btxtTrojki";
            this.btxtTrojki.ReadOnly = true;
            this.btxtTrojki.RuleManager = null;
            this.btxtTrojki.Size = new System.Drawing.Size(48, 21);
            this.btxtTrojki.TabIndex = 8;
            this.btxtTrojki.ValidteRule = "";
            this.btxtTrojki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtCelBroj_KeyPress);
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(3, 139);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel5.STR_ID = "STR_DVOJKI";
            this.oXMultilangLabel5.TabIndex = 9;
            this.oXMultilangLabel5.Text = "STR_DVOJKI";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtDvojki
            // 
            this.btxtDvojki.BackColor = System.Drawing.SystemColors.Window;
            this.btxtDvojki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtDvojki.Location = new System.Drawing.Point(186, 139);
            this.btxtDvojki.Name = "btxtDvojki";
            this.btxtDvojki.ReadOnly = true;
            this.btxtDvojki.RuleManager = null;
            this.btxtDvojki.Size = new System.Drawing.Size(48, 21);
            this.btxtDvojki.TabIndex = 10;
            this.btxtDvojki.ValidteRule = "";
            this.btxtDvojki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtCelBroj_KeyPress);
            // 
            // btxtBodovi
            // 
            this.btxtBodovi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtBodovi.Location = new System.Drawing.Point(186, 175);
            this.btxtBodovi.Name = "btxtBodovi";
            this.btxtBodovi.Size = new System.Drawing.Size(75, 15);
            this.btxtBodovi.TabIndex = 11;
            this.btxtBodovi.Text = "0,000";
            this.btxtBodovi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(3, 175);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(180, 15);
            this.oXMultilangLabel6.STR_ID = "STR_BODOVI_STREDNO";
            this.oXMultilangLabel6.TabIndex = 12;
            this.oXMultilangLabel6.Text = "STR_BODOVI_STREDNO";
            this.oXMultilangLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnOcenki
            // 
            this.btnOcenki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOcenki.Location = new System.Drawing.Point(3, 200);
            this.btnOcenki.Name = "btnOcenki";
            this.btnOcenki.Size = new System.Drawing.Size(180, 23);
            this.btnOcenki.STR_ID = "STR_OTCENKI_STREDNO";
            this.btnOcenki.TabIndex = 13;
            this.btnOcenki.Text = "STR_OTCENKI_STREDNO";
            this.btnOcenki.Click += new System.EventHandler(this.btnOcenki_Click);
            // 
            // ucBrojNaOcenki
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.btnOcenki);
            this.Controls.Add(this.oXMultilangLabel6);
            this.Controls.Add(this.btxtBodovi);
            this.Controls.Add(this.btxtDvojki);
            this.Controls.Add(this.oXMultilangLabel5);
            this.Controls.Add(this.btxtTrojki);
            this.Controls.Add(this.oXMultilangLabel4);
            this.Controls.Add(this.btxtCetvorki);
            this.Controls.Add(this.oXMultilangLabel3);
            this.Controls.Add(this.btxtPetki);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.btxtVkupnoPredmeti);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucBrojNaOcenki";
            this.Size = new System.Drawing.Size(470, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Builds the layout only; binding and the LostFocus recalculation are added by the other
        /// constructor.
        /// </summary>
        public ucBrojNaOcenki()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor wires binding and recalculation. editNavigate must be non-null
        /// because every LostFocus reads it.
        /// </summary>
        public ucBrojNaOcenki(KandidatBindingSource bindingSource, oXEditNavigateEx editNavigate)
            : this()
        {
            m_BindingSource = bindingSource;
            m_EditNavigate = editNavigate;

            // Each count box gets the same four settings: this binding source, this navigator,
            // Zadolzitelno and NullValue 0, plus its own Bodiranje path as ValueMember.
            btxtVkupnoPredmeti.iBindingControl.BindingSource = m_BindingSource;
            btxtVkupnoPredmeti.iBindingControl.EditNavigate = m_EditNavigate;
            btxtVkupnoPredmeti.Zadolzitelno = true;
            btxtVkupnoPredmeti.iBindingControl.NullValue = 0;
            btxtVkupnoPredmeti.iBindingControl.ValueMember = "Bodiranje.VkupnoPredmeti";

            btxtPetki.iBindingControl.BindingSource = m_BindingSource;
            btxtPetki.iBindingControl.EditNavigate = m_EditNavigate;
            btxtPetki.Zadolzitelno = true;
            btxtPetki.iBindingControl.NullValue = 0;
            btxtPetki.iBindingControl.ValueMember = "Bodiranje.Petki";

            btxtCetvorki.iBindingControl.BindingSource = m_BindingSource;
            btxtCetvorki.iBindingControl.EditNavigate = m_EditNavigate;
            btxtCetvorki.Zadolzitelno = true;
            btxtCetvorki.iBindingControl.NullValue = 0;
            btxtCetvorki.iBindingControl.ValueMember = "Bodiranje.Cetvorki";

            btxtTrojki.iBindingControl.BindingSource = m_BindingSource;
            btxtTrojki.iBindingControl.EditNavigate = m_EditNavigate;
            btxtTrojki.Zadolzitelno = true;
            btxtTrojki.iBindingControl.NullValue = 0;
            btxtTrojki.iBindingControl.ValueMember = "Bodiranje.Trojki";

            btxtDvojki.iBindingControl.BindingSource = m_BindingSource;
            btxtDvojki.iBindingControl.EditNavigate = m_EditNavigate;
            btxtDvojki.Zadolzitelno = true;
            btxtDvojki.iBindingControl.NullValue = 0;
            btxtDvojki.iBindingControl.ValueMember = "Bodiranje.Dvojki";

            // The points label gets no Zadolzitelno or NullValue. N3 shows three decimals to match
            // its designer text 0,000, so 12.5 displays as 12.500 where the culture uses a point
            // as decimal separator.
            btxtBodovi.iBindingControl.BindingSource = m_BindingSource;
            btxtBodovi.iBindingControl.EditNavigate = m_EditNavigate;
            btxtBodovi.iBindingControl.ValueMember = "Bodiranje.BodoviOdStredno";
            btxtBodovi.iBindingControl.EnableFormating = true;
            btxtBodovi.iBindingControl.FormatString = "N3";

            // Every direct child triggers a recalculation when it loses focus.
            foreach (Control c in this.Controls)
            {
                // The labels and the dialog button are direct children too, so focus leaving any
                // of them also triggers a recalculation.
                c.LostFocus += new EventHandler(btxtOcenka_Leave);
            }
        }
        ~ucBrojNaOcenki()
        {
        }

        private void btxtOcenka_Leave(object sender, EventArgs e)
        {
            // Points are recalculated only while editing or adding.
            if (m_EditNavigate.IsEditMode || m_EditNavigate.IsNew)
            {
                // Presmetaj must run before the refresh, otherwise the refreshed controls would
                // show the values from before the calculation.
                PresmetkaNaBodovi.Presmetaj(m_BindingSource.Current);
                m_BindingSource.ResetCurrentItem();
                btxtBodovi.iBindingControl.ReadValue();
            }
        }

        private void btxtCelBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters such as Backspace get through, so typing '-' or
            // '.' is swallowed through Handled and a count is typed as a plain whole number.
            string sAllowedKeys = "0123456789";
            if (sAllowedKeys.IndexOf(e.KeyChar.ToString()) < 0 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the grade-count dialog from the dialog factory with the grades typed so far; on
        /// OK its counts and grades go into the candidate and the points are recalculated.
        /// </summary>
        private void btnOcenki_Click(object sender, EventArgs e)
        {
            // Outside edit or new mode the button does nothing, so a candidate who is only being
            // viewed is never changed.
            if (!(m_EditNavigate.IsEditMode || m_EditNavigate.IsNew))
                return;

            CBodiranje bodiranje = m_BindingSource.Current.Bodiranje;
            velvaVio.Dialogs.IBrojOtcenkiSrednoDialog dialog =
                ZalmeDor.Factory.oXFactory<ZalmeDor.GUI.CIDEDialogFcatory, ZalmeDor.GUI.IDialogContent, ZalmeDor.Factory.IBaseBuilder<ZalmeDor.GUI.IDialogContent>>.Factory.Create<velvaVio.Dialogs.IBrojOtcenkiSrednoDialog>();
            // The using block disposes the dialog on every exit, including the early return when
            // the user does not confirm with OK. In that case the candidate is left untouched.
            using (dialog)
            {
                // Seeds the dialog with the grades already stored, so the user edits them instead
                // of starting from empty.
                dialog.OtcenkiStredno = bodiranje.OtcenkiOdSteredno;
                if (ZalmeDor.GUI.calreNiaSingleton.WorkSpace.CreateDialog(dialog).ShowWorkspaceDialog(this.FindForm()) != DialogResult.OK)
                    return;
                PrezemiOtcenki(dialog);
            }
        }

        /// <summary>
        /// Puts the dialog's counts and grades into the current candidate and recalculates.
        /// </summary>
        public void PrezemiOtcenki(velvaVio.Dialogs.IBrojOtcenkiSrednoDialog dialog)
        {
            // Expects the current candidate and its Bodiranje to be non-null, since both are
            // dereferenced directly.
            CBodiranje bodiranje = m_BindingSource.Current.Bodiranje;
            bodiranje.OtcenkiOdSteredno = dialog.OtcenkiStredno;
            bodiranje.VkupnoPredmeti = dialog.VkupnoOtcenki;
            bodiranje.Petki = dialog.BrojNaPetki;
            bodiranje.Cetvorki = dialog.BrojNaCetvorki;
            bodiranje.Trojki = dialog.BrojNaTrojki;
            bodiranje.Dvojki = dialog.BrojNaDvojki;
            // Reuses the focus handler for the recalculation. When this public method is called
            // outside edit or new mode, the values are stored but the points are not recomputed.
            btxtOcenka_Leave(this, EventArgs.Empty);
        }

    }
}
