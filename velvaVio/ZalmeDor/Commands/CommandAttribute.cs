/*
 * Attribute that tags a class with a command ID string. AllowMultiple lets one class carry several
 * IDs, and the ID can still be changed after construction.
 */
using System;

namespace ZalmeDor.Commands
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=true) ]
    public class CommandAttribute:Attribute
    {
        private Type m_CommandType;
        private string m_CommandID = string.Empty;
        public CommandAttribute(string commandID)
        {
            m_CommandID = commandID;
        }

        public string CommandID
        {
            get { return m_CommandID; }
            set { m_CommandID = value; }
        }

    }
}
