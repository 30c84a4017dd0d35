/*
 * Copies a SQL Server table to files and back again. Export reads the table with SELECT * and
 * writes tab-separated rows to <table>.csv, then appends a section for that file to Schema.ini.
 * Import reads the file through the Jet OLE DB text provider and bulk copies it into
 * [dbo].[table], matching columns by position. Export2 and Import2 use an XML data file and an XML
 * schema file instead, and match columns by name. Both imports report progress through the static
 * ExportCallback and RowsCount fields, which OnSqlRowsCopied reads and which keep their values
 * between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ZalmeDor.Database
{
  public class CSVExportImport
  {
	/// <summary>
	/// This encoding opens the data file and is also written as CharacterSet= in Schema.ini, so
	/// changing it changes both the bytes written and what Schema.ini declares.
	/// </summary>
	private static Encoding ENCODING = Encoding.Unicode; 
	
	/// <summary>
	/// Written as Format=TabDelimited in Schema.ini, matching the tab that Export writes between
	/// columns.
	/// </summary>
	private const string STR_SEPARTAOR = "TabDelimited";
	/// <summary>
	/// Written as ColNameHeader=False, which tells the text driver that the first line holds data.
	/// </summary>
	private const bool ColNameHeader = false;
	private const string TableExtension = ".csv";
	private const string TableSchemaExtension = ".scsv";
	private const string SchemaOwner = "dbo";
	private const byte TabByte = 0x09;

    public CSVExportImport()
    {
      
    }

    ~CSVExportImport()
    {
      
    }

    public static void Export(string tableName, SqlConnection sqlConnection, string exportPath, ITableExportImportCallback exportCallback)
    {
      // The path is joined without adding a separator, so exportPath must already end with one;
      // for example "C:\out\" and "Orders" give "C:\out\Orders.csv".
      string fileName = exportPath + tableName + TableExtension; 

      // Passing false overwrites any existing file of the same name.
      StreamWriter exportWriter = new StreamWriter(fileName, false, ENCODING); 
	  
      BinaryWriter exportBinaryWriter = new BinaryWriter(exportWriter.BaseStream); 

      // The count is stored in the shared RowsCount field, which the progress handler reads.
      RowsCount = GetRowsCount(tableName,sqlConnection); 
	  
      SqlDataReader sqlReader = GetSQlReadre(tableName, sqlConnection);

	  // write column names
	  WiriteColumnNames(sqlReader, exportWriter) ; 
	  
	  // write schema - create a schema.ini file
      WriteSchema(tableName, exportPath, sqlReader.GetSchemaTable());
	  
      // The counter is used only to put a line break before every row except the first, so the
      // file ends without a trailing newline.
      long rowCopied = 0;
      while (sqlReader.Read())
      {

		// start a new line for each row after the first
	    if (rowCopied > 0)
          exportWriter.Write("\n");

	    // send data
		exportWriter.Flush() ; 
		
        string valueStr = "";
        for (int c = 0; c < sqlReader.FieldCount; c++)
        {
          object value = sqlReader.GetValue(c);

          // DBNull.Value.ToString() returns an empty string, so SQL NULLs come out as empty
          // fields.
          valueStr = value.ToString();
          // fix up double quotes
          valueStr = valueStr.Replace("\"", "\"\"");
          // A value that contains a quote, tab, CR or LF is wrapped in quotes after its quotes are
          // doubled; for example a"b becomes a""b, which is then written as "a""b".
          if (valueStr.IndexOfAny(new char[] { '"', '\t', '\n', '\r' }) >= 0)
            valueStr = "\"" + valueStr + "\"";

          exportWriter.Write(valueStr); 
		  
   		  // tell computer to send this data
		  exportWriter.Flush() ; 
		  
          // add a tab to separate columns
          if (c < sqlReader.FieldCount - 1)
            exportWriter.Write("\t");
			
	  	  // tell computer to send this data
		  exportWriter.Flush() ; 
        }

        rowCopied++;

      }
      // The writer is closed before the reader, and closing the writer flushes any buffered text
      // to the file.
      exportWriter.Close();
      sqlReader.Close(); 
	  
    }

    public static void Import(string tableName, SqlConnection sqlConnection, string exportPath, ITableExportImportCallback exportCallback)
    {
      ExportCallback = exportCallback;

      // get connection string
      string connectionString = CVSFileConnectionStr(exportPath);
      // The provider treats exportPath as a directory, and each file in it acts as a table,
      // described by the Schema.ini in that same directory.
      OleDbConnection connection = new OleDbConnection(connectionString);
      connection.Open(); 
      
      //get number of records so we can name callback to give % completion
      string sqlQueryNoCount = "SELECT COUNT(*) FROM [" + tableName + ".csv]";
      OleDbCommand cmdNoCount = new OleDbCommand(sqlQueryNoCount,connection);
      // The row count gives the denominator for the progress reports sent from OnSqlRowsCopied.
      int numOfRows = Convert.ToInt32(cmdNoCount.ExecuteScalar());

      RowsCount = numOfRows;

      //select from text file
      string sqlQuery = "select * from [" + tableName + ".csv]";
      OleDbCommand cmd = new OleDbCommand(sqlQuery, connection);
      OleDbDataAdapter da = new OleDbDataAdapter(cmd);
	  DataTable dtSchemaTable = new DataTable() ; 
      // Fill loads the whole file into memory, and this DataTable is what WriteToServer sends
      // later.
      da.Fill(dtSchemaTable);

	  // This second reader is used only for its schema table, which MapColumns pairs with the SQL
	  // table's columns.
	  OleDbDataReader reader = cmd.ExecuteReader();
	  
      using (SqlBulkCopy s = new SqlBulkCopy(sqlConnection))
      {
        s.DestinationTableName = "[" + SchemaOwner+"].[" + tableName + "]";
        // Every 100 copied rows raises SqlRowsCopied, which runs OnSqlRowsCopied.
        s.NotifyAfter = 100;
        s.SqlRowsCopied += new SqlRowsCopiedEventHandler(OnSqlRowsCopied);
          
        // MapColumns runs its own command on sqlConnection, so no other reader may be open on that
        // connection at this point.
        MapColumns(s,reader.GetSchemaTable(), tableName, sqlConnection); 
        reader.Close();
        connection.Close();
		 	

		foreach (SqlBulkCopyColumnMapping mapping in s.ColumnMappings)
        {
          string destColumn = mapping.DestinationColumn; 
          string sourceColumn= mapping.SourceColumn;
        }
        //import data
        s.WriteToServer(dtSchemaTable);
        
		s.Close();

      }
    
    }
	
	/// <summary>
	/// Pairs columns by position: the c-th file column maps to the c-th column of the SQL table.
	/// Any file columns past the table's column count are left unmapped; for example, 3 file
	/// columns against a 2-column table map only the first two.
	/// </summary>
	private static void MapColumns(SqlBulkCopy bullCopy, DataTable dtSchemaTable, string tableName, SqlConnection sqlConnection)
	{
      SqlDataReader sqlReader = null;
      try
      {
        // Clearing the mappings first means no pairs from an earlier call are kept.
        bullCopy.ColumnMappings.Clear();
        //set mapping - this time reading the schema - so always match
        SqlCommand sqlCommand = new SqlCommand("SELECT * from " + QuoteName(tableName), sqlConnection); 
        sqlReader = sqlCommand.ExecuteReader(); 
		DataTable dtSqlSchemaTable = sqlReader.GetSchemaTable();
        string sourceColumnName=null, sqlColumnName=null; 
        for (int c = 0; c < dtSchemaTable.Rows.Count; c++)
        {
          sourceColumnName = dtSchemaTable.Rows[c]["ColumnName"].ToString().Trim();  
          if (dtSqlSchemaTable.Rows.Count > c)
          {
            sqlColumnName = dtSqlSchemaTable.Rows[c]["ColumnName"].ToString().Trim(); 
            bullCopy.ColumnMappings.Add(new SqlBulkCopyColumnMapping(sourceColumnName, sqlColumnName));
          }
        }
      }
      catch
      {
        throw;
      }
      finally
      {
        if (sqlReader != null)  
          sqlReader.Close(); 
      }
	}
	
	public static void ClearTableData(string tableName, SqlConnection sqlConnection)
	{
      	
      try
      {
        // Removes every row of the table but leaves the table itself in place.
        string sqlDelete = "delete from "+QuoteName(tableName); 
        SqlCommand sqlCommand = new SqlCommand(sqlDelete, sqlConnection);
        sqlCommand.ExecuteNonQuery();
      }
      catch
      {
        throw;
      }

    }
	
    private static void WriteSchemaOld(string tableName, string exportPath)
    {
      try
      {
        // FileMode.Create replaces any existing schema.ini, so it ends up holding only this one
        // table's section.
        FileStream fs = new FileStream(exportPath + "\\schema.ini", FileMode.Create, FileAccess.Write);
        StreamWriter wrt = new StreamWriter(fs);

        string table = "[" + tableName + ".csv]";
        string column = "ColNameHeader=" + ColNameHeader;
        string fmt = "Format=" + STR_SEPARTAOR;
        string encd = "CharacterSet=" + ENCODING.EncodingName; 
        wrt.WriteLine(table.ToString() + "\r\n" + column.ToString() + "\r\n" + fmt.ToString() + "\r\n" + encd.ToString());
        wrt.Close();
        fs.Close();
      }
      catch (Exception ex)
      {
        // The error is shown to the user first and then rethrown to the caller.
        MessageBox.Show(ex.Message, "writeSchema");
        throw ex;

      }
    }

    private static string CVSFileConnectionStr(string exportPath)
    {
      string strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+exportPath +";Extended Properties=\"text;HDR=Yes;FMT=Delimited\""; 
      return strConnection;
    }

    private static string QuoteName(string name)
    {
      // A null name is returned as null rather than bracketed.
      if (name == null)
        return name;
      // Brackets the name and doubles any closing bracket inside it, so a]b becomes [a]]b].
      return "[" + name.Replace("]", "]]") + "]";
    }

    private static SqlDataReader GetSQlReadre(string tableName, SqlConnection sqlConn)
    {
      string sqlCommStr = "SELECT * from " + QuoteName(tableName);
      SqlCommand sqlCommand = new SqlCommand(sqlCommStr, sqlConn);
      return sqlCommand.ExecuteReader();
    }

    private static int GetRowsCount(string tableName, SqlConnection sqlConn)
    {
      string sqlCommStr = "SELECT COUNT(*) from " + QuoteName(tableName);
      SqlCommand sqlCommand = new SqlCommand(sqlCommStr, sqlConn);
      // COUNT(*) comes back as an object; it is converted through its string form into an int.
      return int.Parse(sqlCommand.ExecuteScalar().ToString());
    }

    private static void WiriteColumnNames(SqlDataReader sqlReader, StreamWriter fileWriter)
    {
    }

    private static void WriteSchema(string tableName, string exportPath, DataTable dtSchemaTable)
    {
      try
      {
        // Passing true opens the file in append mode, so each export adds a new [table.csv]
        // section and does not replace an earlier section for the same table.
        StreamWriter wrt = new StreamWriter(exportPath + "\\Schema.ini", true, Encoding.ASCII); 
        
        string table = "["+tableName+".csv]";
        string colName = "ColNameHeader=" + ColNameHeader;
        string fmt = "Format=" + STR_SEPARTAOR ;
        string maxScan = "MaxScanRows=0" ; 
        string encd = "CharacterSet=" + ENCODING.EncodingName;
       
        //write format
        wrt.WriteLine(table) ;
        wrt.WriteLine(fmt); 
        wrt.WriteLine(colName);
        wrt.WriteLine(maxScan); 
        wrt.WriteLine(encd);
        
        //==========================
        //write col specifications
        //==========================
        string columnName=null, type=null, width=null, str=null; 
        // Writes one ColN line per column, numbered from 0 in the reader's column order, and gives
        // each its Jet type and the ColumnSize from the schema table.
        for (int i = 0; i< dtSchemaTable.Rows.Count; i++)
        {
          columnName = "\"" + dtSchemaTable.Rows[i]["ColumnName"].ToString() + "\"";
          type  = JetTypeName((Type)dtSchemaTable.Rows[i]["DataType"]);
          width = dtSchemaTable.Rows[i]["ColumnSize"].ToString();
          // A column "id" of type int with size 4 at index 0 gives "Col0="id" Long Width 4".
          str = string.Format("Col{0}={1} {2} Width {3}", i, columnName, type, width);
          wrt.WriteLine(str); 
        }
        wrt.Close(); 
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "writeSchema");
        throw ex;

      }
    }

    /// <summary>
    /// Maps a CLR column type to a Jet text-driver type name. Any type not listed here, such as
    /// string, decimal, long or Guid, falls through to Memo.
    /// </summary>
    private static string JetTypeName(Type t)
    {
      if (t == typeof(bool)) return "Bit";
      if (t == typeof(byte)) return "Byte";
      if (t == typeof(short)) return "Short";
      if (t == typeof(int)) return "Long";
      if (t == typeof(float)) return "Single";
      if (t == typeof(double)) return "Double";
      if (t == typeof(DateTime)) return "DateTime";
      return "Memo";
    }

    /// <summary>
    /// For each notification it passes the rows copied so far and RowsCount to the callback. It
    /// then copies the callback's Abort flag into e.Abort, and setting that flag to true stops the
    /// bulk copy. When no callback is set, nothing is reported.
    /// </summary>
    private static void OnSqlRowsCopied(object sender, SqlRowsCopiedEventArgs e)
    {
      if (ExportCallback != null)
      {
        TableRowsCopied rowsCopied = new TableRowsCopied((int)e.RowsCopied, RowsCount);
        ExportCallback.OnRowsCopied(rowsCopied);
        e.Abort = rowsCopied.Abort;
      }
    }

    /// <summary>
    /// Both fields are static, so they are shared by every call. RowsCount keeps whatever value the
    /// last Export or Import stored in it.
    /// </summary>
    private static ITableExportImportCallback ExportCallback = null;
    private static int RowsCount = 0;


	/// <summary>
	/// Despite the .csv extension, the data is written as XML by DataTable.WriteXml. The column
	/// types go separately into the .scsv file as an XML schema.
	/// </summary>
	public static void Export2(string tableName, SqlConnection sqlConnection, string exportPath, ITableExportImportCallback exportCallback)
	{
      string fileName = exportPath + tableName + TableExtension; 
      string schemaFileName = exportPath + tableName + TableSchemaExtension; 
	  
      // get  data
	  string sqlCommStr = "SELECT * from " + QuoteName(tableName);
      SqlCommand sqlCommand = new SqlCommand(sqlCommStr, sqlConnection); 
	  SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
	  DataTable dataTable = new DataTable() ; 
      sqlDataAdapter.Fill(dataTable);
	  // WriteXml uses the table name as the element name of each row, which Import2 relies on when
	  // it reads the rows back.
	  dataTable.TableName = tableName; 
	  
	  // save to file
	  dataTable.WriteXml(fileName);
	  // save schema
	  dataTable.WriteXmlSchema(schemaFileName);

  	  dataTable.Clear(); 
	  dataTable.Dispose(); 
	  dataTable = null ; 
	}
	
	public static void Import2(string tableName, SqlConnection sqlConnection, string exportPath, ITableExportImportCallback exportCallback)
	{
      ExportCallback = exportCallback;

      string fileName = exportPath + tableName + TableExtension; 
      string schemaFileName = exportPath + tableName + TableSchemaExtension; 
	  
      // get  data
	  DataTable dataTable = new DataTable() ; 
	  // read in schema to memory
	  dataTable.ReadXmlSchema(schemaFileName); 
	  // read in data to memory
	  dataTable.ReadXml(fileName);
	  
      using (SqlBulkCopy s = new SqlBulkCopy(sqlConnection))
      {
        s.DestinationTableName = "[" + SchemaOwner + "].[" + tableName + "]";
        s.NotifyAfter = 100;
        s.SqlRowsCopied += new SqlRowsCopiedEventHandler(OnSqlRowsCopied);
          
        MapColumns2(s, dataTable); 
		
        //import data
        s.WriteToServer(dataTable);
        
		s.Close();
      }
	  
  	  dataTable.Clear(); 
	  dataTable.Dispose(); 
	  dataTable = null ; 
      
	}
	

	/// <summary>
	/// Maps every DataTable column to the SQL column of the same name, so the XML columns must
	/// match the destination table's names rather than its column order.
	/// </summary>
	private static void MapColumns2(SqlBulkCopy bullCopy, DataTable dataTable)
	{
        bullCopy.ColumnMappings.Clear();
		string sourceColumnName = null;
		string sqlColumnName = null; 
		foreach (DataColumn dc in dataTable.Columns)
		{
		sourceColumnName = dc.ColumnName; 
		sqlColumnName = dc.ColumnName;
		bullCopy.ColumnMappings.Add(new SqlBulkCopyColumnMapping(sourceColumnName, sqlColumnName));
		} 
	
	}
  }
}
