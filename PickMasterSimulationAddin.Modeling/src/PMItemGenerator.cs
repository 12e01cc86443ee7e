using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Linq;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// This class is the SmartComponent Code Behind class for PMItemGenerator.
	/// </summary>
	public class PMItemGenerator : SmartComponentCodeBehind
	{
		/// <summary>
		/// Name used to find generators by type, for example from PMJob.GetConfigurations and
		/// GetItemGenerators, so renaming it breaks those lookups.
		/// </summary>
		public const string TypeName = "PMItemGenerator";
		public const string Active = "ActiveIn";

		/// <summary>
		/// This method handles events triggered by signal changes in the SmartComponent.
		/// </summary>
		/// <param name="scConfiguration"> Configuration SmartComponent which signals is changed.</param>
		/// <param name="changedSignal">Signal which triggered the event and which value is changed.</param>
		public override void OnIOSignalValueChanged(SmartComponent scConfiguration, IOSignal changedSignal)
		{
			// Only a rising, positive value acts; the reset to zero after a pulse is ignored, so
			// each pulse places one item.
			if ((int)changedSignal.Value <= 0)
			{
				return;
			}

			if (changedSignal.Name == "ItemCreated")
			{
				HandleNewItem(scConfiguration);
			}
		}

		public override void OnSimulationStart(SmartComponent scConfiguration)
		{
			// Clearing first keeps the Add below from throwing on a key left over from an earlier
			// run.
			ResetStateCache(scConfiguration);
			// The calibration frame is read once per run, so moving the calibration during a
			// simulation has no effect until the next start.
			scConfiguration.StateCache.Add("ReferenceCalibrationFrame", ComponentHelper.GetWorkAreaGroupCalibrationFrame(GetPositionSource(scConfiguration)));
		}

		/// <summary>
		/// This method is invoked just before the system is stopped.
		/// </summary>
		/// <param name="scConfiguration">Smart component invoking this method.</param>
		public override void OnSimulationStop(SmartComponent scConfiguration)
		{
			ResetStateCache(scConfiguration);
		}

		/// <summary>
		/// This method defines the simulation state of the smart component.
		/// </summary>
		/// <param name="scItemGenerator">SmartComponent for which the simulation state is requested</param>
		/// <returns>SimulationActorState depending on the current simulation state of the SmartComponent</returns>
		public override SimulationActorState QuerySimulationState(SmartComponent scItemGenerator)
		{
			return SimulationActorState.Default;
		}

		/// <summary>
		/// Calculates the object placement transform based on the values of the ObjectLocation and ObjectOrientation.
		/// </summary>
		/// <param name="scConfiguration">The configuration.</param>
		/// <returns>The calculated transform.</returns>
		public static Matrix4 GetObjectGenerationTransform(SmartComponent scConfiguration)
		{
			// Verification will ensure that these properties are Vector3's, so it's safe to cast them.
			return new Matrix4((Vector3)scConfiguration.Properties["ObjectLocation"].Value, (Vector3)scConfiguration.Properties["ObjectOrientation"].Value);
		}

		/// <summary>
		/// Gets the item source.
		/// </summary>
		/// <param name="scConfiguration">The configuration.</param>
		/// <returns>SmartComponent.</returns>
		public static SmartComponent GetItemSource(SmartComponent scConfiguration)
		{
			// Verification will ensure that this is a SmartComponent, so it's safe to cast.
			return scConfiguration.Properties["ItemSource"].Value as SmartComponent;
		}

		/// <summary>
		/// Gets the position source.
		/// </summary>
		/// <param name="scConfiguration">The configuration.</param>
		/// <returns>SmartComponent.</returns>
		public static SmartComponent GetPositionSource(SmartComponent scConfiguration)
		{
			// Verification will ensure that this is a SmartComponent, so it's safe to cast.
			return scConfiguration.Properties["PositionSource"].Value as SmartComponent;
		}

		/// <summary>
		/// Sets the item source.
		/// </summary>
		/// <param name="scConfiguration">The configuration.</param>
		/// <param name="scItemSource">The sc item source.</param>
		public static void SetItemSource(SmartComponent scConfiguration, SmartComponent scItemSource)
		{
			scConfiguration.Properties["ItemSource"].Value = scItemSource;
		}

		/// <summary>
		/// Sets the position source.
		/// </summary>
		/// <param name="scConfiguration">The configuration.</param>
		/// <param name="scPositionSource">The sc position source.</param>
		public static void SetPositionSource(SmartComponent scConfiguration, SmartComponent scPositionSource)
		{
			scConfiguration.Properties["PositionSource"].Value = scPositionSource;
		}

		#region Internal Methods

		/// <summary>
		/// The property value must be a boxed double, or the unboxing cast throws.
		/// </summary>
		internal static double GetOffset(SmartComponent scConfiguration)
		{
			return (double)scConfiguration.Properties["Offset"].Value;
		}

		internal static void SetItemContainer(SmartComponent scConfiguration, IHasGraphicComponents scItemContainer)
		{
			scConfiguration.Properties["ItemContainer"].Value = scItemContainer;
		}

		internal static void SetOffset(SmartComponent scConfiguration, double offset)
		{
			scConfiguration.Properties["Offset"].Value = offset;
		}

		#endregion Internal Methods

		#region Private Methods

		private static IHasGraphicComponents GetItemContainer(SmartComponent scConfiguration)
		{
			return scConfiguration.Properties["ItemContainer"].Value as IHasGraphicComponents;
		}

		/// <summary>
		/// Called when a new Item is created.
		/// </summary>
		/// <param name="scConfiguration">The configuration.</param>
		private static void HandleNewItem(SmartComponent scConfiguration)
		{
			// If our reference frame is empty, do nothing.  (This shows up as an empty dictionary.)
			if (scConfiguration.StateCache.Count == 0)
			{
				// Before OnSimulationStart, or after OnSimulationStop, the cache is empty and the
				// calibration frame is missing, so nothing is placed.
				return;
			}

			// Find the copier.
			SmartComponent scItemSource = ComponentHelper.FindSmartComponentByType(scConfiguration, "RobotStudio.Services.Modeling.BuiltIn.Source").FirstOrDefault(c => c.Name == "ItemCopier");

			// Find its 'Copy' frame.
			SmartComponent scCopy = scItemSource.Properties["Copy"].Value as SmartComponent;

			// Place the copy at the calibrated generation transform.
			var referenceTransform = (Matrix4)scConfiguration.StateCache["ReferenceCalibrationFrame"];
			// The offset moves the item only along the X axis of the calibration frame.
			var offsetTransform = new Matrix4( new Vector3(GetOffset(scConfiguration), 0, 0) );
			var objTransform = GetObjectGenerationTransform(scConfiguration);

			// Order matters: the object transform is applied in the offset frame, which sits in
			// the calibration frame. With Offset 0.2 and ObjectLocation (0,0.1,0), the item lands
			// at (0.2,0.1,0) in calibration coordinates.
			scCopy.Transform.GlobalMatrix = referenceTransform * offsetTransform * objTransform;
		}

		/// <summary>
		/// Both start and stop clear the cache, so HandleNewItem's empty check sees no frame
		/// outside a run.
		/// </summary>
		private void ResetStateCache(SmartComponent scConfiguration)
		{
			scConfiguration.StateCache.Clear();
		}

		#endregion Private Methods
	}
}
