using System.Linq;
using PickMasterPP.DataLayer;
using PickMasterPP.OperatorsPanel.ViewModels;

namespace PickMasterPP.OperatorsPanel
{
  public partial class OperatorsPanelViewModel
  {
    /// <summary>
    /// Fills the conveyor and indexed work area lists from the current job and the flow list from
    /// the project, and selects the first conveyor and flow.
    /// </summary>
    private void Refresh()
    {
      Conveys.Clear();
      IxWAs.Clear();
      SimProductFlows.Clear();

      if (CurrentJob != null)
      {
        foreach (LgJobPosFlowBase flow in CurrentJob.Job.JobFlows)
        {
          if (flow is LgJobPosFlowConv)
          {
            LgJobConveyor conveyor = (flow as LgJobPosFlowConv).Conveyor;
            if (!Conveys.Any(c => c.Conveyor == conveyor))
            {
              Conveys.Add(new ConveyorViewModel(conveyor));
            }
          }
          else if (flow is LgJobPosFlowIx)
          {
            foreach (LgJobIxWA wa in flow.GetWorkAreas().OfType<LgJobIxWA>())
            {
              IxWAs.Add(new IxWAViewModel(wa));
            }
          }
        }
      }

      foreach (SimProductFlow flow in PPProject.Project.SimProductFlows)
      {
        SimProductFlows.Add(new SimProductFlowViewModel(flow));
      }

      CurrentConveyor = Conveys.FirstOrDefault();
      CurrentFlow = SimProductFlows.FirstOrDefault();
    }
  }
}
