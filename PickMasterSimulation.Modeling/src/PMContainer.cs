/*
 * Tracks a container component's layer children and the pattern positions already placed in it.
 * Placed positions live in the component's state cache under "PlacedPositions", and either
 * accessor creates that list on first use. Because the class derives from PMItemBase, the cache is
 * cleared at each simulation start, so every run begins with no placed positions.
 */
using System.Collections.Generic;
using System.Linq;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling
{
  public class PMContainer : PMItemBase
  {
    #region Constants ///////////////////////////////////////////////////////

    #region ContainerProperties ------------------------------------------

    public static SmartComponent[] GetLayers(SmartComponent scContainer)
    {
      // Keeps only the PMLayer components whose Parent is the container itself, so layers nested
      // deeper are excluded.
      return ComponentHelper.
        FindSmartComponentByType(scContainer, "PMLayer").
        Where(c=>c.Parent==scContainer).ToArray();
    }

    #endregion ContainerProperties ---------------------------------------

    public const string TypeName = "PMContainer";
    #endregion Constants ////////////////////////////////////////////////////

    public static List<PatternPosition> GetPlacedPositions(SmartComponent scContainer)
    {
      if (!scContainer.StateCache.ContainsKey("PlacedPositions"))
        scContainer.StateCache.Add("PlacedPositions", new List<PatternPosition>());

      // Returns the cached list itself, so a caller that adds to it changes the container's stored
      // positions.
      return (List<PatternPosition>)scContainer.StateCache["PlacedPositions"];
    }

    public static void SetPlacedPosition(SmartComponent scContainer, PatternPosition position)
    {
      if (!scContainer.StateCache.ContainsKey("PlacedPositions"))
        scContainer.StateCache.Add("PlacedPositions", new List<PatternPosition>());

      List<PatternPosition> plist = (List<PatternPosition>)scContainer.StateCache["PlacedPositions"];
      plist.Add(position);
    }
  }
}
