/*
 * Removes items from a conveyor and counts the removals: when the Execute signal takes a positive
 * value, OnIOSignalValueChanged passes the component and its parent, cast to SmartComponent, to
 * ComponentHelper.DeleteConveyorItems and then adds one to the Count property. Count is set back
 * to zero at every simulation start.
 */
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulation.Modeling
{
    public class PMExitHandler : SmartComponentCodeBehind
    {
        public const string TypeName = "PMExitHandler";
        public const string Execute = "Execute";

        public override void OnIOSignalValueChanged(SmartComponent scExitHandler, IOSignal changedSignal)
        {
            // A change back to zero, or a change of any other signal, does nothing.
            if (changedSignal.Name == Execute && (int)changedSignal.Value > 0)
            {
                ComponentHelper.DeleteConveyorItems(scExitHandler, (SmartComponent)scExitHandler.Parent);
                scExitHandler.Properties["Count"].Value = (int)scExitHandler.Properties["Count"].Value + 1;
            }
        }

        public override void OnSimulationStart(SmartComponent scExitHandler)
        {
            SetCount(scExitHandler, 0);
        }

        /// <summary>
        /// Gets the number of items the exit handler has removed.
        /// </summary>
        public static int GetCount(SmartComponent scExitHandler)
        {
            return (int)scExitHandler.Properties["Count"].Value;
        }

        public static ProjectObject GetSensedObject(SmartComponent scExitHandler)
        {
            return scExitHandler.Properties["SensedObject"].Value as ProjectObject;
        }

        /// <summary>
        /// Sets the number of items the exit handler has removed.
        /// </summary>
        public static void SetCount(SmartComponent scExitHandler, int value)
        {
            scExitHandler.Properties["Count"].Value = value;
        }
    }
}
