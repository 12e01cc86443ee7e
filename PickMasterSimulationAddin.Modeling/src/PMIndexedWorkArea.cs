using System;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// Soft representation of a PickMaster Indexed WorkArea smart component.
	/// </summary>
	public class PMIndexedWorkArea : PMWorkAreaBase
	{
		#region Type name
		/// <summary>
		/// The component type name that this codebehind class supports.
		/// </summary>
		public const string TypeName = "PMIndexedWorkArea";
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public PMIndexedWorkArea()
        {
        }
        #endregion

		#region Overrides
		/// <summary>
		/// Is called by RobotStudio whenever the value of an IO signal of the smart component has changed.
		/// If this behavior is not overridden, the smart component will not respond to IO changes.
		/// </summary>
		/// <param name="scWorkArea">The actual smart component that invoked the interface.</param>
		/// <param name="changedSignal">The signal that was changed.</param>
		/// <remarks>
		/// This method will be called whenever the value of this signal has changed. Note that it will
		/// be called also when changed from this class and not only when the physical value is changed.
		/// </remarks>
        public override void OnIOSignalValueChanged(SmartComponent scWorkArea, IOSignal changedSignal)
        {
        }
		#endregion

		#region Properties
		/// <summary>
		/// Get the WorkObject property of a PMIndexedWorkArea smart component.
		/// </summary>
		/// <param name="scWorkArea">The PMIndexedWorkArea smart component.</param>
		/// <returns>The WorkObject property of the PMIndexedWorkArea smart component.</returns>
		public static string GetWorkObject(SmartComponent scWorkArea)
		{
			// The cast throws if the property is missing or holds a non-string value; a missing
			// key fails on the indexer first.
			return (string)scWorkArea.Properties["WorkObject"].Value;
		}
		/// <summary>
		/// Set the WorkObject property of a PMIndexedWorkArea smart component.
		/// </summary>
		/// <param name="scWorkArea">The PMIndexedWorkArea smart component.</param>
		/// <param name="workObject">The WorkObject property to set.</param>
		public static void SetWorkObject(SmartComponent scWorkArea, string workObject)
		{
			// Setting the value raises OnPropertyValueChanged on the component, so this is also
			// reachable from simulation callbacks.
			scWorkArea.Properties["WorkObject"].Value = workObject;
		}
		#endregion
	}
}
