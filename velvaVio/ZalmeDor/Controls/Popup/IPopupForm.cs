/*
 * Defines a popup form attached to a parent control, with a cancelable Popup event and separate
 * Accept and Cancel events. It can open by itself on a chosen key when AutoShow is set, has its
 * own accept and cancel keys and a form size, and hosts an IPopupControl as its content.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Controls.Popup
{
    /// <summary>
    /// Signature for the Accept and Cancel events; PopupFormEventArgs carries the event data.
    /// </summary>
    public delegate void PopupFormEventHandler(object sender, PopupFormEventArgs e);
    /// <summary>
    /// The two outcomes of a popup; Cancel is first, so it is also the enum's default value (0).
    /// </summary>
    public enum PopupFormStatus
    {
        Cancel, Accept
    }

    public interface IPopupForm
    {

        event PopupFormEventHandler Cancel;
        event PopupFormEventHandler Accept;
        event CancelEventHandler Popup;

        Control ParentControl
        {
            get;
            set;
        }

        void Show();

        #region prace s klavesami
        /// <summary>
        /// Automaticke zobrazove popupForm po stisku klavery u parentControlu
        /// </summary>
        bool AutoShow
        {
            get;
            set;
        }

        /// <summary>
        /// The key that opens the popup on the parent control when AutoShow is true.
        /// </summary>
        Keys AutoShowKey
        {
            get;
            set;
        }
        #endregion
        #region  vzhled popupe
        /// <summary>
        /// Velikost popup formu
        /// </summary>
        System.Drawing.Size FormSize
        {
            get;
            set;
        }
        #endregion

        Keys AcceptKey
        {
            get;
            set;
        }

        Keys CancelKey
        {
            get;
            set;
        }

        IPopupControl PopupControl
        {
            get;
            set;
        }
    }
}
