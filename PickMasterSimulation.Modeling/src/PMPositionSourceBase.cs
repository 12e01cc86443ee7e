using System.Linq;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Collections;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling
{
	/// <summary>
	/// A soft representation of a PickMaster PositionSourceBase smart component.
	/// </summary>
	public abstract class PMPositionSourceBase : SmartComponentCodeBehind
	{
        #region Constants
        /// <summary>
        /// Output signal for PositionGenerator.
        /// </summary>
        public const string StrobePosGen = "PosGenOut";
        /// <summary>
        /// Output signal for PositionGenerator from PMVision.
        /// </summary>
        public const string Strobe = "StrobeOut";
        /// <summary>
        /// Conveyor position property.
        /// </summary>
        public const string ConveyorPosition = "ConveyorPosition";
        /// <summary>
        /// Item queue state cache key.
        /// </summary>
        protected const string ItemQueue = "ItemQueue";
        /// <summary>
        /// Time in ms of output signal pulse.
        /// </summary>
        private const double SignalPulseTime = 50d;
        #endregion
		#region Overrides

		/// <summary>
		/// Is called by RobotStudio whenever the value of an IO signal of the smart component has changed.
		/// If this behavior is not overridden, the smart component will not respond to IO changes.
		/// </summary>
		/// <param name="scPositionSource">The actual smart component that invoked the interface.</param>
		/// <param name="changedSignal">The signal that was changed.</param>
		/// <remarks>
		/// This method will be called whenever the value of this signal has changed. Note that it will
		/// be called also when changed from this class and not only when the physical value is changed.
		/// </remarks>
        public override void OnIOSignalValueChanged(SmartComponent scPositionSource, IOSignal changedSignal)
        {
        }
        /// <summary>
        /// Is called by RobotStudio whenever the value of a custom property is changed.
        /// </summary>
        /// <param name="scPositionSource">The actual smart component that invoked the interface.</param>
        /// <param name="changedProperty">The property that has changed.</param>
        /// <param name="oldValue">The value the property had before it was changed.</param>
        /// <remarks>
        /// This method will be called whenever the value of a custom property has changed.
        /// </remarks>
        public override void OnPropertyValueChanged(SmartComponent scPositionSource, DynamicProperty changedProperty, object oldValue)
        {
            // Return if this smart component is not initialized for PositionSource.
            if (scPositionSource.StateCache.Count == 0)
            {
                // An empty cache means OnSimulationStart has not run, so "LastConveyorPosition"
                // and "PulseTime" would be missing and the lookups below would throw.
                return;
            }
            // Handle Conveyor position change.
            if (changedProperty.Name == ConveyorPosition)
            {
                // Get conveyor positions
                double newPos = (double)changedProperty.Value;
                // Reads the value stored at the last strobe, or the start position; it is not
                // updated on every property change.
                double lastPos = (double)scPositionSource.StateCache["LastConveyorPosition"];
                // A negative start position marks the first change of a run; the new value
                // replaces it in the cache, but this call still compares against the old lastPos.
                if (lastPos < 0)
                {
                    // Treat first value change as start of simulation.
                    scPositionSource.StateCache["LastConveyorPosition"] = newPos;
                }
                // Check if we're outside the PositionGeneration time for distance trigger.
                if (newPos - lastPos < GetTriggerDistance(scPositionSource))
                {
                    // Generate Strobe pulse
                    if (Simulator.CurrentTime - (double)scPositionSource.StateCache["PulseTime"] >= SignalPulseTime)
                    {
                        // Drops the strobe only once it has been high for at least 50 ms, so a
                        // pulse spans at least one such interval even when positions update
                        // faster.
                        scPositionSource.IOSignals[PMPositionSourceBase.StrobePosGen].Value = 0;
                    }
                    // Returning here keeps LastConveyorPosition at the last strobe, so distance
                    // accumulates across small steps; e.g. a distance of 100 with positions 0, 40,
                    // 80, 120 strobes at 120.
                    return;
                }
                // Trigger event.
                scPositionSource.IOSignals[PMPositionSourceBase.StrobePosGen].Value = 1;
                // PulseTime and the signal must be set together, or the low edge above would be
                // timed from a stale pulse.
                scPositionSource.StateCache["PulseTime"] = Simulator.CurrentTime;
                // Restarts the distance count from this strobe position; any overshoot beyond the
                // trigger distance is dropped, not carried over.
                scPositionSource.StateCache["LastConveyorPosition"] = newPos;
            }
        }
        /// <summary>
        /// Is called by RobotStudio when the simulation is set to start.
        /// This is an optional method to override where custom behavior specific to its container can be implemented.
        /// </summary>
        /// <param name="scPositionSource">The actual smart component that invoked the interface.</param>
        public override void OnSimulationStart(SmartComponent scPositionSource)
        {
            // Clear cache in case this is second simulaiton.
            ResetStateCache(scPositionSource);
            // Cache is cleared first, so Add cannot throw on a duplicate key across repeated
            // simulations.
            scPositionSource.StateCache.Add("LastConveyorPosition", GetConveyorPosition(scPositionSource));
            scPositionSource.StateCache.Add("PulseTime", 0.0);
            scPositionSource.IOSignals[PMPositionSourceBase.StrobePosGen].Value = 0;
            scPositionSource.IOSignals[PMPositionSourceBase.Strobe].Value = 0;
            // Each queue entry is one SmartComponent array captured per vision trigger, consumed
            // in order by PMVision.
            scPositionSource.StateCache.Add(PMPositionSourceBase.ItemQueue, new Queue());
        }
        /// <summary>
        /// Is called by RobotStudio to query the simulation state of the smart component.
        /// </summary>
        /// <param name="scPositionSource">The actual smart component that invoked the interface.</param>
        public override SimulationActorState QuerySimulationState(SmartComponent scPositionSource)
        {
            // Return default state.
            return SimulationActorState.NotRunning;
        }
        #endregion

		#region Properties
        /// <summary>
        /// Get the Id of a PickMaster PositionSource smart component.
        /// </summary>
        /// <param name="scPositionSource">The PositionSource smart component.</param>
        /// <returns>The Id of the smart component.</returns>
        public static string GetId(SmartComponent scPositionSource)
        {
            return (string)scPositionSource.Properties["Id"].Value;
        }
        /// <summary>
        /// Get the TriggerDistance of a PickMaster PositionSource smart component.
        /// </summary>
        /// <param name="scPositionSource">The PositionSource smart component.</param>
        /// <returns>The TriggerDistance of the smart component.</returns>
        public static double GetTriggerDistance(SmartComponent scPositionSource)
        {
            // Used as the distance threshold for strobing; a zero or negative value strobes on
            // every position change that does not move backwards.
            return (double)scPositionSource.Properties["TriggerDistance"].Value;
        }
        /// <summary>
        /// Get the TriggerType of a PickMaster PositionSource smart component.
        /// </summary>
        /// <param name="scPositionSource">The PositionSource smart component.</param>
        /// <returns>The TriggerType of the smart component.</returns>
        public static TriggerType GetTriggerType(SmartComponent scPositionSource)
        {
            // Matching is case-sensitive and exact; any other text, including a stored "Invalid",
            // yields Invalid.
            switch ((string)scPositionSource.Properties["TriggerType"].Value)
            {
                case "IO":
                    return TriggerType.IO;
                case "Distance":
                    return TriggerType.Distance;
            }
            return TriggerType.Invalid;
        }
        /// <summary>
        /// Set the Id of a PickMaster PositionSource smart component.
        /// </summary>
        /// <param name="scPositionSource">The PositionSource smart component to set Id for.</param>
        /// <param name="id">Id to set.</param>
        public static void SetId(SmartComponent scPositionSource, string id)
        {
            scPositionSource.Properties["Id"].Value = id;
        }
        /// <summary>
        /// Set the dTriggerDistance of a PickMaster PositionSource smart component.
        /// </summary>
        /// <param name="scPositionSource">The PositionSource smart component to set Id for.</param>
        /// <param name="distance">TriggerDistance to set.</param>
        public static void SetTriggerDistance(SmartComponent scPositionSource, double distance)
        {
            scPositionSource.Properties["TriggerDistance"].Value = distance;
        }
        /// <summary>
        /// Set the TriggerType of a PickMaster PositionSource smart component.
        /// </summary>
        /// <param name="scPositionSource">The PositionSource smart component to set Id for.</param>
        /// <param name="type">TriggerType to set.</param>
        public static void SetTriggerType(SmartComponent scPositionSource, TriggerType type)
        {
            // Stores the enum name, which is the text GetTriggerType matches, so the two stay
            // round-trip compatible.
            scPositionSource.Properties["TriggerType"].Value = type.ToString();
        }
		#endregion

        #region Helpers
        /// <summary>
        /// Get the ConveyorPosition property of the smart component.
        /// </summary>
        /// <param name="scPositionSource">The smart component to get ConveyorPosition from.</param>
        /// <returns>The ConveyorPosition property.</returns>
        private double GetConveyorPosition(SmartComponent scPositionSource)
        {
            return (double)scPositionSource.Properties[ConveyorPosition].Value;
        }
        /// <summary>
        /// Clear the state cache of the smart component.
        /// </summary>
        /// <param name="scPositionSource">The smart component to clear the state cache for.</param>
        private static void ResetStateCache(SmartComponent scPositionSource)
        {
            scPositionSource.StateCache.Clear();
        }
        #endregion

        #region PositionSource.TriggerType enumeration
        /// <summary>
        /// Public enumeration for PositionSource TriggerType property.
        /// </summary>
        public enum TriggerType
        {
            Invalid,
            IO,
            Distance
        }
        #endregion
    }
}
