/*
 * Holds the CNacionalnost rows that NacionalnostPopup binds from the database; CreateBindObject
 * hands out a new default CNacionalnost on each call.
 */
namespace velvaVio.Nacionalnost
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;

    public class NacionalnostBindingSource:oXBindingSource<CNacionalnost>
    {
        public NacionalnostBindingSource()
        {
        }

        ~NacionalnostBindingSource()
        {
        }

        public override CNacionalnost CreateBindObject()
        {
            return new CNacionalnost();
        }

    }
}
