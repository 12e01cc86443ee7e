using System;

namespace DRAVEVIO.PickMaster.UserHooks
{
	/// <summary>
	/// Enumeration of the log message types
	/// </summary>
	[Serializable]
	public enum LogType
	{
		/// <summary>
		/// Log type status
		/// </summary>
		Status = 0,
		/// <summary>
		/// Log type warning
		/// </summary>
		Warning = 1,
		/// <summary>
		/// Log type error
		/// </summary>
		Error = 2
	}
}
