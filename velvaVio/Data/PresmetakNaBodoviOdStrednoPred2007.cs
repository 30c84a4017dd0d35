/*
 * Scores in a single pass. The grade-weighted average times 12 goes to BodoviOdStredno, or 0 when
 * there are no subjects. The four ProsecnaOcenka values, summed and doubled, go to
 * BodoviDopolnitelni and are returned.
 */
namespace velvaVio.Data
{
    public class PresmetakNaBodoviOdStrednoPred2007
    {
        public static float Presmetaj(CKandidat kandidat)
        {
            CBodiranje bodiranje = kandidat.Bodiranje;
            float vkupnoBodovi;
            if (bodiranje.VkupnoPredmeti != 0)
            {
                vkupnoBodovi = (float)(bodiranje.Petki * 5 + bodiranje.Cetvorki * 4 + bodiranje.Trojki * 3 + bodiranje.Dvojki * 2) / (float)bodiranje.VkupnoPredmeti;
                vkupnoBodovi *= 12.0f;
                bodiranje.BodoviOdStredno = vkupnoBodovi;
            }
            else 
                bodiranje.BodoviOdStredno = 0.0f;

            // E.g. 4.5 + 4.0 + 5.0 + 3.5 = 17, doubled to 34.
            float dopolnitelniBodovi = bodiranje.ProsecnaOcenka1;
            dopolnitelniBodovi += bodiranje.ProsecnaOcenka2;
            dopolnitelniBodovi += bodiranje.ProsecnaOcenka3;
            dopolnitelniBodovi += bodiranje.ProsecnaOcenka4;
            bodiranje.BodoviDopolnitelni = dopolnitelniBodovi * 2.0f;// оценките да се помножат со 2
            bodiranje = null;
            return dopolnitelniBodovi * 2.0f;// оценките да се помножат со 2
        }
    }
}
