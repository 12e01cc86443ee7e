using System.Linq;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// A soft representation of a PickMaster Container smart component.
	/// </summary>
	public class PMContainer : PMItemBase
	{
		#region Constants
        /// <summary>
        /// The component type name that this codebehind class supports.
        /// </summary>
        public const string TypeName = "PMContainer";
		#endregion

		#region Properties
		/// <summary>
		/// Get the layers of a PickMaster Container smart component.
		/// </summary>
		/// <param name="scContainer">The PickMaster Container smart component.</param>
		/// <returns>The PickMaster Layer smart components of the container smart component.</returns>
		public static SmartComponent[] GetLayers(SmartComponent scContainer)
		{
			// Keeps only direct child layers, excluding those nested deeper in the container.
			return ComponentHelper
				.FindSmartComponentByType(scContainer, "PMLayer")
				.Where(c => (object)c.Parent == (object)scContainer)
				.ToArray();
		}
		#endregion
	}
}
