/*
 * Manages which CLice records belong to a group, which permission paths a group holds, and whether
 * a given Lice has a given permission path, all through the shared Connection. The two list reads
 * map rows through ReadLice by column name. The two bulk-add methods wrap their loop of inserts in
 * one transaction per call, so a failure partway through rolls back the whole list. Single
 * removals and the permission check run as plain commands with no transaction.
 * CheckRequestPermission grants access when at least one matching row exists in
 * viewLicePermissionPath.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalmeDor.DatabaseProvider;
using System.Data.SqlClient;
using velvaVio.Data;
using velvaVio.DatabseProviders;

namespace SQLDBProvider
{
    /// <summary>
    /// Implements IDBSecurityProvider on top of BaseSQLDBProvider, using its Connection for every
    /// command.
    /// </summary>
    public class CDBSecurityProvider : BaseSQLDBProvider,IDBSecurityProvider
    {
        public CDBSecurityProvider()
        {
        }

        #region IDBSecurityProvider Members

        /// <summary>
        /// Returns the members of a group, sorted by Lice; an unknown group or a group with no
        /// members yields an empty list rather than null.
        /// </summary>
        public List<CLice> GetLicaByGroup(Guid groupID)
        {
            List<CLice> lica = new List<CLice>();
            SafeDataReader safeReader = null;
            try
            {
                string query = @"SELECT Lice,LiceIme,Operator,SifFisk,OperMesto,Aktivna,Jazik,Password 
                                 FROM viewGrupaLice 
                                 WHERE GrupaID=@GrupaID 
                                 ORDER BY Lice ";

                // Runs on the shared Connection without a transaction; no CloseConnection flag is
                // passed, so that connection stays open after the reader is closed.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;
                cmd.CommandText = query;
                cmd.Parameters.Add("@GrupaID", System.Data.SqlDbType.UniqueIdentifier).Value = groupID;                

                safeReader = new SafeDataReader(cmd.ExecuteReader());
                while (safeReader.Read())
                {
                    lica.Add(ReadLice(safeReader));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }

            return lica;
        }

        /// <summary>
        /// Reads columns by name, so the same mapper works for viewGrupaLice and tblLice, since
        /// both queries select these column names, and it is unaffected by column order.
        /// </summary>
        private CLice ReadLice(SafeDataReader safeReader)
        {
            CLice lice = new CLice();

            lice.Lice = safeReader.GetString("Lice");
            lice.LiceIme = safeReader.GetString("LiceIme");
            lice.Operator = safeReader.GetInt32("Operator");
            lice.SifraFiskalen = safeReader.GetInt32("SifFisk");
            lice.OperatorskoMesto = safeReader.GetInt32("OperMesto");
            lice.Aktivno = safeReader.GetString("Aktivna");
            lice.Jazik = safeReader.GetString("Jazik");

            return lice;
        }

        /// <summary>
        /// Adds every entry of lica to the group all-or-nothing; an empty list commits a
        /// transaction with no inserts.
        /// </summary>
        public void AddLicaInGroup(List<CLice> lica, Guid groupID)
        {
            // BeginTransaction on the shared Connection requires that connection to be open before
            // this call.
            SqlTransaction transaction = this.Connection.BeginTransaction();

            try
            {

                string query = @"INSERT INTO tblGrupaLice 
                                ( GrupaID, Lice ) 
                                VALUES 
                                ( @GrupaID, @Lice ) ";

                // Builds a fresh command for each entry, enlisted in the same transaction, so
                // every insert belongs to the single commit or rollback.
                foreach (CLice lice in lica)
                {
                    SqlCommand cmd = new SqlCommand(query, this.Connection, transaction);
                    cmd.Parameters.Add("@GrupaID", System.Data.SqlDbType.UniqueIdentifier).Value = groupID;
                    cmd.Parameters.Add("@Lice", System.Data.SqlDbType.NVarChar).Value = lice.Lice;                    

                    cmd.ExecuteNonQuery();
                }

                transaction.Commit();

            }
            catch (Exception ex)
            {
                // Undoes the inserts already executed in this call before rethrowing, so the group
                // is left as it was before the call.
                transaction.Rollback();
                throw ex;
            }
            finally
            {
                // Disposes the transaction after either commit or rollback.
                transaction.Dispose();
                transaction = null;
            }
        }

        

        /// <summary>
        /// Returns every row of tblLice whose Lice is not linked to the group in tblGrupaLice,
        /// sorted by Lice; it is the complement of GetLicaByGroup for the same group.
        /// </summary>
        public List<CLice> GetLicaNotInGrupup(Guid groupID)
        {
            List<CLice> lica = new List<CLice>();
            SafeDataReader safeReader = null;
            try
            {
                string query = @"SELECT Lice,LiceIme,Operator,SifFisk,OperMesto,Aktivna,Jazik,Password 
                                 FROM tblLice 
                                 WHERE Lice NOT IN 
                                 (	SELECT Lice 
	                                FROM tblGrupaLice 
	                                WHERE GrupaID=@GrupaID
                                 ) 
                                 ORDER BY Lice ";

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = this.Connection;
                cmd.CommandText = query;
                cmd.Parameters.Add("@GrupaID", System.Data.SqlDbType.UniqueIdentifier).Value = groupID;

                safeReader = new SafeDataReader(cmd.ExecuteReader());
                while (safeReader.Read())
                {
                    lica.Add(ReadLice(safeReader));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }

            return lica;
        }

        /// <summary>
        /// Deletes the single group/Lice link; when no such link exists, zero rows are affected and
        /// no error is raised, since the affected-row count is ignored.
        /// </summary>
        public void RemoveLiceFromGroupa(CLice lice, Guid grupaID)
        {
            try
            {
                string query = @"DELETE tblGrupaLice
                                WHERE GrupaID=@GrupaID 
                                AND Lice=@Lice ";

                SqlCommand cmd = new SqlCommand(query, this.Connection);
                cmd.Parameters.Add("@GrupaID", System.Data.SqlDbType.UniqueIdentifier).Value = grupaID;
                cmd.Parameters.Add("@Lice", System.Data.SqlDbType.NVarChar).Value = lice.Lice;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the group's permission paths with no ORDER BY, so their order is whatever the
        /// database returns; an unknown group yields an empty list.
        /// </summary>
        public List<string> GetGroupPermissionPaths(Guid groupID)
        {
            List<string> permissionPaths = new List<string>();
            SafeDataReader safeReader = null;

            try
            {
                string query = @" SELECT PermissionPath 
                                 FROM tblGrupaPermissionPath 
                                 WHERE 
                                 GrupaID=@GrupaID ";

                SqlCommand cmd = new SqlCommand(query, this.Connection);
                cmd.Parameters.Add("@GrupaID", System.Data.SqlDbType.UniqueIdentifier).Value = groupID;

                safeReader = new SafeDataReader(cmd.ExecuteReader());
                while (safeReader.Read())
                {
                    permissionPaths.Add(safeReader.GetString(0));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (safeReader != null)
                {
                    safeReader.Close();
                    safeReader.Dispose();
                    safeReader = null;
                }
            }

            return permissionPaths;
        }

        /// <summary>
        /// Inserts all given paths for the group in one transaction, committing only after every
        /// insert succeeds and rolling back all of them otherwise.
        /// </summary>
        public void AddPermissionPathToGroup(List<string> permissionPaths, Guid groupID)
        {
            SqlTransaction transaction = this.Connection.BeginTransaction();
            try
            {
                string query = @"INSERT INTO tblGrupaPermissionPath 
                                (GrupaID, PermissionPath ) 
                                VALUES 
                                (@GrupaID, @PermissionPath ) ";

                foreach (string permissionPath in permissionPaths)
                {
                    SqlCommand cmd = new SqlCommand(query, this.Connection, transaction);
                    cmd.Parameters.Add("@GrupaID", System.Data.SqlDbType.UniqueIdentifier).Value = groupID;
                    cmd.Parameters.Add("@PermissionPath", System.Data.SqlDbType.NVarChar).Value = permissionPath;

                    cmd.ExecuteNonQuery();
                }

                transaction.Commit();

            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw ex;
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
            }
        }

        /// <summary>
        /// Removes one path from a group outside any transaction; a path the group does not hold
        /// affects zero rows and does not throw.
        /// </summary>
        public void RemovePermissionPathFromGroupa(string permissionPath, Guid grupaID)
        {
            try
            {
                string query = @"DELETE tblGrupaPermissionPath WHERE GrupaID=@GrupaID 
                                 AND PermissionPath=@PermissionPath";
                
                SqlCommand cmd = new SqlCommand(query, this.Connection);
                cmd.Parameters.Add("@GrupaID", System.Data.SqlDbType.UniqueIdentifier).Value = grupaID;
                cmd.Parameters.Add("@PermissionPath", System.Data.SqlDbType.NVarChar).Value = permissionPath;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Decides permission by counting rows in viewLicePermissionPath that match both the Lice
        /// and the path; for example, a count of 0 returns false and a count of 2 returns true.
        /// </summary>
        public bool CheckRequestPermission(string lice,string permissionPath)
        {
            bool permitted = false;

            try
            {
                string query = @" SELECT Count(Lice) 
                                 FROM viewLicePermissionPath 
                                 WHERE Lice=@Lice 
                                 AND PermissionPath=@PermissionPath ";

                SqlCommand cmd = new SqlCommand(query, this.Connection);
                cmd.Parameters.Add("@Lice", System.Data.SqlDbType.NVarChar).Value = lice;
                cmd.Parameters.Add("@PermissionPath", System.Data.SqlDbType.NVarChar).Value = permissionPath;

                object count = cmd.ExecuteScalar();
                // Guards against a null or DBNull scalar, in which case permitted keeps its
                // initial value of false.
                if (count != null && !(count is DBNull))
                {
                    // Converts through ToString and int.Parse, so whatever numeric type the scalar
                    // comes back as becomes an int before the greater-than-zero test.
                    int ic = int.Parse(count.ToString());
                    if (ic > 0)
                    {
                        permitted = true;
                    }
                }                
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return permitted;
        }

        #endregion
    }
}
