/*
 * Lazily creates a single shared add-in manager per application domain and implements it with a
 * class that finds add-in description files by extension under a base directory. Each XML file is
 * parsed into a PixelAddin holding required and runtime assembly paths, and those assemblies are
 * then loaded. ReadAddins must run before BuildAddins, because BuildAddins only works on the list
 * that ReadAddins fills. Required assemblies go into a static collection that the AppDomain's
 * AssemblyResolve handler consults, so later loads can reach assemblies brought in by other
 * add-ins. Progress text goes out through the OnSendMessage event.
 */
using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;

namespace ZalmeDor.Addin
{
    /// <summary>
    /// Addin manager.
    /// </summary>
    public class PortalAddingManager
    {
        private PortalAddingManager() 
        { 
        
        }

        public static IPortalAddinManager Manager
        {
            // The outer null test skips the lock once the manager exists. The inner test stops two
            // threads that both saw null from each building a manager, since every constructor
            // subscribes its own ThreadException and AssemblyResolve handlers.
            get
            {
                if (m_AddinManager == null)
                {
                 	// 공유 RuntimeManager를 lock시킨다.
				    lock (lockObj) 
				    {
                        if (m_AddinManager == null)
                        {
                            m_AddinManager = new DefaultPortalAddinManager();
                        }
				    }
                }
                return m_AddinManager;
            }
        }

        static IPortalAddinManager m_AddinManager = null;

        static object lockObj = new object();
        
    }

    /// <summary>
    /// Default implementations of IAddinManager
    /// </summary>
    class DefaultPortalAddinManager : IPortalAddinManager
    {
        /// <summary>
        /// The extension is kept without a dot; ReadAddins turns "pbaddin" into the mask
        /// "*.pbaddin".
        /// </summary>
        string m_AddingExtension = "pbaddin";
        string m_AddinPath = "";
        ArrayList m_Addins = new ArrayList();

        /// <summary>
        /// Static, so the static AssemblyResolve handler can reach it and assemblies registered by
        /// any add-in serve resolves for all of them.
        /// </summary>
        static RuntimeAssembliesCollection m_RuntimeAssemblies = new RuntimeAssembliesCollection();

