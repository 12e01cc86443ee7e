using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// A soft representation of a PickMaster Item smart component.
	/// </summary>
	public class PMItem : PMItemBase
	{
		#region Type names
		/// <summary>
		/// The component type name that this codebehind class supports.
		/// </summary>
		public const string TypeName = "PMItem";
		#endregion
    }
}
