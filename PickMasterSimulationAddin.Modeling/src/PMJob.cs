using System;
using System.Linq;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// This class is the SmartComponent Code Behind class for PMJob.
	/// </summary>
	public class PMJob : SmartComponentCodeBehind
	{
		public const string TypeName = "PMJob";

		/// <summary>
		/// Gets the tracked object generators associated with a PickMaster project.
		/// </summary>
		/// <param name="scJob">The job.</param>
		/// <returns>Array of components.</returns>
		public static SmartComponent[] GetConfigurations(SmartComponent scJob)
		{
			// Find all configurations that are in our scope.
			return ComponentHelper.FindSmartComponentByType(scJob, PMItemGenerator.TypeName);
		}

		/// <summary>
		/// Gets the password.
		/// </summary>
		/// <param name="scProject">The sc project.</param>
		/// <returns>System.String.</returns>
		public static string GetPassword(SmartComponent scProject)
		{
			return (string)scProject.Properties["Password"].Value;
		}

		/// <summary>
		/// Gets the project.
		/// </summary>
		/// <param name="scProject">The sc project.</param>
		/// <returns>System.String.</returns>
		public static string GetProject(SmartComponent scProject)
		{
			return (string)scProject.Properties["Project"].Value;
		}

		/// <summary>
		/// Gets the name of the user.
		/// </summary>
		/// <param name="scProject">The sc project.</param>
		/// <returns>System.String.</returns>
		public static string GetUserName(SmartComponent scProject)
		{
			return (string)scProject.Properties["UserName"].Value;
		}

		/// <summary>
		/// Sets the password.
		/// </summary>
		/// <param name="scProject">The sc project.</param>
		/// <param name="password">The password.</param>
		public static void SetPassword(SmartComponent scProject, string password)
		{
			scProject.Properties["Password"].Value = password;
		}

		/// <summary>
		/// Sets the project.
		/// </summary>
		/// <param name="scProject">The sc project.</param>
		/// <param name="projectPath">The project path.</param>
		public static void SetProject(SmartComponent scProject, string projectPath)
		{
			scProject.Properties["Project"].Value = projectPath;
		}

		/// <summary>
		/// Sets the name of the user.
		/// </summary>
		/// <param name="scProject">The sc project.</param>
		/// <param name="userName">Name of the user.</param>
		public static void SetUserName(SmartComponent scProject, string userName)
		{
			scProject.Properties["UserName"].Value = userName;
		}

		/// <summary>
		/// This method handles events triggered when one of the SmartComponents's properties is changed.
		/// </summary>
		/// <param name="scProject">SmartComponent which property is changed.</param>
		/// <param name="changedProperty">Property which is changed.</param>
		/// <param name="oldValue">Property value before changed</param>
		/// <remarks> Used to set data values in child components, connect, update value of input/output signals etc. when property values are changed.</remarks>
		public override void OnPropertyValueChanged(SmartComponent scProject, DynamicProperty changedProperty, object oldValue)
		{
			if (changedProperty.Name == "Enabled")
			{
				// Enable changes only start or stop the job while a simulation is running or
				// paused; at other times only the property changes.
				if (Simulator.State == SimulationState.Paused || Simulator.State == SimulationState.Running)
				{
					// The property value must be a boxed bool, or the cast throws.
					if ((bool)changedProperty.Value == true)
					{
						StartJob(scProject);
					}
					else
					{
						StopJob(scProject);
					}
				}
			}
		}

		/// <summary>
		/// This method defines the simulation state of the smart component.
		/// </summary>
		/// <param name="scProject">SmartComponent for which the simulation state is requested</param>
		/// <returns>SimulationActorState depending on the current simulation state of the SmartComponent</returns>
		public override SimulationActorState QuerySimulationState(SmartComponent scProject)
		{
			// A disabled job reports Disabled, so the simulator treats it as inactive.
			if (!GetEnabled(scProject))
			{
				return SimulationActorState.Disabled;
			}

			return SimulationActorState.Default;
		}

		/// <summary>
		/// Gets the enabled.
		/// </summary>
		/// <param name="scProject">The sc project.</param>
		/// <returns>System.Boolean.</returns>
		internal static bool GetEnabled(SmartComponent scProject)
		{
			return (bool)scProject.Properties["Enabled"].Value;
		}

		/// <summary>
		/// Gets the item generators.
		/// </summary>
		/// <param name="scJob">The job.</param>
		/// <returns>SmartComponent[].</returns>
		internal static SmartComponent[] GetItemGenerators(SmartComponent scJob)
		{
			// Only direct children of the job are returned. GetConfigurations returns every
			// generator the search finds, with no parent filter.
			return ComponentHelper.FindSmartComponentByType(scJob, PMItemGenerator.TypeName)
				.Where(c => c.Parent == scJob   ).ToArray();
		}

		#region Private Methods

		/// <summary>
		/// Starts the job.
		/// </summary>
		/// <param name="scProject">The project.</param>
		private static void StartJob(SmartComponent scProject)
		{
		}

		/// <summary>
		/// Stops the job.
		/// </summary>
		/// <param name="scProject">The project.</param>
		private static void StopJob(SmartComponent scProject)
		{
		}

		#endregion Private Methods
	}
}
