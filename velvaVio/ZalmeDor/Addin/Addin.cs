using System;

namespace ZalmeDor.Addin
{
    /// <summary>
    /// Extensible Application Add-in definition (.OXEAA).
    /// </summary>
    public class PixelAddin
    {
        private string m_Name = "";
        private string m_Author = "";
        private string m_Version = "";
        private string m_Description = "";

        /// <summary>
        /// Runtime and Requires are created with the add-in and have no setters, so callers fill
        /// the existing lists.
        /// </summary>
        private AddinRunTime m_Runtime = new AddinRunTime();
        
        /// <summary>
        /// A path to a physical OXEAA file.
        /// </summary>
        private string m_FilePath = "";

        private AddinRequires m_Requires = new AddinRequires();



        /// <summary>
        /// Extensible Application Add-in definition (.OXEAA).
        /// </summary>
        public PixelAddin()
        {
        }

       
        /// <summary>
        /// Add-in name.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Add-in Author.
        /// </summary>
        public string Author
        {
            get { return m_Author; }
            set { m_Author = value; }
        }
        /// <summary>
        /// Add-in Version.
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Add-in description.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Modules to load and specify methods to invoke.
        /// </summary>
        public AddinRunTime Runtime
        {
            get { return m_Runtime; }
        }

        /// <summary>
        /// A path to a physical OXEAA definition.
        /// </summary>
        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }


        public AddinRequires Requires
        {
            get { return m_Requires; }
        }
        
    }

    /// <summary>
    /// Represents addin modules to load and methods to invoke.
    /// </summary>
    public class AddinRunTime
    {
        /// <summary>
        /// An untyped list: items of any type are accepted.
        /// </summary>
        private System.Collections.ArrayList m_RuntimeAssemblies = new System.Collections.ArrayList();
        
        /// <summary>
        /// Represents addin modules to load and methods to invoke.
        /// </summary>
        public AddinRunTime()
        {
        }

        public System.Collections.ArrayList RuntimeAssemblies
        {
            get { return m_RuntimeAssemblies; }
        }

    }

    /// <summary>
    /// Determines assemblies which is necessary for addin loading.
    /// </summary>
    public class AddinRequires
    {
        /// <summary>
        /// Determines assemblies which is necessary for addin loading.
        /// </summary>
        public AddinRequires()
        {
        }

        /// <summary>
        /// An untyped list of required assemblies, filled by callers through the getter.
        /// </summary>
        private System.Collections.ArrayList m_RequiresAssemblies = new System.Collections.ArrayList();

        public System.Collections.ArrayList RequiresAssemblies
        {
            get { return m_RequiresAssemblies; }
        }
    }
}
