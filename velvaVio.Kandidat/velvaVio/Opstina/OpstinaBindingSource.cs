/*
 * Holds the COpstina rows that OpstinaPopup binds from the database; CreateBindObject returns a
 * new default COpstina on each call.
 */
namespace velvaVio.Opstina
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;

    public class OpstinaBindingSource:oXBindingSource<COpstina>
    {
        public OpstinaBindingSource()
        {
        }

        ~OpstinaBindingSource()
        {
        }

        public override COpstina CreateBindObject()
        {
            return new COpstina();
        }

    }
}
