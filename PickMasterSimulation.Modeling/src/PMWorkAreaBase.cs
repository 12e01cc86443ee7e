/*
 * Common base for work area components. It resets the state cache on simulation start and stop,
 * sets NewObjStrobeOut to 0 at start, reports itself running at all times, and maps named string
 * properties to typed accessors. Both derived work areas call base.OnSimulationStart first and
 * then add their own entries to the emptied cache. The work area type is stored as text and
 * converted to and from the WorkAreaType enum.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling
{
  public abstract class PMWorkAreaBase: SmartComponentCodeBehind
  {
    #region Constants ///////////////////////////////////////////////////////

    #region Signals ------------------------------------------------------
    public const string NewObjStrobe = "NewObjStrobeOut";
    public const string SyncCnv = "SyncCnvIn";
    #endregion Signals

    #endregion Constants ////////////////////////////////////////////////////

    #region SmartComponentOverrides /////////////////////////////////////////

    /// <summary>
    /// When simulation has started clear the state cache and reset the new
    /// object strobe signal.
    /// </summary>
    /// <param name="scWorkAreaBase">The smart component</param>
    public override void OnSimulationStart(SmartComponent scWorkAreaBase)
    {
      // Clearing first means entries that derived overrides add afterwards never collide with
      // values left from a previous run; NewObjStrobeOut then starts low.
      ResetStateCache(scWorkAreaBase);
      scWorkAreaBase.IOSignals[NewObjStrobe].Value = 0;
    }

    public override void OnSimulationStop(SmartComponent scWorkAreaBase)
    {
      // Clearing on stop as well leaves no cached state behind between runs.
      ResetStateCache(scWorkAreaBase);
    }

    /// <summary>
    /// Here we have to say if this SC is running or not. If we want to run the
    /// simulation we must say so here
    /// </summary>
    /// <param name="scWorkAreaBase">The smart component</param>
    public override SimulationActorState QuerySimulationState(SmartComponent scWorkAreaBase)
    {
      return SimulationActorState.Running;
    }
    #endregion SmartComponentOverrides //////////////////////////////////////

    #region Properties //////////////////////////////////////////////////////

    public static string GetPositionGeneratorSignal(SmartComponent scWorkAreaBase)
    {
      // Each getter casts the property value to string and throws InvalidCastException if the
      // property holds another type.
      return (string)scWorkAreaBase.Properties["PositionGeneratorSignal"].Value;
    }

    public static string GetPositionSource(SmartComponent scWorkAreaBase)
    {
      return (string)scWorkAreaBase.Properties["PositionSource"].Value;
    }

    public static string GetSystemId(SmartComponent scWorkAreaBase)
    {
      return (string)scWorkAreaBase.Properties["SystemId"].Value;
    }

    public static string GetTrigVisionSignal(SmartComponent scWorkAreaBase)
    {
      return (string)scWorkAreaBase.Properties["TrigVisionSignal"].Value;
    }

    public enum WorkAreaType
    {
      /// <summary>
      /// Place takes the next value, 2.
      /// </summary>
      Invalid = 0,
      Pick = 1,
      Place
    }

    public static WorkAreaType GetWorkAreaType(SmartComponent scWorkAreaBase)
    {
      string s = (string)scWorkAreaBase.Properties["WorkAreaType"].Value;
      // Matching is exact and case-sensitive, so "pick" or "Invalid" both map to Invalid.
      switch (s)
      {
        case "Pick":
          return WorkAreaType.Pick;
        case "Place":
          return WorkAreaType.Place;
        default:
          return WorkAreaType.Invalid;
      }
    }

    public static void SetPositionGeneratorSignal(SmartComponent scWorkAreaBase, string signalName)
    {
      scWorkAreaBase.Properties["PositionGeneratorSignal"].Value = signalName;
    }

    public static void SetPositionSource(SmartComponent scWorkAreaBase, string positionSource)
    {
      scWorkAreaBase.Properties["PositionSource"].Value = positionSource;
    }

    public static void SetSystemId(SmartComponent scWorkAreaBase, string systemId)
    {
      scWorkAreaBase.Properties["SystemId"].Value = systemId;
    }

    public static void SetTrigVisionSignal(SmartComponent scWorkAreaBase, string signalName)
    {
      scWorkAreaBase.Properties["TrigVisionSignal"].Value = signalName;
    }

    public static void SetWorkAreaType(SmartComponent scWorkAreaBase, WorkAreaType waType)
    {
      // Writes the enum name, so the value round-trips through GetWorkAreaType. Writing Invalid
      // stores "Invalid", which reads back as Invalid through the default branch.
      scWorkAreaBase.Properties["WorkAreaType"].Value = waType.ToString();
    }

    #endregion Properties ///////////////////////////////////////////////////

    #region PrivateMembers //////////////////////////////////////////////////

    private void ResetStateCache(SmartComponent scWorkAreaBase)
    {
      // Clears the whole cache, including entries added by derived classes.
      scWorkAreaBase.StateCache.Clear();
    }

    #endregion PrivateMembers ///////////////////////////////////////////////
  }
}
