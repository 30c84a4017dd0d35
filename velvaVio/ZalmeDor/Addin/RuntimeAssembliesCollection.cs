using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZalmeDor.Addin
{
    /// <summary>
    /// Assemblies an add-in requires, by simple name; resolves them when the runtime asks.
    /// </summary>
    public class RuntimeAssembliesCollection
    {
        private Dictionary<string, Assembly> m_Assemblies = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, Assembly assembly)
        {
            m_Assemblies[name] = assembly;
        }

        public Assembly ResolveAssembly(ResolveEventArgs args)
        {
            Assembly assembly;
            return m_Assemblies.TryGetValue(new AssemblyName(args.Name).Name, out assembly) ? assembly : null;
        }
    }
}
