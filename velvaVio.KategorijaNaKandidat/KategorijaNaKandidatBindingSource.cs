/*
 * Binding source for CKategorijaNaKandidat records. CreateBindObject is the override the base
 * class calls when it needs an item, and it returns a new empty record.
 */
namespace velvaVio.KategorijaNaKandidat
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;

    public class KategorijaNaKandidatBindingSource:oXBindingSource<CKategorijaNaKandidat>
    {
        public KategorijaNaKandidatBindingSource()
        {
        }

        ~KategorijaNaKandidatBindingSource()
        {
        }

        public override CKategorijaNaKandidat CreateBindObject()
        {
            return new CKategorijaNaKandidat();
        }

    }
}
