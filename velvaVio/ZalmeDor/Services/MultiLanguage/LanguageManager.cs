/*
 * Service that keeps the list of available languages and reads and writes their files. The files
 * live in a Language folder under the application base directory, in a subfolder named after the
 * app domain's friendly name without its extension. InitializeService builds that path and loads
 * Languages.xml into the list. AddLanguage appends a language and rewrites that file. AddString
 * creates or updates one entry in a per-language XML file, and GetLangStrings reads that file back
 * as an ID-to-text table. Every file method builds its paths from LanguagePath, so
 * InitializeService has to run first.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using ZalmeDor.MultiLanguage;

namespace ZalmeDor.Services.MultiLanguage
{
    [Serializable()]
    public class LanguageManager : AbstractService, ILanguageManager
    {
        /// <summary>
        /// Holds languages in Languages.xml order plus any added later. Languages exposes this very
        /// list, so outside changes to it are not written to disk.
        /// </summary>
        private ArrayList m_Languages = new ArrayList();
        /// <summary>
        /// Empty until InitializeService and always ends with a backslash. With base directory B
        /// and friendly name Tool.exe it becomes B + Language\Tool\.
        /// </summary>
        private string LanguagePath = string.Empty;
       

        public LanguageManager()
        {
              
        }

        public override void InitializeService(ConfigCollection config)
        {
            oXLog.Log.Info("Lang manager service in....");

            m_isInitialize = true;
            base.InitializeService(config);

            // Must be set before LoadLanguages, which reads Languages.xml from this folder.
            LanguagePath = AppDomain.CurrentDomain.BaseDirectory + "Language\\"
                                      + Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName)
                                      + "\\";

            LoadLanguages();

            

            m_isInitialize = true;
            oXLog.Log.Info("Lang manager service out....");
        }

        public ArrayList Languages
        {
            get
            {
                return m_Languages;
            }
        }
        /// <summary>
        /// There is no duplicate check, so adding the same language twice writes it twice.
        /// </summary>
        public void AddLanguage(Language lang, Image langImg)
        {
            this.m_Languages.Add(lang);


            string fileName = LanguagePath + "Languages.xml";

            // Opening the writer on a path replaces any existing file, so the whole list is
            // written out again in UTF-8, one element per language.
            XmlTextWriter writer = new XmlTextWriter(fileName,System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();

            writer.WriteStartElement("Languages");
            foreach (Language l in m_Languages)
            {
                l.ToXML(writer);
            }
            writer.WriteEndElement();

            writer.Flush();
            writer.Close();
            
        }

        //更新或添加多国家语言的字符串
        public void AddString(Language lang, string stringID, string stringValue)
        {
            // Each language has its own file, named after lang.Name.
            string strFile = LanguagePath + lang.Name+".xml";
            if (!File.Exists(strFile))
            {
                // A missing file is first created with an empty strings root, encoded in the
                // language's code page.
                XmlTextWriter writer = new XmlTextWriter(strFile, System.Text.Encoding.GetEncoding(lang.CodePage));
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();

                writer.WriteStartElement("strings");
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFile);

            // Finds an existing "string" element by its ID attribute so its value is updated in place.
            XmlElement etemp = null;
            // Only the first element with a matching ID is updated; any later duplicates stay as
            // they are.
            foreach (XmlElement s in doc.GetElementsByTagName("string"))
            {
                if (s.GetAttribute("ID") == stringID)
                {
                    etemp = s;
                    break;
                }
            }
            if (etemp != null)
            {
                etemp.InnerText = stringValue;
            }
            else
            {
                XmlElement e = doc.CreateElement("string");
                e.SetAttribute("ID", stringID);
                e.InnerText = stringValue;

                // The new entry goes only under a top-level strings element. If the root has
                // another name, nothing is appended, yet the file is still saved.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element && node.Name == "strings")
                    {
                        node.AppendChild(e);
                    }
                }
            }

            doc.Save(strFile);

            doc = null;
        }

        /// <summary>
        /// Checks for jpg, gif, png and bmp files in that order and returns the first path that
        /// exists. Returns an empty string when none is found.
        /// </summary>
        public string  GetLangugeImage(Language lang)
        {
            string fileName = string.Empty;

            fileName = LanguagePath + lang.Name + ".jpg";
            if (File.Exists(fileName))
            {
                return fileName ;
            }

            fileName = LanguagePath + lang.Name + ".gif";
            if (File.Exists(fileName))
            {
                return fileName;
            }

            fileName = LanguagePath + lang.Name + ".png";
            if (File.Exists(fileName))
            {
                return fileName;
            }

            fileName = LanguagePath + lang.Name + ".bmp";
            if (File.Exists(fileName))
            {
                return fileName;
            }

            return string.Empty;            
        }

        public Hashtable GetLangStrings(Language lang)
        {
            // A null language and a missing file both give an empty table.
            if (lang == null)
                return new Hashtable();

            Hashtable ht = new Hashtable();

            string strFile = LanguagePath + lang.Name + ".xml";

            if (!File.Exists(strFile))
                return ht;

            XmlTextReader reader = new XmlTextReader(strFile);
            reader.XmlResolver = null;
            string id = string.Empty;

            // Each string element's ID is remembered and paired with the next text node, then
            // reset. For a string element with ID a and text Hi, this stores a mapped to Hi. An
            // empty element produces no text node, so it adds no entry. Hashtable.Add throws
            // ArgumentException when the same key comes up twice.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "string")
                    {
                        id = reader["ID"];
                    }
                }
                else if (reader.NodeType == XmlNodeType.Text)
                {
                    string str = reader.Value;

                    ht.Add(id, str);
                    id = string.Empty;
                }
            }
            reader.Close();
            reader = null;

            return ht;
        }

        /// <summary>
        /// Linear scan that returns the first language whose Name matches exactly, or null when
        /// none does.
        /// </summary>
        public Language GetLanguage(string langName)
        {
            foreach (Language l in m_Languages)
            {
                if (l.Name == langName)
                    return l;
            }
            return  null;
        }
        private void LoadLanguages()
        {
            string fileName = LanguagePath + "Languages.xml";

            // Without the file the list stays as it is.
            if (! File.Exists(fileName))
                return ;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);

            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.Name == "Languages")
                {
                    // Every child of the Languages root is passed to FromXMLElemant after an
                    // as-cast to XmlElement. The results are appended to the existing list, not
                    // replacing it.
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        this.m_Languages.Add(Language.FromXMLElemant(child as XmlElement ));
                    }
                }
            }

            doc = null;
           
        }
    }
}
