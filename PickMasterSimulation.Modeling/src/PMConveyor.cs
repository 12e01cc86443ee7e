/*
 * Simulates a conveyor by tracking a running Position value and passing it to the conveyor's
 * direct PMConveyorWorkArea children. At simulation start the state cache is cleared, the
 * MotionContainer group is emptied and aligned with the conveyor, and Position is set to the -1
 * sentinel. The child named Mover then gets its Execute signal from CnvStartStopIn. Each step adds
 * the change in the container's X translation to Position and reports the result to every work
 * area. The first step after start replaces the sentinel with 0 and resets the work areas'
 * reference positions.
 */
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulation.Modeling
{
    public class PMConveyor : PMWorkAreaGroupBase
	{
        public const string TypeName = "PMConveyor";
        
        /// <summary>
        /// Sentinel meaning the position is not yet initialised; UpdatePosition replaces it with 0
        /// on the first step.
        /// </summary>
        private const double InitValue = -1;

		public const string CnvStartStopIn = "CnvStartStopIn";
		public const string CnvStartStopOut = "CnvStartStopOut";
        
        public const string MoverExecute = "Execute";

		public const string Position = "Position";

		#region Behavior-override methods

        public override void OnSimulationStart(SmartComponent scConveyor)
        {
            // The cache is cleared first so the entries added below start fresh on every run.
            this.ResetStateCache(scConveyor);

            var group = (GraphicComponentGroup)GetMotionContainer(scConveyor);

            group.GraphicComponents.Clear();
            group.Transform.GlobalMatrix = scConveyor.Transform.GlobalMatrix;
            SetPosition(scConveyor, InitValue);

            // "Running" is never set to false here, so QuerySimulationState keeps answering Running.
            scConveyor.StateCache.Add("Running", true);
			scConveyor.StateCache.Add("MoverLastPosition", 0.0);

			// Starts or stops the mover from the current value of CnvStartStopIn, so a conveyor
			// whose input is already set runs from the first step.
			ExecuteMotion(scConveyor, GetCnvStartStop(scConveyor));
        }

		public override void OnSimulationStep(SmartComponent scConveyor, double simulationTime, double previousTime)
		{
			// Position is updated before it is reported, so work areas receive this step's value.
			UpdatePosition(scConveyor);
			ReportPositionToWorkAreas(scConveyor);
		}

        public override void OnSimulationStop(SmartComponent scConveyor)
        {
			ExecuteMotion(scConveyor, false);
            this.ResetStateCache(scConveyor);
        }

        public override void OnIOSignalValueChanged(SmartComponent scConveyor, IOSignal changedSignal)
        {
            // Only CnvStartStopIn drives the mover; changes to other signals, including
            // CnvStartStopOut, are ignored.
            if (changedSignal.Name == PMConveyor.CnvStartStopIn)
            {
                ExecuteMotion(scConveyor, GetCnvStartStop(scConveyor));
            }
        }

        public override DRAVEVIO.Robotics.RobotStudio.Stations.SimulationActorState QuerySimulationState(SmartComponent scConveyor)
		{
			if (!(bool)scConveyor.StateCache["Running"])
				return DRAVEVIO.Robotics.RobotStudio.Stations.SimulationActorState.NotRunning;
			else 
				return DRAVEVIO.Robotics.RobotStudio.Stations.SimulationActorState.Running;
		}

        public static SmartComponent[] GetWorkAreas(SmartComponent scConveyor)
        {
            // Keeps only components whose parent is the conveyor itself.
            return ComponentHelper.FindSmartComponentByType(scConveyor, "PMConveyorWorkArea").Where(m => m.Parent == scConveyor).ToArray();
        }

		#endregion	//	Behavior-override methods



		#region Internal methods

        internal static IHasGraphicComponents GetMotionContainer(SmartComponent scConfiguration)
        {
            // Returns null when no child group is named MotionContainer.
            return scConfiguration.Children.OfType<GraphicComponentGroup>().FirstOrDefault(g => g.Name == "MotionContainer");
        }

        internal static SmartComponent GetMover(SmartComponent scConveyor)
        {
            return ComponentHelper.FindSmartComponentByType(scConveyor, "RobotStudio.Services.Modeling.BuiltIn.LinearMover").FirstOrDefault(m => m.Parent == scConveyor && m.Name == "Mover");
        }

        internal static double GetPosition(SmartComponent scConveyor)
        {
			return ((double)scConveyor.Properties[PMConveyor.Position].Value);
        }

		internal static void SetPosition(SmartComponent scConveyor, double currentPosition)
		{
			scConveyor.Properties[PMConveyor.Position].Value = currentPosition;
		}

		#endregion	//	Internal methods



		#region Private methods
        private static void ReportPositionToWorkAreas(SmartComponent scConveyor) {
            foreach (SmartComponent scWorkArea in GetWorkAreas(scConveyor))
            {
                PMConveyorWorkArea.ReportPosition(scWorkArea, GetPosition(scConveyor));
            }
		}

		private static void ExecuteMotion(SmartComponent scConveyor, bool start)
		{
			var mover = GetMover(scConveyor);
			mover.IOSignals[PMConveyor.MoverExecute].Value = start ? 1 : 0;
		}

		private static bool GetCnvStartStop(SmartComponent scConveyor)
		{
			// Any nonzero signal value counts as start.
			return ((int)scConveyor.IOSignals[PMConveyor.CnvStartStopIn].Value != 0);
		}

		private static double GetSpeed(SmartComponent scConveyor)
		{
			return (double)scConveyor.Properties["Speed"].Value;
		}

        private static void ResetWorkAreaReferencePositions(SmartComponent scConveyor, double newPosition)
        {
            foreach (var scWorkArea in GetWorkAreas(scConveyor))
            {
                // Each work area has its reference reset before the new position is reported to
                // it.
                PMConveyorWorkArea.ResetReferencePosition(scWorkArea, newPosition);
				PMConveyorWorkArea.ReportPosition(scWorkArea, newPosition);
            }
        }

        private void ResetStateCache(SmartComponent scConveyor)
        {
            scConveyor.StateCache.Clear();
        }

		private static void UpdatePosition(SmartComponent scConveyor)
		{
			var group = (GraphicComponentGroup)GetMotionContainer(scConveyor);

			var currentPosition = GetPosition(scConveyor);

			var lastGroupXPosition = (double)scConveyor.StateCache["MoverLastPosition"];

            // On the first step after start Position still holds the sentinel, so counting
            // restarts at 0 and the container's current X becomes the baseline, which makes the
            // difference below 0.
            if (currentPosition == InitValue)
            {
                currentPosition = 0;
                lastGroupXPosition = group.Transform.X;
                ResetWorkAreaReferencePositions(scConveyor, currentPosition);
            }

			// Example: last X 0.10 and current X 0.15 give a difference of 0.05, so a Position of
			// 2.00 becomes 2.05; only the X translation counts.
			var difference = group.Transform.X - lastGroupXPosition;

			var diffPosition = currentPosition + difference;

			SetPosition(scConveyor, diffPosition);

			// This step's X becomes the baseline for the next step.
			scConveyor.StateCache["MoverLastPosition"] = group.Transform.X;
		}
		#endregion  //  Private methods
	}
}
