/*
 * Holds IService instances, initializes or unloads them together with one ConfigCollection, and
 * finds a service by type, by name or by generic type parameter.
 */
using System;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Service interface
    /// </summary>
    public interface IServiceManger : IDisposable
    {
        void InitializeServices(ConfigCollection config);
        bool IsInitialized{get;set;}
        void UnloadServices();
        void AddService(IService iService);

        IService GetService(Type serviceType); 
        IService GetService(string serviceName);

        TService GetService<TService>() where TService : class;
    }
}
