/*
 * Copies the name and id of a simulated product flow. With a null argument both stay null, so an
 * absent flow still yields an object.
 */
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class SimProductFlowViewModel
    {


        public SimProductFlowViewModel(SimProductFlow simProductFlow)
        {
            if (simProductFlow != null)
            {
                this.Name = simProductFlow.Name;
                this.Id = simProductFlow.ID;
            }
        }

        
        public string Name
        {
            get;
            set;
        }
        
        public string Id
        {
            get;
            set;
        }
        
    }
}
