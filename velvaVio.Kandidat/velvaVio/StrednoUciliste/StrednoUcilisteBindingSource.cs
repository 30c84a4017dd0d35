/*
 * Holds the CStrednoUciliste rows that StrednoUcilistePopup binds from the database;
 * CreateBindObject returns a new default CStrednoUciliste on each call.
 */
namespace velvaVio.StrednoUciliste
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;

    public class StrednoUcilisteBindingSource:oXBindingSource<CStrednoUciliste>
    {
        public StrednoUcilisteBindingSource()
        {
        }

        ~StrednoUcilisteBindingSource()
        {
        }

        public override CStrednoUciliste CreateBindObject()
        {
            return new CStrednoUciliste();
        }

    }
}
