/*
 * Binding source for CKandidat whose new items start with the global Fakultet and UpisenRok.
 */
using ZalmeDor.DataBinding;
using velvaVio.Data;

namespace velvaVio.Kandidat
{
    public class KandidatBindingSource : oXBindingSource<CKandidat> 
    {
        public KandidatBindingSource()
        {
        }

        ~KandidatBindingSource()
        {
        }

        /// <summary>
        /// Each new bound object copies the global values current at that moment.
        /// </summary>
        public override CKandidat CreateBindObject()
        {
            CKandidat kandidat = new CKandidat();
            kandidat.Fakultet = ZalmeDor.oXGlobal.Fakultet;
            kandidat.UpisenRok = ZalmeDor.oXGlobal.UpisenRok;
            return kandidat;
        }
    }
}
