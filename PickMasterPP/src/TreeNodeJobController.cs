/*
 * Node for a controller that lists one task node for each LgJobTask it is given at construction.
 * Children are created only during Init, and UpdateTasksNode appends nodes without clearing the
 * existing ones.
 */
using PickMasterPP.DataLayer;

namespace PickMasterPP.UI
{
    public class TreeNodeJobController : TreeNodeBaseObject
    {
        public  LgController RefLgCtrl
        {
            get { return RefBaseObject as LgController; }
            set
            {
                RefBaseObject = value;
            }
        }

        /// <summary>
        /// Tasks which are in current PM controller
        /// </summary>
        public  LgJobTaskCollection JobTasks
        {
            get { return m_jobTasks; }
            set { m_jobTasks = value; }
        }
        /// <summary>
        /// The default is an empty collection, but the constructor replaces it. A null jobTasks
        /// would make the foreach in UpdateTasksNode throw.
        /// </summary>
        private LgJobTaskCollection m_jobTasks = new LgJobTaskCollection();

        public TreeNodeJobController(LgController lgCon, LgJobTaskCollection jobTasks)
        {
            this.RefLgCtrl = lgCon;
            // JobTasks has to be set before Init, because Init builds the child nodes from it.
            this.JobTasks = jobTasks;

            Init();
        }

        protected override void Init()
        {
            base.Init();

            UpdateTreeNode();

            UpdateTasksNode();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Line_Controller";
            UpdateTreeNodeImage();
        }

        public void UpdateTasksNode()
        {
            TreeNodeJobTask treeNodeTask;
            foreach (LgJobTask jobTask in this.m_jobTasks)
            {
                // Create point holder
                treeNodeTask = new TreeNodeJobTask(jobTask);
                Nodes.Add(treeNodeTask);
            }
        }
    }
}
