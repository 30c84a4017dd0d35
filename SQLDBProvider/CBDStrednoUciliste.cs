/*
 * Reads and writes rows of tblStrednoUciliste, mapping each row's ID, Oznaka and Ime to a
 * velvaVio.Data.CStrednoUciliste. Save and Update run parameterized commands on the inherited
 * Connection property. GetAll, both Find overloads and ApplyFilter each open a command on a
 * connection from CreateConnection and wrap the reader in a SafeDataReader. They build objects
 * through ReadStrednoUciliste, which depends on every SELECT listing its columns in the same
 * order.
 */
using System;


namespace SQLDBProvider
{


/// <summary>
/// Connection and CreateConnection come from BaseSQLDBProvider; this class adds only the
/// table-specific SQL and the row mapping.
/// </summary>
public class CBDStrednoUciliste : BaseSQLDBProvider, velvaVio.DatabseProviders.IDBStrednoUciliste
{



		 ///<summary>
	///Constructor for CBDStrednoUciliste. Init the base class as well.
	///</summary>
	public CBDStrednoUciliste(): base()
	{

	}




	
	///<summary>
	///Save StrednoUciliste
	///</summary>
	///<param name="StrednoUciliste">StrednoUciliste to save into database.</param>
	public void Save(velvaVio.Data.CStrednoUciliste StrednoUciliste)
	{		
		try 
		{
			// ID is written explicitly, so the caller must supply a value the table will accept as
			// a new key.
			string InsertStrednoUciliste = "INSERT INTO tblStrednoUciliste " +
				" ( ID," +
				"Oznaka," +
				"Ime) "+
				" VALUES ( @ID,@Oznaka,@Ime) ";

			System.Data.SqlClient.SqlCommand SqlCommandInsertStrednoUciliste = new System.Data.SqlClient.SqlCommand(InsertStrednoUciliste, this.Connection);
			SqlCommandInsertStrednoUciliste.Parameters.Add("@ID", System.Data.SqlDbType.Int).Value = StrednoUciliste.ID;
			SqlCommandInsertStrednoUciliste.Parameters.Add("@Oznaka", System.Data.SqlDbType.NVarChar).Value = StrednoUciliste.Oznaka;
			SqlCommandInsertStrednoUciliste.Parameters.Add("@Ime", System.Data.SqlDbType.NVarChar).Value = StrednoUciliste.Ime;

			// The affected-row count is discarded; a failed insert shows up only as an exception
			// from ExecuteNonQuery.
			SqlCommandInsertStrednoUciliste.ExecuteNonQuery();
		}
		catch (Exception exc) 
		{
			throw exc;
		}
	}	//end save



	
	///<summary>
	///Update StrednoUciliste
	///</summary>
	///<param name="StrednoUciliste">StrednoUciliste to update.</param>
	public void Update(velvaVio.Data.CStrednoUciliste StrednoUciliste)
	{
		try 
		{
			// Rows are matched on ID only; ID itself is never changed by this statement.
			string InsertStrednoUciliste = "UPDATE tblStrednoUciliste SET "+
				" Oznaka=@Oznaka," +
				" Ime=@Ime " +
				" WHERE ID=@ID ";

			System.Data.SqlClient.SqlCommand SqlCommandInsertStrednoUciliste = new System.Data.SqlClient.SqlCommand(InsertStrednoUciliste, this.Connection);
			SqlCommandInsertStrednoUciliste.Parameters.Add("@ID", System.Data.SqlDbType.Int).Value = StrednoUciliste.ID;
			SqlCommandInsertStrednoUciliste.Parameters.Add("@Oznaka", System.Data.SqlDbType.NVarChar).Value = StrednoUciliste.Oznaka;
			SqlCommandInsertStrednoUciliste.Parameters.Add("@Ime", System.Data.SqlDbType.NVarChar).Value = StrednoUciliste.Ime;

			// If no row has the given ID, zero rows are affected and the method returns normally
			// without signalling it.
			SqlCommandInsertStrednoUciliste.ExecuteNonQuery();
		}
		catch (Exception exc) 
		{
			throw exc;
		}			
	}	//end update


	
	///<summary>
	///Get all StrednoUciliste from database.
	///</summary>
	///<returns>StrednoUciliste List</returns>
	public System.Collections.Generic.List<velvaVio.Data.CStrednoUciliste> GetAll()
	{
		
		System.Collections.Generic.List<velvaVio.Data.CStrednoUciliste> StrediUcilista = new System.Collections.Generic.List<velvaVio.Data.CStrednoUciliste>();

		ZalmeDor.DatabaseProvider.SafeDataReader safeReader =null;
		try 
		{
			string select = "SELECT ID,Oznaka,Ime FROM tblStrednoUciliste ";

			// CommandBehavior.CloseConnection ties this connection's lifetime to the reader, so
			// closing the reader in the finally block also closes the connection.
			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(select, this.CreateConnection());
			safeReader = new ZalmeDor.DatabaseProvider.SafeDataReader(command.ExecuteReader(System.Data.CommandBehavior.CloseConnection));

			while (safeReader.Read()) 
			{
				StrediUcilista.Add( this.ReadStrednoUciliste(safeReader) );
			}
		} 
		catch (Exception exc) 
		{

			throw exc;

		} 
		finally 
		{

			// This runs on success and on failure, so the reader and its connection are released
			// even when Read or the mapping throws.
			if (safeReader!=null) 
			{
				safeReader.Close();
				safeReader.Dispose();
				safeReader = null;
			}
		}
		
		return StrediUcilista;
	
	}	//end GetAll

	
	///<summary>
	///Find Stredno uciliste.
	///</summary>
	///<param name="id">Stredno uciliste ID.</param>
	///<returns>Stredno uciliste or null</returns>
	public velvaVio.Data.CStrednoUciliste Find(int id)
	{

		ZalmeDor.DatabaseProvider.SafeDataReader safeReader =null;
		velvaVio.Data.CStrednoUciliste StrednoUciliste = null;
		try 
		{
			string select = "SELECT ID,Oznaka,Ime FROM tblStrednoUciliste " +
				" WHERE ID=@ID";

			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(select, this.CreateConnection());
			command.Parameters.Add("@ID", System.Data.SqlDbType.Int).Value = id;
			safeReader = new ZalmeDor.DatabaseProvider.SafeDataReader(command.ExecuteReader(System.Data.CommandBehavior.CloseConnection));

			// Only the first row is mapped, and the loop exits right after. If no row matches, the
			// method returns null.
			while (safeReader.Read()) 
			{
				StrednoUciliste = ReadStrednoUciliste(safeReader); 
				break;
			}
		}		
		catch (Exception exc) 
		{
			throw exc;
		} 
		finally 
		{
			if (safeReader!=null) 
			{
				safeReader.Close();
				safeReader.Dispose();
				safeReader = null;
			}
		}	

		return StrednoUciliste;
	}	//end Find

	
	///<summary>
	///Find Stredno uciliste.
	///</summary>
	///<param name="oznaka">Stredno uciliste oznaka.</param>
	///<returns>Stredno uciliste or null</returns>
	public velvaVio.Data.CStrednoUciliste Find(string oznaka)
	{

		ZalmeDor.DatabaseProvider.SafeDataReader safeReader =null;
		velvaVio.Data.CStrednoUciliste StrednoUciliste = null;
		try 
		{
			string select = "SELECT ID,Oznaka,Ime FROM tblStrednoUciliste " +
				" WHERE Oznaka=@Oznaka";

			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(select, this.CreateConnection());
			command.Parameters.Add("@Oznaka", System.Data.SqlDbType.NVarChar).Value = oznaka;
			safeReader = new ZalmeDor.DatabaseProvider.SafeDataReader(command.ExecuteReader(System.Data.CommandBehavior.CloseConnection));

			// If several rows share the same Oznaka, the method takes the first row the server
			// returns. The query has no ORDER BY, so which row that is is not fixed.
			while (safeReader.Read()) 
			{
				StrednoUciliste = ReadStrednoUciliste(safeReader); 
				break;
			}
		}		
		catch (Exception exc) 
		{
			throw exc;
		} 
		finally 
		{
			if (safeReader!=null) 
			{
				safeReader.Close();
				safeReader.Dispose();
				safeReader = null;
			}
		}	

		return StrednoUciliste;
	}	//end Find

