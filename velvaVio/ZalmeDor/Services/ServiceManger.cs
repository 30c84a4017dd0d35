/*
 * Registry of services. A service added after InitializeServices is initialized at once with the
 * stored config; one added before is initialized when InitializeServices runs. Lookups by type or
 * by name scan the list in add order for the first match and cache it in a Hashtable.
 * UnloadServices unloads each service, then clears the list and both caches.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ZalmeDor.Services
{
	public class ServiceManger:IServiceManger,IDisposable
	{
		protected bool m_IsInitialized=false;
		protected ConfigCollection m_Config;
		protected List<IService> m_Services=new List<IService>();
		protected Hashtable m_ServiceTypeDictonary=new Hashtable();
		protected Hashtable m_ServiceNameDictonary=new Hashtable();

		public ServiceManger()
		{
		}

		public virtual void InitializeServices(ConfigCollection config)
		{
			m_Config=config;
			m_IsInitialized=true;
			foreach(IService item in m_Services)
			{
				// Services already initialized elsewhere are skipped, so none is initialized twice
				// here.
				if (!item.IsInitalized)
					item.InitializeService(config);
			}
			m_IsInitialized=true;
		}

		public bool IsInitialized
		{
			get{return m_IsInitialized;}
			set{m_IsInitialized=value;}
		}
		#region IServiceManger Members

		public void UnloadServices()
		{
			foreach(IService item in m_Services)
			{
				item.UnloadService();
			}
			m_Services.Clear();
			m_ServiceTypeDictonary.Clear();
			m_ServiceNameDictonary.Clear();
		}

		public void AddService(IService iService)
		{
			// Before InitializeServices, the service is only stored.
			if (IsInitialized && !iService.IsInitalized)
				iService.InitializeService(m_Config);
			m_Services.Add(iService);
		}

		public IService GetService(Type serviceType)
		{
			
			IService srv=m_ServiceTypeDictonary[serviceType] as IService;
			// Misses are not cached, so an unknown type is rescanned on every call.
			if (srv==null)
				foreach(IService item in m_Services)
				{
					// IsInstanceOfType also matches subclasses and implemented interfaces, so the
					// first compatible service in add order wins.
					if (serviceType.IsInstanceOfType(item))
					{
						srv=item;
						m_ServiceTypeDictonary.Add(serviceType,item);
						break;
					}
				}
			return srv;
		}

		public IService GetService(string serviceName)
		{
			IService srv=m_ServiceNameDictonary[serviceName] as IService;
			if (srv==null)
				foreach(IService item in m_Services)
				{
					if (item.Name==serviceName)
					{
						srv=item;
						m_ServiceNameDictonary.Add(serviceName,item);
						break;
					}
				}
			return srv;
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			UnloadServices();
		}

		#endregion

		public TService GetService<TService>() where TService:class
		{
			IService srv=GetService(typeof(TService));
			// Null when no registered service is a TService.
			return srv as TService;
		}
	}
}
