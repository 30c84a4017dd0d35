using System;
using System.Collections.Generic;

using velvaVio.Data;

namespace velvaVio.PregledNaKandidati
{
    /// <summary>
    /// Orders candidates by UpisenBroj as the view's OrderUpisenBroj column does: the number
    /// left-padded with zeros to 20 characters, so "9" comes before "10".
    /// </summary>
    public class SortKandidatByUpisenBroj : IComparer<CKandidat>
    {
        public int Compare(CKandidat x, CKandidat y)
        {
            return string.CompareOrdinal(OrderUpisenBroj(x), OrderUpisenBroj(y));
        }

        internal static string OrderUpisenBroj(CKandidat kandidat)
        {
            return (kandidat.UpisenBroj ?? "").PadLeft(20, '0');
        }
    }

    /// <summary>
    /// Orders candidates by total points, highest first (the SQL's BodoviVkupno DESC); a candidate
    /// without points comes last, and equal points keep the UpisenBroj order.
    /// </summary>
    public class SortKandidatByBodovi : IComparer<CKandidat>
    {
        public int Compare(CKandidat x, CKandidat y)
        {
            int rez = Bodovi(y).CompareTo(Bodovi(x));
            if (rez == 0)
            {
                rez = string.CompareOrdinal(SortKandidatByUpisenBroj.OrderUpisenBroj(x), SortKandidatByUpisenBroj.OrderUpisenBroj(y));
            }
            return rez;
        }

        private static float Bodovi(CKandidat kandidat)
        {
            return kandidat.Bodiranje == null ? float.MinValue : kandidat.Bodiranje.BodoviVkupno;
        }
    }
}
