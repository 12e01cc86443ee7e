using System;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// This class is the SmartComponent Code Behind class for PMExitHandler.
	/// </summary>
	public class PMExitHandler : SmartComponentCodeBehind
	{
		public const string TypeName = "PMExitHandler";
		public const string Execute = "Execute";
		public const string SensorOut = "SensorOut";

		/// <summary>
		/// This method handles events triggered by signal changes in the SmartComponent.
		/// </summary>
		/// <param name="scExitHandler">SmartComponent which signals is changed.</param>
		/// <param name="changedSignal">Signal for which the value changed which triggered this event.</param>
		/// <remarks> Used to set data values in child components, connect, update value of input/output signals etc. when the value of an input signal changes.</remarks>
		public override void OnIOSignalValueChanged(SmartComponent scExitHandler, IOSignal changedSignal)
		{
			// Only a positive Execute value counts, so releasing the signal does not count a
			// second exit.
			if (changedSignal.Name == Execute && (int)changedSignal.Value > 0)
			{
				// Find the sensed object.
				ProjectObject poSensedObject;
				// The walk goes up the parent chain from the sensed part to the first PMContainer
				// or PMItem whose parent is the top level or a conveyor. A nested item inside a
				// container is skipped in favour of the outer container.
				for( poSensedObject = GetSensedObject(scExitHandler); poSensedObject != null; poSensedObject = poSensedObject.Parent )
				{
					SmartComponent scObject = poSensedObject as SmartComponent;
					if( scObject == null )
					{
						// Plain parts are skipped, but the loop still moves on to their parent.
						continue;
					}

					if( ComponentHelper.GetTypeName(scObject) == "PMContainer" ||
						ComponentHelper.GetTypeName(scObject) == "PMItem" )
					{
						// Top of the smart component tree?
						var scParent = scObject.Parent as SmartComponent;
						if( scParent == null || ComponentHelper.GetTypeName(scParent) == "PMConveyor" )
						{
							// Store and pulse the sensor.
							SetSensedObject(scExitHandler, scObject);
							// The sensed object is stored before the pulse, so anything reacting
							// to SensorOut reads the resolved component and not the raw sensed
							// part.
							scExitHandler.IOSignals[SensorOut].Pulse();

							// Increment the exit count.
							scExitHandler.Properties["Count"].Value = (int)scExitHandler.Properties["Count"].Value + 1;

							// At most one object is counted for each Execute.
							break;		// Get out of the loop.
						}
					}
				}
			}
		}

		/// <summary>
		/// This method is invoked just before the simulation is started.
		/// </summary>
		/// <param name="scExitHandler">Smart component invoking this method.</param>
		/// <seealso cref="SmartComponentCodeBehind.OnSimulationStart"/>
		public override void OnSimulationStart(SmartComponent scExitHandler)
		{
			// Each run starts from a zero count with no sensed object left over.
			SetSensedObject(scExitHandler, null);
			SetCount(scExitHandler, 0);
		}

		/// <summary>
		/// Gets the count.
		/// </summary>
		/// <param name="scExitHandler">The sc exit handler.</param>
		/// <returns>System.Int32.</returns>
		public static int GetCount(SmartComponent scExitHandler)
		{
			return (int)scExitHandler.Properties["Count"].Value;
		}

		/// <summary>
		/// Gets the sensed object.
		/// </summary>
		/// <param name="scExitHandler">The sc exit handler.</param>
		/// <returns>ProjectObject.</returns>
		public static ProjectObject GetSensedObject(SmartComponent scExitHandler)
		{
			return scExitHandler.Properties["SensedObject"].Value as ProjectObject;
		}

		/// <summary>
		/// Sets the count.
		/// </summary>
		/// <param name="scExitHandler">The sc exit handler.</param>
		/// <param name="value">The value.</param>
		public static void SetCount(SmartComponent scExitHandler, int value)
		{
			scExitHandler.Properties["Count"].Value = value;
		}

		/// <summary>
		/// Sets the sensed object.
		/// </summary>
		/// <param name="scExitHandler">The sc exit handler.</param>
		/// <param name="sensedObject">The sensed object.</param>
		private static void SetSensedObject(SmartComponent scExitHandler, ProjectObject sensedObject)
		{
			scExitHandler.Properties["SensedObject"].Value = sensedObject;
		}
	}
}
