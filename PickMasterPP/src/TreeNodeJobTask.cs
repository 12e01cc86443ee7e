/*
 * Node for one robot task in a job. Its label is the string form of the wrapped task rather than
 * the object's name, it cannot be renamed, and its edit menu opens the robot properties in a modal
 * dialog.
 */
using System;
using System.Windows.Forms;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    public class TreeNodeJobTask : TreeNodeBaseObject
    {
        public LgJobTask RefTask
        {
            get { return RefBaseObject as LgJobTask; }
            set { RefBaseObject = value; }
        }

        public TreeNodeJobTask(LgJobTask lgTask)
        {
            this.RefTask = lgTask;

            Init();
        }

        protected override void Init()
        {
            base.Init();

            UpdateTreeNode();

            // Renaming is disabled because the label comes from the task itself, through the
            // UpdateTreeNodeText override below.
            LabelCanBeEdited = false;
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            TreeNodeImageKey = "TN_ImageKey_Line_Task";
            UpdateTreeNodeImage();
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();
            if (!MenuCommandEnabled)
            {
                return;
            }

            AddEditMenu(Properties.Resources.Menu_Robot_Settings);
        }

        public override void UpdateTreeNodeText()
        {
            base.UpdateTreeNodeText();

            // This replaces the text set by the base call with the inner task's ToString.
            Text = RefTask.RefTask.ToString();
        }

        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
            {
                base.MenuEdit_Click(sender, e);
                // The control receives the LgJobTask, and UpdateDataToControls fills it in before
                // the dialog is shown.
                UCRobotProperties frmRobot = new UCRobotProperties(this.RefTask);

                frmRobot.UpdateDataToControls();

                using (FrmBase fbrobot = new FrmBase(frmRobot, Properties.Resources.Title_RobotSettings, true, false, true))
                {
                    fbrobot.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }
    }
}
