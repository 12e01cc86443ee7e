/*
 * Job component that exposes its project path, user name and password properties, finds its item
 * generators, and reports itself running only while Enabled is true. Toggling Enabled while the
 * simulation is initialized or running calls StartJob or StopJob. In any other simulation state
 * the change is only stored.
 */
using System.Linq;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling
{
  public class PMJob : SmartComponentCodeBehind
  {
    #region Constants ///////////////////////////////////////////////////////

    #region JobProperties ------------------------------------------------

    public static SmartComponent[] GetConfigurations(SmartComponent scJob)
    {
      // Unlike GetItemGenerators, this keeps every PMItemGenerator the search returns, not only
      // the job's direct children.
      return ComponentHelper.FindSmartComponentByType(scJob, "PMItemGenerator");
    }

    public static string GetPassword(SmartComponent scProject)
    {
      return (string)scProject.Properties["Password"].Value;
    }

    public static string GetProject(SmartComponent scProject)
    {
      return (string)scProject.Properties["Project"].Value;
    }

    public static string GetUserName(SmartComponent scProject)
    {
      return (string)scProject.Properties["UserName"].Value;
    }

    public static void SetPassword(SmartComponent scProject, string password)
    {
      scProject.Properties["Password"].Value = password;
    }

    public static void SetProject(SmartComponent scProject, string projectPath)
    {
      scProject.Properties["Project"].Value = projectPath;
    }

    public static void SetUserName(SmartComponent scProject, string userName)
    {
      scProject.Properties["UserName"].Value = userName;
    }

    #endregion JobProperties ---------------------------------------------

    public const string TypeName = "PMJob";
    #endregion Constants ////////////////////////////////////////////////////

    #region SmartComponentOverrides /////////////////////////////////////////

    public override void OnPropertyValueChanged(SmartComponent scProject,
                                                DynamicProperty changedProperty,
                                                object oldValue)
    {
      // Only the Enabled property is acted on; changes to all other properties are ignored here.
      if (changedProperty.Name == "Enabled")
      {
        // The state check stops edits made in any other simulation state from starting or stopping
        // the job.
        if ((Simulator.State == SimulationState.Initialized) ||
            (Simulator.State == SimulationState.Running))
        {
          if (((bool)changedProperty.Value) == true)
            StartJob(scProject);
          else
            StopJob(scProject);
        }
      }
    }

    public override SimulationActorState QuerySimulationState(SmartComponent scProject)
    {
      // Follows Enabled, so a disabled job reports NotRunning.
      return GetEnabled(scProject) ? SimulationActorState.Running : SimulationActorState.NotRunning;
    }

    #endregion SmartComponentOverrides //////////////////////////////////////

    #region Properties //////////////////////////////////////////////////////

    internal static bool GetEnabled(SmartComponent scProject)
    {
      // Throws InvalidCastException if Enabled does not hold a bool.
      return (bool)scProject.Properties["Enabled"].Value;
    }

    internal static SmartComponent[] GetItemGenerators(SmartComponent scJob)
    {
      // Keeps only the generators whose Parent is the job itself, skipping any nested further
      // down.
      return ComponentHelper.
        FindSmartComponentByType(scJob, "PMItemGenerator").
          Where(c=>c.Parent==scJob).ToArray();
    }

    #endregion Properties ///////////////////////////////////////////////////

    #region PrivateMethods //////////////////////////////////////////////////

    private static void StartJob(SmartComponent scProject)
    {
    }

    private static void StopJob(SmartComponent scProject)
    {
    }

    #endregion PrivateMethods ///////////////////////////////////////////////

  }
}
