using System;

namespace DRAVEVIO.PickMaster.UserHooks
{
	/// <summary>
	/// Enumeration to determine the different position
	/// categories. This enumeration is used for 
	/// positions in PickMaster.
	/// </summary>
	[Serializable]
	public enum PositionCategory
	{
		/// <summary>
		/// The position is defined as normal/accepted
		/// </summary>
		Accepted = 0,
		/// <summary>
		/// The position is defined as rejected
		/// </summary>
		Rejected = 1
	}
}
