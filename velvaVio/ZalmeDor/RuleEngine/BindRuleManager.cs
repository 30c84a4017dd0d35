using System;
using System.Windows.Forms;

namespace ZalmeDor.RuleEngine
{
    /// <summary>
    /// RuleManager is used to check rules on validated objects.
    /// </summary>
    public class BindRuleManager : RuleManager
    {
        /// <summary>
        /// Initializes a new instance of the RuleManager
        /// </summary>
        public BindRuleManager()
        {
        }

        /// <summary>
        /// BindingSource whose current item is the rule target.
        /// </summary>
        public BindingSource BindingSource { 
            get
            {
                return m_BindingSource;
            }
            set { OnBindingSourceChanged(value); } 
        }

        protected BindingSource m_BindingSource;

        private void OnBindingSourceChanged(BindingSource value)
        {
            // The old subscription is removed and the target cleared before switching, so a null
            // source leaves no target.
            if (m_BindingSource != null) m_BindingSource.CurrentChanged -= new EventHandler(m_BindingSource_CurrentChanged);
            SetTargetObject(null);

            m_BindingSource = value;
            if (m_BindingSource != null)
            {
                m_BindingSource.CurrentChanged += new EventHandler(m_BindingSource_CurrentChanged);
                // The current item becomes the target right away instead of waiting for the next
                // CurrentChanged.
                SetTargetObject(m_BindingSource.Current);
            }
        }

        /// <summary>
        /// Current changed
        /// </summary>
        private void m_BindingSource_CurrentChanged(object sender, EventArgs e)
        {
            SetTargetObject(m_BindingSource.Current);
        }


        /// <summary>
        /// Dispose all data
        /// </summary>
        public override void Dispose()
        {
            // Setting the source to null unsubscribes from it before the base clears the rest.
            BindingSource = null;
            base.Dispose();
        }
    }
}
