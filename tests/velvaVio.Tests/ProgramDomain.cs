using System;
using System.IO;

namespace velvaVio.Tests
{
    /// <summary>
    /// An application domain laid out as the program's own process: its base folder is the build output
    /// and its name is velvaVio.exe, so the language folder, the add-ins and the settings are found as at a real start.
    /// </summary>
    public sealed class ProgramDomain : IDisposable
    {
        private AppDomain m_Domain;

        public ProgramDomain()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = TestEnv.BinDir + Path.DirectorySeparatorChar;
            setup.ConfigurationFile = Path.Combine(TestEnv.BinDir, "velvaVio.exe.config");
            m_Domain = AppDomain.CreateDomain("velvaVio.exe", null, setup);
        }

        /// <summary>Creates T inside the program's domain; T's methods run there.</summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            return (T)m_Domain.CreateInstanceFromAndUnwrap(typeof(T).Assembly.Location, typeof(T).FullName);
        }

        public void Dispose()
        {
            AppDomain.Unload(m_Domain);
        }
    }
}
