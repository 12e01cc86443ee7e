using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class PositionFlowViewModelIx : PositionFlowViewModel
    {
        /// <summary>
        /// Ix position flow; the policy starts as a new distribution's default and the distributor context menu is off.
        /// </summary>
        public PositionFlowViewModelIx(LgJobPosFlowIx lgJobPosFlow)
        {
            FlowName = lgJobPosFlow.Name;
            Id = lgJobPosFlow.ID;
            Policy = LoadBalancePolicy.RunningAndPausedWa;
            DistrContextMenu = false;
        }
    }
}
