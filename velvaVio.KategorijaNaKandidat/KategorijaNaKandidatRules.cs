/*
 * Validation rules for a category record, checked against the record held by the assigned binding
 * source. The constructor adds a non-empty rule for every writable property of
 * CKategorijaNaKandidat, and one shared handler tests all of them. It also adds a uniqueness rule
 * that applies only while the binding source reports a new record. That check asks the database
 * provider whether a record with the same Oznaka already exists.
 */
namespace velvaVio.KategorijaNaKandidat
{
    using ZalmeDor;
    using ZalmeDor.RuleEngine;
    using System.Windows.Forms;
    using System.ComponentModel;
    using ZalmeDor.DataBinding;
    using static ZalmeDor.oXMultiLang;
    using velvaVio.Data;
    using velvaVio.DatabseProviders;

    public class KategorijaNaKandidatRules: BindRuleManager
    {
        public KategorijaNaKandidatRules()
        {
            this.AddNoEpmtyTextRule();
            Rule kategorijaNaKandidatExsitRule = new Rule("KategorijaNaKandidat", Language.GetString("STR_KategorijaNaKandidat_Exsist_Error"), "");
            this.AddRule(kategorijaNaKandidatExsitRule, new RuleHandler(this.KategorijaNaKandidatExsistRuleHandler));
        }

        ~KategorijaNaKandidatRules()
        {
        }

        /// <summary>
        /// Each rule stores the property name, which RuleNoEmptyText later matches to find the
        /// value to test. Read-only and design-time-only properties get no rule.
        /// </summary>
        private void AddNoEpmtyTextRule()
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(velvaVio.Data.CKategorijaNaKandidat));
            if (properties != null)
            {
                foreach (PropertyDescriptor property in properties)
                {
                    Rule noEmrptyText;
                    if (!property.DesignTimeOnly && !property.IsReadOnly)
                    {
                        noEmrptyText = new Rule(property.Name, "Empty text", property.Name);
                        this.AddRule(noEmrptyText, new RuleHandler(this.RuleNoEmptyText));
                    }
                }
            }
        }

        /// <summary>
        /// Fails when the named property is null or its string form is empty; for example, an
        /// Oznaka set to an empty string fails. A rule whose property matches no descriptor passes.
        /// </summary>
        private bool RuleNoEmptyText(object target, Rule rule)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(CKategorijaNaKandidat));
            if (properties != null)
            {
                foreach (PropertyDescriptor property in properties)
                {
                    if (rule.Property == property.Name)
                    {
                        object value = property.GetValue(target);
                        if (value == null)
                        {
                            return false;
                        }
                        if (string.IsNullOrEmpty(value.ToString()))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private bool KategorijaNaKandidatExsistRuleHandler(object target, Rule rule)
        {
            bool bnew = false;
            // Edits of existing records skip the lookup, so saving a record with its own unchanged
            // Oznaka does not count as a duplicate.
            if (this.BindingSource is IBindObjectType)
            {
                bnew = (this.BindingSource as IBindObjectType)
                .IsNew
                ;
            }

            if (bnew)
            {
                IDBKategorijaNaKandidat KategorijaNaKandidatDB = (IDBKategorijaNaKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKategorijaNaKandidat));
                CKategorijaNaKandidat KategorijaNaKandidat = target as CKategorijaNaKandidat;

                if (KategorijaNaKandidatDB.Find(KategorijaNaKandidat.Oznaka) != null)
                {
                    return false;
                }
                return true;

            }
            return true;
        }
    }
}
