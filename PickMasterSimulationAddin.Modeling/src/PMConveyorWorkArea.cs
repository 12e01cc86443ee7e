using System;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// This class is the SmartComponent Code Behind class for PMConveyorWorkArea.
	/// </summary>
	public class PMConveyorWorkArea : PMWorkAreaBase
	{
		public const string TypeName = "PMConveyorWorkArea";

		public const string CntToEncStrobe = "CntToEncStrobeIn";
		public const string Cnt1ToEnc = "Cnt1ToEncIn";
		public const string Cnt2ToEnc = "Cnt2ToEncIn";
		public const string Cnt1FromEnc = "Cnt1FromEncOut";
		public const string Cnt2FromEnc = "Cnt2FromEncOut";
		public const string Connected = "ConnectedOut";
		public const string Position = "PositionOut";
		public const string WaitWobjIn = "WaitWobjIn";
		public const string DropWobjIn = "DropWobjIn";

		/// <summary>
		/// This method handles events triggered by signal changes in the SmartComponent.
		/// </summary>
		/// <param name="scWorkArea">SmartComponent which signals is changed.</param>
		/// <param name="changedSignal">Signal for which the value changed which triggered this event.</param>
		/// <remarks> Used to set data values in child components, connect, update value of input/output signals etc. when the value of an input signal changes.</remarks>
		public override void OnIOSignalValueChanged(SmartComponent scWorkArea, IOSignal changedSignal)
		{
			switch (changedSignal.Name)
			{
				case SyncCnv:
					if ((int)changedSignal.Value != 0)
					{
						// Counts are latched from the current conveyor position only on a nonzero
						// sync value.
						CommitCount(scWorkArea);
					}
					// The strobe copies both edges, so it goes low again when the sync input does.
					scWorkArea.IOSignals[NewObjStrobe].Value = changedSignal.Value;
					break;

				case CntToEncStrobe:
					if ((int)changedSignal.Value != 0)
					{
						// The reference must be updated before the commit, or Position would be
						// reported against the old reference.
						UpdateReferencePosition(scWorkArea);
						CommitPosition(scWorkArea);
					}
					break;

				case WaitWobjIn:
					if ((int)changedSignal.Value != 0)
					{
						scWorkArea.IOSignals[Connected].Value = 1;
					}
					break;

				case DropWobjIn:
					if ((int)changedSignal.Value != 0)
					{
						scWorkArea.IOSignals[Connected].Value = 0;
					}
					break;
			}
		}

		/// <summary>
		/// This method is invoked just before the system is started.
		/// </summary>
		/// <param name="scWorkArea">Smart component invoking this method.</param>
		public override void OnSimulationStart(SmartComponent scWorkArea)
		{
			// The base clears the cache first; without that, the Adds below throw on a second run.
			base.OnSimulationStart(scWorkArea);

			scWorkArea.StateCache.Add("ConveyorPosition", 0.0);
			scWorkArea.StateCache.Add("ReferencePosition", 0.0);
			scWorkArea.IOSignals[Cnt1FromEnc].Value = 0;
			scWorkArea.IOSignals[Cnt2FromEnc].Value = 0;
			scWorkArea.IOSignals[Connected].Value = 0;
			scWorkArea.IOSignals[Position].Value = 0.0;
		}

		#region Properties

		/// <summary>
		/// Gets the cnv start stop signal.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <returns>System.String.</returns>
		public static string GetCnvStartStopSignal(SmartComponent scWorkArea)
		{
			return (string)scWorkArea.Properties["CnvStartStopSignal"].Value;
		}

		/// <summary>
		/// Gets the counts per meter.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <returns>System.UInt32.</returns>
		public static uint GetCountsPerMeter(SmartComponent scWorkArea)
		{
			// Stored as an int property, since SetCountsPerMeter writes Int32. A value of 0 makes
			// CalculatePosition return infinity or NaN.
			return Convert.ToUInt32(scWorkArea.Properties["CountsPerMeter"].Value);
		}

		/// <summary>
		/// Gets the mech unit.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <returns>System.String.</returns>
		public static string GetMechUnit(SmartComponent scWorkArea)
		{
			return (string)scWorkArea.Properties["ControllerMechUnit"].Value;
		}

		/// <summary>
		/// Sets the cnv start stop signal.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <param name="signalName">Name of the signal.</param>
		public static void SetCnvStartStopSignal(SmartComponent scWorkArea, string signalName)
		{
			scWorkArea.Properties["CnvStartStopSignal"].Value = signalName;
		}

		/// <summary>
		/// Sets the counts per meter.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <param name="countsPerMeter">The counts per meter.</param>
		public static void SetCountsPerMeter(SmartComponent scWorkArea, uint countsPerMeter)
		{
			// Values above Int32.MaxValue make Convert.ToInt32 throw an OverflowException.
			scWorkArea.Properties["CountsPerMeter"].Value = Convert.ToInt32(countsPerMeter);
		}

		/// <summary>
		/// Sets the mech unit.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <param name="controllerMechUnit">The controller mech unit.</param>
		public static void SetMechUnit(SmartComponent scWorkArea, string controllerMechUnit)
		{
			scWorkArea.Properties["ControllerMechUnit"].Value = controllerMechUnit;
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Reports the position.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <param name="conveyorPosition">The conveyor position.</param>
		internal static void ReportPosition(SmartComponent scWorkArea, double conveyorPosition)
		{
			// Each reported conveyor position updates PositionOut at once, relative to the current
			// reference.
			scWorkArea.StateCache["ConveyorPosition"] = conveyorPosition;
			CommitPosition(scWorkArea);
		}

		/// <summary>
		/// Resets the reference position.
		/// </summary>
		/// <param name="scWorkArea">The sc work area.</param>
		/// <param name="newPosition">The new position.</param>
		internal static void ResetReferencePosition(SmartComponent scWorkArea, double newPosition)
		{
			scWorkArea.StateCache["ReferencePosition"] = newPosition;
		}

		#endregion Methods

		#region Private Methods

		private static void CalculateCount(SmartComponent scWorkArea, double position, out uint high, out uint low)
		{
			// For example, 1.5 m at 10000 counts per meter gives 15000 counts. Convert.ToUInt32
			// rounds to the nearest even value, and it throws on a negative result or one above
			// UInt32.MaxValue.
			double totalCounts = position * GetCountsPerMeter(scWorkArea);
			uint count = Convert.ToUInt32(totalCounts);

			// This splits the count into 16-bit words: 70000 gives high 1 and low 4464.
			high = count >> 16;
			low = count & 0xffff;
		}

		private static double CalculatePosition(SmartComponent scWorkArea)
		{
			uint high = Convert.ToUInt32(scWorkArea.IOSignals[Cnt1ToEnc].Value);
			uint low = Convert.ToUInt32(scWorkArea.IOSignals[Cnt2ToEnc].Value);

			// The words are joined the other way round from CalculateCount: Cnt1 is the low word
			// and Cnt2 the high word. For example, Cnt1 4464 and Cnt2 1 give 70000. The shift
			// drops any bits above 32 of Cnt2.
			uint combinedCount = high + (low << 16);

			double newPosition = combinedCount / (double)GetCountsPerMeter(scWorkArea);
			return newPosition;
		}

		private static void CommitPosition(SmartComponent scWorkArea)
		{
			// For example, a conveyor at 2.0 with the reference at 0.5 reports 1.5 m of travel
			// since the last strobe.
			double offset = (double)scWorkArea.StateCache["ConveyorPosition"] - (double)scWorkArea.StateCache["ReferencePosition"];
			scWorkArea.IOSignals[Position].Value = offset;
		}

		private static void CommitCount(SmartComponent scWorkArea)
		{
			uint high;
			uint low;
			CalculateCount(scWorkArea, (double)scWorkArea.StateCache["ConveyorPosition"], out high, out low);

			// The low word goes to Cnt1 and the high word to Cnt2, matching how CalculatePosition
			// reads the inputs.
			scWorkArea.IOSignals[Cnt1FromEnc].Value = Convert.ToInt32(low);
			scWorkArea.IOSignals[Cnt2FromEnc].Value = Convert.ToInt32(high);
		}

		private static void UpdateReferencePosition(SmartComponent scWorkArea)
		{
			double newPosition = CalculatePosition(scWorkArea);
			ResetReferencePosition(scWorkArea, newPosition);
		}

		#endregion Private Methods
	}
}
