/*
 * Concrete item component that adds only its type name to the grip, identity, acceptance and
 * placement handling inherited from PMItemBase.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling
{
  public class PMItem:PMItemBase
  {
    #region Constants ///////////////////////////////////////////////////////

    public const string TypeName = "PMItem";
    #endregion Constants ////////////////////////////////////////////////////
  }
}
