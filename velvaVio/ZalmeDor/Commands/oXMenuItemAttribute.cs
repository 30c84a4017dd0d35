/*
 * Attribute that marks a class with a menu path and an index, and may be repeated on one class.
 * All three values are read-only, and Label stays empty because no constructor sets it.
 */
using System;

namespace ZalmeDor.Commands
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]   
    public class oXMenuItemAttribute:Attribute
    {
        private int m_Index;
        private string m_Path = string.Empty;
        private string m_Label = string.Empty;
        public oXMenuItemAttribute(string path, int index)
        {
            m_Path = path;
            m_Index = index;
        }

        public string Path
        {
            get { return m_Path; }
        }

        public string Label
        {
            get { return m_Label; }
        }

        public int Index
        {
            get { return m_Index; }
        }


    }
}
