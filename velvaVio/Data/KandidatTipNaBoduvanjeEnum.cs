/*
 * Selects which scoring branch PresmetkaNaBodovi.Presmetaj runs; each member has its own case
 * there.
 */
namespace velvaVio.Data
{
    public enum KandidatTipNaBoduvanjeEnum
    {
        ДржавнаМатура,
        УчилишнаМатура,
        СредноПред2007,
        ЗавршенИспит,
        МеѓународнаМатура,
        СтранскаДиплома,
        СтранскаДипломаПред2007,
        ВисокоИлиВишоОбразование,
    }
}
