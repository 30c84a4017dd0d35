/*
 * Binding source for study-city objects: CreateBindObject overrides the base oXBindingSource
 * member and returns a new CGradNaStudiranje on every call.
 */
namespace velvaVio.GradNaStudiranje
{
    using ZalmeDor.DataBinding;
    using velvaVio.Data;

    public class GradNaStudiranjeBindingSource:oXBindingSource<CGradNaStudiranje>
    {
        public GradNaStudiranjeBindingSource()
        {
        }

        ~GradNaStudiranjeBindingSource()
        {
        }

        public override CGradNaStudiranje CreateBindObject()
        {
            return new CGradNaStudiranje();
        }

    }
}
