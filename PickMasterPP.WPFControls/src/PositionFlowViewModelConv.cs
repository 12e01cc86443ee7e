using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    /// <summary>
    /// Conveyor position flow; the policy starts as a new distribution's default and the distributor context menu is off.
    /// </summary>
    public class PositionFlowViewModelConv : PositionFlowViewModel
    {

        public PositionFlowViewModelConv(LgJobPosFlowConv lgJobPosFlow)
        {
            FlowName = lgJobPosFlow.Name;
            Id = lgJobPosFlow.ID;
            Policy = LoadBalancePolicy.RunningAndPausedWa;
            TrigDistance = lgJobPosFlow.TrigDistance;
            PosFilterDistance = lgJobPosFlow.PosFilterDistance;
            DistrContextMenu = false;
        }

        public int TrigDistance{
            get;
            set;
        }
        public int PosFilterDistance{
            get;
            set;
        }
    }
}
