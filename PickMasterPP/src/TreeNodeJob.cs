/*
 * Node for one LgJob in the jobs tree. Its menu offers start simulation, rename, copy, delete and
 * edit. Copy and delete change PPProject.Project.Jobs and then ask the browser to rebuild all job
 * nodes, so this node itself is not updated in place. Renames are checked against the project's
 * job names before they are written to the job.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DRAVEVIO.Robotics.RobotStudio;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;
using PickMasterPP.WPFControls;

namespace PickMasterPP.UI
{
    class TreeNodeJob : TreeNodeBaseObject
    {
        public LgJob RefLgJob
        {
            get { return RefBaseObject as LgJob; }
            set 
            { 
                RefBaseObject = value; 
            }
        }

        public TreeNodeJob(LgJob lgJob)
        {
            // The setter already refreshes the node and subscribes to the job's events, so
            // RefLgJob must be assigned before Init runs UpdateTreeNode again.
            this.RefLgJob = lgJob;

            Init();
        }

        protected override void Init()
        {
            base.Init();

            UpdateTreeNode();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Job";
            UpdateTreeNodeImage();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();
            if (!MenuCommandEnabled)
            {
                return;
            }

            // The menu items appear in this order: start simulation, rename, copy, delete, edit.
            AddMenu(Resources.Rbn_Simulate_Start_32
                    , Resources.Ribbon_Simulation_Start
                    , RunJob_Click);
            AddRenameMenu(null);
            AddMenu(Resources.TN_Job_Copy, Properties.Resources.Job_ContextMenu_Copy, CopyJob_Click);
            AddDeleteMenu(null);
            AddEditMenu(Resources.Menu_ControllerSettings);
        }

        private void CopyJob_Click(object sender, EventArgs e)
        {
            // The job is looked up in the project by ID rather than taken from the node, so the
            // copy does nothing when the job is no longer in the project.
            LgJob lgJob = PPProject.Project.Jobs.GetBaseObjectByID(((LgJob)RefObject).ID) as LgJob;
            if (lgJob == null)
            {
                return;
            }

            LgJob copyLgJob = lgJob.Copy();
            // The copy only enters the tree through the rebuild that follows; nothing adds a node
            // for it directly.
            PPProject.Project.Jobs.Add(copyLgJob);

            UIManager.Browser.RefreshJobsTreeNodes();
        }

        private async void RunJob_Click(object sender, EventArgs e)
        {
            LgJob lgJob = PPProject.Project.Jobs.GetBaseObjectByID(((LgJob)RefObject).ID) as LgJob;

            if (lgJob != null)
            {
                // A job that is already running or simulating, or has stopped in error from
                // either, gets a warning instead of a second start.
                switch (lgJob.State)
                {
                    case PickMasterPP.Common.JobState.Running:
                    case PickMasterPP.Common.JobState.Error:
                        Helper.ShowPPPMessageBox(Properties.Resources.Job_ContextMenu_StartWarning);
                        break;
                    default:
                        // Any other state starts the simulation; awaiting it keeps the UI thread
                        // free while the simulation runs.
                        await lgJob.Simulate();
                        break;
                }
            }
        }

        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                UCJobManager ucJobManager = new UCJobManager();
                ucJobManager.Job = RefLgJob;
                // The job must be assigned before UpdateDataToControls so that the control loads
                // this job's values.
                ucJobManager.UpdateDataToControls();

                using (FrmBase frmBase = new FrmBase(ucJobManager, string.Format(Properties.Resources.TreeNode_JobEditJob, RefLgJob.Name), true, true, true))
                {
                    frmBase.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public override void MenuRemove_Click(object sender, EventArgs e)
        {
            // Cancelling the confirmation leaves the project and the tree untouched.
            if (!Helper.ConfirmDeletion(RefLgJob.Name))
            {
                return;
            }

            // Order: the job leaves the collection, the node is detached, FireObjectRemoved
            // notifies listeners, and finally the job nodes are rebuilt from the updated
            // collection.
            PPProject.Project.Jobs.Remove(RefLgJob);

            Remove();
            RefLgJob.FireObjectRemoved();

            UIManager.Browser.RefreshJobsTreeNodes();
        }

        public override bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            // This replaces the base check, so only the uniqueness test below applies. A null or
            // empty label is accepted without renaming anything.
            errorMsg = "";

            if (!string.IsNullOrEmpty(newLabel))
            {
                BaseObject exsitingJob;
                // The job being renamed is passed together with the new label; the clashing object
                // returned in exsitingJob is not used here.
                if (!PPProject.Project.Jobs.NameIsValid(newLabel, RefLgJob, out exsitingJob))
                {
                    errorMsg = string.Format(Properties.Resources.TreeNode_JobNameUsed, newLabel);
                    return false;
                }

                RefLgJob.Name = newLabel;
            }

            return true;
        }
    }
}
