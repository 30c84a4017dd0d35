/*
 * Defines three grid column types for the candidate list. Each one pairs a column, which sets its
 * localized header through Language.GetString, with a cell that overrides GetFormattedValue to
 * build the text it shows. The cells ignore the value argument the grid passes in. The row-number
 * cell works from rowIndex alone, while the name and programme cells read the candidate through
 * the inherited Kandidat property and show an empty string when it is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static ZalmeDor.oXMultiLang;

namespace velvaVio.PregledNaKandidati
{
    /// <summary>
    /// Row number column: shows the row's index plus one.
    /// </summary>
    public class RedenBrojGridViewColumn : KandidatGridViewColumn
    {
        public RedenBrojGridViewColumn()
            : base(new RedenBrojGridViewColumnCell())
        {
            this.HeaderText = Language.GetString("STR_RedenBroj");
            this.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }

    public class RedenBrojGridViewColumnCell : KandidatGridViewColumnCell
    {
        protected override object GetFormattedValue(object value, int rowIndex,
          ref DataGridViewCellStyle cellStyle,
          System.ComponentModel.TypeConverter valueTypeConverter,
          System.ComponentModel.TypeConverter formattedValueTypeConverter,
          DataGridViewDataErrorContexts context)
        {
            // rowIndex is zero-based, so row 0 shows "1" and row 4 shows "5". Since nothing else
            // is read, the numbers follow the grid's row positions and not any candidate field.
            return (rowIndex + 1).ToString();
        }
    }

    /// <summary>
    /// Full name column: "Prezime TatkovoIme Ime".
    /// </summary>
    public class KandidatImeColumn : KandidatGridViewColumn
    {
        public KandidatImeColumn()
            : base(new KandidatImeColumnCell())
        {
            this.HeaderText = Language.GetString("ImePrezime");
        }
    }

    public class KandidatImeColumnCell : KandidatGridViewColumnCell
    {
        protected override object GetFormattedValue(object value, int rowIndex,
          ref DataGridViewCellStyle cellStyle,
          System.ComponentModel.TypeConverter valueTypeConverter,
          System.ComponentModel.TypeConverter formattedValueTypeConverter,
          DataGridViewDataErrorContexts context)
        {
            velvaVio.Data.CKandidat kandidat = this.Kandidat;
            if (kandidat == null)
            {
                return "";
            }
            // A null part formats as empty, so Prezime "A", TatkovoIme null and Ime "C" give "A
            // C" with two spaces.
            return string.Format("{0} {1} {2}", kandidat.Prezime, kandidat.TatkovoIme, kandidat.Ime);
        }
    }

    /// <summary>
    /// Study programme column: the codes of the candidate's programmes, in their order.
    /// </summary>
    public class KandidatNasokaColumn : KandidatGridViewColumn
    {
        public KandidatNasokaColumn()
            : base(new KandidatNasokaColumnCell())
        {
            this.HeaderText = Language.GetString("STR_Nasoka");
        }
    }

    public class KandidatNasokaColumnCell : KandidatGridViewColumnCell
    {
        protected override object GetFormattedValue(object value, int rowIndex,
          ref DataGridViewCellStyle cellStyle,
          System.ComponentModel.TypeConverter valueTypeConverter,
          System.ComponentModel.TypeConverter formattedValueTypeConverter,
          DataGridViewDataErrorContexts context)
        {
            velvaVio.Data.CKandidat kandidat = this.Kandidat;
            // A candidate whose Nasoki list is null shows an empty cell, the same as a missing
            // candidate.
            if (kandidat == null || kandidat.Nasoki == null)
            {
                return "";
            }
            List<string> oznaki = new List<string>();
            foreach (velvaVio.Data.CNasoka nasoka in kandidat.Nasoki)
            {
                // Null entries are skipped, so they add no extra separator.
                if (nasoka != null)
                {
                    oznaki.Add(nasoka.Oznaka);
                }
            }
            // Codes "INF" and "MAT" give "INF, MAT", and an empty list gives an empty string.
            return string.Join(", ", oznaki.ToArray());
        }
    }
}
