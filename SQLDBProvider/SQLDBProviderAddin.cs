/*
 * Builds a new SQLDBProviderManager, fills it with one freshly constructed instance of each listed
 * provider class, hands the filled manager to oXDBProviderManager, then runs the base BildItems.
 */
using System;
using ZalmeDor;
using ZalmeDor.DatabaseProvider;
using velvaVio.DatabseProviders;

namespace SQLDBProvider
{
    /// <summary>
    /// Assembly-level add-in attribute. When the host builds it, every SQL provider is registered
    /// with the host.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class SQLDBProviderAddin : AddinAttribute
    {
        /// <summary>
        /// Declared as an override of AddinAttribute's method, and the base version runs last,
        /// after the manager has been attached.
        /// </summary>
        public override void BildItems()
        {
            // Each call creates and attaches a new manager rather than adding to one from an
            // earlier call.
            SQLDBProviderManager dbProviderManager = new SQLDBProviderManager();
            // Providers are added one by one in the order written, each as a single new instance.
            dbProviderManager.AddProvider(new DBDokumentNumeracia());
            dbProviderManager.AddProvider(new CDBKorisnik());
            dbProviderManager.AddProvider(new CDBLice());
            dbProviderManager.AddProvider(new CBDOpstina());
            dbProviderManager.AddProvider(new CBDStrednoUciliste());
            dbProviderManager.AddProvider(new CBDStruka());
            dbProviderManager.AddProvider(new CBDNacionalnost());
            dbProviderManager.AddProvider(new CBDNasoka());
            dbProviderManager.AddProvider(new CDBKandidat());
            dbProviderManager.AddProvider(new CDBKandidatNasoka());
            

            dbProviderManager.AddProvider(new CDBBodiranje());
            dbProviderManager.AddProvider(new CBDGradNaStudiranje());

            dbProviderManager.AddProvider(new CBDKategorijaNaKandidat());
            // The configuration provider is created with its empty constructor.
            dbProviderManager.AddProvider(new CDBConfigProvider());
            dbProviderManager.AddProvider(new CDBCategory());
            dbProviderManager.AddProvider(new CDBSecurityProvider());
            dbProviderManager.AddProvider(new CDBSecuriyGroup());
            dbProviderManager.AddProvider(new CBDFakultet());
            dbProviderManager.AddProvider(new CDBKandidatiFilter());
            dbProviderManager.AddProvider(new CDBDGVColumn());
            // Attaches the filled manager only after every provider has been added to it.
            oXDBProviderManager.AttachDBProviderManager(dbProviderManager);
          
            base.BildItems();
        }
    }
}
