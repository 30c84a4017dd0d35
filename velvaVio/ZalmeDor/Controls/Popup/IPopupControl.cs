/*
 * Describes a popup's content: its control, the current item, setup and close checks, and the
 * attribute type used for binding columns.
 */
using System;
using System.Windows.Forms;

namespace ZalmeDor.Controls.Popup
{
    public interface IPopupControl
    {
        Control Control
        {
            get;
        }


        object Item
        {
            get;
            set;
        }



        void Initialize();
        bool AllowClose();
        
        Type BindCollumnAttributeType
        {
            get;
            set;
        }

        bool CloseOnPopup();
    }
}
