namespace ZalmeDor
{
	using System;
	using ZalmeDor;

	//-- ********************************************************************** --
	/// <summary>
	/// Clase para tratar errores en la base de datos
	/// </summary>
	public class InavlidDatabase : System.Exception
	{
		private System.Exception _BaseException ;

		/// <summary>
		/// The wrapped exception is kept in BaseException, not InnerException. Message is always
		/// the fixed text.
		/// </summary>
		public InavlidDatabase ( System.Exception ex ) : base("InavlidDatabase")
		{
			this._BaseException = ex ;
		}

		public System.Exception BaseException 
		{
			get
			{
				return this._BaseException ;
			}
		}
	} 
}
