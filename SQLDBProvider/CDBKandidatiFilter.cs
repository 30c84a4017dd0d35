/*
 * Stores KandidatiFilter objects in tblKandidatFilter, keeping ID, Oznaka and Description in their
 * own columns and the whole filter as XML text in FilterXML. Save and Update write through the
 * shared configured connection. GetAll and the two Find overloads open a connection per call that
 * closes with their reader. Reading ignores the separate columns and rebuilds each filter solely
 * by deserializing FilterXML, so the XML produced by GetFilterXML determines the returned object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using velvaVio.Data;
using velvaVio.DatabseProviders;
using ZalmeDor.DatabaseProvider;
using System.Data.SqlClient;
using System.Data;
namespace SQLDBProvider
{
    public class CDBKandidatiFilter : BaseSQLDBProvider, IDBKandidatiFilter 
    {
    	public CDBKandidatiFilter()
    	{
    		
    	}
        
        public void Save(KandidatiFilter filter)
        {
            try {
                // ID, Oznaka and Description get plain columns, which the Find overloads query in
                // SQL, while FilterXML holds the serialized filter as NText.
                string sql = @"INSERT INTO tblKandidatFilter " +
                             @" ( ID" +
                              ",Oznaka" +
                              ",Description" +
                              ", FilterXML) " +
                             @" VALUES ( @ID" +
                                      ",@Oznaka" +
                                      ",@Description"+
                                      ",@FilterXML) ";
                SqlCommand command = new SqlCommand(sql, this.Connection);


                command.Parameters.Add("@ID", SqlDbType.Int).Value = filter.ID;

                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = filter.Oznaka;
                
                command.Parameters.Add("@Description", SqlDbType.NVarChar).Value = filter.Description;
                // GetFilterXML is called at save time, so the stored XML reflects the filter's
                // state at this moment.
                command.Parameters.Add("@FilterXML", SqlDbType.NText).Value = filter.GetFilterXML();
                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }

        }

        public void Update(KandidatiFilter filter)
        {
            try {
                // Matches by ID and replaces Oznaka, Description and the XML together; an ID with
                // no row changes nothing and raises no error.
                string sql = @"UPDATE tblKandidatFilter " +
                             @" SET " +
                             @" Oznaka=@Oznaka" +
	                          ",Description=@Description "+
                             ", FilterXML=@FilterXML "+
                             @" WHERE " +
                             @" ID=@ID ";
                SqlCommand command = new SqlCommand(sql, this.Connection);

                command.Parameters.Add("@ID", SqlDbType.Int).Value = filter.ID;
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = filter.Oznaka;
                command.Parameters.Add("@Description", SqlDbType.NVarChar).Value = filter.Description;
                command.Parameters.Add("@FilterXML", SqlDbType.NText).Value = filter.GetFilterXML();
                command.ExecuteNonQuery();
            }
            catch(Exception ex) {
            	throw ex;
            }
        }

        /// <summary>
        /// Returns every stored filter, or an empty list when the table is empty.
        /// </summary>
        public List<KandidatiFilter> GetAll()
        {
            List<KandidatiFilter> filterList = new List<KandidatiFilter>();
            SafeDataReader rdr = null;
            try {
                // ID, Oznaka and Description are selected, but only FilterXML is read from each
                // row.
                string sql = @"SELECT ID,Oznaka,Description, FilterXML FROM tblKandidatFilter ";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                // Perform command.           
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    filterList.Add(ReadKandidatiFilter(rdr));
                }
            }
            catch(Exception ex) {
            	throw ex;
            }
            finally {
                if (rdr != null) {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }
            return filterList;
        }

        /// <summary>
        /// Looks up by the ID column and returns the first match deserialized, or null when no row
        /// has that ID.
        /// </summary>
        public KandidatiFilter Find(int id)
        {
            SafeDataReader rdr = null;
            KandidatiFilter filter= null;
            try {

                string sql = @"SELECT ID,Oznaka,Description, FilterXML FROM tblKandidatFilter " +
                             @" WHERE ID=@ID";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                command.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                // CloseConnection makes the reader's Close in the finally block also close the
                // per-call connection.
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    filter = ReadKandidatiFilter(rdr);
                    break;
                }
            }
            catch(Exception ex) {
            	throw ex;
            }
            finally {
                if (rdr != null) {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }
            return filter;
		}

        /// <summary>
        /// Same as Find(int), but keyed on an exact Oznaka match.
        /// </summary>
        public KandidatiFilter Find(string oznaka)
        {
            SafeDataReader rdr = null;
            KandidatiFilter filter= null;
            try {

                string sql = @"SELECT ID,Oznaka,Description, FilterXML FROM tblKandidatFilter " +
                             @" WHERE Oznaka=@Oznaka";
                SqlCommand command = new SqlCommand(sql, this.CreateConnection());
                command.Parameters.Add("@Oznaka", SqlDbType.NVarChar).Value = oznaka;
                rdr = new SafeDataReader(command.ExecuteReader(CommandBehavior.CloseConnection));
                while( rdr.Read() ){
                    filter = ReadKandidatiFilter(rdr);
                    break;
                }
            }
            catch(Exception ex) {
            	throw ex;
            }
            finally {
                if (rdr != null) {
                    rdr.Close();
                    rdr.Dispose();
                    rdr = null;
                }
            }
            return filter;
        }        
        
        /// <summary>
        /// Reads the FilterXML column by name rather than by position and returns whatever
        /// DeserializeFromXmlStr builds. If the ID or Oznaka columns differ from the values inside
        /// the XML, the XML values are the ones returned.
        /// </summary>
        private KandidatiFilter ReadKandidatiFilter(SafeDataReader safeReader)
        {
        	string xml = safeReader.GetString("FilterXML");
        	KandidatiFilter filter = XMLSeriazible.DeserializeFromXmlStr<KandidatiFilter>(xml);
            return filter;
			
        }
    }
}
