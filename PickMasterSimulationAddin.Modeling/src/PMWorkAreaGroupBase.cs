/*
 * Shared base for work area groups, giving static read access to the group's CalibrationLocation
 * and CalibrationOrientation properties, each stored as a Vector3.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
    public abstract class PMWorkAreaGroupBase : SmartComponentCodeBehind
	{
        public static Vector3 GetCalibrationLocation(SmartComponent scWorkAreaGroup)
        {
            return (Vector3)scWorkAreaGroup.Properties["CalibrationLocation"].Value;
        }

        public static Vector3 GetCalibrationOrientation(SmartComponent scWorkAreaGroup)
        {
            return (Vector3)scWorkAreaGroup.Properties["CalibrationOrientation"].Value;
        }
	}
}
