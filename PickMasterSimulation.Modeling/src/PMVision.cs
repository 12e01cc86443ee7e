/*
 * Simulates a vision camera as a position source. A rising TrigVisionIn signal records a capture:
 * its time goes into the PictureTimes queue, the items returned by
 * ComponentHelper.RegisterVisionItems go into ItemQueue as an array, and the spotlight turns
 * green. On each simulation step the oldest queued capture is sent through SendPositions once
 * PositionDelay has elapsed since PictureTakenTime, which tracks the oldest unsent capture.
 * Separate timers return the spotlight to white and the plane sensor to its original color more
 * than 100 time units after their triggers, and a PosGenIn pulse drives the sensor color.
 * OnSimulationStart must fill the cache before any signal or step is handled.
 */
using System;
using System.Threading.Tasks;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Collections;
using System.Collections.Generic;
using PickMasterPP.Common;
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Math;
using System.Drawing;

namespace PickMasterSimulation.Modeling
{
    public class PMVision : PMPositionSourceBase
    {
         public const string TypeName = "PMVision";

        public const string TrigVision = "TrigVisionIn";

        public override void OnSimulationStart(
                                SmartComponent scVision)
        {
            base.OnSimulationStart(scVision);

            // The three timers use -1.0 for "not running", so the step checks test for a value
            // of zero or more.
            scVision.StateCache.Add(
                    "PictureTakenTime",
                    -1.0);
            scVision.StateCache.Add(
                    "SpotLightTime",
                    -1.0);
            scVision.StateCache.Add(
                    "SensorTime",
                    -1.0);
            scVision.StateCache.Add(
                    "PictureTimes",
                    new Queue());
            // OriginalColor is cached only when a plane sensor is set, and the restores below check
            // that it was cached.
            if (scVision.Properties["PlaneSensor"].Value != null)
            {
                scVision.StateCache.Add(
                    "OriginalColor",
                    (scVision.Properties["PlaneSensor"].Value as SmartComponent).Color);
            };
        }
        public override void OnSimulationStop(
                                    SmartComponent scVision)
        {
            base.OnSimulationStop(scVision);
            if (scVision.Properties["SpotLight"].Value != null)
            {
                ((Light)scVision.Properties["SpotLight"].Value).Color = Color.White;
            }
            if (scVision.Properties["PlaneSensor"].Value != null &&
                scVision.StateCache.ContainsKey("OriginalColor"))
            {
                (scVision.Properties["PlaneSensor"].Value as SmartComponent).Color = (Color)scVision.StateCache["OriginalColor"];
            };
        }
        /// <summary>
        /// Declared async void, so the caller gets no task to wait on, and the send may finish
        /// after this step has returned.
        /// </summary>
        public override async void OnSimulationStep(
                                        SmartComponent scVision,
                                        double simulationTime,
                                        double previousTime)
        {
            double spotLightTime =
                        (double)scVision.StateCache["SpotLightTime"];
            // Spotlight timer: once more than 100 time units have passed since the last capture,
            // the light goes back to white and the timer returns to -1.0. Without a spotlight the
            // timer stays set.
            if (spotLightTime >= 0)
            {
                if (100 < simulationTime - spotLightTime &&
                    scVision.Properties["SpotLight"].Value != null)
                {
                    ((Light)scVision.Properties["SpotLight"].Value).Color = Color.White;
                    scVision.StateCache["SpotLightTime"] = -1.0;
                }
            }
            double sensorTime =
                        (double)scVision.StateCache["SensorTime"];
            // The same 100-unit rule applies to the plane sensor color, which is restored only
            // when a color was cached at start.
            if (sensorTime >= 0)
            {
                if (100 < simulationTime - sensorTime &&

                scVision.Properties["PlaneSensor"].Value != null &&
                scVision.StateCache.ContainsKey("OriginalColor"))
                {
                    (scVision.Properties["PlaneSensor"].Value as SmartComponent).Color = (Color)scVision.StateCache["OriginalColor"];
                    scVision.StateCache["SensorTime"] = -1.0;
                }
            }

            double picTime =
                        (double)scVision.StateCache["PictureTakenTime"];
            if (picTime < 0)     // Picture no ready yet, pass this round.
            {
                return;
            }
            double posDelay = GetPositionDelay(scVision);
            // Example: PositionDelay 800 and captures at 1000 and 1500 give PictureTakenTime 1000.
            // The step at 1800 sends the first capture, because 800 is not greater than 800, and
            // moves PictureTakenTime to 1500, so the second capture goes out on the step at 2300.
            if (posDelay > simulationTime - picTime)  // Time to send position not pass yet.
            {
                return;
            }

            await SendPositions(scVision, simulationTime, picTime);
        }
        public override async void OnIOSignalValueChanged(
                                SmartComponent scVision,
                                IOSignal changedSignal)
        {
            base.OnIOSignalValueChanged(scVision, changedSignal);
            if ((changedSignal.Name == TrigVision) &&
                ((int)changedSignal.Value) > 0)
            {
                // An empty cache means the simulation was not started through OnSimulationStart,
                // so the trigger is dropped.
                if (scVision.StateCache.Count == 0)
                {
                    return;
                }
                double curTime = DRAVEVIO.Robotics.RobotStudio.Stations.Simulator.CurrentTime;
                // The light timer starts at this capture; the send delay runs from the oldest
                // pending capture, and this capture's time is queued behind it.
                if ((double)scVision.StateCache["PictureTakenTime"] < 0)
                {
                    scVision.StateCache["PictureTakenTime"] = curTime;
                }
                ((Queue)scVision.StateCache["PictureTimes"]).Enqueue(curTime);
                scVision.StateCache["SpotLightTime"] = curTime;

                // The capture's items are stored as an array on ItemQueue, one entry per trigger.
                // This keeps ItemQueue in step with PictureTimes, so SendPositions can dequeue
                // from both together.
                var allProducts = ComponentHelper.RegisterVisionItems(scVision);

                List<SmartComponent> productList
                                = new List<SmartComponent>(allProducts);

                ((Queue)scVision.StateCache["ItemQueue"]).
                        Enqueue(productList.ToArray());

                if (scVision.Properties["SpotLight"].Value != null)
                {
                    ((Light)scVision.Properties["SpotLight"].Value).Color = Color.Green;
                }

                // With zero delay the capture is sent at once from the signal handler instead of
                // waiting for the next step, and both time arguments are the trigger time.
                if (GetPositionDelay(scVision) == 0)
                {
                    await SendPositions(scVision, curTime, curTime);
                }
            }

            // This check is separate from the trigger branch above, and since the two signal names
            // differ, at most one branch runs for a given signal. This branch only restarts the
            // sensor timer and colors the sensor green.
            if ((changedSignal.Name == "PosGenIn") &&
                ((int)changedSignal.Value) > 0)
            {
                if (scVision.StateCache.Count == 0)
                {
                    return;
                }

                double curTime = DRAVEVIO.Robotics.RobotStudio.Stations.Simulator.CurrentTime;
                scVision.StateCache["SensorTime"] = curTime;
                if (scVision.Properties["PlaneSensor"].Value != null)
                {
                    (scVision.Properties["PlaneSensor"].Value as SmartComponent).Color = Color.Green;
                }
            }

        }
        
