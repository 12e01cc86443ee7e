/*
 * Simulates a conveyor work area that converts between a conveyor position in meters and encoder
 * counts, and drives the matching output signals. Positions come in through ReportPosition and are
 * kept in the state cache beside a reference position, and the difference is written to
 * PositionOut. A nonzero SyncCnvIn turns the current position into a count on Cnt1FromEncOut, and
 * a nonzero Cnt1ToEncIn moves the reference. OnSimulationStart must run before the other members,
 * because it creates the ConveyorPosition, ReferencePosition and PickwareStarted cache entries
 * they read.
 */
using System;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using DRAVEVIO.Robotics.Math;


namespace PickMasterSimulation.Modeling
{
  public class PMConveyorWorkArea: PMWorkAreaBase
  {
    #region Constants ///////////////////////////////////////////////////////

    #region Signals ------------------------------------------------------
    public const string CntToEncStrobe = "CntToEncStrobeIn";
    public const string Cnt1ToEnc = "Cnt1ToEncIn";
    public const string Cnt1FromEnc = "Cnt1FromEncOut";
    public const string Connected = "ConnectedOut";
    public const string Position = "PositionOut";
    public const string WaitWobjIn = "WaitWobjIn";
    public const string DropWobjIn = "DropWobjIn";
    public const string QueueIdleIn = "QueueIdleIn";
    #endregion

    public const string TypeName = "PMConveyorWorkArea";
    #endregion Constants ////////////////////////////////////////////////////

    #region SmartComponentOverrides /////////////////////////////////////////

    /// <summary>
    /// React to one of our signals beeing changed. We check the name and
    /// then do our thing dependent on what happend. 
    /// </summary>
    /// <param name="scWorkArea">The smart component</param>
    /// <param name="changedSignal">The signal that changed</param>
    public override void OnIOSignalValueChanged(SmartComponent scWorkArea, IOSignal changedSignal)
    {
      switch (changedSignal.Name)
      {
        case SyncCnv:
          // A nonzero sync first publishes the count for the current conveyor position. The value
          // is then copied to NewObjStrobeOut for zero and nonzero alike, so the strobe follows
          // the sync signal up and down.
          if (((int)changedSignal.Value) != 0)
            CommitCount(scWorkArea);
          scWorkArea.IOSignals[NewObjStrobe].Value = changedSignal.Value;
          break;
        case Cnt1ToEnc:
          // A nonzero count becomes the new zero point. With 1000 counts per meter and a count of
          // 500, the reference becomes 0.5 m, and a conveyor position of 2.0 m is then reported as
          // 1.5 m.
          if (((int)changedSignal.Value) != 0)
          {
            UpdateReferencePosition(scWorkArea);
            CommitPosition(scWorkArea);
          }
          break;
        case WaitWobjIn:
          // WaitWobjIn sets ConnectedOut and DropWobjIn clears it; a zero value on either leaves
          // ConnectedOut unchanged.
          if (((int)changedSignal.Value) != 0)
            scWorkArea.IOSignals[Connected].Value = 1;
          break;
        case DropWobjIn:
          if (((int)changedSignal.Value) != 0)
            scWorkArea.IOSignals[Connected].Value = 0;
          break;
        case QueueIdleIn:
          // Only the value 1 latches PickwareStarted to true, and it stays true until the state
          // cache is reset.
          if (((int)changedSignal.Value) == 1)
            if (!(bool)scWorkArea.StateCache["PickwareStarted"])
              scWorkArea.StateCache["PickwareStarted"] = true;
          break;
      }
    }

    public override void OnSimulationStart(SmartComponent scWorkArea)
    {
      // The base call clears the state cache, so the entries below can be added without clashing
      // with values from a previous run.
      base.OnSimulationStart(scWorkArea);

      scWorkArea.StateCache.Add("ConveyorPosition", 0.0);
      scWorkArea.StateCache.Add("ReferencePosition", 0.0);
      scWorkArea.StateCache.Add("PickwareStarted", false);

      scWorkArea.IOSignals[Connected].Pulse();
      scWorkArea.IOSignals[Position].Value = 0.0;

      // An empty QueueIdleSignal property marks Pickware as started at once, instead of waiting
      // for QueueIdleIn to reach 1.
      if (GetQueueIdleSignal(scWorkArea) == string.Empty)
        scWorkArea.StateCache["PickwareStarted"] = true;
    }
    #endregion SmartComponentOverrides //////////////////////////////////////

