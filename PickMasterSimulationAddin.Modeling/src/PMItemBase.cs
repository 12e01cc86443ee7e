using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// A soft representation of a PickMaster ItemBase smart component.
	/// </summary>
	public abstract class PMItemBase : SmartComponentCodeBehind
	{
		#region Overrides
		/// <summary>
		/// Is called by RobotStudio when the simulation is set to start.
		/// This is an optional method to override where custom behavior specific to its container can be implemented.
		/// </summary>
		/// <param name="scItemBase">The actual smart component that invoked the interface.</param>
        public override void OnSimulationStart(SmartComponent scItemBase)
        {
            // Clear cache in case this is second simulaiton.
            ResetStateCache(scItemBase);
        }
        /// <summary>
        /// Is called by RobotStudio to query the simulation state of the smart component.
        /// </summary>
        /// <param name="scItemBase">The actual smart component that invoked the interface.</param>
        public override SimulationActorState QuerySimulationState(SmartComponent scItemBase)
        {
            // Return default state.
            return SimulationActorState.Stopped;
        }
		#endregion

        #region Properties
        /// <summary>
        /// Get the GripLocation property of a PickMaster Item smart component.
        /// </summary>
        /// <param name="scItemBase">The PickMaster Item smart component.</param>
        /// <returns>The GripLocation of the Item smart component.</returns>
        public static Vector3 GetGripLocation(SmartComponent scItemBase)
        {
            // Casts throw if the property is missing or holds another type.
            return (Vector3)scItemBase.Properties["GripLocation"].Value;
        }
        /// <summary>
        /// Get the GripOrientation property of a PickMaster Item smart component.
        /// </summary>
        /// <param name="scItemBase">The PickMaster Item smart component.</param>
        /// <returns>The GripOrientation of the Item smart component.</returns>
        public static Vector3 GetGripOrientation(SmartComponent scItemBase)
        {
            return (Vector3)scItemBase.Properties["GripOrientation"].Value;
        }
        /// <summary>
        /// Get the Id of a PickMaster Item smart component.
        /// </summary>
        /// <param name="scItemBase">The PickMaster Item smart component.</param>
        /// <returns>The Id of the smart component.</returns>
        public static string GetId(SmartComponent scItemBase)
        {
            return (string)scItemBase.Properties["Id"].Value;
        }
        /// <summary>
        /// Set the GripLocation property of a PickMaster Item smart component.
        /// </summary>
        /// <param name="scItemBase">The PickMaster Item smart component.</param>
        /// <param name="location">GripLocation to set.</param>
        public static void SetGripLocation(SmartComponent scItemBase, Vector3 location)
        {
            scItemBase.Properties["GripLocation"].Value = location;
        }
        /// <summary>
        /// Set the GripOrientation property of a PickMaster Item smart component.
        /// </summary>
        /// <param name="scItemBase">The PickMaster Item smart component.</param>
        /// <param name="orientation">GripOrientation to set.</param>
        public static void SetGripOrientation(SmartComponent scItemBase, Vector3 orientation)
        {
            scItemBase.Properties["GripOrientation"].Value = orientation;
        }
        /// <summary>
        /// Set the Id property of a PickMaster Item smart component.
        /// </summary>
        /// <param name="scItemBase">The PickMaster Item smart component.</param>
        /// <param name="id">Id to set.</param>
        public static void SetId(SmartComponent scItemBase, string id)
        {
            scItemBase.Properties["Id"].Value = id;
        }
        #endregion

        #region Internal
        /// <summary>
        /// Clear the state cache of the smart component.
        /// </summary>
        /// <param name="scItemBase">The smart component to clear the state cache for.</param>
        private static void ResetStateCache(SmartComponent scItemBase)
        {
            scItemBase.StateCache.Clear();
        }
        #endregion
    }
}
