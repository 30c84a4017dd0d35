/*
 * Registers validation rules for a candidate on a BindRuleManager. It adds a non-empty check for
 * each writable CKandidat property outside a fixed exclusion list, plus named rules for duplicate
 * records, point totals and fields that each scoring type requires. Each handler gets the target
 * and returns false when the rule is broken; it expects the target to be a CKandidat. Rule
 * messages come from Language.GetString when the manager is constructed. The duplicate checks
 * query the IDBKandidat provider and run only while the bound object is new.
 */
using System;
using System.ComponentModel;
using System.Text;
using ZalmeDor;
using ZalmeDor.RuleEngine;
using static ZalmeDor.oXMultiLang;
using ZalmeDor.DataBinding;
using velvaVio.Data;
using velvaVio.DatabseProviders;

namespace velvaVio.Kandidat
{
    public class KandidatRules : BindRuleManager
    {
        public KandidatRules()
        {
            AddNoEpmtyTextRule();

            // The message text is fetched once here, so it stays in the language that was active
            // when the manager was built.
            Rule EMBGUpisenBrojRule= new Rule("KandidatExsist", Language.GetString("STR_Kandidat_EMBG_Exsist_Error"), "");
            AddRule(EMBGUpisenBrojRule, new RuleHandler(KandidatExsistEMBGRuleHandler));

            Rule UpisenbrojRule = new Rule("KandidatExsist1", Language.GetString("STR_Kandidat_UpisenBroj_Exsist_Error"), "");
            AddRule(UpisenbrojRule, new RuleHandler(KandidatExsistUpisenBrojRuleHandler));

            Rule SrednoBodoviRule = new Rule("KandidatBodoviOdStredno", Language.GetString("STR_Kandidat_BodoviOdStredno_Error"), "");
            AddRule(SrednoBodoviRule, new RuleHandler(KandidatBodoviOdStrednoRuleHandler));

            Rule VkupnoBodoviRule = new Rule("KandidatBodoviVkupno", Language.GetString("STR_Kandidat_BodoviVkupno_Error"), "");
            AddRule(VkupnoBodoviRule, new RuleHandler(KandidatBodoviVkupnoRuleHandler));

            Rule DrzavnaMaturaRule = new Rule("KandidatDrzavnaMatura", Language.GetString("STR_Kandidat_DrzavnaMatura_Error"), "");
            AddRule(DrzavnaMaturaRule, new RuleHandler(KandidatDrzavnaMaturaRuleHandler));

            Rule SelectedNasokaRule = new Rule("KandidatNasoka", Language.GetString("STR_Kandidat_Nasoka_Error"), "");
            AddRule(SelectedNasokaRule, new RuleHandler(KandidatNasokaRuleHandler));

            Rule SrednoPred2007Rule = new Rule("KandidatSrednoPred2007", Language.GetString("STR_Kandidat_SrednoPred2007_Error"), "");
            AddRule(SrednoPred2007Rule, new RuleHandler(KandidatSrednoPred2007RuleHandler));

            Rule ZavrsenIspit = new Rule("KandidatZavrsenIspit", Language.GetString("STR_Kandidat_ZavrsenIspit_Error"), "");
            AddRule(ZavrsenIspit, new RuleHandler(KandidatZavrsenIspitRuleHandler));
        }
        ~KandidatRules()
        {
        }

