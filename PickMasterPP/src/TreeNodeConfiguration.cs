/*
 * Root node for the virtual PickMaster configuration. It shows fixed resource text and a tooltip
 * instead of an object name, clears the station selection when it is selected, and its edit menu
 * opens the controller configuration dialog modally.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    public class TreeNodeConfiguration : TreeNodeBaseObject
    {
        public TreeNodeConfiguration()
        {
            Init();
        }

        protected override void Init()
        {
            base.Init();

            // RefBaseObject is never set on this node, so the base text update returns early and
            // the fixed text below decides the label.
            UpdateTreeNode();
        }

        public override void SetAsSelected()
        {
            base.SetAsSelected();

            // Clean up station selection
            Helper.ClearSelectionInStation();
        }

        public override void SetAsUnselected()
        {
            base.SetAsUnselected();
        }

        public override void SetAsLostFocus()
        {
            base.SetAsLostFocus();
        }

        public override void UpdateTreeNode()
        {
            base.UpdateTreeNode();

            // The key has to be set before UpdateTreeNodeImage runs, because the displayed image
            // and any error variant are derived from it.
            TreeNodeImageKey = "TN_ImageKey_Line_PickMaster";
            UpdateTreeNodeImage();

            // The text is assigned after base.UpdateTreeNode so that it always wins over anything
            // the base class set.
            Text = Properties.Resources.TreeNode_VirtualPickMaster;
            ToolTipText = Properties.Resources.TreeNode_VirtualPickMaster_Help;
        }

        public override void ShowContextMenuStrip()
        {
            base.ShowContextMenuStrip();

            if (MenuCommandEnabled)
            {
                AddEditMenu(Properties.Resources.Menu_ControllerSettings);
            }
        }

        /// <summary>
        /// Errors from opening the dialog are logged rather than thrown to the menu handler.
        /// </summary>
        public override void MenuEdit_Click(object sender, EventArgs e)
        {
            try
			{
				base.MenuEdit_Click(sender, e);
			    using (FrmPMConfiguration frmPM = new FrmPMConfiguration())
			    {
			        frmPM.ShowDialog();
			    }
			}
			catch (Exception ex)
			{
                Helper.OutputLog(ex);
            }
        }

    }
}
