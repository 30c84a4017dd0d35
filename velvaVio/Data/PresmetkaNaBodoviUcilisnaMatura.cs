/*
 * Sums the two subject grades, each weighted 1.6, and the project grade, weighted 0.8, into
 * BodoviDopolnitelni and returns the sum. For example, grades 5, 4 and 5 give 8 + 6.4 + 4 = 18.4.
 */
namespace velvaVio.Data
{
    public class PresmetkaNaBodoviUcilisnaMatura
    {
        public static float Presmetaj(CKandidat kandidat)
        {
            CBodiranje bodiranje = kandidat.Bodiranje;
            float zadolzitelenPredmet = bodiranje.ZadolzitelenPredmetOcenka * 1.6f;
            float izborenPredmet = bodiranje.IzborenPredmetOcenka * 1.6f;
            float proektnaZadaca = bodiranje.ProektnaZadacaOcenka * 0.8f;

            float dopolnitelniBodovi = zadolzitelenPredmet + izborenPredmet + proektnaZadaca;

            bodiranje.BodoviDopolnitelni = dopolnitelniBodovi;

            return dopolnitelniBodovi;
        }
    }
}
