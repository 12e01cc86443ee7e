/*
 * Shared enums for reach status, auto-correct results, status-light colours, box alignment and
 * model kinds, plus the item-edited event delegate; RSModelType values are distinct powers of two,
 * so MechanismRobot | Part gives 33.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Environment;

namespace PickMasterPP.Common
{
	public enum eReachStatus 
	{
		Reachable = 0,
		Unreachable = 1,
		Unknown = 2
	};
	public enum eAutoCorrectResult
	{
		Unchanged = 0,
		Succeed = 1,
		MissingLayout = 2,
		Others = 3
	}

	public enum eStatusLight
	{
		Green = 0,
		Red = 1,
		Gray = 2,
		Yellow = 3
	}

	public delegate void ItemEditedEventHandler(object sender, EditedItemEventArgs e);


	public enum BoxAlignment
	{
		Horizontal = 0,
		Vertical = 1
	}

	public enum RSModelType
	{
		None = 0,
		MechanismRobot = 1,
		MechanismTool = 2,
		MechanismConveyor = 4,
		MechanismExternalAxis = 8,
		MechanismOthers = 16,
		Part = 32,
		GraphicComponentGroup = 64,
		SmartComponent = 128,
	}
}
