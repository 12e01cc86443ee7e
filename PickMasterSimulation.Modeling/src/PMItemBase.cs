/*
 * Shared behavior for item components: typed access to their grip, identity and status properties,
 * plus a placed flag kept in the state cache. Each simulation start clears the whole cache. The
 * placed flag, and anything else a derived class caches, therefore begins every run empty, and the
 * flag is recreated as false on first access.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling
{
  public abstract class PMItemBase : SmartComponentCodeBehind
  {
    #region SmartComponentOverrides /////////////////////////////////////////

    public override void OnSimulationStart(SmartComponent scItemBase)
    {
      ResetStateCache(scItemBase);
    }

    /// <summary>
    /// Items report Running regardless of their property values.
    /// </summary>
    public override SimulationActorState QuerySimulationState(SmartComponent scItemBase)
    {
      return SimulationActorState.Running;
    }

    #endregion SmartComponentOverrides //////////////////////////////////////

    #region Properties //////////////////////////////////////////////////////

    public static Vector3 GetGripLocation(SmartComponent scItemBase)
    {
      // The getters' casts assume the properties hold Vector3, string and bool values; any other
      // type throws InvalidCastException.
      return (Vector3)scItemBase.Properties["GripLocation"].Value;
    }

    public static Vector3 GetGripOrientation(SmartComponent scItemBase)
    {
      return (Vector3)scItemBase.Properties["GripOrientation"].Value;
    }

    public static string GetId(SmartComponent scItemBase)
    {
      return (string)scItemBase.Properties["Id"].Value;
    }

    public static bool Detect(SmartComponent scItemBase)
    {
      return (bool)scItemBase.Properties["Detect"].Value;
    }

    public static bool Assembled(SmartComponent scItemBase)
    {
      return (bool)scItemBase.Properties["Assembled"].Value;
    }

    public static bool IgnoreOrientation(SmartComponent scItemBase)
    {
      return (bool)scItemBase.Properties["IgnoreOrientation"].Value;
    }

    public static bool Accepted(SmartComponent scItemBase)
    {
      return (bool)scItemBase.Properties["Accepted"].Value;
    }

    public static void SetAccepted(SmartComponent scItemBase, bool accepted)
    {
      scItemBase.Properties["Accepted"].Value = accepted;
    }

    public static void SetGripLocation(SmartComponent scItemBase, Vector3 location)
    {
      scItemBase.Properties["GripLocation"].Value = location;
    }

    public static void SetGripOrientation(SmartComponent scItemBase, Vector3 orientation)
    {
      scItemBase.Properties["GripOrientation"].Value = orientation;
    }

    public static void SetId(SmartComponent scItemBase, string id)
    {
      scItemBase.Properties["Id"].Value = id;
    }

    public static bool IsPlaced(SmartComponent scItemBase)
    {
      // Seeding the entry on first access means an item that was never marked reads as not placed.
      if (!scItemBase.StateCache.ContainsKey("IsPlaced"))
      {
        scItemBase.StateCache.Add("IsPlaced", false);
      }

      return (bool)scItemBase.StateCache["IsPlaced"];
    }

    public static void SetPlaced(SmartComponent scItemBase,bool isPlaced)
    {
      // Seeds the entry the same way before overwriting it, so IsPlaced and SetPlaced work in
      // either call order.
      if (!scItemBase.StateCache.ContainsKey("IsPlaced"))
      {
        scItemBase.StateCache.Add("IsPlaced", false);
      }

      scItemBase.StateCache["IsPlaced"] = isPlaced;
    }

    #endregion Properties ///////////////////////////////////////////////////

    #region PrivateMethods //////////////////////////////////////////////////

    private static void ResetStateCache(SmartComponent scItemBase)
    {
      // Clears every cached entry, not just IsPlaced, which includes PMContainer's placed
      // positions.
      scItemBase.StateCache.Clear();
    }

    #endregion PrivateMethods ///////////////////////////////////////////////
  }
}
