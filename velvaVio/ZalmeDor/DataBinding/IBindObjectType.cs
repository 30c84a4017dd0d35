/*
 * Describes a bound object's type, its edit and new flags, and a way to create a fresh instance of
 * it.
 */
using System;
namespace ZalmeDor.DataBinding
{
    public interface IBindObjectType
    {
        Type BindObjectType
        {
            get;
        }

        bool IsEditMode
        {
            get;
            set;
        }

        bool IsNew
        {
            get;
            set;
        }

        object CreateNewObject();
    }
}