        /// <summary>
        /// Works from TypeDescriptor metadata, so any new writable property on CKandidat becomes
        /// mandatory unless its name is added to the exclusions below.
        /// </summary>
        private void AddNoEpmtyTextRule()
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(CKandidat));
            if (properties != null)
            {
                foreach (PropertyDescriptor propDescriptor in properties)
                {
                    // Read-only and design-time-only properties are skipped, and the listed names
                    // are exempt from the check.
                    if (!propDescriptor.DesignTimeOnly && !propDescriptor.IsReadOnly &&
                        propDescriptor.Name != "Struka1" &&
                        propDescriptor.Name != "Telefon" &&
                        propDescriptor.Name != "StrednoUciliste" &&
                        propDescriptor.Name != "DatumNaRajgnje" &&
                        propDescriptor.Name != "MestoNaRajgajne" &&
                        propDescriptor.Name != "DrazavaNaRajgajne" &&
                        propDescriptor.Name != "MestoNaZaiveenje" &&
                        propDescriptor.Name != "Drzavjanstvo" &&
                        propDescriptor.Name != "PrethodnoObrazovanie")
                    {
                        // The property name is stored as the rule's Property, which
                        // RuleNoEmptyText uses to find the value to test.
                        Rule r = new Rule(propDescriptor.Name, "Empty text", propDescriptor.Name);
                        AddRule(r, new RuleHandler(RuleNoEmptyText));
                    }
                }
            }
        }
        /// <summary>
        /// Scans the descriptors for the one named by rule.Property. A null value, or one whose
        /// ToString() is empty, fails. If no name matches, the rule passes. A numeric 0 passes
        /// because it prints as "0".
        /// </summary>
        private bool RuleNoEmptyText(object target, Rule rule)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(CKandidat));
            if (properties != null)
            {
                foreach (PropertyDescriptor propDescriptor in properties)
                {
                    if (rule.Property == propDescriptor.Name)
                    {
                        object v = propDescriptor.GetValue(target);
                        if (v == null) return false;
                        if (string.IsNullOrEmpty(v.ToString())) return false;
                    }
                }
            }
            return true;
        }      
        /// <summary>
        /// Fails only for a new candidate whose EMBG matches a stored record with the same
        /// UpisenRok. A match in a different UpisenRok passes.
        /// </summary>
        private bool KandidatExsistEMBGRuleHandler(object target, Rule rule)
        {
            bool isNew = false;

            // If the binding source does not implement IBindObjectType, isNew stays false and the
            // check is skipped.
            if (this.BindingSource is IBindObjectType)
                isNew = (this.BindingSource as IBindObjectType).IsNew;

            if (isNew)
            {
                IDBKandidat db_kandidat = (IDBKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat));

                CKandidat kandidat = target as CKandidat;

                // FindByEMBG returns a single record, so only that record's UpisenRok is compared.
                CKandidat exsistKandidat = db_kandidat.FindByEMBG(kandidat.EMBG);

                if (exsistKandidat == null)
                    return true;

                //Already registered in the same application term
                if (exsistKandidat.UpisenRok == kandidat.UpisenRok)
                {
                    return false;
                }

                return true;
            }
            return true; //Edit Existing
        }
        /// <summary>
        /// Unlike the EMBG check, any stored record with the same UpisenBroj fails a new candidate,
        /// whatever its UpisenRok.
        /// </summary>
        private bool KandidatExsistUpisenBrojRuleHandler(object target, Rule rule)
        {
            bool isNew = false;

            if (this.BindingSource is IBindObjectType)
                isNew = (this.BindingSource as IBindObjectType).IsNew;

            if (isNew)
            {
                IDBKandidat db_kandidat = (IDBKandidat)oXDBProviderManager.DBProviders.GetProvider(typeof(IDBKandidat));

                CKandidat kandidat = target as CKandidat;
                CKandidat exsistKandidat = db_kandidat.FindByUpisenBroj(kandidat.UpisenBroj);

                if (exsistKandidat != null)
                {
                    return false;
                }
                return true;
            }
            return true; //Edit Existing
        }
        /// <summary>
        /// For all scoring types except the two listed, VkupnoPredmeti must be positive and equal
        /// Petki+Cetvorki+Trojki+Dvojki. For example, 10 with 6+3+1+0 passes, but 10 with 6+3+0+0=9
        /// fails. The two listed types always pass.
        /// </summary>
        private bool KandidatBodoviOdStrednoRuleHandler(object target, Rule rule)
        {
            CKandidat kandidat = target as CKandidat;

            if (kandidat.TipNaBodiranje != KandidatTipNaBoduvanjeEnum.ВисокоИлиВишоОбразование &&
                kandidat.TipNaBodiranje != KandidatTipNaBoduvanjeEnum.СтранскаДипломаПред2007)
            {

                if (kandidat.Bodiranje.VkupnoPredmeti <= 0) return false;

                int vkupnoPredmeti = kandidat.Bodiranje.VkupnoPredmeti;
                int ocenski = kandidat.Bodiranje.Petki + kandidat.Bodiranje.Cetvorki + kandidat.Bodiranje.Trojki + kandidat.Bodiranje.Dvojki;

                if (vkupnoPredmeti != ocenski) return false;
                
                return true;
            }

            return true;//Evera ne e bitno
        }
		/// <summary>
		/// Only a total strictly above 100 fails, so exactly 100 passes.
		/// </summary>
		private bool KandidatBodoviVkupnoRuleHandler(object target, Rule rule)
        {
            CKandidat kandidat = target as CKandidat;

            if (kandidat.Bodiranje.BodoviVkupno > 100) return false;

            return true;
        }
		/// <summary>
		/// Applies only to ДржавнаМатура. A rank is tested only when its external grade is above
		/// zero, and then it must be neither 0 nor above 100. All five name strings must be
		/// non-empty whatever the grades.
		/// </summary>
		private bool KandidatDrzavnaMaturaRuleHandler(object target, Rule rule)
        {
            CKandidat kandidat = target as CKandidat;

            if (kandidat.TipNaBodiranje == KandidatTipNaBoduvanjeEnum.ДржавнаМатура)
            {
                CBodiranje bodiranje = kandidat.Bodiranje;
                if(bodiranje.EksterenPredmet1Ocenka >0 )
                {
                    if (bodiranje.EksterenPredmet1Rang == 0 || bodiranje.EksterenPredmet1Rang > 100) return false;
                }
                if(bodiranje.EksterenPredmet2Ocenka >0)
                {
                    if (bodiranje.EksterenPredmet2Rang == 0 || bodiranje.EksterenPredmet2Rang > 100) return false;
                }
                if (bodiranje.EksterenPredmet1 == null || bodiranje.EksterenPredmet1.Length<=0) return false;
                if (bodiranje.EksterenPredmet2 == null || bodiranje.EksterenPredmet2.Length <= 0) return false;
                if (bodiranje.InterenPredmet1 == null || bodiranje.InterenPredmet1.Length <= 0) return false;
                if (bodiranje.InterenPredmet2 == null || bodiranje.InterenPredmet2.Length <= 0) return false;
                if (bodiranje.ProektnaZadaca == null || bodiranje.ProektnaZadaca.Length <= 0) return false;
            }

            return true;
        }
		/// <summary>
		/// For СредноПред2007, Predmet1 through Predmet4 must all be non-empty; other types pass.
		/// </summary>
		private bool KandidatSrednoPred2007RuleHandler(object target, Rule rule)
        {
            CKandidat kandidat = target as CKandidat;
            if (kandidat.TipNaBodiranje == KandidatTipNaBoduvanjeEnum.СредноПред2007)
            {
                CBodiranje bodiranje = kandidat.Bodiranje;
                if (bodiranje.Predmet1 == null || bodiranje.Predmet1.Length <= 0) return false;
                if (bodiranje.Predmet2 == null || bodiranje.Predmet2.Length <= 0) return false;
                if (bodiranje.Predmet3 == null || bodiranje.Predmet3.Length <= 0) return false;
                if (bodiranje.Predmet4 == null || bodiranje.Predmet4.Length <= 0) return false;
            }

            return true;
        }
		/// <summary>
		/// УчилишнаМатура and ЗавршенИспит share one check: ZadolzitelenPredmet, IzborenPredmet and
		/// ProektnaZadaca must be non-empty.
		/// </summary>
		private bool KandidatZavrsenIspitRuleHandler(object target, Rule rule)
        {
            CKandidat kandidat = target as CKandidat;

            if (kandidat.TipNaBodiranje == KandidatTipNaBoduvanjeEnum.УчилишнаМатура ||
                kandidat.TipNaBodiranje == KandidatTipNaBoduvanjeEnum.ЗавршенИспит)
            {
                CBodiranje bodiranje = kandidat.Bodiranje;
                if (bodiranje.ZadolzitelenPredmet == null || bodiranje.ZadolzitelenPredmet.Length <= 0) return false;
                if (bodiranje.IzborenPredmet == null || bodiranje.IzborenPredmet.Length <= 0) return false;
                if (bodiranje.ProektnaZadaca == null || bodiranje.ProektnaZadaca.Length <= 0) return false;
            }

            return true;
        }
		/// <summary>
		/// Applies to every scoring type: at least one entry in Nasoki is required.
		/// </summary>
		private bool KandidatNasokaRuleHandler(object target, Rule rule)
        {
            CKandidat kandidat = target as CKandidat;
            if (kandidat.Nasoki.Count <= 0) return false;

            return true;
        }
    }
}
