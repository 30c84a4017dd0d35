/*
 * Sums the six subject grades and MaturskaTemaOcenka into BodoviDopolnitelni and returns the sum.
 * Subjects 1, 3, 5 and 6 are weighted 1.2, subjects 2 and 4 count at face value, and
 * MaturskaTemaOcenka is weighted 0.8. With every grade 5 this gives 24 + 10 + 4 = 38.
 */
namespace velvaVio.Data
{
    public class PresmetkaNaBodoviMegunarodnaMatura
    {
        public static float Presmetaj(CKandidat kandidat)
        {
            CBodiranje bodiranje = kandidat.Bodiranje;

            float predmet1Ocenka = bodiranje.Predmet1Ocenka * 1.2f;
            float predmet2Ocenka = bodiranje.Predmet2Ocenka;
            float predmet3Ocenka = bodiranje.Predmet3Ocenka * 1.2f;
            float predmet4Ocenka = bodiranje.Predmet4Ocenka;
            float predmet5Ocenka = bodiranje.Predmet5Ocenka * 1.2f;
            float predmet6Ocenka = bodiranje.Predmet6Ocenka * 1.2f;
            float maturskaTema = bodiranje.MaturskaTemaOcenka * 0.8f;

            float dopolnitelniBodovi = predmet1Ocenka + predmet2Ocenka + predmet3Ocenka + predmet4Ocenka
                    + predmet5Ocenka + predmet6Ocenka + maturskaTema;

            bodiranje.BodoviDopolnitelni = dopolnitelniBodovi;

            return dopolnitelniBodovi;
        }
    }
}
