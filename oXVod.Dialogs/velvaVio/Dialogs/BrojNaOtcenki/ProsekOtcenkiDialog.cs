/*
 * Adds an average label below the counts. Its Izbroj override lets the base recount, then writes
 * Prosek, which weights the four counts by grade and divides by how many grades there are. The
 * base constructor builds the base controls first; this constructor then adds the average label
 * and recounts so that the label is filled.
 */
using System;
using System.Windows.Forms;

namespace velvaVio.Dialogs.BrojNaOtcenki
{
    /// <summary>
    /// The grade-count dialog that also shows the average of the grades typed.
    /// </summary>
    public class ProsekOtcenkiDialog : BrojNaOcenkiDialog, velvaVio.Dialogs.IProsekNaOtcenki
    {
        private ZalmeDor.Controls.oXMultilangLabel oXMultilangLabel7;
        private System.Windows.Forms.Label lblProsek;

        public ProsekOtcenkiDialog()
            : base()
        {
            InitializeComponent();
            Izbroj();
        }

        private void InitializeComponent()
        {
            this.oXMultilangLabel7 = new ZalmeDor.Controls.oXMultilangLabel();
            this.lblProsek = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // oXMultilangLabel7
            // 
            this.oXMultilangLabel7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.oXMultilangLabel7.Location = new System.Drawing.Point(8, 196);
            this.oXMultilangLabel7.Name = "oXMultilangLabel7";
            this.oXMultilangLabel7.Size = new System.Drawing.Size(200, 15);
            this.oXMultilangLabel7.STR_ID = "STR_PROSECNA_OCENA";
            this.oXMultilangLabel7.TabIndex = 12;
            this.oXMultilangLabel7.Text = "STR_PROSECNA_OCENA";
            // 
            // lblProsek
            // 
            this.lblProsek.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProsek.Location = new System.Drawing.Point(250, 196);
            this.lblProsek.Name = "lblProsek";
            this.lblProsek.Size = new System.Drawing.Size(58, 15);
            this.lblProsek.TabIndex = 13;
            this.lblProsek.Text = "0";
            this.lblProsek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProsekOtcenkiDialog
            // 
            this.Controls.Add(this.lblProsek);
            this.Controls.Add(this.oXMultilangLabel7);
            this.Name = "ProsekOtcenkiDialog";
            this.Size = new System.Drawing.Size(316, 240);
            this.ResumeLayout(false);
        }

        protected override void Izbroj()
        {
            base.Izbroj();
            // The base constructor counts before this class's label exists.
            if (lblProsek != null)
            {
                lblProsek.Text = Prosek.ToString("N2");
            }
        }

        #region IProsekNaOtcenki Members

        /// <summary>
        /// Average of the grades typed; 0 when none are typed.
        /// </summary>
        public float Prosek
        {
            get
            {
                int vkupno = BrojNaPetki + BrojNaCetvorki + BrojNaTrojki + BrojNaDvojki;
                if (vkupno == 0)
                    return 0.0f;
                // For "5 4 4 3": (5 + 8 + 3) / 4 = 4, shown as 4.00.
                return (float)(BrojNaPetki * 5 + BrojNaCetvorki * 4 + BrojNaTrojki * 3 + BrojNaDvojki * 2) / (float)vkupno;
            }
        }

        #endregion
    }
}
