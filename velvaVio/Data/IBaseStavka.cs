/*
 * Contract for a line of a document, linked by DokumentID and keyed by the string StavkaID.
 * Kolicina and both price members are float. Unlike IBaseDokumnet, it lets callers set
 * DokumentNumeracia.
 */
namespace velvaVio.Data
{
    public interface IBaseStavka
    {
        int DokumentID
        {
            get;
            set;
        }
        string StavkaID
        {
            get;
            set;
        }
        string Opis
        {
            get;
            set;
        }
        float Kolicina
        {
            get;
            set;
        }
        string DokumentNumeracia
        {
            get;
            set;
        }
        float ProdaznaCena
        {
            get;
            set;
        }
        float NabavnaCena
        {
            get;
            set;
        }
        string EdMerka
        {
            get;
            set;
        }
        string Tarifa
        {
            get;
            set;
        }
    }
}
