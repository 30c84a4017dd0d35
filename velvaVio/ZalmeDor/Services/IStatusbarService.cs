/*
 * Status bar with a message text and extra controls added at a given width, either on the left or
 * not.
 */
using System.Windows.Forms;

namespace ZalmeDor.Services
{
    public interface IStatusbarService
    {
        Control Control
        {
            get;
        }

        void SetMessage(string msg);
        void AddStatusControl(Control con, int width, bool left);
    }
}
