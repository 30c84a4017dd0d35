namespace ZalmeDor
{
	using ZalmeDor.Log;

	/// <summary>
	/// In LogTextProvider, Initialize opens the file and Close releases it. Entries added outside
	/// that span are dropped.
	/// </summary>
	public interface ILogProvider
	{
		#region Comments
		///<summary>Interface to create a LogProvider</summary>
		#endregion

		#region "Signatures"

		string Name
		{
			get; set;
		}

		bool IsInitialize
		{
			get; set;
		}
		
		
		///<summary>
		/// Register a log in the logger
		///</summary>
		void Add(ILogMessage iLogMessage);

		///<summary>
		///Initialize the provider
		///</summary>
		void Initialize();
		
		///<summary>
		///Close the provider
		///</summary>
		void Close();

		#endregion
	}
}
