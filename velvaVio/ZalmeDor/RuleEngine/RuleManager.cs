using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace ZalmeDor.RuleEngine
{
	/// <summary>
	/// RuleManager is used to check rules on validated objects.
	/// </summary>
    public class RuleManager : IDisposable
    {
      
		/// <summary>
		/// Initializes a new instance of the RuleManager
		/// </summary>
		public RuleManager()
		{
		}

		/// <summary>
		/// m_Rules keeps insertion order for checking, and RulesList maps each rule to its handler.
		/// </summary>
		private RulesCollection m_Rules = new RulesCollection();
		/// <summary>
		/// Returns IsValid if rules are checked and valid. Else returns false.
		/// </summary>
		public bool IsValid
		{
			// This stays false until some check has run, because m_BrokenRules starts as null.
			get { return m_BrokenRules != null && m_BrokenRules.Count == 0; }
		}

		/// <summary>
		/// Returns broken rules if the rules are checked. Else - returns null.
		/// </summary>
		public RulesCollection BrokenRulesCollection
		{
			get { return m_BrokenRules; }
		}

		private RulesCollection m_BrokenRules;

		private object m_Target;

		private HybridDictionary m_RulesList;

		private HybridDictionary RulesList
		{
			get
			{
				if (m_RulesList == null)
					m_RulesList = new HybridDictionary();
				return m_RulesList;
			}
		}
		/// <summary>
		/// Set a target object for rule checking.
		/// </summary>
		/// <param name="target">Target object. Must be object reference for event rules, or Type for static rules</param>
		public void SetTargetObject(object target)
		{
			m_Target = target;
		}

		/// <summary>
		/// Adds a rule with handler to the rule engine.
		/// </summary>
		/// <param name="rule">Rule to add</param>
		/// <param name="ruleHandler">Handler for checking the rule</param>
		public void AddRule(Rule rule, RuleHandler ruleHandler)
		{
			m_Rules.Add(rule);
			// HybridDictionary.Add throws on a duplicate key, so the same Rule instance cannot be
			// added twice.
			RulesList.Add(rule, ruleHandler);
		}
		/// <summary>
		/// Adds a rule with handler to the rule engine for non-property rules.
		/// </summary>
		/// <param name="ruleName">The rule name.</param>
		/// <param name="ruleHandler">Handler for checking the rule.</param>
		public void AddRule(string ruleName, RuleHandler ruleHandler)
		{
			AddRule(ruleName, String.Empty, String.Empty, ruleHandler);
		}

		/// <summary>
		/// Adds a rule with handler to the rule engine.
		/// </summary>
		/// <param name="ruleName">The rule name.</param>
		/// <param name="property">Target property to check.</param>
		/// <param name="ruleHandler">Handler for checking the rule.</param>
		/// <param name="description">Rule description (this created propertyName will be used in ToString method)</param>
		public void AddRule(string ruleName, string property, string description, RuleHandler ruleHandler)
		{
			Rule rule = new Rule(ruleName, description, property);
			AddRule(rule, ruleHandler);
		}
		/// <summary>
		/// Return a rules by rule name.
		/// </summary>
		/// <param name="ruleName">Target Rule Name.</param>
		/// <returns>RulesCollection</returns>
		protected RulesCollection GetRulesByRuleName(string ruleName)
		{
			RulesCollection returnRules = new RulesCollection();
			foreach (Rule r in m_Rules)
			{
				// An empty name matches rules added through the non-property AddRule overloads,
				// which use empty strings.
				if (r.Name == ruleName)
					returnRules.Add(r);
			}
			return returnRules;
		}
		/// <summary>
		/// Return a rules by rule name.
		/// </summary>
		/// <param name="property"> Property to validate</param>
		/// <returns>RulesCollection</returns>
		protected RulesCollection GetRulesByRuleProperty(string property)
		{
			RulesCollection returnRules = new RulesCollection();
			foreach (Rule r in m_Rules)
			{
				if (r.Property == property)
					returnRules.Add(r);
			}
			return returnRules;
		}
		/// <summary>
		/// Check rules 
		/// </summary>
		/// <param name="rules">Rules</param>
		protected void CheckRules(RulesCollection rules)
		{
			// Each check replaces the previous broken list, so IsValid reflects only the last
			// subset checked.
			m_BrokenRules = new RulesCollection();
			foreach (Rule r in rules)
			{
				RuleHandler handler = (RuleHandler)RulesList[r];
				// Each handler gets the current target. All handlers run; there is no stop on the
				// first failure.
				if (!handler.Invoke(m_Target, r)) m_BrokenRules.Add(r);
			}
		}

		/// <summary>
		/// Check all rules 
		/// </summary>
		/// <returns>True if all rules are valid</returns>
		public bool CheckRules()
		{
			CheckRules(m_Rules);
			return IsValid;
		}
		/// <summary>
		/// Check rules by rule name
		/// </summary>
        /// <param name="ruleName">Rule name</param>
		/// <returns>True if all rules are valid</returns>
		public bool CheckRulesByRuleName(string ruleName)
		{
			CheckRules(GetRulesByRuleName(ruleName));
			return IsValid;
		}
		/// <summary>
		/// Check rules by property
		/// </summary>
		/// <param name="property">Property name</param>
		/// <returns>True if all rules are valid</returns>
		public bool CheckRulesByRuleProperty(string property)
		{
			CheckRules(GetRulesByRuleProperty(property));
			return IsValid;
		}

		/// <summary>
		/// Shows a broken rule in a message box.
		/// </summary>
		public void ShowBrokenRule(Control owner)
		{
			string caption = "";
			if (owner != null)
			{
				Form form = owner.FindForm();
				if (form != null)
					caption = form.Text;
			}

			// Rule texts are joined with no separator between them.
			string messageToShow = "This rules are broken:\n";
			// This throws if no check has run yet, because m_BrokenRules is still null.
			foreach (Rule r in m_BrokenRules)
			{
				messageToShow += r.ToString();
			}
			MessageBox.Show(messageToShow, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}
        /// <summary>
        /// Dispose all data
        /// </summary>
        public virtual void Dispose()
        {
            // m_Rules stays filled, but the handler map is dropped, so checking after Dispose
            // fails on the handler lookup.
            m_Target = null;
            m_BrokenRules = null;
            m_RulesList = null;            
        }
    }
}
