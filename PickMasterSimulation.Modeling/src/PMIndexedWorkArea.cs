/*
 * Paces item generation for an indexed work area with a small timer kept in the state cache. The
 * first QueueIdleIn value of 1 arms generation at once. Each time PosAvailIn drops to 0, the
 * indexed items are removed and generation is re-armed FlowDelay seconds later. OnSimulationStep
 * pulses GenerateItemsOut once when the due time is reached, then disarms itself until the next
 * arming.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

namespace PickMasterSimulation.Modeling
{
  public class PMIndexedWorkArea: PMWorkAreaBase
  {

    #region Constants ///////////////////////////////////////////////////////

    #region Signals ------------------------------------------------------

    public const string QueueIdleIn = "QueueIdleIn";
    public const string PosAvailIn = "PosAvailIn";
    public const string GenerateItemsIn = "GenerateItemsIn";
    public const string GenerateItemsOut = "GenerateItemsOut";

    #endregion

    #region DynamicProperties --------------------------------------------

    public const string FlowDelayProperty = "FlowDelay";

    #endregion

    public const string TypeName = "PMIndexedWorkArea";
    #endregion Constants ////////////////////////////////////////////////////

    #region SmartComponentOverrides /////////////////////////////////////////

    public override void OnSimulationStart(SmartComponent scWorkAreaBase)
    {
      base.OnSimulationStart(scWorkAreaBase);

      // Existing graphic components are removed. The timer starts disarmed with NextItemTime at
      // -1, so nothing is generated until QueueIdleIn arms it.
      scWorkAreaBase.GraphicComponents.Clear();

      scWorkAreaBase.StateCache.Add("NextItemTime", -1.0);
      scWorkAreaBase.StateCache.Add("GenerateActivated", false);
      scWorkAreaBase.StateCache.Add("FirstGenerated", false);
    }
    public override void OnIOSignalValueChanged(SmartComponent scWorkArea, IOSignal changedSignal)
    {
      switch (changedSignal.Name)
      {
        case QueueIdleIn:
          if (((int)changedSignal.Value) == 1)
          {
            // FirstGenerated limits this path to the first idle report of a run, so later
            // QueueIdleIn pulses do not re-arm generation.
            if ((bool)scWorkArea.StateCache["FirstGenerated"] == false)
            {
              scWorkArea.StateCache["FirstGenerated"] = true;
              scWorkArea.StateCache["GenerateActivated"] = true;
              scWorkArea.StateCache["NextItemTime"] = Simulator.CurrentTime;
            }
          }
          break;

        case PosAvailIn:
          if (((int)changedSignal.Value) == 0)
          {
            ComponentHelper.DeleteIndexedItems(scWorkArea);
            scWorkArea.StateCache["GenerateActivated"] = true;
            // FlowDelay is read as text and parsed with double.Parse, which throws on non-numeric
            // text. At time 10.0 with FlowDelay 2.5, the next pulse is due at 12.5.
            scWorkArea.StateCache["NextItemTime"] = Simulator.CurrentTime + double.Parse(scWorkArea.Properties[FlowDelayProperty].Value.ToString());
          }
          break;
      }
    }

    public override void OnSimulationStep(SmartComponent scWorkArea, double simulationTime, double previousTime)
    {
      bool generateActivated = (bool)scWorkArea.StateCache["GenerateActivated"];
      double nextItemTime = (double)scWorkArea.StateCache["NextItemTime"];

      // Compares against Simulator.CurrentTime rather than the simulationTime argument. The flag
      // is cleared before the pulse, so each arming gives exactly one pulse even when later steps
      // are still past the due time.
      if (generateActivated && (nextItemTime <= Simulator.CurrentTime))
      {
        scWorkArea.StateCache["GenerateActivated"] = false;
        scWorkArea.IOSignals[GenerateItemsOut].Pulse();
      }
    }
    #endregion SmartComponentOverrides //////////////////////////////////////

    #region Properties //////////////////////////////////////////////////////

    /// <summary>
    /// The accessors below read and write string properties by name; a value of another type makes
    /// the getter's cast throw.
    /// </summary>
    public static string GetQueueIdleSignal(SmartComponent scWorkArea)
    {
      return (string)scWorkArea.Properties["QueueIdleSignal"].Value;
    }

    public static string GetPosAvailSignal(SmartComponent scWorkArea)
    {
      return (string)scWorkArea.Properties["PosAvailSignal"].Value;
    }

    public static string GetStrobeSignal(SmartComponent scWorkArea)
    {
      return (string)scWorkArea.Properties["StrobeSignal"].Value;
    }

    public static string GetWorkObject(SmartComponent scWorkArea)
    {
      return (string)scWorkArea.Properties["WorkObject"].Value;
    }

    public static void SetQueueIdleSignal(SmartComponent scWorkArea, string signalName)
    {
      scWorkArea.Properties["QueueIdleSignal"].Value = signalName;
    }

    public static void SetPosAvailSignal(SmartComponent scWorkArea, string signalName)
    {
      scWorkArea.Properties["PosAvailSignal"].Value = signalName;
    }

    public static void SetStrobeSignal(SmartComponent scWorkArea, string signalName)
    {
      scWorkArea.Properties["StrobeSignal"].Value = signalName;
    }

    public static void SetWorkObject(SmartComponent scWorkArea, string workObject)
    {
      scWorkArea.Properties["WorkObject"].Value = workObject;
    }

    #endregion Properties ///////////////////////////////////////////////////

  }
}