        /// <summary>
        /// The getters cast property values directly, so each property must hold a double (a bool
        /// for LimitVisionWidth) or the cast fails.
        /// </summary>
        public static double GetPositionDelay(SmartComponent scVision)
        {
            return (double)scVision.Properties["PositionDelay"].Value;
        }
        public static double GetWindowEnd(SmartComponent scVision)
        {
            return (double)scVision.Properties["Exit"].Value;
        }
        public static double GetWindowStart(SmartComponent scVision)
        {
            return (double)scVision.Properties["Entry"].Value;
        }
        public static double GetWindowLeft(SmartComponent scVision)
        {
            return (double)scVision.Properties["Left"].Value;
        }
        public static double GetWindowRight(SmartComponent scVision)
        {
            return (double)scVision.Properties["Right"].Value;
        }
        public static bool LimitVisionWidth(SmartComponent scVision)
        {
            return (bool)scVision.Properties["LimitVisionWidth"].Value;
        }

        /// <summary>
        /// The setters write the same PositionDelay, Exit, Entry, Left and Right properties that
        /// the getters read.
        /// </summary>
        public static void SetPositionDelay(SmartComponent scVision, 
                                                        double delayTime)
        {
            scVision.Properties["PositionDelay"].Value = delayTime;
        }
        public static void SetWindowEnd(SmartComponent scVision,
                                                        double endOffset)
        {
            scVision.Properties["Exit"].Value = endOffset;
        }
        public static void SetWindowStart(SmartComponent scVision,
                                                        double startOffset)
        {
            scVision.Properties["Entry"].Value = startOffset;
        }
        public static void SetWindowLeft(SmartComponent scVision,
                                                        double leftOffset)
        {
            scVision.Properties["Left"].Value = leftOffset;
        }
        public static void SetWindowRight(SmartComponent scVision,
                                                        double rightOffset)
        {
            scVision.Properties["Right"].Value = rightOffset;
        }
        /// <summary>
        /// Dequeues one capture and sends it; the capture time moves to the next pending capture
        /// only when the entry is an array, so a wrong entry type still drops it but leaves the
        /// timer running.
        /// </summary>
        private static async Task SendPositions(SmartComponent scVision,
                                        double simulationTime, double picTime)
        {
            Queue productQueue =
                        (Queue)scVision.StateCache["ItemQueue"];
            // An empty ItemQueue leaves both queues and PictureTakenTime untouched.
            if (productQueue.Count != 0)
            {
                Queue timeQueue = (Queue)scVision.StateCache["PictureTimes"];
                if (timeQueue.Count != 0)
                {
                    // The time is dequeued alongside the item array so the two queues stay
                    // aligned. The guard avoids the exception Queue.Dequeue throws when the queue
                    // is empty.
                    timeQueue.Dequeue();
                }
                SmartComponent[] products =
                                    productQueue.Dequeue()
                                                as SmartComponent[];
                if (products != null)
                {
                    // Peek reads the next capture's time without removing it. When no capture is
                    // left, the timer goes back to -1.0 and steps stop sending.
                    scVision.StateCache["PictureTakenTime"] =
                                timeQueue.Count != 0 ? (double)timeQueue.Peek() : -1.0;
                    await ComponentHelper.SendScene(scVision, products);
                }
            }
        }
    }
}
