/*
 * List of Rule objects. RuleForProperty scans in order and returns the first rule whose Property
 * equals the given name exactly (ordinal, case-sensitive), or null if none matches.
 */
using System.Collections.Generic;

namespace ZalmeDor.RuleEngine
{
    public class RulesCollection: List<Rule>
    {
        public RulesCollection()
        {
        }

        public Rule RuleForProperty(string property)
        {
            foreach (Rule rule in this)
            {
                if (rule.Property == property)
                    return rule;
            }
            return null;
        }


    }
}
