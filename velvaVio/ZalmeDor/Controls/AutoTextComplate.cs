/*
 * Keeps named autocomplete suggestion lists that several TextBoxes can share, and stores each list
 * in its own ".auto" file. The single instance comes from AutoText. When a name is first passed to
 * Add, its collection is created and filled from the file; later boxes added under that name get
 * the same collection. Update copies box text into the collections and rewrites a file only when a
 * new string is added. The name-to-collection and name-to-boxes maps stay in step through Add,
 * Remove and Clear. Update() walks the first map's keys and indexes the second with each one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZalmeDor.Controls
{
    public class AutoTextComplate
    {
        #region Constructors
        /// <summary>
        /// Protected, so the only instance created here is the one made by AutoText.
        /// </summary>
        protected AutoTextComplate()
        {
            m_AutoCompalteList = new Dictionary<string, AutoCompleteStringCollection>();
            m_AutoCompalteTextBox = new Dictionary<string, List<TextBox>>();
        }
        #endregion

        #region Deconstructor
        /// <summary>
        /// Clear only empties the in-memory maps; the ".auto" files are left as they are.
        /// </summary>
        ~AutoTextComplate()
        {
            Clear();
        }
        #endregion

        #region Variables
        /// <summary>
        /// Set once by AutoText and then returned on every later read.
        /// </summary>
        private static AutoTextComplate m_AutoTextComplate = null;
        /// <summary>
        /// One collection per name, shared as AutoCompleteCustomSource by every TextBox added under
        /// that name.
        /// </summary>
        private Dictionary<string, AutoCompleteStringCollection> m_AutoCompalteList;
        /// <summary>
        /// Has the same keys as m_AutoCompalteList, because every method that adds or removes a key
        /// does so in both.
        /// </summary>
        private Dictionary<string, List<TextBox>> m_AutoCompalteTextBox;

        /// <summary>
        /// Empty until AutoComplateFolder is first read; after that it holds the cached path, which
        /// ends in a backslash.
        /// </summary>
        private string m_AutoComplateFolder;
        #endregion

        #region Methods
        #region add/remove
        /// <summary>
        /// Adding the same TextBox twice puts it in the list twice, so Update reads its text twice;
        /// the Contains check there keeps the collection free of repeats.
        /// </summary>
        public void Add(TextBox textBox, string autoComplateName)
        {
            AutoCompleteStringCollection coll = null;
            if (!m_AutoCompalteList.ContainsKey(autoComplateName))
            {
                coll = new AutoCompleteStringCollection();
                m_AutoCompalteList.Add(autoComplateName, coll);
                m_AutoCompalteTextBox.Add(autoComplateName, new List<TextBox>());
                m_AutoCompalteTextBox[autoComplateName].Add(textBox);
                // Lines from the file go straight into the collection the box is bound to, so they
                // are offered as soon as the box is set up.
                LoadAutoComplateStrings(autoComplateName, coll);
            }
            else
            {
                coll = m_AutoCompalteList[autoComplateName];
                m_AutoCompalteTextBox[autoComplateName].Add(textBox);
            }
            textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            textBox.AutoCompleteCustomSource = coll;
        }
              
        /// <summary>
        /// Unknown names are ignored. Boxes already added keep their reference to the collection,
        /// and the file stays on disk.
        /// </summary>
        public void Remove(string autoComplateName)
        {
            if (m_AutoCompalteList.ContainsKey(autoComplateName))
            {
                m_AutoCompalteList.Remove(autoComplateName);
            }
            if (m_AutoCompalteTextBox.ContainsKey(autoComplateName))
            {
                m_AutoCompalteTextBox.Remove(autoComplateName);
            }
        }
        #endregion
        #region Udate
        /// <summary>
        /// Throws KeyNotFoundException when the name was never added. A string already in the
        /// collection causes no write. Each new string rewrites the whole file, and empty text is
        /// stored like any other string.
        /// </summary>
        public void Update(string autoString, string autoComplateName)
        {
            AutoCompleteStringCollection coll = m_AutoCompalteList[autoComplateName];
            if (!coll.Contains(autoString))
            {
                coll.Add(autoString);
                SaveAutoComplateStrings(autoComplateName, coll);
            }
        }

        /// <summary>
        /// Reads the current Text of each box registered under the name; an unregistered name
        /// throws.
        /// </summary>
        public void Update(string autoComplateName)
        {
            string autoString;
            foreach (TextBox tb in m_AutoCompalteTextBox[autoComplateName])
            {
                autoString = tb.Text;
                Update(autoString, autoComplateName);
            }
        }

        /// <summary>
        /// Safe to run while looping over both maps, because Update(string, string) changes only
        /// the collections and the files, not the dictionaries.
        /// </summary>
        public void Update()
        {
            string autoString;
            foreach (string autoComplateName in m_AutoCompalteList.Keys)
            {
                foreach (TextBox tb in m_AutoCompalteTextBox[autoComplateName])
                {
                    autoString = tb.Text;
                    Update(autoString, autoComplateName);
                }
            }
        }
        #endregion
        #region Clear
        public void Clear()
        {
            m_AutoCompalteList.Clear();
            m_AutoCompalteTextBox.Clear();
        }
        #endregion
        #region File Opperations
        /// <summary>
        /// A missing file leaves the collection empty. Any exception is swallowed, and lines read
        /// before the exception stay in the collection.
        /// </summary>
        private void LoadAutoComplateStrings(string autoComplateName, AutoCompleteStringCollection autoComplate)
        {
            System.IO.TextReader sr = null;
            // The folder path already ends in a backslash, so the name "Customers" becomes
            // "<folder>Customers.auto".
            string fileName = AutoComplateFolder + autoComplateName + ".auto";
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    sr = new System.IO.StreamReader(fileName, Encoding.UTF8);
                    while (sr.Peek() > 0)
                    {
                        autoComplate.Add(sr.ReadLine());
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
        }

        /// <summary>
        /// Rewrites the file (append is false) with every string, one per line, in UTF-8. An empty
        /// collection writes nothing and leaves any older file untouched.
        /// </summary>
        private void SaveAutoComplateStrings(string autoComplateName, AutoCompleteStringCollection autoComplate)
        {
            System.IO.TextWriter sw = null;
            string fileName = AutoComplateFolder + autoComplateName + ".auto";
            try
            {
                if (autoComplate.Count > 0)
                {
                    sw = new System.IO.StreamWriter(fileName, false, Encoding.UTF8);
                    foreach (string line in autoComplate)
                    {
                        sw.WriteLine(line);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }
        }
        #endregion
        #endregion
        #region Properties
        /// <summary>
        /// Builds the common application data path plus ProductName and a trailing backslash,
        /// creates the directory if needed, and caches the result.
        /// </summary>
        private string AutoComplateFolder
        {
            get
            {
                if (string.IsNullOrEmpty(m_AutoComplateFolder))
                {
                    string psPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    if (!psPath.EndsWith("\\")) psPath += "\\";
                    psPath += Application.ProductName + "\\";
                    if (!System.IO.Directory.Exists(psPath))
                    {
                        System.IO.Directory.CreateDirectory(psPath);
                    }
                    m_AutoComplateFolder = psPath;
                }
                return m_AutoComplateFolder;
            }
        }

        /// <summary>
        /// Double-checked locking: the second null test inside the lock stops two threads that both
        /// saw null from each creating an instance.
        /// </summary>
        public static AutoTextComplate AutoText
        {
            get
            {
                if (m_AutoTextComplate == null)
                {
                    lock (lockObject)
                    {
                        if (m_AutoTextComplate == null)
                        {
                            m_AutoTextComplate = new AutoTextComplate();
                        }
                    }
                }
                return m_AutoTextComplate;
            }
        }
        #endregion
        /// <summary>
        /// Guards only the lazy creation in AutoText.
        /// </summary>
        private static object lockObject = new object();
    }
}
