/*
 * Stores average × coefficient in BodoviDopolnitelni and zeroes BodoviOdStredno, so this product
 * becomes the whole total.
 */
namespace velvaVio.Data
{
    public class PresmetkaNaBodoviVisokoVisoObrazovanie
    {
        public static float Presmetaj(CKandidat kandidat)
        {
            CBodiranje bodiranje = kandidat.Bodiranje;
            float proseciKoeficient = bodiranje.ProsecnaOcenka * bodiranje.ProsecnaOcenkaKoeficient;
            bodiranje.BodoviDopolnitelni = proseciKoeficient;
            bodiranje.BodoviOdStredno = 0.0f;
            return proseciKoeficient;
        }
    }
}
