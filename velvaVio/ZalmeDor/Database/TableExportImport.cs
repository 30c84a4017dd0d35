/*
 * Copies a SQL Server table out to a pair of files and loads it back. Export2 reads every row with
 * SELECT * into a DataTable, then writes the rows as XML to exportPath + tableName + ".dat" and
 * the schema to ".sdat". Import2 reads both files and bulk-copies the rows into the dbo table of
 * the same name, mapping columns by name. Import progress reaches the callback through
 * OnSqlRowsCopied via static fields that Import2 sets, so those fields are shared by all callers.
 * ClearTableData deletes every row of a table.
 */
#region Using System
using System;
#endregion

namespace ZalmeDor.Database
{
	public class TableExportImport
	{
		#region Constural and destruction
		//destructor
		~TableExportImport()
		{
		}
		#endregion

		#region Public methods

		private const string TableExtension = ".dat";
		private const string TableSchemaExtension = ".sdat";
		private const string SchemaOwner = "dbo";

		private static ITableExportImportCallback ExportCallback;
		private static int RowsCount;

		public TableExportImport()
		{
		}

		/// <summary>
		/// Wraps the name in brackets and doubles each ']', so a]b becomes [a]]b]; null gives [].
		/// </summary>
		private static string QuoteName(string name)
		{
			return "[" + (name ?? string.Empty).Replace("]","]]") + "]";
		}

		public static void ClearTableData(string tableName,System.Data.SqlClient.SqlConnection sqlConnection)
		{
			try
			{
				string commandString = "delete from " + QuoteName(tableName);
				System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(commandString,sqlConnection);
				myCommand.ExecuteNonQuery();
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Raised after every 100 rows (NotifyAfter in Import2); hands copied and total counts to
		/// the callback, and an Abort set on TableRowsCopied stops the bulk copy.
		/// </summary>
		private static void OnSqlRowsCopied(object sender,System.Data.SqlClient.SqlRowsCopiedEventArgs e)
		{
			if( ExportCallback != null )
			{
				TableRowsCopied rowsCopied = new TableRowsCopied((int)e.RowsCopied,RowsCount);
				ExportCallback.OnRowsCopied(rowsCopied);
				e.Abort = rowsCopied.Abort;
			}
		}

		public static void Export2(string tableName,System.Data.SqlClient.SqlConnection sqlConnection,string exportPath,ITableExportImportCallback exportCallback)
		{
			// exportPath is concatenated directly, so it must already end with a directory
			// separator.
			string exportTableName = exportPath + tableName + TableExtension;
			string exportTableSchemaName = exportPath + tableName + TableSchemaExtension;

			string commandString = "SELECT * from " + QuoteName(tableName);
			System.Data.SqlClient.SqlCommand myAdapterCommand = new System.Data.SqlClient.SqlCommand(commandString,sqlConnection);
			System.Data.SqlClient.SqlDataAdapter myAdapter = new System.Data.SqlClient.SqlDataAdapter(myAdapterCommand);
			System.Data.DataTable myTable = new System.Data.DataTable();
			myAdapter.Fill(myTable);
			myTable.TableName = tableName;
			myTable.WriteXml(exportTableName);
			myTable.WriteXmlSchema(exportTableSchemaName);
			
			myTable.Clear();
			myTable.Dispose();
			myTable = null;
		}

		public static void Import2(string tableName,System.Data.SqlClient.SqlConnection sqlConnection,string exportPath,ITableExportImportCallback exportCallback)
		{
			string exportTableName = exportPath + tableName + TableExtension;
			string exportTableSchemaName = exportPath + tableName + TableSchemaExtension;

			System.Data.DataTable exportTable = new System.Data.DataTable();
			// The schema is loaded first so ReadXml fills columns with the saved types instead of
			// inferring them.
			exportTable.ReadXmlSchema(exportTableSchemaName);
			exportTable.ReadXml(exportTableName);

			// Must be set before WriteToServer, since OnSqlRowsCopied reads these during the copy.
			ExportCallback = exportCallback;
			RowsCount = exportTable.Rows.Count;
				
			using(System.Data.SqlClient.SqlBulkCopy myBulkCopy = new System.Data.SqlClient.SqlBulkCopy(sqlConnection,System.Data.SqlClient.SqlBulkCopyOptions.Default,null))
			{
				// The schema is fixed to dbo, so table Orders becomes [dbo].[Orders].
				myBulkCopy.DestinationTableName = "[" + SchemaOwner + "]." + QuoteName(tableName);
				myBulkCopy.NotifyAfter = 100;
				myBulkCopy.SqlRowsCopied += new System.Data.SqlClient.SqlRowsCopiedEventHandler(OnSqlRowsCopied);
				MapColumns2(myBulkCopy,exportTable);
				myBulkCopy.WriteToServer(exportTable);
				myBulkCopy.Close();
			}

			exportTable.Clear();
			exportTable.Dispose();
			exportTable = null;
		}

		/// <summary>
		/// Each source column maps to the destination column with the same name, so column order in
		/// the target table does not matter.
		/// </summary>
		private static void MapColumns2(System.Data.SqlClient.SqlBulkCopy bullCopy,System.Data.DataTable dataTable)
		{
			bullCopy.ColumnMappings.Clear();
			string sourceName;
			string destinationName;
			foreach( System.Data.DataColumn column in dataTable.Columns )
			{
				sourceName = column.ColumnName;
				destinationName = column.ColumnName;
				bullCopy.ColumnMappings.Add(sourceName,destinationName);
			}
		}
		#endregion
	}
}
