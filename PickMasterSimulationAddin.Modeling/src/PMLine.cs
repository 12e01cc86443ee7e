using DRAVEVIO.Robotics.RobotStudio.Stations;
using System;
using System.Linq;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// This class is the SmartComponent Code Behind class for PMLine.
	/// </summary>
	public class PMLine : SmartComponentCodeBehind
	{
		public const string TypeName = "PMLine";

		/// <summary>
		/// This method handles events triggered by signal changes in the SmartComponent.
		/// </summary>
		/// <param name="scLine">SmartComponent which signals is changed.</param>
		/// <param name="changedSignal">Signal for which the value changed which triggered this event.</param>
		/// <remarks> Used to set data values in child components, connect, update value of input/output signals etc. when the value of an input signal changes.</remarks>
		public override void OnIOSignalValueChanged(SmartComponent scLine, IOSignal changedSignal)
		{
		}

		/// <summary>
		/// This method defines the simulation state of the smart component.
		/// </summary>
		/// <param name="scLine">SmartComponent for which the simulation state is requested</param>
		/// <returns>SimulationActorState depending on the current simulation state of the SmartComponent</returns>
		public override SimulationActorState QuerySimulationState(SmartComponent scLine)
		{
			// Disabling the line reports it as Disabled to the simulator.
			if (!GetEnabled(scLine))
			{
				return SimulationActorState.Disabled;
			}

			return SimulationActorState.Default;
		}

		/// <summary>
		/// Gets the cameras.
		/// </summary>
		/// <param name="scLine">The line.</param>
		/// <returns>SmartComponent[].</returns>
		public static SmartComponent[] GetCameras(SmartComponent scLine)
		{
			// Each getter keeps only direct children of the line, so components inside nested
			// groups are left out.
			return ComponentHelper.FindSmartComponentByType(scLine, "PMVision")
				.Where(c => c.Parent == scLine).ToArray();
		}

		/// <summary>
		/// Gets the containers.
		/// </summary>
		/// <param name="scLine">The line.</param>
		/// <returns>SmartComponent[].</returns>
		public static SmartComponent[] GetContainers(SmartComponent scLine)
		{
			return ComponentHelper.FindSmartComponentByType(scLine, "PMContainer")
				.Where(c => c.Parent == scLine   ).ToArray();
		}

		/// <summary>
		/// Gets the conveyors.
		/// </summary>
		/// <param name="scLine">The sc line.</param>
		/// <returns>SmartComponent[].</returns>
		public static SmartComponent[] GetConveyors(SmartComponent scLine)
		{
			return ComponentHelper.FindSmartComponentByType(scLine, "PMConveyor")
				.Where(c => c.Parent == scLine   ).ToArray();
		}

		/// <summary>
		/// Gets the items.
		/// </summary>
		/// <param name="scLine">The line.</param>
		/// <returns>SmartComponent[].</returns>
		public static SmartComponent[] GetItems(SmartComponent scLine)
		{
			return ComponentHelper.FindSmartComponentByType(scLine, "PMItem")
				.Where(c => c.Parent == scLine   ).ToArray();
		}

		/// <summary>
		/// Gets the jobs.
		/// </summary>
		/// <param name="scLine">The line.</param>
		/// <returns>SmartComponent[].</returns>
		public static SmartComponent[] GetJobs(SmartComponent scLine)
		{
			return ComponentHelper.FindSmartComponentByType(scLine, PMJob.TypeName)
				.Where(c => c.Parent == scLine   ).ToArray();
		}

		/// <summary>
		/// Gets the patterns.
		/// </summary>
		/// <param name="scLine">The line.</param>
		/// <returns>SmartComponent[].</returns>
		public static SmartComponent[] GetPatterns(SmartComponent scLine)
		{
			return ComponentHelper.FindSmartComponentByType(scLine, "PMPattern")
				.Where(c => c.Parent == scLine   ).ToArray();
		}

		/// <summary>
		/// Gets the position sources.
		/// </summary>
		/// <param name="scLine">The sc line.</param>
		/// <returns>SmartComponent[].</returns>
		public static SmartComponent[] GetPositionSources(SmartComponent scLine)
		{
			// Vision sources come first, then predefined ones, each in search order.
			var sources = ComponentHelper.FindSmartComponentByType(scLine, "PMVision")
				.Where(c => c.Parent == scLine).ToArray().ToList();

			sources.AddRange(
				ComponentHelper.FindSmartComponentByType(scLine, "PMPredefined")
					.Where(c => c.Parent == scLine).ToArray());

			return sources.ToArray();
		}

		#region Private Methods

		/// <summary>
		/// Gets the enabled.
		/// </summary>
		/// <param name="scLine">The sc line.</param>
		/// <returns>System.Boolean.</returns>
		private static bool GetEnabled(SmartComponent scLine)
		{
			return (bool)scLine.Properties["Enabled"].Value;
		}

		#endregion Private Methods
	}
}
