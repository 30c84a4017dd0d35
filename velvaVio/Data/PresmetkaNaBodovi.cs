/*
 * Scores a candidate: the switch on TipNaBodiranje picks the calculators that fill
 * kandidat.Bodiranje, and BodoviVkupno is then set to BodoviOdStredno plus BodoviDopolnitelni. The
 * matura and foreign-diploma cases pair the grade-average step, which sets BodoviOdStredno, with
 * an exam-specific step that sets BodoviDopolnitelni. The other three cases run one calculator
 * that writes both fields itself.
 */
namespace velvaVio.Data
{
    public class PresmetkaNaBodovi
    {
        /// <summary>
        /// Protected, so the class is used only through its static Presmetaj or from a subclass.
        /// </summary>
        protected PresmetkaNaBodovi()
        {

        }
        public static void Presmetaj(CKandidat kandidat)
        {
            // Each of the eight enum members has a case here. A value outside them runs no
            // calculator, and the total is built from whatever the two fields already hold.
            switch (kandidat.TipNaBodiranje)
            {
                case KandidatTipNaBoduvanjeEnum.ДржавнаМатура:
                    PresmetakNaBodoviOdStredno.Presmetaj(kandidat);
                    PresmetkaNaBodoviDrzavnaMatura.Presmetaj(kandidat);
                    break;
                case KandidatTipNaBoduvanjeEnum.УчилишнаМатура:
                case KandidatTipNaBoduvanjeEnum.ЗавршенИспит:
                    PresmetakNaBodoviOdStredno.Presmetaj(kandidat);
                    PresmetkaNaBodoviUcilisnaMatura.Presmetaj(kandidat);
                    break;
                case KandidatTipNaBoduvanjeEnum.СредноПред2007:
                    PresmetakNaBodoviOdStrednoPred2007.Presmetaj(kandidat);// нема потреба од додатна формула
                    break;
                case KandidatTipNaBoduvanjeEnum.МеѓународнаМатура:
                case KandidatTipNaBoduvanjeEnum.СтранскаДиплома:
                    PresmetakNaBodoviOdStredno.Presmetaj(kandidat);
                    PresmetkaNaBodoviMegunarodnaMatura.Presmetaj(kandidat);
                    break;
                case KandidatTipNaBoduvanjeEnum.СтранскаДипломаПред2007:
                    PresmetkaNaBodoviStranskaDiplomaPred2007.Presmetaj(kandidat); // нема потреба од додатна формула
                    break;
                case KandidatTipNaBoduvanjeEnum.ВисокоИлиВишоОбразование:
                    PresmetkaNaBodoviVisokoVisoObrazovanie.Presmetaj(kandidat); // нема потреба од додатна формула
                    break;

            }
            // пресметка на вкупен бр. на бодови
            kandidat.Bodiranje.BodoviVkupno = kandidat.Bodiranje.BodoviOdStredno + kandidat.Bodiranje.BodoviDopolnitelni;

        }
    }
}
