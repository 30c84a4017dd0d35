/*
 * Keeps one process-wide ServiceManger and the list of services waiting to join it. Services added
 * before the manager is initialized are queued. The first read of Services registers the default
 * services, creates the manager, adds the queue in order, initializes everything and empties the
 * queue. After that, AddNewService adds straight to the live manager.
 */
using System.Collections;
using ZalmeDor.Services;
using ZalmeDor.Services.Memento;

namespace ZalmeDor.Services
{
    public class oXServices
    {
        static ServiceManger m_Services = null;
        /// <summary>
        /// Services queued in arrival order until the manager is initialized.
        /// </summary>
        static ArrayList m_NewServices = new ArrayList();

        static object lockObject = new object();
        
        static bool IsInitialized = false;

        protected oXServices()
        {
        }

        ~oXServices()
        {
            Dispose();
        }


        public static ServiceManger Services
        {
            get
            {
                // Double-checked: the lock is taken only while no manager exists, and the check is
                // repeated inside it.
                if (m_Services == null)
                {
                    lock (lockObject)
                    {
                        if (!IsInitialized)
                        {
                            Initilaize();
                        }
                        if (m_Services == null)
                        {
                            m_Services = new ServiceManger();
                        }
                        // A manager that already reports itself initialized is left alone, so the
                        // queue is flushed once per manager.
                        if (!m_Services.IsInitialized)
                        {
                            foreach (IService iSvc in m_NewServices)
                            {
                                m_Services.AddService(iSvc);
                            }
                            
                            // Initialization runs after all queued services are added, with no
                            // configuration passed.
                            m_Services.InitializeServices(null);

                            m_NewServices.Clear();
                        }
                    }
                }
                return m_Services;
            }
        }

        public static void AddNewService(IService service)
        {
            // Before the manager is ready, the service is only queued and is initialized later
            // with the rest.
            if (m_Services == null || !m_Services.IsInitialized)
            {
                m_NewServices.Add(service);
                return;
            }

            //just add
            Services.AddService(service);
        }

        public static void Initilaize()
        {
            // The default services are queued only once per process, even if Services is rebuilt
            // after Dispose.
            if (IsInitialized) return;
            
            // Eight default services, added in this order, which is also the order in which they
            // reach the manager.
            AddNewService(new ZalmeDor.Services.Memento.MementoService());
            AddNewService(new ZalmeDor.Services.Resources.ResourceService());
            AddNewService(new ZalmeDor.BaseServices.Log.LogService());
            AddNewService(new ZalmeDor.Services.MultiLanguage.LanguageManager());
            AddNewService(new ZalmeDor.Services.MultiLanguage.LanguageService());
            AddNewService(new ZalmeDor.Services.Menu.MenuService());
            AddNewService(new ZalmeDor.BaseServices.Statusbar.StatusbarService());
            AddNewService(new ZalmeDor.BaseServices.Encrypt.EncryptService());
            IsInitialized = true;
        }

        /// <summary>
        /// Although an instance method, this disposes the shared static manager, and the finalizer
        /// calls it too, so collecting any oXServices instance disposes the manager for all
        /// callers. A later read of Services builds a new manager holding only services queued
        /// since then, because the defaults are not queued again.
        /// </summary>
        public void Dispose()
        {
            if (m_Services != null)
            {
                m_Services.Dispose();
            }
            m_Services = null;
        }

    }
}
