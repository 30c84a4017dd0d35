/*
 * Wires fourteen text boxes and a points label to Bodiranje paths of the current candidate held in
 * a KandidatBindingSource. All data comes from typing, and key filters shape what each box
 * accepts. Grade boxes take the characters 2 to 5, points and rank boxes take digits and decimal
 * separators, and subject-name boxes are not filtered. When a direct child loses focus in edit or
 * new mode, PresmetkaNaBodovi.Presmetaj recomputes the candidate, the binding source refreshes its
 * current item and the label re-reads BodoviDopolnitelni. The panel works only when built through
 * the two-argument constructor, which stores the binding source and navigator that the focus
 * handler reads.
 */
using System;
using System.Windows.Forms;
using velvaVio.Kandidat;
using velvaVio.Data;
using ZalmeDor.Controls;
namespace NovKandidat.Bodiranje
{
    /// <summary>
    /// Points panel for the state matura: two external subjects (grade, points and rank), two
    /// internal subjects and the project, each with its grade.
    /// </summary>
    public class ucDrzavnaMatura : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private oXMultilangLabel oXMultilangLabel1;
        private BindTextBox btxtEksterenPredmet1;
        private BindTextBox btxtEksterenPredmet1Ocenka;
        private BindTextBox btxtEksterenPredmet1Poeni;
        private BindTextBox btxtEksterenPredmet1Rang;
        private oXMultilangLabel oXMultilangLabel2;
        private BindTextBox btxtEksterenPredmet2;
        private BindTextBox btxtEksterenPredmet2Ocenka;
        private BindTextBox btxtEksterenPredmet2Poeni;
        private BindTextBox btxtEksterenPredmet2Rang;
        private oXMultilangLabel oXMultilangLabel3;
        private BindTextBox btxtInterenPredmet1;
        private BindTextBox btxtInterenPredmet1Ocenka;
        private oXMultilangLabel oXMultilangLabel4;
        private BindTextBox btxtInterenPredmet2;
        private BindTextBox btxtInterenPredmet2Ocenka;
        private oXMultilangLabel oXMultilangLabel5;
        private BindTextBox btxtProektnaZadaca;
        private BindTextBox btxtProektnaZadacaOcenka;
        private oXMultilangLabel oXMultilangLabel6;
        private BindLabel btxtBodovi;
        /// <summary>
        /// Both stay null after the parameterless constructor; only the two-argument constructor
        /// sets them, and the focus handler reads them.
        /// </summary>
        private oXEditNavigateEx m_EditNavigate;
        private KandidatBindingSource m_BindingSource;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the child controls are released
            // through base.Dispose.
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
            this.btxtEksterenPredmet1 = new ZalmeDor.Controls.BindTextBox();
            this.btxtEksterenPredmet1Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtEksterenPredmet1Poeni = new ZalmeDor.Controls.BindTextBox();
            this.btxtEksterenPredmet1Rang = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtEksterenPredmet2 = new ZalmeDor.Controls.BindTextBox();
            this.btxtEksterenPredmet2Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtEksterenPredmet2Poeni = new ZalmeDor.Controls.BindTextBox();
            this.btxtEksterenPredmet2Rang = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtInterenPredmet1 = new ZalmeDor.Controls.BindTextBox();
            this.btxtInterenPredmet1Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtInterenPredmet2 = new ZalmeDor.Controls.BindTextBox();
            this.btxtInterenPredmet2Ocenka = new ZalmeDor.Controls.BindTextBox();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.btxtProektnaZadaca = new ZalmeDor.Controls.BindTextBox();
            this.btxtProektnaZadacaOcenka = new ZalmeDor.Controls.BindTextBox();
            this.btxtBodovi = new ZalmeDor.Controls.BindLabel();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(3, 19);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel1.STR_ID = "STR_EKSTEREN_PREDMET1";
            this.oXMultilangLabel1.TabIndex = 1;
            this.oXMultilangLabel1.Text = "STR_EKSTEREN_PREDMET1";
            this.oXMultilangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtEksterenPredmet1
            // 
            this.btxtEksterenPredmet1.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet1.Location = new System.Drawing.Point(186, 19);
            this.btxtEksterenPredmet1.Name = "btxtEksterenPredmet1";
            this.btxtEksterenPredmet1.ReadOnly = true;
            this.btxtEksterenPredmet1.RuleManager = null;
            this.btxtEksterenPredmet1.Size = new System.Drawing.Size(144, 21);
            this.btxtEksterenPredmet1.TabIndex = 2;
            this.btxtEksterenPredmet1.ValidteRule = "";
            // 
            // btxtEksterenPredmet1Ocenka
            // 
            this.btxtEksterenPredmet1Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet1Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet1Ocenka.Location = new System.Drawing.Point(336, 19);
            this.btxtEksterenPredmet1Ocenka.MaxLength = 1;
            this.btxtEksterenPredmet1Ocenka.Name = "btxtEksterenPredmet1Ocenka";
            this.btxtEksterenPredmet1Ocenka.ReadOnly = true;
            this.btxtEksterenPredmet1Ocenka.RuleManager = null;
            this.btxtEksterenPredmet1Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtEksterenPredmet1Ocenka.TabIndex = 3;
            this.btxtEksterenPredmet1Ocenka.ValidteRule = "";
            this.btxtEksterenPredmet1Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // btxtEksterenPredmet1Poeni
            // 
            this.btxtEksterenPredmet1Poeni.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet1Poeni.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet1Poeni.Location = new System.Drawing.Point(363, 19);
            this.btxtEksterenPredmet1Poeni.Name = "btxtEksterenPredmet1Poeni";
            this.btxtEksterenPredmet1Poeni.ReadOnly = true;
            this.btxtEksterenPredmet1Poeni.RuleManager = null;
            this.btxtEksterenPredmet1Poeni.Size = new System.Drawing.Size(48, 21);
            this.btxtEksterenPredmet1Poeni.TabIndex = 4;
            this.btxtEksterenPredmet1Poeni.ValidteRule = "";
            this.btxtEksterenPredmet1Poeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // btxtEksterenPredmet1Rang
            // 
            this.btxtEksterenPredmet1Rang.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet1Rang.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet1Rang.Location = new System.Drawing.Point(417, 19);
            this.btxtEksterenPredmet1Rang.Name = "btxtEksterenPredmet1Rang";
            this.btxtEksterenPredmet1Rang.ReadOnly = true;
            this.btxtEksterenPredmet1Rang.RuleManager = null;
            this.btxtEksterenPredmet1Rang.Size = new System.Drawing.Size(48, 21);
            this.btxtEksterenPredmet1Rang.TabIndex = 5;
            this.btxtEksterenPredmet1Rang.ValidteRule = "";
            this.btxtEksterenPredmet1Rang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(3, 49);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel2.STR_ID = "STR_EKSTEREN_PREDMET2";
            this.oXMultilangLabel2.TabIndex = 6;
            this.oXMultilangLabel2.Text = "STR_EKSTEREN_PREDMET2";
            this.oXMultilangLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtEksterenPredmet2
            // 
            this.btxtEksterenPredmet2.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet2.Location = new System.Drawing.Point(186, 49);
            this.btxtEksterenPredmet2.Name = "btxtEksterenPredmet2";
            this.btxtEksterenPredmet2.ReadOnly = true;
            this.btxtEksterenPredmet2.RuleManager = null;
            this.btxtEksterenPredmet2.Size = new System.Drawing.Size(144, 21);
            this.btxtEksterenPredmet2.TabIndex = 7;
            this.btxtEksterenPredmet2.ValidteRule = "";
            // 
            // btxtEksterenPredmet2Ocenka
            // 
            this.btxtEksterenPredmet2Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet2Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet2Ocenka.Location = new System.Drawing.Point(336, 49);
            this.btxtEksterenPredmet2Ocenka.MaxLength = 1;
            this.btxtEksterenPredmet2Ocenka.Name = "btxtEksterenPredmet2Ocenka";
            this.btxtEksterenPredmet2Ocenka.ReadOnly = true;
            this.btxtEksterenPredmet2Ocenka.RuleManager = null;
            this.btxtEksterenPredmet2Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtEksterenPredmet2Ocenka.TabIndex = 8;
            this.btxtEksterenPredmet2Ocenka.ValidteRule = "";
            this.btxtEksterenPredmet2Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // btxtEksterenPredmet2Poeni
            // 
            this.btxtEksterenPredmet2Poeni.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet2Poeni.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet2Poeni.Location = new System.Drawing.Point(363, 49);
            this.btxtEksterenPredmet2Poeni.Name = "btxtEksterenPredmet2Poeni";
            this.btxtEksterenPredmet2Poeni.ReadOnly = true;
            this.btxtEksterenPredmet2Poeni.RuleManager = null;
            this.btxtEksterenPredmet2Poeni.Size = new System.Drawing.Size(48, 21);
            this.btxtEksterenPredmet2Poeni.TabIndex = 9;
            this.btxtEksterenPredmet2Poeni.ValidteRule = "";
            this.btxtEksterenPredmet2Poeni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // btxtEksterenPredmet2Rang
            // 
            this.btxtEksterenPredmet2Rang.BackColor = System.Drawing.SystemColors.Window;
            this.btxtEksterenPredmet2Rang.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtEksterenPredmet2Rang.Location = new System.Drawing.Point(417, 49);
            this.btxtEksterenPredmet2Rang.Name = "btxtEksterenPredmet2Rang";
            this.btxtEksterenPredmet2Rang.ReadOnly = true;
            this.btxtEksterenPredmet2Rang.RuleManager = null;
            this.btxtEksterenPredmet2Rang.Size = new System.Drawing.Size(48, 21);
            this.btxtEksterenPredmet2Rang.TabIndex = 10;
            this.btxtEksterenPredmet2Rang.ValidteRule = "";
            this.btxtEksterenPredmet2Rang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtBroj_KeyPress);
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(3, 79);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel3.STR_ID = "STR_INTEREN_PREDMET1";
            this.oXMultilangLabel3.TabIndex = 11;
            this.oXMultilangLabel3.Text = "STR_INTEREN_PREDMET1";
            this.oXMultilangLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtInterenPredmet1
            // 
            this.btxtInterenPredmet1.BackColor = System.Drawing.SystemColors.Window;
            this.btxtInterenPredmet1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtInterenPredmet1.Location = new System.Drawing.Point(186, 79);
            this.btxtInterenPredmet1.Name = "btxtInterenPredmet1";
            this.btxtInterenPredmet1.ReadOnly = true;
            this.btxtInterenPredmet1.RuleManager = null;
            this.btxtInterenPredmet1.Size = new System.Drawing.Size(144, 21);
            this.btxtInterenPredmet1.TabIndex = 12;
            this.btxtInterenPredmet1.ValidteRule = "";
            // 
            // btxtInterenPredmet1Ocenka
            // 
            this.btxtInterenPredmet1Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtInterenPredmet1Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtInterenPredmet1Ocenka.Location = new System.Drawing.Point(336, 79);
            this.btxtInterenPredmet1Ocenka.MaxLength = 1;
            this.btxtInterenPredmet1Ocenka.Name = "btxtInterenPredmet1Ocenka";
            this.btxtInterenPredmet1Ocenka.ReadOnly = true;
            this.btxtInterenPredmet1Ocenka.RuleManager = null;
            this.btxtInterenPredmet1Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtInterenPredmet1Ocenka.TabIndex = 13;
            this.btxtInterenPredmet1Ocenka.ValidteRule = "";
            this.btxtInterenPredmet1Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(3, 109);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel4.STR_ID = "STR_INTEREN_PREDMET2";
            this.oXMultilangLabel4.TabIndex = 14;
            this.oXMultilangLabel4.Text = "STR_INTEREN_PREDMET2";
            this.oXMultilangLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtInterenPredmet2
            // 
            this.btxtInterenPredmet2.BackColor = System.Drawing.SystemColors.Window;
            this.btxtInterenPredmet2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtInterenPredmet2.Location = new System.Drawing.Point(186, 109);
            this.btxtInterenPredmet2.Name = "btxtInterenPredmet2";
            this.btxtInterenPredmet2.ReadOnly = true;
            this.btxtInterenPredmet2.RuleManager = null;
            this.btxtInterenPredmet2.Size = new System.Drawing.Size(144, 21);
            this.btxtInterenPredmet2.TabIndex = 15;
            this.btxtInterenPredmet2.ValidteRule = "";
            // 
            // btxtInterenPredmet2Ocenka
            // 
            this.btxtInterenPredmet2Ocenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtInterenPredmet2Ocenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtInterenPredmet2Ocenka.Location = new System.Drawing.Point(336, 109);
            this.btxtInterenPredmet2Ocenka.MaxLength = 1;
            this.btxtInterenPredmet2Ocenka.Name = "btxtInterenPredmet2Ocenka";
            this.btxtInterenPredmet2Ocenka.ReadOnly = true;
            this.btxtInterenPredmet2Ocenka.RuleManager = null;
            this.btxtInterenPredmet2Ocenka.Size = new System.Drawing.Size(21, 21);
            this.btxtInterenPredmet2Ocenka.TabIndex = 16;
            this.btxtInterenPredmet2Ocenka.ValidteRule = "";
            this.btxtInterenPredmet2Ocenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(3, 139);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(180, 21);
            this.oXMultilangLabel5.STR_ID = "STR_PROEKTNA_ZADACA";
            this.oXMultilangLabel5.TabIndex = 17;
            this.oXMultilangLabel5.Text = "STR_PROEKTNA_ZADACA";
            this.oXMultilangLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btxtProektnaZadaca
            // 
            this.btxtProektnaZadaca.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProektnaZadaca.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProektnaZadaca.Location = new System.Drawing.Point(186, 139);
            this.btxtProektnaZadaca.Name = "btxtProektnaZadaca";
            this.btxtProektnaZadaca.ReadOnly = true;
            this.btxtProektnaZadaca.RuleManager = null;
            this.btxtProektnaZadaca.Size = new System.Drawing.Size(144, 21);
            this.btxtProektnaZadaca.TabIndex = 18;
            this.btxtProektnaZadaca.ValidteRule = "";
            // 
            // btxtProektnaZadacaOcenka
            // 
            this.btxtProektnaZadacaOcenka.BackColor = System.Drawing.SystemColors.Window;
            this.btxtProektnaZadacaOcenka.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtProektnaZadacaOcenka.Location = new System.Drawing.Point(336, 139);
            this.btxtProektnaZadacaOcenka.MaxLength = 1;
            this.btxtProektnaZadacaOcenka.Name = "btxtProektnaZadacaOcenka";
            this.btxtProektnaZadacaOcenka.ReadOnly = true;
            this.btxtProektnaZadacaOcenka.RuleManager = null;
            this.btxtProektnaZadacaOcenka.Size = new System.Drawing.Size(21, 21);
            this.btxtProektnaZadacaOcenka.TabIndex = 19;
            this.btxtProektnaZadacaOcenka.ValidteRule = "";
            this.btxtProektnaZadacaOcenka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btxtOcenka_KeyPress);
            // 
            // btxtBodovi
            // 
            this.btxtBodovi.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btxtBodovi.Location = new System.Drawing.Point(186, 175);
            this.btxtBodovi.Name = "btxtBodovi";
            this.btxtBodovi.Size = new System.Drawing.Size(75, 15);
            this.btxtBodovi.TabIndex = 20;
            this.btxtBodovi.Text = "0,000";
            this.btxtBodovi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(3, 175);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(180, 15);
            this.oXMultilangLabel6.STR_ID = "STR_BODOVI_MATURA";
            this.oXMultilangLabel6.TabIndex = 21;
            this.oXMultilangLabel6.Text = "STR_BODOVI_MATURA";
            this.oXMultilangLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ucDrzavnaMatura
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Controls.Add(this.oXMultilangLabel6);
            this.Controls.Add(this.btxtBodovi);
            this.Controls.Add(this.btxtProektnaZadacaOcenka);
            this.Controls.Add(this.btxtProektnaZadaca);
            this.Controls.Add(this.oXMultilangLabel5);
            this.Controls.Add(this.btxtInterenPredmet2Ocenka);
            this.Controls.Add(this.btxtInterenPredmet2);
            this.Controls.Add(this.oXMultilangLabel4);
            this.Controls.Add(this.btxtInterenPredmet1Ocenka);
            this.Controls.Add(this.btxtInterenPredmet1);
            this.Controls.Add(this.oXMultilangLabel3);
            this.Controls.Add(this.btxtEksterenPredmet2Rang);
            this.Controls.Add(this.btxtEksterenPredmet2Poeni);
            this.Controls.Add(this.btxtEksterenPredmet2Ocenka);
            this.Controls.Add(this.btxtEksterenPredmet2);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.btxtEksterenPredmet1Rang);
            this.Controls.Add(this.btxtEksterenPredmet1Poeni);
            this.Controls.Add(this.btxtEksterenPredmet1Ocenka);
            this.Controls.Add(this.btxtEksterenPredmet1);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucDrzavnaMatura";
            this.Size = new System.Drawing.Size(470, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Builds the layout only; binding and the LostFocus recalculation are added by the other
        /// constructor.
        /// </summary>
        public ucDrzavnaMatura()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor wires binding and recalculation. editNavigate must be non-null
        /// because every LostFocus reads it.
        /// </summary>
        public ucDrzavnaMatura(KandidatBindingSource bindingSource, oXEditNavigateEx editNavigate)
            : this()
        {
            m_BindingSource = bindingSource;
            m_EditNavigate = editNavigate;

            // This is a subject-name box, and like the other three name boxes it gets no
            // NullValue; only the grade, points and rank boxes are given NullValue 0.
            btxtEksterenPredmet1.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet1.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet1.Zadolzitelno = true;
            btxtEksterenPredmet1.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet1";

            // Its designer MaxLength of 1 together with the 2345 key filter leaves a single grade
            // character from 2 to 5 to be typed.
            btxtEksterenPredmet1Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet1Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet1Ocenka.Zadolzitelno = true;
            btxtEksterenPredmet1Ocenka.iBindingControl.NullValue = 0;
            btxtEksterenPredmet1Ocenka.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet1Ocenka";

            // The points and rank boxes use the filter that also allows '.' and ',', so a value
            // such as 87,5 can be typed.
            btxtEksterenPredmet1Poeni.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet1Poeni.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet1Poeni.Zadolzitelno = true;
            btxtEksterenPredmet1Poeni.iBindingControl.NullValue = 0;
            btxtEksterenPredmet1Poeni.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet1Poeni";

            btxtEksterenPredmet1Rang.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet1Rang.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet1Rang.Zadolzitelno = true;
            btxtEksterenPredmet1Rang.iBindingControl.NullValue = 0;
            btxtEksterenPredmet1Rang.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet1Rang";

            // The second external subject repeats the first one's four bindings on the paths
            // ending in 2.
            btxtEksterenPredmet2.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet2.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet2.Zadolzitelno = true;
            btxtEksterenPredmet2.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet2";

            btxtEksterenPredmet2Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet2Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet2Ocenka.Zadolzitelno = true;
            btxtEksterenPredmet2Ocenka.iBindingControl.NullValue = 0;
            btxtEksterenPredmet2Ocenka.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet2Ocenka";

            btxtEksterenPredmet2Poeni.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet2Poeni.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet2Poeni.Zadolzitelno = true;
            btxtEksterenPredmet2Poeni.iBindingControl.NullValue = 0;
            btxtEksterenPredmet2Poeni.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet2Poeni";

            btxtEksterenPredmet2Rang.iBindingControl.BindingSource = m_BindingSource;
            btxtEksterenPredmet2Rang.iBindingControl.EditNavigate = m_EditNavigate;
            btxtEksterenPredmet2Rang.Zadolzitelno = true;
            btxtEksterenPredmet2Rang.iBindingControl.NullValue = 0;
            btxtEksterenPredmet2Rang.iBindingControl.ValueMember = "Bodiranje.EksterenPredmet2Rang";

            // The internal subjects and the project each have only a name and a grade, with no
            // points or rank.
            btxtInterenPredmet1.iBindingControl.BindingSource = m_BindingSource;
            btxtInterenPredmet1.iBindingControl.EditNavigate = m_EditNavigate;
            btxtInterenPredmet1.Zadolzitelno = true;
            btxtInterenPredmet1.iBindingControl.ValueMember = "Bodiranje.InterenPredmet1";

            btxtInterenPredmet1Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtInterenPredmet1Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtInterenPredmet1Ocenka.Zadolzitelno = true;
            btxtInterenPredmet1Ocenka.iBindingControl.NullValue = 0;
            btxtInterenPredmet1Ocenka.iBindingControl.ValueMember = "Bodiranje.InterenPredmet1Ocenka";

            btxtInterenPredmet2.iBindingControl.BindingSource = m_BindingSource;
            btxtInterenPredmet2.iBindingControl.EditNavigate = m_EditNavigate;
            btxtInterenPredmet2.Zadolzitelno = true;
            btxtInterenPredmet2.iBindingControl.ValueMember = "Bodiranje.InterenPredmet2";

            btxtInterenPredmet2Ocenka.iBindingControl.BindingSource = m_BindingSource;
            btxtInterenPredmet2Ocenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtInterenPredmet2Ocenka.Zadolzitelno = true;
            btxtInterenPredmet2Ocenka.iBindingControl.NullValue = 0;
            btxtInterenPredmet2Ocenka.iBindingControl.ValueMember = "Bodiranje.InterenPredmet2Ocenka";

            btxtProektnaZadaca.iBindingControl.BindingSource = m_BindingSource;
            btxtProektnaZadaca.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProektnaZadaca.Zadolzitelno = true;
            btxtProektnaZadaca.iBindingControl.ValueMember = "Bodiranje.ProektnaZadaca";

            btxtProektnaZadacaOcenka.iBindingControl.BindingSource = m_BindingSource;
            btxtProektnaZadacaOcenka.iBindingControl.EditNavigate = m_EditNavigate;
            btxtProektnaZadacaOcenka.Zadolzitelno = true;
            btxtProektnaZadacaOcenka.iBindingControl.NullValue = 0;
            btxtProektnaZadacaOcenka.iBindingControl.ValueMember = "Bodiranje.ProektnaZadacaOcenka";

            // This label shows BodoviDopolnitelni, the additional points, with three decimals
            // through N3, matching its designer text 0,000.
            btxtBodovi.iBindingControl.BindingSource = m_BindingSource;
            btxtBodovi.iBindingControl.EditNavigate = m_EditNavigate;
            btxtBodovi.iBindingControl.ValueMember = "Bodiranje.BodoviDopolnitelni";
            btxtBodovi.iBindingControl.EnableFormating = true;
            btxtBodovi.iBindingControl.FormatString = "N3";

            // Every direct child triggers a recalculation when it loses focus.
            foreach (Control c in this.Controls)
            {
                // The name boxes, the labels and the points label are direct children too, so
                // focus leaving any of them also recalculates.
                c.LostFocus += new EventHandler(btxtOcenka_Leave);
            }
        }
        ~ucDrzavnaMatura()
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

        private void btxtBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts both separators, so either decimal convention can be typed. Typing 1, 2, ','
            // and 5 gives 12,5, a letter such as 'a' is swallowed, and Backspace passes as a
            // control character.
            string sAllowedKeys = "0123456789.,";
            if (sAllowedKeys.IndexOf(e.KeyChar.ToString()) < 0 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btxtOcenka_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the grade digits 2 to 5 pass, so '1' or '6' is swallowed while Backspace still
            // works as a control character.
            string sAllowedKeys = "2345";
            if (sAllowedKeys.IndexOf(e.KeyChar.ToString()) < 0 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

    }
}
