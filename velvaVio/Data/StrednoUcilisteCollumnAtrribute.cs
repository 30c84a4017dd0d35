/*
 * Property attribute derived from oXDataGridCollumnAttribute. The string constructor stores
 * headerText in the inherited m_HeaderText field, while the parameterless one leaves that field as
 * the base sets it.
 */
using System;
using ZalmeDor.DataBinding;
using System.Xml.Serialization;

namespace velvaVio.Data
{
    [AttributeUsage(AttributeTargets.Property)]
    public class StrednoUcilisteCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public StrednoUcilisteCollumnAtrribute()
            : base()
        {
        }

        public StrednoUcilisteCollumnAtrribute(string headerText)
            : base()
        {
            m_HeaderText = headerText;
        }
    }
}
