/*
 * Lifecycle of a named service: it is initialized from a ConfigCollection and later unloaded,
 * raising Initialize and Unload events.
 */
using System;

namespace ZalmeDor.Services
{
    public interface IService : IDisposable
    {
        //event
        event EventHandler Initialize;
        event EventHandler Unload;
        //properties
        string Name{get;set;}

        //methods
        void InitializeService(ConfigCollection config);
        bool IsInitalized{get;}
        void UnloadService();
    }
}
