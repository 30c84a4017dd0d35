/*
 * Holds fixed document codes as zero-padded three-digit strings, one per document kind, so callers
 * refer to them by name instead of by literal. Because they are strings, leading zeros such as
 * those in "009" are kept, which an integer would lose.
 */
using velvaVio;
using ZalmeDor;

namespace velvaVio.Data
{
    public class DokumentNumeracija
    {
        public const string IZLEZNA_FAKTURA = "009";
        public const string PRIEMNICA_ZA_SUROVINA = "015";
        public const string PRIEMNICA_ZA_MATERIJALI = "018";
        public const string ISPRATNICA_ZA_SUROVINA = "021";
        public const string ISPRATNICA_ZA_MATERIJALI = "024";
        public const string PRIEMNICA = "027";
        public const string ISPRATNICA = "030";
        public const string RABOTEN_NALOG = "033";
        public const string POVRATNICA = "036";
        public const string POVRATNICA_ZA_MATERIJALI = "039";
        public const string POVRATNICA_ZA_SUROVINA = "042";
        public const string POPIS = "045";
        public const string TOVAR = "054";
        public const string PRENOSNA_ISPRATNICA = "072";
        /// <summary>
        /// The only int constant here: a plain number, not one of the padded code strings.
        /// </summary>
        public const int IZLEZNA_FAKTURA_PO_ISPRATNICA_TIP = 5;

        public const string ISPRATNICA_ZA_KLIENTI = "075";

    }
}
