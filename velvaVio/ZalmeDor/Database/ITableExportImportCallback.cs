/*
 * Callback contract that receives copy progress as TableRowsCopied event arguments.
 */
namespace ZalmeDor.Database
{
	public interface ITableExportImportCallback
	{
		void OnRowsCopied(  TableRowsCopied rowsCopied );
	}
}
