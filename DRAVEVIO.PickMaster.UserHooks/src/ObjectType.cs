using System;

namespace DRAVEVIO.PickMaster.UserHooks
{
	/// <summary>
	/// Enumeration
	/// </summary>
	[Serializable]
	public enum ObjectType
	{
		/// <summary>
		/// Item
		/// </summary>
		Item	= 0,
		/// <summary>
		/// Container
		/// </summary>
		Container	= 1
	}
}