    #region Properties //////////////////////////////////////////////////////

    public static string GetQueueIdleSignal(SmartComponent scWorkArea)
    {
      return (string)scWorkArea.Properties["QueueIdleSignal"].Value;
    }

    public static string GetCnvStartStopSignal(SmartComponent scWorkArea)
    {
      return (string)scWorkArea.Properties["CnvStartStopSignal"].Value;
    }

    public static uint GetCountsPerMeter(SmartComponent scWorkArea)
    {
      // The property holds an int (see SetCountsPerMeter), and converting a negative value back to
      // uint throws.
      return Convert.ToUInt32(scWorkArea.Properties["CountsPerMeter"].Value);
    }

    public static string GetMechUnit(SmartComponent scWorkArea)
    {
      return (string)scWorkArea.Properties["ControllerMechUnit"].Value;
    }

    public static void SetQueueIdleSignal(SmartComponent scWorkArea, string signalName)
    {
      scWorkArea.Properties["QueueIdleSignal"].Value = signalName;
    }

    public static void SetCnvStartStopSignal(SmartComponent scWorkArea, string signalName)
    {
      scWorkArea.Properties["CnvStartStopSignal"].Value = signalName;
    }

    public static void SetCountsPerMeter(SmartComponent scWorkArea, uint countsPerMeter)
    {
      // Stored as Int32, so a value above Int32.MaxValue makes Convert throw.
      scWorkArea.Properties["CountsPerMeter"].Value = Convert.ToInt32(countsPerMeter);
    }

    public static void SetMechUnit(SmartComponent scWorkArea, string controllerMechUnit)
    {
      scWorkArea.Properties["ControllerMechUnit"].Value = controllerMechUnit;
    }

    internal static bool PickwareStarted(SmartComponent scWorkArea)
    {
      return (bool)scWorkArea.StateCache["PickwareStarted"];
    }




    #endregion Properties ///////////////////////////////////////////////////

    #region ProjectProperties ///////////////////////////////////////////////

    internal static void ReportPosition(SmartComponent scWorkArea, double conveyorPosition)
    {
      // Storing the position and committing it in one step keeps PositionOut equal to the conveyor
      // position minus the reference.
      scWorkArea.StateCache["ConveyorPosition"] = conveyorPosition;
      CommitPosition(scWorkArea);
    }

    internal static void ResetReferencePosition(SmartComponent scWorkArea, double newPosition)
    {
      scWorkArea.StateCache["ReferencePosition"] = newPosition;
    }

    #endregion ProjectProperties ////////////////////////////////////////////

    #region Private /////////////////////////////////////////////////////////

    private static void CalculateCount(SmartComponent scWorkArea, double position,out uint count)
    {
      // Counts are position times CountsPerMeter, rounded by Convert.ToUInt32 to the nearest whole
      // count with ties going to even. For example, 1.2345 m at 1000 counts per meter gives 1234.5
      // and then 1234, and a negative product below -0.5 throws.
      double cnt = position * GetCountsPerMeter(scWorkArea);
      count = Convert.ToUInt32(cnt);
    }

    private static double CalculatePosition(SmartComponent scWorkArea)
    {
      uint cnt = Convert.ToUInt32(scWorkArea.IOSignals[Cnt1ToEnc].Value);
      // Reverses CalculateCount using the count on Cnt1ToEncIn: 500 counts at 1000 counts per
      // meter is 0.5 m. A CountsPerMeter of zero gives an infinite or NaN position, because the
      // division is done in double.
      double position = ((double)cnt) / GetCountsPerMeter(scWorkArea);
      return position;
    }

    private static void CommitPosition(SmartComponent scWorkArea)
    {
      double position = (double)scWorkArea.StateCache["ConveyorPosition"] -
                        (double)scWorkArea.StateCache["ReferencePosition"];
      scWorkArea.IOSignals[Position].Value = (double)position;
    }

    private static void CommitCount(SmartComponent scWorkArea)
    {
      CalculateCount(scWorkArea, (double)scWorkArea.StateCache["ConveyorPosition"], out uint cnt);
      scWorkArea.IOSignals[Cnt1FromEnc].Value = Convert.ToInt32(cnt);
    }

    private static void UpdateReferencePosition(SmartComponent scWorkArea)
    {
      double newPosition = CalculatePosition(scWorkArea);
      ResetReferencePosition(scWorkArea, newPosition);
    }

    #endregion Private //////////////////////////////////////////////////////
  }
}
