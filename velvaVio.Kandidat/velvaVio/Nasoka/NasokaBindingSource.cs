/*
 * Holds the CNasoka rows that NasokaPopup binds from the database; CreateBindObject returns a new
 * default CNasoka on each call.
 */
namespace velvaVio.Nasoka
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;

    public class NasokaBindingSource:oXBindingSource<CNasoka>
    {
        public NasokaBindingSource()
        {
        }

        ~NasokaBindingSource()
        {
        }

        public override CNasoka CreateBindObject()
        {
            return new CNasoka();
        }

    }
}
