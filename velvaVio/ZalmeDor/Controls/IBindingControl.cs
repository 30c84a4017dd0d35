/*
 * Describes a control bound to one member of a BindingSource. It sets when changes flow back
 * (UpdateMode), what NullValue and FormatString apply, and whether formatting is enabled.
 * WriteValue and ReadValue push and pull the value on request, a Format event allows custom
 * conversion, and an IEditNavigate can be linked to it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalmeDor.Controls
{
    /// <summary>
    /// Designers and property grids use IBindingControlTypeConvert, named here, to convert values
    /// of this interface type.
    /// </summary>
    [TypeConverter(typeof(IBindingControlTypeConvert))]
    public interface IBindingControl : IDisposable
    {
        string ValueMember
        {
            get;
            set;
        }

        BindingSource BindingSource
        {
            get;
            set;
        }

        bool EnableFormating
        {
            get;
            set;
        }

        DataSourceUpdateMode UpdateMode
        {
            get;
            set;
        }

        /// <summary>
        /// Defines from BindingSource to Value
        /// </summary>
        object NullValue
        {
            get;
            set;
        }

        string FormatString
        {
            get;
            set;
        }

        #region funkce
        void WriteValue();
        event ConvertEventHandler Format;
        void ReadValue();

        IEditNavigate EditNavigate
        {
            get;
            set;
        }
        #endregion
    }
}
