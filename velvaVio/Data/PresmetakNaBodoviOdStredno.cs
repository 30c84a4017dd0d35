/*
 * Computes points as the grade-weighted average times 12, stores the result in BodoviOdStredno and
 * returns it. For example, six 5s and four 4s over 10 subjects give 4.6 × 12 = 55.2.
 */
namespace velvaVio.Data
{
    public class PresmetakNaBodoviOdStredno
    {

        public static float Presmetaj(CKandidat kandidat)
        {
            CBodiranje bodiranje = kandidat.Bodiranje;
            // With zero subjects it returns 0 without writing BodoviOdStredno, so any earlier
            // value there remains.
            if (bodiranje.VkupnoPredmeti == 0)
                return 0.0f;

            float vkupnoBodovi = (float)(bodiranje.Petki * 5 + bodiranje.Cetvorki * 4 + bodiranje.Trojki * 3 + bodiranje.Dvojki * 2) / (float)bodiranje.VkupnoPredmeti;
            vkupnoBodovi *= 12.0f;
            bodiranje.BodoviOdStredno = vkupnoBodovi;
            bodiranje = null;
            return vkupnoBodovi;
        }

    }
}
