/*
 * Base for commands: a subclass supplies Run, and the base only holds an owner object and a
 * command ID, which callers set through the virtual properties. Dispose and the finalizer do
 * nothing except clear the owner reference.
 */
using System;

namespace ZalmeDor.Commands
{
    public abstract class AbstractCommand : ICommand, IDisposable
    {
        #region ICommand 成员

        protected object m_Owner;
        protected string m_CommandID; 

        abstract public object Run();
        
        public AbstractCommand()
        {
        }


        public virtual object Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        
        }

        public virtual string CommandID
        {
            get { return m_CommandID; }
            set { m_CommandID = value; }
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            this.m_Owner = (object)null;
        }

        ~AbstractCommand()
        {
            this.m_Owner = (object)null;
        }

        #endregion
    }
}
