/*
 * Provides a project-tree node that owns a lazily created context menu and routes its standard
 * entries to RobotStudio command bar buttons. Subclasses call Init, then use the Add...Menu
 * helpers; each builds a ToolStripMenuItem and appends it through GetContextMenuStrip, taking the
 * caption and image from the command button when no name is given. On a right mouse-up,
 * ShowContextMenuStrip empties the menu before it is shown, so entries must be added in an
 * override after the base call. Remove clears the station selection and detaches the node, then by
 * default disposes it, which walks the child nodes depth first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

#region USING_ROBOTSTUDIO
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
#endregion

using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class TreeNodeBase : TreeNode, IDisposable
    {
        //子类根据需要定义菜单事件， 父类只定义最基础的事件
        public event EventHandler DeleteItemMenuClicked;//右键菜单，删除本节点对应的数据（如：Task，ICommand等）
        public event EventHandler CopyItemMenuClicked;//右键菜单，copy本节点对应的数据（如：Task，ICommand等）

        /// <summary>
        /// Read through the virtual MenuCommandEnabled. The base ShowContextMenuStrip returns early
        /// when it is false, after the items have already been cleared.
        /// </summary>
        private bool m_menuCommandEnabled = true;

        protected bool m_labelCanBeEdited = true;

        public TreeNodeBase()
        {
        }

        /// <summary>
        /// Creating the strip here makes ContextMenuStrip non-null before any menu item is added.
        /// </summary>
        protected virtual void Init()
        {
            GetContextMenuStrip();
           
        }

        /// <summary>
        /// Model object behind this node, stored as given with no type check.
        /// </summary>
        public object RefObject
        {
            get { return _refObject; }
            set 
            { 
                _refObject = value;
            }
        }

        /// <summary>
        /// The base refresh updates only the text; the icon is changed separately through
        /// UpdateTreeNodeImage.
        /// </summary>
        public virtual void UpdateTreeNode()
        {
            UpdateTreeNodeText();
        }

        public virtual void UpdateTreeNodeText()
        {

        }
        /// <summary>
        /// Both keys come from TreeNodeImageKey, so the node shows the same icon whether it is
        /// selected or not.
        /// </summary>
        public virtual void UpdateTreeNodeImage()
        {
            this.ImageKey = TreeNodeImageKey;
            SelectedImageKey = TreeNodeImageKey;
        }

        public virtual void UpdateDataToUI(bool includeChildNodes)
        {

        }

        public virtual bool MenuCommandEnabled
        {
            get
            {
                return m_menuCommandEnabled;
            }
            set
            {
                m_menuCommandEnabled = value;
            }
        }


        //此事件是ProjectTree中触发，当Station中相应的对象发生变化，导致 treeNode需要更新的时候，通知UpdateTreeNode方法
        //需要子类在Init()方法中，attach 相应的Station对象发来的事件
        private void UpdateTreeNode(object sender, ChangeDataEventArgs changedDataArgs)
        {
            // Skips the refresh for a node that is no longer in a TreeView, for example after
            // Remove.
            if (this.TreeView == null)
            {
                return;
            }
            UpdateTreeNode();
        }

        protected void SendDeleteItemEvent()
        {
            // Raised only when there is a subscriber, with the node itself as sender.
            if (DeleteItemMenuClicked != null)
            {
                DeleteItemMenuClicked(this, new EventArgs());
            }
        }

        protected void SendCopyItemEvent()
        {
            if (CopyItemMenuClicked != null)
            {
                CopyItemMenuClicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// A null or empty name falls back to the generic Edit resource. Unlike the other helpers,
        /// this one takes no image from a command button.
        /// </summary>
        protected ToolStripMenuItem AddEditMenu(string menuName)
        {
            //建议由子类来指定Edit菜单的图标，但是Cell下挂的节点(如：Task等)，除外，因为在页面的command bar上已经有这个按钮了
            
            string checkedMenuName = menuName;
            if (String.IsNullOrEmpty(checkedMenuName))
            {
                checkedMenuName = Resources.Menu_Edit;
            }
            return this.AddMenu(checkedMenuName, this.MenuEdit_Click);
        }

        public virtual void MenuEdit_Click(object sender, EventArgs e)
        {

        }

        public bool LabelCanBeEdited
        {
            get
            {
                return m_labelCanBeEdited;
            }
            set
            {
                this.m_labelCanBeEdited = value;
            }
        }
        protected ToolStripMenuItem AddRenameMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarEditRename(), menuName, this.MenuRename_Click);
        }

        /// <summary>
        /// Starts in-place label editing unless it is already in progress. BeginEdit throws when
        /// the TreeView does not allow label editing; that exception is logged instead of
        /// propagated.
        /// </summary>
        public virtual void MenuRename_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsEditing)
                {
                    this.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public virtual void BeforeLabelEdit(NodeLabelEditEventArgs e)
        {
        }

        /// <summary>
        /// Returns true for null, because the TreeView passes a null label when an edit is
        /// cancelled or unchanged. An empty string is rejected and the message is returned in
        /// errorMsg.
        /// </summary>
        public virtual bool CheckAfterLabelEdit(string newLabel, out string errorMsg)
        {
            //return true为通过
            errorMsg = string.Empty;
            
            if (newLabel == null)
            {
                return true;
            }
            if (newLabel == string.Empty)
            {
                errorMsg = "Label cannot be empty!";
                return false;
            }

            return true;
        }

        public virtual void AfterLabelEdit(NodeLabelEditEventArgs e)
        {
        }

        /// <summary>
        /// Pressing Enter behaves like the Examine menu item and runs the RobotStudio examine
        /// command.
        /// </summary>
        public virtual void KeyEnter_Pressed()
        {
            this.MenuExamine_Click(null, null);
        }
        protected ToolStripMenuItem AddExamineMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarViewExamine(), menuName, this.MenuExamine_Click);
        }

        public virtual void MenuExamine_Click(object sender, EventArgs e)
        {
            CommandBarButton cmdExamineRef = Helper.GetCmdBarViewExamine();
            cmdExamineRef.Execute();
        }

        protected ToolStripMenuItem AddDeleteMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarEditDelete(), menuName, this.MenuRemove_Click);
        }

        public virtual void MenuRemove_Click(object sender, EventArgs e)
        {
        }

        protected ToolStripMenuItem AddCopyMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarEditCopy(), menuName, this.MenuCopy_Click);
        }

        public virtual void MenuCopy_Click(object sender, EventArgs e)
        {
        }

        protected ToolStripMenuItem AddCutMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarEditCut(), menuName, this.MenuCut_Click);
        }

        public virtual void MenuCut_Click(object sender, EventArgs e)
        {
        }

        protected ToolStripMenuItem AddPasteMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarEditPaste(), menuName, this.MenuPaste_Click);
        }

        public virtual void MenuPaste_Click(object sender, EventArgs e)
        {
        }

        protected ToolStripMenuItem AddJumpHomeMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarJumpHome(), menuName, this.MenuJumpHome_Click);
        }
        public virtual void MenuJumpHome_Click(object sender, EventArgs e)
        {
        }

        protected ToolStripMenuItem AddMenu(string menuName, EventHandler menuHandler)
        {
            ToolStripMenuItem contextMenuItem = new ToolStripMenuItem(menuName, null, menuHandler);
            this.AddIntoContextMenu(contextMenuItem);

            return contextMenuItem;
        }

        /// <summary>
        /// When menuName is null or empty, the command button's caption is used, and its image is
        /// copied whenever the button exists. Example: AddDeleteMenu(null) yields an item labelled
        /// and drawn like the delete command, handled by MenuRemove_Click.
        /// </summary>
        protected ToolStripMenuItem AddMenu(CommandBarButton rsCmd, string menuName, EventHandler menuHandler)
        {
            string checkedMenuName = menuName;
            if (String.IsNullOrEmpty(checkedMenuName) && rsCmd != null)
            {
                checkedMenuName = rsCmd.Caption;
            }

            ToolStripMenuItem contextMenuItem = new ToolStripMenuItem(checkedMenuName, null, menuHandler);
            if (rsCmd != null)
            {
                contextMenuItem.Image = rsCmd.Image;
            }
            this.AddIntoContextMenu(contextMenuItem);

            return contextMenuItem;
        }

        protected ToolStripMenuItem AddMenu(Image img, string menuName, EventHandler menuHandler)
        {
            ToolStripMenuItem contextMenuItem = new ToolStripMenuItem(menuName, img, menuHandler);
            this.AddIntoContextMenu(contextMenuItem);

            return contextMenuItem;
        }

        protected ToolStripMenuItem AddSetPositionMenu(string menuName)
        {
            return this.AddMenu(Helper.GetCmdBarSetPosition(), menuName, this.MenuSetPosition_Click);
        }

        /// <summary>
        /// Errors from the command are logged and swallowed, so this click handler itself never
        /// throws.
        /// </summary>
        public virtual void MenuSetPosition_Click(object sender, EventArgs e)
        {
            try
            {
                Helper.GetCmdBarSetPosition().Execute();
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        #region Context Menus

        protected void AddIntoContextMenu(ToolStripItem menuItem)
        {
            this.GetContextMenuStrip().Items.Add(menuItem);
            
        }

        /// <summary>
        /// The strip is created once and LocationChanged is hooked only at creation, so the handler
        /// is attached a single time per strip.
        /// </summary>
        protected ContextMenuStrip GetContextMenuStrip()
        {
            if (this.ContextMenuStrip == null)
            {
                this.ContextMenuStrip = new ContextMenuStrip();
                this.ContextMenuStrip.LocationChanged += new EventHandler(ContextMenuStrip_LocationChanged);
            }

            return this.ContextMenuStrip;
        }

        //Item of the context menu has been redrawed on TreeView, and the location of this menu changed
        void ContextMenuStrip_LocationChanged(object sender, EventArgs e)
        {
            Helper.OutputLogDebug("Context menu location changed: " + this.ContextMenuStrip.Location.ToString());
        }

        //右键在这个方法处理完之后，会自动触发OnMouseDoubleClick
        public virtual void OnMouseUp(MouseEventArgs e)
        {
            // A right-click rebuilds the menu through the virtual ShowContextMenuStrip before
            // displaying it.
            if (e.Button == MouseButtons.Right)
            {
                this.ShowContextMenuStrip();
                this.GetContextMenuStrip().Show();
            }
        }

        /// <summary>
        /// Clears the items whether or not commands are enabled. When they are enabled,
        /// GetContextMenuStrip also creates the strip if it is missing.
        /// </summary>
        public virtual void ShowContextMenuStrip()
        {
            if (this.ContextMenuStrip != null)
            {
                this.ContextMenuStrip.Items.Clear();
            }

            if (!this.MenuCommandEnabled)
            {
                return;
            }

            this.GetContextMenuStrip().Items.Clear();
        }
        #endregion

        public virtual void SetAsSelected()
        {
        }

        public virtual void SetAsUnselected()
        {
            // Deselecting a node also clears the selection in the station.
            Helper.ClearSelectionInStation();
        }

        public virtual void SetAsLostFocus()
        {
        }


        //重写此方法，用于从Model Tree上删除对象
        public void Remove()
        {
            Remove(true);
        }
        /// <summary>
        /// Order matters here: the selection is cleared first, then the node is detached from the
        /// tree, and it is disposed last.
        /// </summary>
        public void Remove(bool ifDispose)
        {
            // do remove
            SetAsUnselected();

            base.Remove();
            if (ifDispose)
            {
                this.Dispose();
            }

        }

        /// <summary>
        /// This method deep dispose treeNode and it's child node
        /// </summary>
        /// <param name="treeNode">Reference of TreeNode object</param>
        public static void DeepDispose(TreeNode treeNode)
        {
            // Recurses into children before clearing them, so the deepest nodes are disposed
            // first. Dispose is called only on nodes that implement IDisposable, such as
            // TreeNodeBase.
            try
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    DeepDispose(node);
                }
                treeNode.Nodes.Clear();

                IDisposable obj = treeNode as IDisposable;
                if (obj != null)
                {
                    obj.Dispose();
                }
            }
            catch
            { }
        }

        #region IDisposable 成员

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            try
            {
                // Children are copied to an array so the walk runs over a snapshot that later
                // changes to Nodes cannot affect. The _disposed flag makes repeated calls do
                // nothing.
                if (!this._disposed)
                {
                    TreeNode[] nodeArr = new TreeNode[this.Nodes.Count];
                    this.Nodes.CopyTo(nodeArr, 0);
                    foreach (TreeNode childNode in nodeArr)
                    {
                        DeepDispose(childNode);
                    }
                    this.Nodes.Clear();
                    if (disposing && this.ContextMenuStrip != null)
                    {
                        ContextMenuStrip strip = this.ContextMenuStrip;
                        this.ContextMenuStrip = null;
                        strip.LocationChanged -= ContextMenuStrip_LocationChanged;
                        strip.Dispose();
                    }
                    this._disposed = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~TreeNodeBase()
        {
            this.Dispose(false);
        }

        #endregion
        private bool _disposed = false;
        protected object _refObject;

        protected string m_treeNodeImageKey;

        /// <summary>
        /// Image-list key used for both the normal and the selected state, applied by
        /// UpdateTreeNodeImage.
        /// </summary>
        public string TreeNodeImageKey
        {
            get
            {
                return m_treeNodeImageKey;
            }
            set
            {
                m_treeNodeImageKey = value;
            }
        }
    }
}
