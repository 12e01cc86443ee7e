/*
 * Builds the top node for the PickMaster models, whose only menu command imports a library model.
 * When the node is built it checks for an active project, and without one it removes itself from
 * the tree before its image is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Controllers;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeOnline : TreeNodeBase
    {
        public TreeNodeOnline()
        {
            // The project check runs before Init, so a node with no active project is removed
            // first.
            this.UpdateTreeNode();
            this.Init();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            if (Project.ActiveProject == null)
            {
                this.Remove();
                return;
            }

            this.TreeNodeImageKey = @"TN_ImageKey_Jobs";
            this.UpdateTreeNodeImage();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (!this.MenuCommandEnabled)
            {
                return;
            }

            // The import entry is added only when menu commands are enabled.
            this.AddIntoContextMenu(new ToolStripMenuItem(Resources.Menu_ImportModel, null, new EventHandler(this.MenuImport_Click)));
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();
            this.Text = Resources.TreeNode_PickMasters;
        }

        private void MenuImport_Click(object sender, EventArgs e)
        {
            FileOperation.ImportLibraryModel();
        }

    }
}
