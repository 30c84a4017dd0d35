/*
 * Sums weighted exam results into BodoviDopolnitelni and returns the sum. Each external subject
 * counts as Poeni × Rang / 100, each internal grade is weighted 1.6, and the project grade is
 * weighted 0.8.
 */
namespace velvaVio.Data
{
    public class PresmetkaNaBodoviDrzavnaMatura
    {
        public static float Presmetaj(CKandidat kandidat)
        {
            CBodiranje bodiranje = kandidat.Bodiranje;
            // E.g. Poeni 20 with Rang 80 gives 16, and an internal grade of 5 gives 8.
            float eksterenPredet1 = bodiranje.EksterenPredmet1Poeni * bodiranje.EksterenPredmet1Rang / 100f;
            float eksterenPredet2 = bodiranje.EksterenPredmet2Poeni * bodiranje.EksterenPredmet2Rang / 100f;
            float interenPredet1 = bodiranje.InterenPredmet1Ocenka * 1.6f;
            float interenPredet2 = bodiranje.InterenPredmet2Ocenka * 1.6f;
            float proektnaZadaca = bodiranje.ProektnaZadacaOcenka * 0.8f;

            float dopolnitelniBodovi = eksterenPredet1 + eksterenPredet2 + interenPredet1 + interenPredet2 + proektnaZadaca;

            bodiranje.BodoviDopolnitelni = dopolnitelniBodovi;

            return dopolnitelniBodovi;
        }
    }
}
