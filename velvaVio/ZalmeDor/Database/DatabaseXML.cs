/*
 * Reads and writes the connection settings kept in Database.xml beside the application's
 * executable. Get parses the file into a CXML, taking each setting from the matching child element
 * of the Connection root, and returns null when the file does not exist. Set writes a CXML back
 * out under the same element names, so a value stored by Set is found again by Get. Both pass the
 * password through ZalmeDor.Security.Encrypt.EncryptString.
 */
using System;
using System.Text;

namespace ZalmeDor.Database
{
    class DatabaseXML
    {
        CXML m_XML;
        public DatabaseXML()
        {
            m_XML = new CXML();
        }
        /// <summary>
        /// Builds a CXML from Database.xml. A setting whose element is missing stays an empty
        /// string rather than null, so callers can Trim or concatenate it without a check. Any load
        /// or parse error is rethrown to the caller.
        /// </summary>
        public static CXML Get()
        {
            string sPath =System.Windows.Forms.Application.StartupPath+ "\\Database.xml";
            if (!System.IO.File.Exists(sPath)) return null;
            string Server = string.Empty;
            string Database = string.Empty;
            string WorkYear = string.Empty;
            string Password = string.Empty;
            string UserID = string.Empty;
            string Authentisation = string.Empty;
            string databaseVersion = string.Empty;
            string applicationVersion = string.Empty;
            CXML xml = new CXML();
            try
            {
               System.Xml.XmlDocument m_Doc = new System.Xml.XmlDocument();
               m_Doc.Load(sPath);
               // Only a top-level node named Connection is read, so a file whose root has another
               // name yields settings built from empty strings, apart from the database fallback.
               foreach (System.Xml.XmlNode node in m_Doc.ChildNodes)
               {
                   if(node.Name=="Connection")
                   {
                       foreach (System.Xml.XmlNode node2 in node.ChildNodes)
                       {
                           
                           // An element with no child node, such as <Server/>, is skipped and its
                           // setting keeps the empty default; otherwise the text of its first
                           // child is used. Unknown names fall to default and are ignored, a
                           // repeated element overwrites the value from an earlier one, and the
                           // order of elements does not matter.
                           if (node2.FirstChild!=null)
                           {
                               switch (node2.Name)
                               {
                                   case "Server":
                                       Server = node2.FirstChild.InnerText.Trim();
                                       break;
                                   case "Database":
                                       Database = node2.FirstChild.InnerText.Trim();
                                       break;
                                   case "WorkYear":
                                       WorkYear = node2.FirstChild.InnerText.Trim();
                                       break;
                                   case "Password":
                                       Password = node2.FirstChild.InnerText.Trim();
                                       break;
                                   case "UserID":
                                       UserID = node2.FirstChild.InnerText.Trim();
                                       break;
                                   case "Authentisation":
                                       Authentisation = node2.FirstChild.InnerText.Trim();
                                       break;
                                   case "DatabaseVersion":
                                       databaseVersion = node2.FirstChild.InnerText.Trim();
                                       break;
                                   case "ApplicationVersion":
                                       applicationVersion = node2.FirstChild.InnerText.Trim();
                                       break;                                   
                                   default:
                                       break;
                               }
                           }
                       }
                   }
               }
               xml.Server =Server.Trim();
               // A missing or empty Database element falls back to daldaLin.BaseDatabase.
               if(string.IsNullOrEmpty(Database))
               {
                   Database = daldaLin.BaseDatabase;
               }
               xml.Database = Database.Trim();
               xml.WorkYear = WorkYear.Trim();
               // The trimmed password is passed through EncryptString before it is stored on the
               // CXML, rather than kept as read.
               xml.Password = ZalmeDor.Security.Encrypt.EncryptString(Password.Trim());
               xml.UserID = UserID.Trim();
               xml.Authentisation = Authentisation.Trim();
               xml.DatabaseVersion = databaseVersion.Trim();
               xml.ApplicationVersion = applicationVersion.Trim();
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xml;
        }

        /// <summary>
        /// Creates or overwrites Database.xml with one Connection element holding one child per
        /// CXML setting. Get looks elements up by name, so the write order here is not significant.
        /// The password is passed through EncryptString before it is written, and errors from
        /// creating or writing the file are rethrown.
        /// </summary>
        public static void Set(CXML xml)
        {
            try
            {
                string sPath = System.Windows.Forms.Application.StartupPath + "\\Database.xml";
                System.Xml.XmlTextWriter m_writer = new System.Xml.XmlTextWriter(sPath, System.Text.Encoding.UTF8);
                m_writer.Formatting = System.Xml.Formatting.Indented;
                m_writer.WriteStartDocument();
                m_writer.WriteStartElement("Connection");
                m_writer.WriteElementString("Server", xml.Server);
                m_writer.WriteElementString("Database", xml.Database);
                m_writer.WriteElementString("WorkYear", xml.WorkYear);
                m_writer.WriteElementString("UserID", xml.UserID);
                m_writer.WriteElementString("Password", ZalmeDor.Security.Encrypt.EncryptString(xml.Password));
                m_writer.WriteElementString("Authentisation", xml.Authentisation);
                m_writer.WriteElementString("DatabaseVersion", xml.DatabaseVersion);
                m_writer.WriteElementString("ApplicationVersion", xml.ApplicationVersion);
                m_writer.WriteEndElement();
                m_writer.Flush();
                m_writer.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
