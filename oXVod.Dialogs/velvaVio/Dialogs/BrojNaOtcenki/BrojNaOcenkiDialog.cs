/*
 * A form control where the user types secondary-school grades and sees how many fives, fours,
 * threes and twos there are, and their total. The KeyPress handler limits typed characters to 2 to
 * 5, space and comma. Every change to the text box's text runs Izbroj, which recounts from scratch
 * and writes the five labels. The interface properties read the counts that Izbroj last stored.
 * Izbroj is virtual, so a subclass can add its own figures after the counts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace velvaVio.Dialogs.BrojNaOtcenki
{
    /// <summary>
    /// The user types the secondary-school grades (2 to 5, one digit each); the dialog counts the
    /// fives, fours, threes and twos and their total.
    /// </summary>
    public class BrojNaOcenkiDialog : velvaVio.Dialogs.ucBaseDialog, velvaVio.Dialogs.IBrojOtcenkiSrednoDialog
    {
        private System.ComponentModel.IContainer components = null;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel1;
        private ZalmeDor.Controls.oXTextBox txtOtcenki;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel2;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel3;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel4;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel5;
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel6;
        private System.Windows.Forms.Label lblPetki;
        private System.Windows.Forms.Label lblCetvorki;
        private System.Windows.Forms.Label lblTrojki;
        private System.Windows.Forms.Label lblDvojki;
        private System.Windows.Forms.Label lblVkupno;

        int m_VkupnoOtcenki;
        int m_Petki;
        int m_Cetvorki;
        int m_Trojki;
        int m_Dvojki;

        public BrojNaOcenkiDialog()
        {
            InitializeComponent();
            txtOtcenki.Text = string.Empty;
        }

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
            this.oXMultilangLabel1 = new ZalmeDor.Controls.oXMultilangLabel();
            this.txtOtcenki = new ZalmeDor.Controls.oXTextBox();
            this.oXMultilangLabel2 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel3 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel4 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel5 = new ZalmeDor.Controls.oXMultilangLabel();
            this.oXMultilangLabel6 = new ZalmeDor.Controls.oXMultilangLabel();
            this.lblPetki = new System.Windows.Forms.Label();
            this.lblCetvorki = new System.Windows.Forms.Label();
            this.lblTrojki = new System.Windows.Forms.Label();
            this.lblDvojki = new System.Windows.Forms.Label();
            this.lblVkupno = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // oXMultilangLabel1
            // 
            this.oXMultilangLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel1.Location = new System.Drawing.Point(8, 8);
            this.oXMultilangLabel1.Name = "oXMultilangLabel1";
            this.oXMultilangLabel1.Size = new System.Drawing.Size(300, 15);
            this.oXMultilangLabel1.STR_ID = "STR_OTCENKI_STREDNO";
            this.oXMultilangLabel1.TabIndex = 0;
            this.oXMultilangLabel1.Text = "STR_OTCENKI_STREDNO";
            // 
            // txtOtcenki
            // 
            this.txtOtcenki.BackColor = System.Drawing.SystemColors.Window;
            this.txtOtcenki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtOtcenki.Location = new System.Drawing.Point(8, 26);
            this.txtOtcenki.Multiline = true;
            this.txtOtcenki.Name = "txtOtcenki";
            this.txtOtcenki.Size = new System.Drawing.Size(300, 60);
            this.txtOtcenki.TabIndex = 1;
            this.txtOtcenki.TextChanged += new System.EventHandler(this.txtOtcenki_TextChanged);
            this.txtOtcenki.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOtcenki_KeyPress);
            // 
            // oXMultilangLabel2
            // 
            this.oXMultilangLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel2.Location = new System.Drawing.Point(8, 96);
            this.oXMultilangLabel2.Name = "oXMultilangLabel2";
            this.oXMultilangLabel2.Size = new System.Drawing.Size(200, 15);
            this.oXMultilangLabel2.STR_ID = "STR_PETKI";
            this.oXMultilangLabel2.TabIndex = 2;
            this.oXMultilangLabel2.Text = "STR_PETKI";
            // 
            // oXMultilangLabel3
            // 
            this.oXMultilangLabel3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel3.Location = new System.Drawing.Point(8, 116);
            this.oXMultilangLabel3.Name = "oXMultilangLabel3";
            this.oXMultilangLabel3.Size = new System.Drawing.Size(200, 15);
            this.oXMultilangLabel3.STR_ID = "STR_CETVORKI";
            this.oXMultilangLabel3.TabIndex = 3;
            this.oXMultilangLabel3.Text = "STR_CETVORKI";
            // 
            // oXMultilangLabel4
            // 
            this.oXMultilangLabel4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel4.Location = new System.Drawing.Point(8, 136);
            this.oXMultilangLabel4.Name = "oXMultilangLabel4";
            this.oXMultilangLabel4.Size = new System.Drawing.Size(200, 15);
            this.oXMultilangLabel4.STR_ID = "STR_TROJKI";
            this.oXMultilangLabel4.TabIndex = 4;
            this.oXMultilangLabel4.Text = "STR_TROJKI";
            // 
            // oXMultilangLabel5
            // 
            this.oXMultilangLabel5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel5.Location = new System.Drawing.Point(8, 156);
            this.oXMultilangLabel5.Name = "oXMultilangLabel5";
            this.oXMultilangLabel5.Size = new System.Drawing.Size(200, 15);
            this.oXMultilangLabel5.STR_ID = "STR_DVOJKI";
            this.oXMultilangLabel5.TabIndex = 5;
            this.oXMultilangLabel5.Text = "STR_DVOJKI";
            // 
            // oXMultilangLabel6
            // 
            this.oXMultilangLabel6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel6.Location = new System.Drawing.Point(8, 176);
            this.oXMultilangLabel6.Name = "oXMultilangLabel6";
            this.oXMultilangLabel6.Size = new System.Drawing.Size(200, 15);
            this.oXMultilangLabel6.STR_ID = "STR_VKUPNO_PREDMETI";
            this.oXMultilangLabel6.TabIndex = 6;
            this.oXMultilangLabel6.Text = "STR_VKUPNO_PREDMETI";
            // 
            // lblPetki
            // 
            this.lblPetki.Location = new System.Drawing.Point(250, 96);
            this.lblPetki.Name = "lblPetki";
            this.lblPetki.Size = new System.Drawing.Size(58, 15);
            this.lblPetki.TabIndex = 7;
            this.lblPetki.Text = "0";
            this.lblPetki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCetvorki
            // 
            this.lblCetvorki.Location = new System.Drawing.Point(250, 116);
            this.lblCetvorki.Name = "lblCetvorki";
            this.lblCetvorki.Size = new System.Drawing.Size(58, 15);
            this.lblCetvorki.TabIndex = 8;
            this.lblCetvorki.Text = "0";
            this.lblCetvorki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrojki
            // 
            this.lblTrojki.Location = new System.Drawing.Point(250, 136);
            this.lblTrojki.Name = "lblTrojki";
            this.lblTrojki.Size = new System.Drawing.Size(58, 15);
            this.lblTrojki.TabIndex = 9;
            this.lblTrojki.Text = "0";
            this.lblTrojki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDvojki
            // 
            this.lblDvojki.Location = new System.Drawing.Point(250, 156);
            this.lblDvojki.Name = "lblDvojki";
            this.lblDvojki.Size = new System.Drawing.Size(58, 15);
            this.lblDvojki.TabIndex = 10;
            this.lblDvojki.Text = "0";
            this.lblDvojki.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVkupno
            // 
            this.lblVkupno.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupno.Location = new System.Drawing.Point(250, 176);
            this.lblVkupno.Name = "lblVkupno";
            this.lblVkupno.Size = new System.Drawing.Size(58, 15);
            this.lblVkupno.TabIndex = 11;
            this.lblVkupno.Text = "0";
            this.lblVkupno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BrojNaOcenkiDialog
            // 
            this.Controls.Add(this.lblVkupno);
            this.Controls.Add(this.lblDvojki);
            this.Controls.Add(this.lblTrojki);
            this.Controls.Add(this.lblCetvorki);
            this.Controls.Add(this.lblPetki);
            this.Controls.Add(this.oXMultilangLabel6);
            this.Controls.Add(this.oXMultilangLabel5);
            this.Controls.Add(this.oXMultilangLabel4);
            this.Controls.Add(this.oXMultilangLabel3);
            this.Controls.Add(this.oXMultilangLabel2);
            this.Controls.Add(this.txtOtcenki);
            this.Controls.Add(this.oXMultilangLabel1);
            this.Name = "BrojNaOcenkiDialog";
            this.Size = new System.Drawing.Size(316, 220);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each digit 2 to 5 is one grade; spaces and commas may separate them.
        /// </summary>
        private void txtOtcenki_KeyPress(object sender, KeyPressEventArgs e)
        {
            string sAllowedKeys = "2345 ,";
            // Control characters pass, so Backspace and clipboard shortcuts still work. Text
            // pasted that way is not filtered here, which is why Izbroj counts only the four
            // digits and skips every other character.
            if (sAllowedKeys.IndexOf(e.KeyChar) < 0 && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtOtcenki_TextChanged(object sender, EventArgs e)
        {
            Izbroj();
        }

        /// <summary>
        /// Counts the grades in the text and shows the counts.
        /// </summary>
        protected virtual void Izbroj()
        {
            m_Petki = 0;
            m_Cetvorki = 0;
            m_Trojki = 0;
            m_Dvojki = 0;
            // Each character is one grade, so "5 4,4 3" gives one five, two fours, one three, no
            // twos and a total of 4. "45" counts as two grades, not as one number.
            foreach (char c in txtOtcenki.Text)
            {
                switch (c)
                {
                    case '5': m_Petki++; break;
                    case '4': m_Cetvorki++; break;
                    case '3': m_Trojki++; break;
                    case '2': m_Dvojki++; break;
                }
            }
            m_VkupnoOtcenki = m_Petki + m_Cetvorki + m_Trojki + m_Dvojki;

            lblPetki.Text = m_Petki.ToString();
            lblCetvorki.Text = m_Cetvorki.ToString();
            lblTrojki.Text = m_Trojki.ToString();
            lblDvojki.Text = m_Dvojki.ToString();
            lblVkupno.Text = m_VkupnoOtcenki.ToString();
        }

        #region IBrojOtcenkiSrednoDialog Members

        public int VkupnoOtcenki
        {
            get { return m_VkupnoOtcenki; }
            // The setter writes only the field and the total label. The next text change runs
            // Izbroj, which replaces the value with the sum of the counts.
            set
            {
                m_VkupnoOtcenki = value;
                lblVkupno.Text = m_VkupnoOtcenki.ToString();
            }
        }

        public int BrojNaPetki
        {
            get { return m_Petki; }
        }

        public int BrojNaCetvorki
        {
            get { return m_Cetvorki; }
        }

        public int BrojNaTrojki
        {
            get { return m_Trojki; }
        }

        public int BrojNaDvojki
        {
            get { return m_Dvojki; }
        }

        public string OtcenkiStredno
        {
            get { return txtOtcenki.Text; }
            // Null is stored as empty text. Assigning a different text raises TextChanged, so the
            // counts and labels follow at once.
            set { txtOtcenki.Text = (value != null) ? value : string.Empty; }
        }

        #endregion
    }
}
