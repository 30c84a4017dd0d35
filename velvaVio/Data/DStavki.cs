/*
 * Attribute types that tag properties of document and item classes as grid columns, one type per
 * grid layout, so one property can carry different header keys, widths and positions in each grid.
 * All derive from oXDataGridCollumnAttribute and add only two constructors: a parameterless one
 * for named arguments, and one that stores the header text in the inherited m_HeaderText field.
 * Width, Index and the other named values used on properties come from that base class.
 */
using System;
using ZalmeDor.DataBinding;

namespace velvaVio.Data
{
    /// <summary>
    /// AllowMultiple lets one property carry this attribute more than once, though the BaseStavka
    /// properties apply it once each.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class PriemStavkaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public PriemStavkaCollumnAtrribute()
        {
        }

        /// <summary>
        /// Header text given positionally, such as STR_StavkaID, is stored exactly as passed, with
        /// no lookup here.
        /// </summary>
        public PriemStavkaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }

    /// <summary>
    /// Without AllowMultiple the default applies, so a property may carry this attribute only once,
    /// and a second one is a compile error.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PriemnicaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        /// <summary>
        /// The parameterless form leaves m_HeaderText at whatever the base class sets.
        /// </summary>
        public PriemnicaCollumnAtrribute()
        {
        }

        public PriemnicaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IspratnicaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public IspratnicaCollumnAtrribute()
        {
        }

        public IspratnicaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class IsprStavkaProizvodCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public IsprStavkaProizvodCollumnAtrribute()
        {
        }

        public IsprStavkaProizvodCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class IsprStavkaSurovinaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public IsprStavkaSurovinaCollumnAtrribute()
        {
        }

        public IsprStavkaSurovinaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class IspratnicaKlientiCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public IspratnicaKlientiCollumnAtrribute()
        {
        }

        public IspratnicaKlientiCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class IspratnicaKlientiStavkaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public IspratnicaKlientiStavkaCollumnAtrribute()
        {
        }

        public IspratnicaKlientiStavkaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class PovratStavkaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public PovratStavkaCollumnAtrribute()
        {
        }

        public PovratStavkaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
    /// <summary>
    /// Single-use, like PriemnicaCollumnAtrribute and IspratnicaCollumnAtrribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PovratnicaCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public PovratnicaCollumnAtrribute()
        {
        }

        public PovratnicaCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
}
