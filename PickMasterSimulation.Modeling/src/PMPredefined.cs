/*
 * Drives a sensor light for a predefined position source: a rising PosGenIn signal turns the
 * linked plane sensor component green, and the sensor returns to its cached color once more than
 * 100 simulation time units have passed. OnSimulationStart must run first, since it sets the
 * SensorTime timer to -1.0, meaning idle, and caches OriginalColor only when a plane sensor is
 * set. The step and stop handlers both restore that color when it was cached, and the step also
 * sets the timer back to idle.
 */
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Math;
using System.Drawing;

namespace PickMasterSimulation.Modeling
{
    public class PMPredefined : PMPositionSourceBase
    {
         public const string TypeName = "PMPredefined";

        public const string PosGenIn = "PosGenIn";

        public override void OnSimulationStart(
                                SmartComponent scPredefined)
        {
            base.OnSimulationStart(scPredefined);
            scPredefined.StateCache.Add(
                    "SensorTime",
                    -1.0);
            if (scPredefined.Properties["PlaneSensor"].Value != null)
            {
                scPredefined.StateCache.Add(
                    "OriginalColor",
                    (scPredefined.Properties["PlaneSensor"].Value as SmartComponent).Color);
            };
        }
        public override void OnSimulationStop(SmartComponent scPredefined)
        {
            base.OnSimulationStop(scPredefined);
            if (scPredefined.Properties["PlaneSensor"].Value != null &&
                scPredefined.StateCache.ContainsKey("OriginalColor"))
            {
                (scPredefined.Properties["PlaneSensor"].Value as SmartComponent).Color = (Color)scPredefined.StateCache["OriginalColor"];
            };
        }
        public override void OnSimulationStep(SmartComponent scPredefined,
                                                    double simulationTime,
                                                    double previousTime)
        {
           double sensorTime = (double)scPredefined.StateCache["SensorTime"];
            if (sensorTime >= 0)
            {
                // Example: a trigger at time 500 leaves the sensor green through 600 and restores
                // it on the first step after 600. With no cached color the timer is never reset
                // and stays set.
                if (100 < simulationTime - sensorTime &&
                    scPredefined.Properties["PlaneSensor"].Value != null &&
                    scPredefined.StateCache.ContainsKey("OriginalColor"))
                {
                    (scPredefined.Properties["PlaneSensor"].Value as SmartComponent).Color = (Color)scPredefined.StateCache["OriginalColor"];
                    scPredefined.StateCache["SensorTime"] = -1.0;
                }
            }
        }
        public override void OnIOSignalValueChanged(
                                        SmartComponent scPredefined,
                                        IOSignal changedSignal)
        {
            base.OnIOSignalValueChanged(scPredefined,changedSignal);
            if ((changedSignal.Name == PosGenIn) &&
                ((int)changedSignal.Value) > 0)
            {
                // An empty state cache means OnSimulationStart has not set up the timer, so the
                // trigger is ignored.
                if (scPredefined.StateCache.Count == 0)
                {
                    return;
                }
                double curTime = DRAVEVIO.Robotics.RobotStudio.Stations.Simulator.CurrentTime;
                scPredefined.StateCache["SensorTime"] = curTime;
                if (scPredefined.Properties["PlaneSensor"].Value != null)
                {
                    (scPredefined.Properties["PlaneSensor"].Value as SmartComponent).Color = Color.Green;
                }
            }

        }
    }
}
