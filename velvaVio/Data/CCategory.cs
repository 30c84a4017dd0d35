/*
 * Serializable category record with a name and description. Each new instance gets a fresh random
 * Guid in its constructor, and the ID setter can replace it afterwards.
 */
using System;

namespace velvaVio.Data
{
    [Serializable]
    public class CCategory
    {
        private Guid m_ID;
        private string m_Name;
        private string m_Description;

        public CCategory()
        {
            m_ID = Guid.NewGuid();
        }

        public Guid ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
    }
}
