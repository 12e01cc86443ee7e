/*
 * Node for one simulated product flow. The constructor stores the flow, which refreshes the node
 * and subscribes to its name and status events, and then runs Init.
 */
using System.Windows.Forms;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    public class TreeNodeSimProductFlow : TreeNodeBaseObject
    {
        /// <summary>
        /// PPFlow
        /// </summary>
        public SimProductFlow RefSimProductFlow
        {
			get { return RefBaseObject as SimProductFlow; }
            set
            {
                RefBaseObject = value;
            }
        }

        public TreeNodeSimProductFlow(SimProductFlow simFlow)
        {
            this.RefSimProductFlow = simFlow;

            Init();
        }
    }
}
