using System.CodeDom.Compiler;
using Microsoft.CSharp;

using ZalmeDor.Services;
using ZalmeDor.Services.MultiLanguage;

namespace ZalmeDor
{
    /// <summary>
    /// Singleton for simple implementation of language ovject
    /// </summary>
    public sealed class oXMultiLang
    {
        /// <summary>
        /// Prevent construction
        /// </summary>
        private oXMultiLang()
        {
        }

        /// <summary>
        /// Static variable in which a will create objekat iLanguageServis
        /// </summary>
        private static ILanguageService m_Language = null;

        private static object lockObject = new object();

        /// <summary>
        /// Implementation of iLanguageServis singleton
        /// </summary>
        public static ILanguageService Language
        {
            get
            {
                // Double-checked lock: the fast path skips locking once the instance is set.
                if (m_Language == null)
                {
                    lock (lockObject)
                    {
                        if (m_Language == null)
                        {
                            if (m_Language == null)
                            {
                                // The service is looked up in the service container first
                                m_Language = ( ILanguageService ) oXServices.Services.
                                                       GetService( typeof( ILanguageService ) );
                            }
                            // If no service is registered, a default LanguageService is used. The
                            // result is cached and never looked up again.
                            if (m_Language == null)
                            {
                                m_Language = new LanguageService();
                            }
                        }
                    }
                }
                return m_Language;
            }
        }


    }
}
