/*
 * Holds the SQL Server settings that the table providers share. Initialize stores the
 * configuration and the already opened SqlConnection placed in it, and Connection returns that
 * connection. CreateConnection opens a separate connection from the stored connection string.
 * Initialize must run before either is used.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace SQLDBProvider
{
    [Serializable()]
    public class BaseSQLDBProvider : ZalmeDor.DatabaseProvider.AbstractDBProvider
    {
    	public BaseSQLDBProvider()
    	{
    		m_Name = "BaseSQLDBProvider";
    		m_Description = "Base class for all SQLDBproviders";
    	}
    	
        ZalmeDor.ConfigCollection m_Config = new ZalmeDor.ConfigCollection();
        
        private SqlConnection m_Connection = null;
        
        public override void Initialize(ZalmeDor.ConfigCollection config)
        {
        	m_Config = config;
            // The as cast leaves m_Connection null when the entry is not a SqlConnection.
            m_Connection = config["Connection"] as SqlConnection;
            m_IsInitialized = true;
        }
        protected virtual SqlConnection Connection
        {
            get
            {
                return m_Connection;
            }
        }

        protected virtual string ConnectionString
        {
            get
            {
                 string connStr =   (string)m_Config["ConnectionString"];
                 return connStr;
            }
        }
        
        protected SqlConnection CreateConnection()
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }


    }
}
