/*
 * Builds the Jobs group node with one job child node per project job, created once in Init, and a
 * non-editable label from resources. Its only menu command opens the job manager in a modal dialog
 * to add a new job.
 */
using System;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Controllers;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeJobs : TreeNodeBase
    {
        public TreeNodeJobs()
        {
            this.Init();
        }

        protected override void Init()
        {
            base.Init();
            this.UpdateTreeNode();

            this.UpdateJobNode();

            this.LabelCanBeEdited = false;
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            // The add entry appears only when menu commands are enabled.
            if (this.MenuCommandEnabled)
            {
                this.AddMenu("Add job...", new EventHandler(this.AddJob_Click));
            }
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            this.TreeNodeImageKey = @"TN_ImageKey_Jobs";
            this.UpdateTreeNodeImage();
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();
            this.Text = Resources.TreeNode_Jobs;
        }

        public void UpdateJobNode()
        {
            // Appends one child per job in project order; existing children are kept.
            foreach (LgJob lgJob in PPProject.Project.Jobs)
            {
                TreeNodeJob tnJob = new TreeNodeJob(lgJob);
                this.Nodes.Add(tnJob);
            }
        }

        private void AddJob_Click(object sender, EventArgs e)
        {
            UCJobManager uc = new UCJobManager();
            // The manager starts with no job, so its controls are filled for a new one before the
            // modal dialog opens.
            uc.Job = null;
            uc.UpdateDataToControls();
            using (FrmBase frm = new FrmBase(uc, Resources.Ribbon_Programming_AddJob, true, true, true))
            {
                frm.ShowDialog();
            }
        }

    }
}
