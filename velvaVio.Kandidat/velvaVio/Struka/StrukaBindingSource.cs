/*
 * Holds the CStruka rows that StrukaPopup binds from the database; CreateBindObject returns a new
 * default CStruka on each call.
 */
namespace velvaVio.Struka
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;

    public class StrukaBindingSource:oXBindingSource<CStruka>
    {
        public StrukaBindingSource()
        {
        }

        ~StrukaBindingSource()
        {
        }

        public override CStruka CreateBindObject()
        {
            return new CStruka();
        }

    }
}
