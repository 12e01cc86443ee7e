using DRAVEVIO.Robotics.RobotStudio.Stations;
using System;
using System.Runtime.CompilerServices;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// Class PMWorkAreaBase
	/// </summary>
	public abstract class PMWorkAreaBase : SmartComponentCodeBehind
	{
		#region String Constants

		/// <summary>
		/// Output pulsed when a new object is synced; it mirrors SyncCnvIn.
		/// </summary>
		public const string NewObjStrobe = "NewObjStrobeOut";
		public const string SyncCnv = "SyncCnvIn";

		#endregion String Constants

		#region Properties

		/// <summary>
		/// An enumeration to define the mode in which the PM work area is used.
		/// </summary>
		public enum WorkAreaType
		{
			/// <summary>
			/// Invalid is returned for any property string other than "Pick" or "Place".
			/// </summary>
			Invalid = 0,
			Pick = 1,
			Place = 2
		}

		#endregion Properties

		/// <summary>
		/// Called when [simulation start].
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		public override void OnSimulationStart(SmartComponent scWorkAreaBase)
		{
			// The strobe is cleared so no pulse from the last run stays high into the new one.
			this.ResetStateCache(scWorkAreaBase);
			scWorkAreaBase.IOSignals[NewObjStrobe].Value = 0;
		}

		/// <summary>
		/// This method is invoked just before the system is stopped.
		/// </summary>
		/// <param name="scWorkAreaBase">Smart component invoking this method.</param>
		public override void OnSimulationStop(SmartComponent scWorkAreaBase)
		{
			// Clearing the cache on stop lets subclasses Add keys again on the next start without
			// a duplicate-key error.
			this.ResetStateCache(scWorkAreaBase);
		}

		/// <summary>
		/// This method defines the simulation state of the smart component.
		/// </summary>
		/// <param name="scWorkAreaBase">SmartComponent for which the simulation state is requested</param>
		/// <returns>SimulationActorState depending on the current simulation state of the SmartComponent</returns>
		public override SimulationActorState QuerySimulationState(SmartComponent scWorkAreaBase)
		{
			return SimulationActorState.Default;
		}

		/// <summary>
		/// Gets the position generator signal.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <returns>System.String.</returns>
		public static string GetPositionGeneratorSignal(SmartComponent scWorkAreaBase)
		{
			return (string)scWorkAreaBase.Properties["PositionGeneratorSignal"].Value;
		}

		/// <summary>
		/// Gets the position source.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <returns>System.String.</returns>
		public static string GetPositionSource(SmartComponent scWorkAreaBase)
		{
			return (string)scWorkAreaBase.Properties["PositionSource"].Value;
		}

		/// <summary>
		/// Gets the system id.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <returns>System.String.</returns>
		public static string GetSystemId(SmartComponent scWorkAreaBase)
		{
			return (string)scWorkAreaBase.Properties["SystemId"].Value;
		}

		/// <summary>
		/// Gets the trig vision signal.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <returns>System.String.</returns>
		public static string GetTrigVisionSignal(SmartComponent scWorkAreaBase)
		{
			return (string)scWorkAreaBase.Properties["TrigVisionSignal"].Value;
		}

		/// <summary>
		/// Gets the type of the work area.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <returns>WorkAreaType.</returns>
		public static WorkAreaType GetWorkAreaType(SmartComponent scWorkAreaBase)
		{
			// The match is exact and case-sensitive, and SetWorkAreaType writes the enum name, so
			// the two round-trip.
			switch ((string)scWorkAreaBase.Properties["WorkAreaType"].Value)
			{
				case "Pick":
					return WorkAreaType.Pick;
				case "Place":
					return WorkAreaType.Place;
			}

			// An empty or unknown string, including "Invalid", falls through to here.
			return WorkAreaType.Invalid;
		}

		/// <summary>
		/// Sets the position generator signal.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <param name="signalName">Name of the signal.</param>
		public static void SetPositionGeneratorSignal(SmartComponent scWorkAreaBase, string signalName)
		{
			scWorkAreaBase.Properties["PositionGeneratorSignal"].Value = signalName;
		}

		/// <summary>
		/// Sets the position source.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <param name="positionSource">The position source.</param>
		public static void SetPositionSource(SmartComponent scWorkAreaBase, string positionSource)
		{
			scWorkAreaBase.Properties["PositionSource"].Value = positionSource;
		}

		/// <summary>
		/// Sets the system id.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <param name="systemId">The system id.</param>
		public static void SetSystemId(SmartComponent scWorkAreaBase, string systemId)
		{
			scWorkAreaBase.Properties["SystemId"].Value = systemId;
		}

		/// <summary>
		/// Sets the trig vision signal.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <param name="signalName">Name of the signal.</param>
		public static void SetTrigVisionSignal(SmartComponent scWorkAreaBase, string signalName)
		{
			scWorkAreaBase.Properties["TrigVisionSignal"].Value = signalName;
		}

		/// <summary>
		/// Sets the type of the work area.
		/// </summary>
		/// <param name="scWorkAreaBase">The sc work area base.</param>
		/// <param name="waType">Type of the wa.</param>
		public static void SetWorkAreaType(SmartComponent scWorkAreaBase, WorkAreaType waType)
		{
			// Stored as the enum name so GetWorkAreaType can parse it back.
			scWorkAreaBase.Properties["WorkAreaType"].Value = waType.ToString();
		}

		#region Private Methods

		private void ResetStateCache(SmartComponent scWorkAreaBase)
		{
			scWorkAreaBase.StateCache.Clear();
		}

		#endregion Private Methods
	}
}
