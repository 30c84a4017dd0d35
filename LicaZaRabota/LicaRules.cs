/*
 * Validates CLice records through rule handlers registered with the base rule manager. The
 * constructor registers a non-empty rule for every writable, non-design-time CLice property, a
 * yes/no rule for the active flag and a rule for new records that checks the Lice value against
 * the database. Each handler finds the CLice property whose name equals the rule's Property and
 * reads it from the target. CheckRulesEx runs all rules and shows a broken rule when any of them
 * fails.
 */
using System.Windows.Forms;

using ZalmeDor;
using ZalmeDor.RuleEngine;
using ZalmeDor.DataBinding;

using velvaVio.Data;
using velvaVio.DatabseProviders;

namespace LicaZaRabota
{
    public class LicaRules : BindRuleManager
    {
        public LicaRules()
        {
            AddNoEpmtyTextRule();
            AddActiveTextRule();

            Rule lice = new Rule("Lice", oXMultiLang.Language.GetString("STR_Lice_Exsist_Error"), "");
            base.AddRule(lice, new RuleHandler(LiceExsistRuleHandler));
        }

        private void AddNoEpmtyTextRule()
        {
            System.ComponentModel.PropertyDescriptorCollection props
                = System.ComponentModel.TypeDescriptor.GetProperties(typeof(CLice));
            if (props != null)
            {

                foreach (System.ComponentModel.PropertyDescriptor tmpDesc in props)
                {
                    // Read-only and design-time properties are skipped. Each remaining property
                    // gets its own rule, built with the property name as both its first and third
                    // argument, and all of them share one handler.
                    if (!tmpDesc.DesignTimeOnly && !tmpDesc.IsReadOnly)
                    {
                        Rule notEmptyRule = new Rule(tmpDesc.Name, "Empty text", tmpDesc.Name);
                        base.AddRule(notEmptyRule, new RuleHandler(RuleNoEmptyText));
                    }

                }

            }
        }

        private void AddActiveTextRule()
        {
            Rule ActiveRule = new Rule("Aktivno1", oXMultiLang.Language.GetString("messTypeDN"), "Aktivno");
            base.AddRule(ActiveRule, new RuleHandler(RuleActivna));
        }

        public bool CheckRulesEx()
        {
            bool ret = base.CheckRules();
            // The broken rule is shown only on failure, and the base result is returned unchanged
            // either way.
            if (!ret)
            {
                base.ShowBrokenRule((Control)null);
            }
            return ret;
        }

        private bool RuleNoEmptyText(object target, Rule rule)
        {
            System.ComponentModel.PropertyDescriptorCollection props
                = System.ComponentModel.TypeDescriptor.GetProperties(typeof(CLice));
            if (props != null)
            {

                foreach (System.ComponentModel.PropertyDescriptor tmpDesc in props)
                {
                    // Only the property that matches the rule is checked, and if no property
                    // matches, the rule passes. A null value or one whose ToString is empty fails,
                    // so a numeric 0 passes as "0".
                    if (rule.Property == tmpDesc.Name)
                    {
                        object o = tmpDesc.GetValue(target);

                        if (o == null)
                            return false;

                        if (string.IsNullOrEmpty(o.ToString()))
                            return false;
                    }
                }

            }
            return true;
        }

        private bool RuleActivna(object target, Rule rule)
        {
            System.ComponentModel.PropertyDescriptorCollection props
                = System.ComponentModel.TypeDescriptor.GetProperties(typeof(CLice));
            if (props != null)
            {

                foreach (System.ComponentModel.PropertyDescriptor tmpDesc in props)
                {
                    if (rule.Property == tmpDesc.Name)
                    {
                        string s = (string)tmpDesc.GetValue(target);

                        // Accepts exactly D or N, in Latin or Cyrillic letters. Null, lowercase or
                        // any other text fails.
                        if (s != "D" && s != "N" && s != "Д" && s != "Н")
                            return false;

                    }
                }

            }
            return true;
        }

        private bool LiceExsistRuleHandler(object target, Rule rule)
        {
            bool IsNew = false;

            // A record counts as new only when the binding source implements IBindObjectType and
            // reports IsNew. Any other record skips the database lookup and passes.
            if (BindingSource is IBindObjectType)
            {
                IsNew = (BindingSource as IBindObjectType).IsNew;
            }

            if (IsNew)
            {
                IDBLice sdbLice = (IDBLice)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBLice));
                CLice tmpLice = target as CLice;

                // The rule passes only when the provider's CheckLice returns false for the
                // record's Lice value.
                return !sdbLice.CheckLice(tmpLice.Lice);
            }

            return true;

        }
    }
}
