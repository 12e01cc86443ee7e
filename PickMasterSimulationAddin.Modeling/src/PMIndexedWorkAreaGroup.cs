/*
 * Work area group whose GetWorkAreas returns the PMIndexedWorkArea components found under the
 * group whose parent is the group itself; calibration accessors come from PMWorkAreaGroupBase.
 */
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
    public class PMIndexedWorkAreaGroup : PMWorkAreaGroupBase
	{
        public const string TypeName = "PMIndexedWorkAreaGroup";

        public static SmartComponent[] GetWorkAreas(SmartComponent scWorkAreaGroup)
        {
            return ComponentHelper.FindSmartComponentByType(scWorkAreaGroup, "PMIndexedWorkArea").Where(m => m.Parent == scWorkAreaGroup).ToArray();
        }
	}
}
