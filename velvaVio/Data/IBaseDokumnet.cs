/*
 * Contract for a document header: integer DokumentID and MagacinID, string Broj, Datum, and four
 * string party fields. DokumentNumeracia is get-only, so the numbering code can be read through
 * this interface but never assigned through it.
 */
using System;

namespace velvaVio.Data
{
    public interface IBaseDokumnet
    {
        int DokumentID
        {
            get;
            set;
        }
        string Broj
        {
            get;
            set;
        }
        DateTime Datum
        {
            get;
            set;
        }
        string DokumentNumeracia
        {
            get;
        }
        int MagacinID
        {
            get;
            set;
        }
        string Izdal
        {
            get;
            set;
        }
        string Primil
        {
            get;
            set;
        }

        string DokumetPrajcac
        {
            get;
            set;
        }
        string DokumetPrimac
        {
            get;
            set;
        }

    }
}
