/*
 * Plain serializable record naming an object by display name, identifier and type.
 */
using System;

namespace DRAVEVIO.PickMaster.UserHooks
{
	[Serializable]
	public struct ObjectInfo
	{
		public String name;
		public Guid objectId;
		public ObjectType type;

		public override string ToString()
		{
			return name;
		}
	}
}
