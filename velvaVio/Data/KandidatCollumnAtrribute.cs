using System;
using ZalmeDor.DataBinding;

namespace velvaVio.Data
{
    /// <summary>
    /// Grid column setting for the candidate lists.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KandidatCollumnAtrribute : oXDataGridCollumnAttribute
    {
        public KandidatCollumnAtrribute()
        {
        }

        public KandidatCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }
}
