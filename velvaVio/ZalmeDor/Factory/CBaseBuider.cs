/*
 * Abstract base for builders. Type defaults to the simple name of TObj, so a builder of
 * DataGridViewColumn reports "DataGridViewColumn". Both Build overloads are left to subclasses.
 */
using System;

namespace ZalmeDor.Factory
{
    public abstract class CBaseBuider<TObj>: IBaseBuilder<TObj>
    {

        protected string m_Type = string.Empty;

        public CBaseBuider()
        {
            m_Type = typeof(TObj).Name;            
        }

        #region IBaseBuilder<T> Members

        public virtual string Type
        {
            get 
            {
                return m_Type; 
            }
        }

        #endregion

        #region IBaseBuilder<T> Members

        public abstract TObj Build();

        public abstract TObj Build(object[] constructorValues);

        #endregion
    }
}
