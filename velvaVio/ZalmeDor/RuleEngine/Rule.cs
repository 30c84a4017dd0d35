namespace ZalmeDor.RuleEngine
{
    /// <summary>
    /// A named rule on one property; its description is the text shown when the rule is broken.
    /// </summary>
    public class Rule
    {
        private string m_Name;
        private string m_Description;
        private string m_Property;

        public Rule(string name, string description, string property)
        {
            m_Name = name;
            m_Description = description;
            m_Property = property;
        }

        public string Name
        {
            get { return m_Name; }
        }

        public string Description
        {
            get { return m_Description; }
        }

        public string Property
        {
            get { return m_Property; }
        }

        public override string ToString()
        {
            return m_Description + " (" + m_Property + ")\n";
        }
    }
}
