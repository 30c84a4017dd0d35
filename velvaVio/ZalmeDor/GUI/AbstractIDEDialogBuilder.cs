using ZalmeDor.Factory;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// Base of the builders the dialog factory keeps; Type is the name callers ask for.
    /// </summary>
    public abstract class AbstractIDEDialogBuilder : CBaseBuider<IDialogContent>
    {
    }
}
