/*
 * Abstract base for work area group components that only adds typed access to their calibration
 * location and orientation properties; it overrides no simulation callbacks.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling
{
  public abstract class PMWorkAreaGroupBase : SmartComponentCodeBehind
  {
    #region Constants ///////////////////////////////////////////////////////

    #region WorkAreaGroupProperties --------------------------------------

    public static Vector3 GetCalibrationLocation(SmartComponent scWorkAreaGroup)
    {
      // Both getters cast to Vector3 and throw InvalidCastException if the property holds another
      // type.
      return (Vector3)scWorkAreaGroup.Properties["CalibrationLocation"].Value;
    }

    public static Vector3 GetCalibrationOrientation(SmartComponent scWorkAreaGroup)
    {
      return (Vector3)scWorkAreaGroup.Properties["CalibrationOrientation"].Value;
    }

    #endregion WorkAreaGroupProperties -----------------------------------
   #endregion Constants ////////////////////////////////////////////////////
  }
}
