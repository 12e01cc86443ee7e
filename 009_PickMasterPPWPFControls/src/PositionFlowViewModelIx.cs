using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class PositionFlowViewModelIx : PositionFlowViewModel
    {
        /// <summary>
        /// Ix position flow; the policy starts as FIFO and the distributor context menu is off.
        /// </summary>
        public PositionFlowViewModelIx(LgJobPosFlowIx lgJobPosFlow)
        {
            FlowName = lgJobPosFlow.Name;
            Id = lgJobPosFlow.ID;
            Policy = LoadBalancePolicy.FIFO;
            DistrContextMenu = false;
        }
    }
}
