using System.Windows.Input;
using PickMasterPP.DataLayer;

namespace PickMasterPP.OperatorsPanel.ViewModels
{
    /// <summary>
    /// A simulated product flow of the project, as the flow schedule picks it. Nothing starts or
    /// stops a single flow, so its two commands stay unset.
    /// </summary>
    public class SimProductFlowViewModel
    {
        public SimProductFlow SimProdFlow { get; set; }
        public string Name { get { return SimProdFlow.Name; } }

        public ICommand StartFlowCmd { get; set; }
        public ICommand StopFlowCmd { get; set; }

        public SimProductFlowViewModel(SimProductFlow flow)
        {
            SimProdFlow = flow;
        }
    }
}