	/// <summary>
	/// Applies the filter on for the  query.
	/// </summary>
	/// <param name="dataPropertyName">Name of the data property.</param>
	/// <param name="expresion">The expresion.</param>
	public System.Collections.Generic.List<velvaVio.Data.CStrednoUciliste> ApplyFilter(string dataPropertyName, string expresion)
	{

		System.Collections.Generic.List<velvaVio.Data.CStrednoUciliste> StrediUcilista = new System.Collections.Generic.List<velvaVio.Data.CStrednoUciliste>();

		ZalmeDor.DatabaseProvider.SafeDataReader safeReader =null;
		try 
		{
			string select = "SELECT ID,Oznaka,Ime FROM tblStrednoUciliste ";

			// The column name chooses the match style. Any other value adds no WHERE clause, so
			// every row is returned and @Expresion goes unused.
			if (dataPropertyName == "Oznaka")
			{
				// This is a prefix match: "AB" finds "ABC" but not "XAB". Ime below matches
				// anywhere, so "AB" finds both.
				select += " WHERE Oznaka LIKE @Expresion + '%'";
			}
			else if (dataPropertyName == "Ime")
			{
				select += " WHERE Ime LIKE '%' + @Expresion + '%'";
			}


			System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(select, this.CreateConnection());
			// A null expresion is sent as DBNull. Under SQL Server's default null concatenation,
			// the LIKE pattern becomes NULL and a filtered query returns no rows.
			command.Parameters.Add("@Expresion", System.Data.SqlDbType.NVarChar).Value = (object)expresion ?? System.DBNull.Value;
			safeReader = new ZalmeDor.DatabaseProvider.SafeDataReader(command.ExecuteReader(System.Data.CommandBehavior.CloseConnection));

			while (safeReader.Read()) 
			{
				StrediUcilista.Add( this.ReadStrednoUciliste(safeReader) );
			}
		} 
		catch (Exception exc) 
		{

			throw exc;

		} 
		finally 
		{

			if (safeReader!=null) 
			{
				safeReader.Close();
				safeReader.Dispose();
				safeReader = null;
			}
		}
		
		return StrediUcilista;

	}	//end ApplyFilter

	
	///<summary>
	///Read StrednoUciliste object from database.
	///</summary>
	///<param name="safeReader">DataReader</param>
	///<returns>StrednoUciliste</returns>
	private velvaVio.Data.CStrednoUciliste ReadStrednoUciliste(ZalmeDor.DatabaseProvider.SafeDataReader safeReader)
{
	velvaVio.Data.CStrednoUciliste StrednoUciliste = new velvaVio.Data.CStrednoUciliste();

	// The ordinals 0, 1 and 2 assume the column order ID, Oznaka, Ime used in every SELECT in this
	// class. Reordering a SELECT would misassign the fields or fail the typed reads.
	StrednoUciliste.ID= safeReader.GetInt32(0);
	StrednoUciliste.Oznaka= safeReader.GetString(1);
	StrednoUciliste.Ime= safeReader.GetString(2);

	return StrednoUciliste;
}


}	//end class


}	//end namespace
