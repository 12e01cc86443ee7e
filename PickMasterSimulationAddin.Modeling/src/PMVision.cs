using System.Collections;
using System.Collections.Generic;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// A soft representation of a PickMaster Vision smart component.
	/// </summary>
	public class PMVision : PMPositionSourceBase
	{
        #region Constants
        /// <summary>
        /// The component type name that this codebehind class supports.
        /// </summary>
        public const string TypeName = "PMVision";
        /// <summary>
        /// Input signal to trigger vision; get item positions.
        /// </summary>
        public const string TrigVision = "TrigVisionIn";
        #endregion

		#region Overrides
        /// <summary>
        /// Vision OnSimulationStart.
        /// </summary>
        /// <param name="scVision"></param>
        public override void OnSimulationStart(SmartComponent scVision)
        {
            base.OnSimulationStart(scVision);
            // -1 marks no pending picture; OnSimulationStep skips until a trigger stores a
            // non-negative time.
            scVision.StateCache.Add("PictureTakenTime", -1.0);
            // Times of pictures taken while an earlier one is still waiting for its delay.
            scVision.StateCache.Add("PendingPictureTimes", new Queue());
        }
        /// <summary>
        /// Simulation step for Vision; check for delayed pick data.
        /// </summary>
        /// <param name="scVision">The Vision smart component.</param>
        /// <param name="simulationTime">Simulation time.</param>
        /// <param name="previousTime">Previous simulation time.</param>
        public override void OnSimulationStep(SmartComponent scVision, double simulationTime, double previousTime)
        {
            // Return if the picture was not taken.
            double picTime = (double)scVision.StateCache["PictureTakenTime"];
            // Negative means no picture is waiting for delayed delivery.
            if (picTime < 0)
            {
                return;
            }
            // Return if the delay is not reached.
            if (PMVision.GetPositionDelay(scVision) > (simulationTime - picTime))
            {
                return;
            }
            // Send position data.
            SendPositions(scVision, simulationTime, picTime);
        }
        /// <summary>
        /// Vision OnIOSignalValueChanged.
        /// </summary>
        /// <param name="scVision"></param>
        /// <param name="changedSignal"></param>
        public override void OnIOSignalValueChanged(SmartComponent scVision, IOSignal changedSignal)
        {
            // Process trigger type.
            base.OnIOSignalValueChanged(scVision, changedSignal);
            // Return if type is not IO or trigger signal not triggered.
            if (changedSignal.Name != PMVision.TrigVision || (int)changedSignal.Value <= 0)
            {
                // Only a rising value above zero on TrigVisionIn takes a picture; resetting the
                // signal to 0 is ignored.
                return;
            }
            // Return if state cache hasn't been setup.
            if (scVision.StateCache.Count == 0)
            {
                // Triggers before OnSimulationStart find no queue or time keys, so they are
                // dropped.
                return;
            }
            // Store the time of taking picture.
            double picTime = Simulator.CurrentTime;
            // A second trigger before the delay elapses queues its time behind the pending one,
            // so each scene is sent one delay after its own picture.
            if ((double)scVision.StateCache["PictureTakenTime"] < 0)
            {
                scVision.StateCache["PictureTakenTime"] = picTime;
            }
            else
            {
                ((Queue)scVision.StateCache["PendingPictureTimes"]).Enqueue(picTime);
            }
            // Add the items that we want to simulate {Id, Enabled properties}
            List<SmartComponent> items = new List<SmartComponent>(ComponentHelper.RegisterVisionItems(scVision));
            ((Queue)scVision.StateCache[PMVision.ItemQueue]).Enqueue(items.ToArray());
            // With zero delay the scene goes out immediately instead of waiting for the next
            // simulation step.
            if (GetPositionDelay(scVision) == 0)
            {
                // Send position data directly.
                SendPositions(scVision, picTime, picTime);
            }
        }
		#endregion

		#region Properties
		/// <summary>
		/// Get the PicturePositionDelay property of a PickMaster Vision smart component.
		/// </summary>
		/// <param name="scVision">The PickMaster Vision smart component.</param>
		/// <returns>The PicturePositionDelay property of the PickMaster Vision smart component.</returns>
		public static double GetPositionDelay(SmartComponent scVision)
		{
			return (double)scVision.Properties["PositionDelay"].Value;
		}
		/// <summary>
		/// Get the Exit property of a PickMaster Vision smart component.
		/// </summary>
		/// <param name="scVision">The PickMaster Vision smart component.</param>
		/// <returns>The Exit property of the PickMaster Vision smart component.</returns>
		public static double GetWindowEnd(SmartComponent scVision)
		{
			return (double)scVision.Properties["Exit"].Value;
		}
        /// <summary>
        /// Get the Entry property of a PickMaster Vision smart component.
        /// </summary>
        /// <param name="scVision">The PickMaster Vision smart component.</param>
        /// <returns>The Entry property of the PickMaster Vision smart component.</returns>
        public static double GetWindowStart(SmartComponent scVision)
		{
			return (double)scVision.Properties["Entry"].Value;
		}
		/// <summary>
		/// Set the PositionDelay property of a PickMaster Vision smart component.
		/// </summary>
		/// <param name="scVision">The PickMaster Vision smart component for which to set the PositionDelay property.</param>
		/// <param name="delayTime">The PositionDelay property to set.</param>
		public static void SetPositionDelay(SmartComponent scVision, double delayTime)
		{
			scVision.Properties["PositionDelay"].Value = delayTime;
		}
        /// <summary>
        /// Set the Exit property of a PickMaster Vision smart component.
        /// </summary>
        /// <param name="scVision">The PickMaster Vision smart component for which to set the Exit property.</param>
        /// <param name="endOffset">The Exit property to set.</param>
        public static void SetWindowEnd(SmartComponent scVision, double endOffset)
		{
			scVision.Properties["Exit"].Value = endOffset;
		}
        /// <summary>
        /// Set the Entry property of a PickMaster Vision smart component.
        /// </summary>
        /// <param name="scVision">The PickMaster Vision smart component for which to set the Entry property.</param>
        /// <param name="startOffset">The Entry property to set.</param>
        public static void SetWindowStart(SmartComponent scVision, double startOffset)
		{
			scVision.Properties["Entry"].Value = startOffset;
		}
		#endregion

        #region Internal Helpers
        /// <summary>
        /// Send picked positions in queue.
        /// </summary>
        /// <param name="scVision"></param>
        /// <param name="simulationTime"></param>
        /// <param name="picTime"></param>
        private static void SendPositions(SmartComponent scVision, double simulationTime, double picTime)
        {
            // Send positions of items dequeued.
            Queue itemQueue = (Queue)scVision.StateCache[PMVision.ItemQueue];
            // Exit if queue is empty.
            if (itemQueue.Count == 0)
            {
                // An empty queue leaves PictureTakenTime set, so each step keeps checking until
                // something is queued.
                return;
            }
            // Retrieve item array and send it.
            SmartComponent[] items = itemQueue.Dequeue() as SmartComponent[];
            // Move on to the time of the next queued picture, if any.
            Queue pendingTimes = (Queue)scVision.StateCache["PendingPictureTimes"];
            scVision.StateCache["PictureTakenTime"] = pendingTimes.Count > 0 ? (double)pendingTimes.Dequeue() : -1.0;
            // An empty capture is dequeued and skipped; the following entry waits for its own
            // time.
            if (items == null || items.Length == 0)
            {
                return;
            }
            // Send out scene with active items.
            ComponentHelper.SendScene(scVision, items);
        }
        #endregion
    }
}
