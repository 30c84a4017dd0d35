/*
 * Exposes a settable CBindingControl for objects that carry their own binding.
 */
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    public interface ISupportBinding
    {
        CBindingControl iBindingControl
        {
            get;
            set;
        }
    }

}
