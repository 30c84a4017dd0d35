/*
 * Persists lists of table names for backup and restore as XML in a file in the application's base
 * directory. Config lazily loads one shared instance from ConfigFile on first access, and Save
 * writes an instance back to that same path. Reading and writing swallow every exception, so a
 * missing, unreadable or malformed file yields an empty configuration and a failed write leaves no
 * trace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;

namespace ZalmeDor.Database.Export
{
    /// <summary>
    /// Wraps a table name so XmlSerializer writes it as an attribute, e.g. &lt;Table Name="Orders"
    /// /&gt;; the parameterless constructor is what the serializer uses.
    /// </summary>
    public class Table
    {
        private string m_Name = "";

        public Table()
        {
        }

        public Table(string name): this()
        {
            m_Name = name;
        }

        [XmlAttribute]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }

    [XmlInclude(typeof(Table))]
    [XmlInclude(typeof(List<Table>))]
    public sealed class DBBackupRestoreConfig
    {
        #region Variables

        private const string FileName = "DBBackupRestore.config";
        private static object lockObject = new object();
        private static DBBackupRestoreConfig m_Config = null;
        private List<Table> m_BackupTables = new List<Table>();
        private List<Table> m_RestoreTables = new List<Table>();

        #endregion

        #region Properties

        /// <summary>
        /// Serialized as a BackupTables element holding one Table element per entry; RestoreTables
        /// follows the same shape.
        /// </summary>
        [XmlArray(ElementName = "BackupTables")]
        [XmlArrayItem("Table", Type = typeof(Table))]
        public List<Table> BackupTables
        {
            get { return m_BackupTables; }
            set { m_BackupTables = value; }
        }

        [XmlArray(ElementName = "RestoreTables")]
        [XmlArrayItem("Table", Type = typeof(Table))]
        public List<Table> RestoreTables
        {
            get { return m_RestoreTables; }
            set { m_RestoreTables = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Any path can be read, but an absent file returns a fresh empty config instead of
        /// failing.
        /// </summary>
        public static DBBackupRestoreConfig Read(string filePath)
        {
            if (!File.Exists(filePath))
                return new DBBackupRestoreConfig();

            TextReader reader = null;
            DBBackupRestoreConfig config = null;
            try
            {
                reader = new StreamReader(filePath);
                XmlSerializer xs = new XmlSerializer(typeof(DBBackupRestoreConfig));
                config = xs.Deserialize(reader) as DBBackupRestoreConfig;
            }
            catch
            {
            }
            finally
            {
                if (reader != null)
                    reader.Close();

                // Runs even when deserialization threw or produced no DBBackupRestoreConfig, so
                // callers never get null.
                if (config == null)
                    config = new DBBackupRestoreConfig();
            }
            return config;
        }

        public static void Save(DBBackupRestoreConfig deployConfig)
        {
            TextWriter writer = null;
            try
            {
                // Always targets ConfigFile and overwrites it, whatever path the instance was read
                // from.
                writer = new StreamWriter(ConfigFile, false);
                XmlSerializer serializer = new XmlSerializer(typeof(DBBackupRestoreConfig));
                serializer.Serialize(writer, deployConfig);
                writer.Flush();
            }
            catch
            {
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Writes the shared instance, loading it first if Config has not been read yet.
        /// </summary>
        public static void Save()
        {
            Save(Config);
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public static string ConfigFile
        {
            get { return  (AppDomain.CurrentDomain.BaseDirectory +  FileName);}
        }

        [XmlIgnore]
        public static DBBackupRestoreConfig Config
        {
            get
            {
                // Double-checked: the unlocked test skips the lock once loaded, and the second
                // test stops two threads that both saw null from each reading the file.
                if (m_Config == null)
                {
                    lock (lockObject)
                    {
                        if (m_Config == null)
                            m_Config = Read(ConfigFile);
                    }
                }
                return m_Config;
            }
        }

        #endregion
    }
}
