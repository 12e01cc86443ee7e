using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// A soft representation of a PickMaster Predefined smart component.
	/// </summary>
	public class PMPredefined : PMPositionSourceBase
	{
		#region Constants
        /// <summary>
        /// The component type name that this codebehind class supports.
        /// </summary>
        public const string TypeName = "PMPredefined";
        /// <summary>
        /// Predefined input signal of PositionGenerator.
        /// </summary>
        public const string PosGenIn = "PosGenIn";
		#endregion
    }
}
