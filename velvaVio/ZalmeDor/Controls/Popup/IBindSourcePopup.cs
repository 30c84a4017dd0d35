using System.Windows.Forms;

namespace ZalmeDor.Controls.Popup
{
    /// <summary>
    /// Popup that selects an item from BindingSource. ValueMember is bound back and DataMember is
    /// displayed.
    /// </summary>
    public interface IBindSourcePopup : IPopupForm
    {

        BindingSource BindingSource
        {
            get;
            set;
        }

        /// <summary>
        /// Property ValueMember. Tagové pole. Po návratu z popupu je na tomto tagu navázán
        /// objekt od kterého se výchozí BindingControl dále binduje.
        /// </summary>
        string ValueMember
        {
            get;
            set;
        }

        /// <summary>
        /// Property DataMember. Zobrazí se na místo.
        /// </summary>
        string DataMember
        {
            get;
            set;
        }

        /// <summary>
        /// These show the popup keyed either by ValueMember or by DataMember.
        /// </summary>
        void ShowByValueMember();
        void ShowByDataMember();
        Control DataMemberControl
        {
            get;
            set;
        }
    }
}