        public DefaultPortalAddinManager()
        {
			// Unhandle Exception 살리기
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
		
			// This is the default search root; setting AddinPath before ReadAddins changes where
			// add-in files are looked for.
			m_AddinPath = AppDomain.CurrentDomain.BaseDirectory;

            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        public string AddinExtension
        {
            get { return m_AddingExtension;  }
            set { m_AddingExtension = value; }
        }

        public string AddinPath
        {
            get { return m_AddinPath; }
            set { m_AddinPath = value; }
        }


        /// <summary>
        /// Returns the live internal list, not a copy, so changes made through it affect what
        /// BuildAddins builds.
        /// </summary>
        public ArrayList Addins
        {
            get { return m_Addins; }
        }
        
        #region Get add-ins

        /// <summary>
        /// A missing AddinPath directory adds nothing and raises no error. The list is never
        /// cleared, so a second call appends the same add-ins again. An invalid file throws out of
        /// LoadAddinFromXml and stops the loop, leaving later files unread.
        /// </summary>
        public void ReadAddins()
        {
            SendMessage(string.Format("Redaing addins...", new object[0]));

            if( Directory.Exists( m_AddinPath ) )
            {
                SendMessage(string.Format("Searching for addin files.", new object[0]));
                string filemask = "*." + m_AddingExtension;
                
                StringCollection addinFiles = new StringCollection();
                // Searches subdirectories too, so add-ins may sit in their own folders below
                // AddinPath.
                SearchDirectory(m_AddinPath, filemask, addinFiles, true);
                PixelAddin pAddin;
                foreach(string file in addinFiles)
                {
                    SendMessage(string.Format("Loading addin: {0}.", Path.GetFileName(file)));

                    pAddin = LoadAddinFromXml( file );
                    // Null comes back only when the file no longer exists at load time.
                    if( pAddin != null )
                    {
                        m_Addins.Add( pAddin );
                    }                 
                }
            }
        }

		/// <summary>
		/// Runs three passes (i = 2, 1, 0), and each pass retries only the add-ins that threw in
		/// the pass before. An add-in that fails only because another add-in's assemblies were not
		/// yet loaded can therefore succeed on a later pass. A retry restarts BuildRequires and
		/// BuildRuntime from the beginning, so steps that succeeded before the failure run again.
		/// </summary>
		public void BuildAddins()
		{
			// Throw과 ResolveAssembly를 이용해 순환참조를 해결한다.
			const int iLoop = 2;

			// Works on a copy so the passes never change the Addins list itself.
			ArrayList tempAddins = new ArrayList(Addins);    

			for (int i = iLoop; 0 <= i; i--)
			{
				// 반복 빌드할 리스트를 얻어온다.
				ArrayList addins = new ArrayList(tempAddins);

				// 빌드완료 후 리스트 비운다.
				tempAddins.Clear();

				foreach(PixelAddin pAddin in addins)
				{
					try
					{
						this.SendMessage(string.Format("Building addin: {0}.", pAddin.Name));
					
						// Load Requires
						BuildRequires(pAddin);

						// Load Runtime
						this.BuildRuntime(pAddin);

					}
					catch(System.Exception ex)
					{
						// Errors are reported only on the final pass; a failure that later clears
						// shows nothing.
						if(i == 0)
						{
							MessageBox.Show(string.Format("Error loading addin:{0}\nError:\n{1}", pAddin.Name, ex.Message));
						}
						// Queues the add-in for the next pass. After the i == 0 pass the queue is
						// simply dropped.
						tempAddins.Add(pAddin);
					}
				}
			}
		}

		/// <summary>
		/// Files that do not exist are skipped without error. Each loaded file is registered under
		/// its name without extension, so "lib\Foo.dll" becomes "Foo".
		/// </summary>
		private void BuildRequires(PixelAddin pAddin)
		{
			try
			{
				string assemblyName;
				Assembly runtimeAdding;

				// Load runtime libraries
				foreach(string assembly in pAddin.Requires.RequiresAssemblies)
				{
					assemblyName = Path.GetFileNameWithoutExtension(assembly);
                    
					// 파일이 실재하는 경우에 한해서만 Assembly를 로딩한다.
					if (File.Exists(assembly))
					{   
						runtimeAdding = Assembly.LoadFile(assembly);
						// 이미 등록된 경우에는 덮어 씌운다.
						m_RuntimeAssemblies.Add(assemblyName, runtimeAdding );
					}
				}
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Unlike required assemblies, a missing runtime file is not checked first, so LoadFile
		/// throws and the add-in fails for this pass. Only assemblies marked with AddinAttribute
		/// have BildItems called on their attributes.
		/// </summary>
		private void BuildRuntime(PixelAddin pAddin)
		{
			try
			{
				Assembly runtimeAdding;
				AssemblyName assemblyName;

				foreach(string assembly in pAddin.Runtime.RuntimeAssemblies)
				{
					// 주의! LoadFrom()은 self-referencing issue가 발생한다..
					runtimeAdding = Assembly.LoadFile(assembly);
					// GetAssemblyName reads the identity from the file without loading the
					// assembly.
					assemblyName = AssemblyName.GetAssemblyName(assembly);
                
					// If normal probing cannot find this name, the AssemblyResolve handler is
					// asked, which answers from m_RuntimeAssemblies.
					AppDomain.CurrentDomain.Load(assemblyName);
					// Bulid Addin
					if(IsAddinAssembly(runtimeAdding))
					{
						object[] addins = runtimeAdding.GetCustomAttributes(typeof(AddinAttribute),
																							true);
						if(addins != null)
						{
							foreach(AddinAttribute attr in addins)
							{
								attr.BildItems();
							}
						}
					}
				}

			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

#endregion

        #region Send message

        public event SendMessageEventHandler OnSendMessage;

        /// <summary>
        /// Each handler is invoked inside its own try, so one throwing listener does not keep the
        /// message from the listeners after it. With no subscribers nothing happens.
        /// </summary>
        public void SendMessage(string msg)
        {
            if (OnSendMessage != null)
            {
                Delegate[] delegates = OnSendMessage.GetInvocationList();
                if(delegates == null) 
                    return;

                IEnumerator delGate = delegates.GetEnumerator();
                while (delGate.MoveNext())
                {
                    try
                    {
                        SendMessageEventHandler sender;
                        sender = delGate.Current as SendMessageEventHandler;
                        sender(msg);
                    }
                    catch {/* Just this time you can ignore the error */}
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns null only when the file does not exist. XML errors or a missing Name, Author,
        /// Version or Description attribute become one "Invalid addin file!" exception. Among the
        /// root's child elements only Runtime and Requires are read; others are ignored.
        /// </summary>
        private PixelAddin LoadAddinFromXml(string addinFile)
        {
            PixelAddin pAddin = null;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources such as DTDs are not fetched while the file
            // loads.
            doc.XmlResolver = null;
            XmlElement innerEl;
            try
            {
                // get the raw xml text of the file and set the document
                if (!File.Exists(addinFile))
                    return null;

                pAddin = new PixelAddin();
                try
                {
                    doc.Load(addinFile);
                    // SelectSingleNode returns null for a missing attribute, and the resulting
                    // exception from .Value is replaced by the catch below.
                    pAddin.Name = doc.SelectSingleNode("AddIn/@Name").Value;
                    pAddin.Author = doc.SelectSingleNode("AddIn/@Author").Value;
                    pAddin.Version = doc.SelectSingleNode("AddIn/@Version").Value;
                    pAddin.Description = doc.SelectSingleNode("AddIn/@Description").Value;
                    pAddin.FilePath = addinFile;
                }
                catch
                {
                    throw new Exception("Invalid addin file!\n" + addinFile);
                }

                foreach (object n in doc.DocumentElement.ChildNodes)
                {
                    if (n is XmlElement)
                    {
                        innerEl = (XmlElement)n;
                        switch (innerEl.Name)
                        {
                            case "Runtime":
                                AddRuntimeLibraries(pAddin, Path.GetDirectoryName(addinFile), innerEl);
                                break;

                            case "Requires":
                                AddRequires(pAddin, innerEl);
                                break;
                        }
                    }
                }
            }
            catch(System.Exception ex)
            {
                pAddin = null;
                throw ex;
            }
            finally
            {
                doc = null;
            }

            return pAddin;
        }

        /// <summary>
        /// Every child element must carry an assembly attribute, otherwise the whole file is
        /// rejected. Paths are combined with the add-in file's directory: "C:\Addins\X" and "X.dll"
        /// give "C:\Addins\X\X.dll".
        /// </summary>
        private void AddRuntimeLibraries(PixelAddin pAddin, string path, XmlElement el)
        {
            XmlElement innerEl;
            string assemblyFileName; 
            foreach (object n in el.ChildNodes)
            {
                if (n is XmlElement)
                {
                    innerEl = (XmlElement)n;
                    if (innerEl.Attributes["assembly"] == null)
                        throw new Exception("One import node has no assembly attribute defined.");

                    assemblyFileName = innerEl.Attributes["assembly"].InnerText;

                    pAddin.Runtime.RuntimeAssemblies.Add( Path.Combine(path, assemblyFileName) );
                }
            }
        }

        private bool IsAddinAssembly(Assembly asm)
        {
            return Attribute.IsDefined(asm, typeof(AddinAttribute),true);
        }

        /// <summary>
        /// Depth-first: files of a directory are gathered before its subdirectories are visited. An
        /// inaccessible directory shows a message box and loses only its own remaining entries,
        /// because each recursive call catches its own exceptions.
        /// </summary>
        private void SearchDirectory(string directory, string filemask, StringCollection collection, bool searchSubdirectories)
        {
            try
            {
                string[] files = Directory.GetFiles(directory, filemask);
                foreach (string file in files)
                    collection.Add(file);

                if (searchSubdirectories)
                {
                    string[] dirs = Directory.GetDirectories(directory);
                    foreach (string dir in dirs)
                        SearchDirectory(dir, filemask, collection, searchSubdirectories);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Can't access directory " + directory + " reason:\n" + e.ToString(),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        
        /// <summary>
        /// Only Assemblies children are handled; other elements under Requires are ignored.
        /// </summary>
        private void AddRequires(PixelAddin pAddin, XmlElement el)
        {
            XmlElement innerEl;
            foreach (object n in el.ChildNodes)
            {
                if (n is XmlElement)
                {
                    innerEl = (XmlElement)n;

                    switch (innerEl.Name)
                    {
                        case "Assemblies":
                            AddRequiresAssemblies(pAddin, innerEl);
                            break;
                    }
                }
            }
        }

        private void AddRequiresAssemblies(PixelAddin pAddin, XmlElement el)
        {
            XmlElement defEl;
            string assemblyFileName;
            string assemblyPath;

            foreach (object n in el.ChildNodes)
            {
                if (n is XmlElement)
                {
                    defEl = (XmlElement)n;
                    if (defEl.Attributes["assembly"] == null)
                        throw new Exception("One import node has no assembly attribute defined.");

                    assemblyFileName = defEl.Attributes["assembly"].InnerText;
                    assemblyPath = Path.GetDirectoryName(pAddin.FilePath);
                    // Joined with a plain backslash, so the value is always taken relative to the
                    // add-in file's folder: "C:\A" and "lib\B.dll" give "C:\A\lib\B.dll".
                    pAddin.Requires.RequiresAssemblies.Add(assemblyPath + "\\" + assemblyFileName);
                }
            }
        }
		#endregion

        /// <summary>
        /// Static, so it keeps working whichever manager instance subscribed it.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return m_RuntimeAssemblies.ResolveAssembly(args);
        }

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// The data providers throw language keys (e.g. STR_DB_YouMustTypaACategoryName from the security
			// editor's group save); the message is shown in the current language, any other text as it is.
			MessageBox.Show(string.Format("Unhandled exception.\nException:\n{0}", oXMultiLang.Language.GetString(e.Exception.Message)),
				System.AppDomain.CurrentDomain.FriendlyName);
		}
    }
}
