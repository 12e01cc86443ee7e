/*
 * Builds a dockable tool window holding a tab control with two tree views, one for the line setup
 * and one for jobs, and routes their selection, mouse, key, focus and label-edit events to the
 * tree node objects themselves. The constructor creates the window, the tabs and both trees, fills
 * the trees through the Refresh methods, and subscribes to project-name and ribbon-tab changes.
 * The last selected node is tracked per tree so that it can be told it is unselected, and a
 * selection in the jobs tree is also raised as SelectedObjectChanged. Leaving the add-in's ribbon
 * tab hides the tool windows and returning restores their earlier visibility, through flags that
 * the VisibleChanged handlers read and clear.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using DRAVEVIO.Robotics.RobotStudio.Controllers;

using PickMasterPP.UI;

using PickMasterPP.DataLayer;
using PickMasterPP.LayoutCalculator;
using PickMasterPP.GraphicDraw;
using PickMasterPP.Common;
using PickMasterPP;								
										
using GC = System.GC;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Sealed, so the dispose pattern needs no protected virtual overload; the finalizer and the
    /// public Dispose both go through the private Dispose(bool).
    /// </summary>
    public sealed class PPBrowser : IDisposable
    {
        #region =================== Constructor ===================

        private const string Browser_PropertyTW_ID = "PickMaster_BrowserTW_ID";
        private const string Browser_PropertyTW_Name = "PickMaster_BrowserTW_Properties";
		
		// since ToolWindow.Visible also set to false when STUDIO tab change and also the designer tab is changed,
		// therefore using a flag _propertiesTWVisibleChangeByTabChange to identify the Visible change is caused by
		// the Tab Change or the designer Tab change.
		public bool _changeFromPalletingTab;  // Indicates If STUDIO Tab Control changed from Palletizing Tab to others, Or from others to Palletizing.
		public bool _programmingTWVisibleChangeByTabChange; // Indicates if  STUDIO Tab Control changed, the Related Programming ToolWindow visible changed.
		/// <summary>
		/// The remembered state is only ever set to true while leaving the add-in tab and is
		/// cleared on return, so moving between other tabs keeps it.
		/// </summary>
		public bool _programmingTWVisibleStatusBefore; // Indicates the ProgrammingTW is visible or not when STUDIO Tab Control changed to designer Tab.
		public bool _propertiesTWVisibleChangeByTabChange; // Indicates if the STUDIO Tab Control changed, the Related Properties ToolWindow visible changed.
		public bool _propertiesTWVisibleStatusBefore; // Indicates the PropertiesTW is visible or not when STUDIO Tab Control changed to designer Tab.
        //---------------------------------------------------------

        public event EventHandler SelectedObjectChanged;

        private TabControl _tabCtrl;

        private bool _disposed;
        private ToolWindow _programmingToolWindow;
        private ToolWindow _propertiesToolWindow;


        public ToolWindow ProgrammingToolWindow
        {
            get { return _programmingToolWindow; }
        }
        public ToolWindow PropertiesToolWindow
        {
            get { return _propertiesToolWindow; }
        }
		
        //---------------------------------------------------------

        private TabPage _tabLine;
        private TabPage _tabJobs;

        /// <summary>
        /// The node each tree last marked as selected, kept so it can be marked unselected when
        /// another node takes over.
        /// </summary>
        private TreeNodeBase m_lastLineSelectedNode;
        private TreeNodeBase m_lastJobSelectedNode;

        private TreeView _lineTreeView;
        private TreeView _robTreeView;
        private TreeView _jobsTreeView;

        /// <summary>
        /// One tooltip serves the whole jobs tree; _jobsTreeView_MouseMove swaps its text for the
        /// hovered node.
        /// </summary>
        private ToolTip _jobsTreeViewToolTip = new ToolTip();

        public TreeView LineTreeView
        {
            get { return _lineTreeView; }
            set { _lineTreeView = value; }
        }
        public TreeView RobotTreeView
        {
            get { return _robTreeView; }
            set { _robTreeView = value; }
        }
        public TreeView JobsTreeView
        {
            get { return _jobsTreeView; }
        }

        //=================================================================

        public PPBrowser()
        {
            // The programming window and the hidden properties window; every handler that
            // touches the properties window still checks it for null.
            InitProgrammingToolWindow();
            InitPropertiesToolWindow();
        }

        //=================================================================

        ~PPBrowser()
        {
            // Called with false, so nothing managed is touched on the finalizer thread.
            Dispose(false);
        }

        #endregion

        #region Override Public Methods

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit Dispose keeps the finalizer from running
            // the disposal path again.
            System.GC.SuppressFinalize(this);
        }

        //=================================================================

        private void Dispose(bool disposing)
        {
            // _disposed makes repeated calls do nothing; it is set on the finalizer path too,
            // which releases nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    #region Dispose managed resources.

                    if (PPProject.Project != null)
                    {
                        PPProject.Project.NameChanged -= new EventHandler(PPProject_NameChanged);
                    }
                    UIEnvironment.ActiveRibbonTabChanged -= new EventHandler(UIEnvironment_ActiveRibbonTabChanged);

                    if (_lineTreeView != null)
                    {
                        // The nodes are cleared before the tree is disposed; afterwards the field
                        // is null, so the Refresh methods return early.
                        _lineTreeView.Nodes.Clear();
                        _lineTreeView.Dispose();
                        _lineTreeView = null;
                    }

                    if (_jobsTreeView != null)
                    {
                        _jobsTreeView.Nodes.Clear();
                        _jobsTreeView.Dispose();
                        _jobsTreeView = null;
                    }

                    if (_programmingToolWindow != null)
                    {
                        // The window is taken out of the host's window collection first, so the
                        // environment no longer lists a window whose control is being disposed.
                        if (UIEnvironment.Windows.Contains(_programmingToolWindow))
                        {
                            UIEnvironment.Windows.Remove(_programmingToolWindow);
                        }
                        _programmingToolWindow.Dispose();
                        _programmingToolWindow = null;
                    }

                    if (_propertiesToolWindow != null)
                    {
                        if (UIEnvironment.Windows.Contains(_propertiesToolWindow))
                        {
                            UIEnvironment.Windows.Remove(_propertiesToolWindow);
                        }
                        _propertiesToolWindow.Dispose();
                        _propertiesToolWindow = null;
                    }

                    #endregion
                }
            }
            _disposed = true;
        }

        #endregion

        #region =================== Init ToolWindows ===================

        private void InitProgrammingToolWindow()
        {
            // The window starts with an empty Control that hosts the tab control added below; its
            // caption is a resource string until the project name changes.
            _programmingToolWindow = new ToolWindow(PPBrowser.Browser_PropertyTW_ID, new Control(), PickMasterPP.Properties.Resources.ProgrammingBrowser_Caption);

            // clear all possible controls
            _programmingToolWindow.Control.Controls.Clear();

            // set to be visible
            _programmingToolWindow.Visible = true;
			// Subscribed before the ribbon handler is attached, so every tab-driven visibility
			// change reaches this handler.
			_programmingToolWindow.VisibleChanged += new EventHandler(_programmingToolWindow_VisibleChanged);

            // PPProject.Project must already exist when the browser is constructed, since its
            // event is subscribed here.
            PPProject.Project.NameChanged += new EventHandler(PPProject_NameChanged);

            //###################################################
            _tabCtrl = new TabControl();
            _tabCtrl.Dock = DockStyle.Fill;
            _programmingToolWindow.Control.Controls.Add(_tabCtrl);

            // Must run after _tabCtrl is created and added, because it fills _tabCtrl with the
            // pages and trees.
            InitTabControl();

            // Attached last, after both trees exist, so a tab change never meets a half-built
            // window.
            UIEnvironment.ActiveRibbonTabChanged += new EventHandler(UIEnvironment_ActiveRibbonTabChanged);
        }

        //=================================================================

        private void PPProject_NameChanged(object sender, EventArgs e)
        {
            try
            {
                // The caption follows the project name; failures are logged and swallowed so the
                // raiser of the event is not interrupted.
                _programmingToolWindow.Caption = PPProject.Project.Name;
            }
            catch(Exception Exp)
            {
                Helper.OutputLog(Exp);
            }
        }

        //=================================================================

        private void InitPropertiesToolWindow()
        {
            // Starts hidden and empty; its VisibleChanged handler deactivates a hosted UCBase
            // whenever the window is hidden.
            _propertiesToolWindow = new ToolWindow("PickMaster_PropertiesTW", new Control(), "Properties");

            // clear all possible controls
            _propertiesToolWindow.Control.Controls.Clear();

            // set to be invisible
            _propertiesToolWindow.Visible = false;
			_propertiesToolWindow.VisibleChanged += new EventHandler(_propertiesToolWindow_VisibleChanged);
        }

        //=================================================================

        private void InitTabControl()
        {
            // Clearing first means a repeated call rebuilds the pages instead of adding them
            // twice.
            _tabCtrl.TabPages.Clear();
            _tabCtrl.ShowToolTips = true;

            #region Layout

            _tabLine = new TabPage(PickMasterPP.Properties.Resources.Tab_Line);
            _tabCtrl.TabPages.Add(_tabLine);

            _lineTreeView = new TreeView();
            _lineTreeView.BorderStyle = BorderStyle.None;
            _lineTreeView.Name = Helper.ApplicationName;
            _lineTreeView.Dock = DockStyle.Fill;
            // HideSelection false keeps the selected node highlighted while the tree does not have
            // focus.
            _lineTreeView.HideSelection = false;
            // The focus handlers let the selected node switch between its focused and unfocused
            // look.
            _lineTreeView.LostFocus += new EventHandler(_lineTreeView_LostFocus);
            _lineTreeView.GotFocus += new EventHandler(_lineTreeView_GotFocus);
            _tabLine.Controls.Add(_lineTreeView);

            // The nodes are built before the selection, mouse, key and label handlers below are
            // attached, whereas the jobs tree attaches all its handlers before InitJobsTreeView.
            InitLineTreeView();


            _lineTreeView.DoubleClick += new EventHandler(_lineTreeView_DoubleClick);
            _lineTreeView.AfterSelect += new TreeViewEventHandler(_lineTreeView_AfterSelect);
            _lineTreeView.MouseUp += new MouseEventHandler(_lineTreeView_MouseUp);
            _lineTreeView.KeyDown += new KeyEventHandler(_lineTreeView_KeyDown);
            _lineTreeView.BeforeLabelEdit += new NodeLabelEditEventHandler(_lineTreeView_BeforeLabelEdit);
            _lineTreeView.AfterLabelEdit += new NodeLabelEditEventHandler(_lineTreeView_AfterLabelEdit);
            #endregion

            #region Programming

            _tabJobs = new TabPage(PickMasterPP.Properties.Resources.Tab_Jobs);
            _tabCtrl.TabPages.Add(_tabJobs);

            _jobsTreeView = new TreeView();
            _jobsTreeView.BorderStyle = BorderStyle.None;
            _jobsTreeView.Name = Helper.ApplicationName;
            _jobsTreeView.Dock = DockStyle.Fill;
            _jobsTreeView.HideSelection = false;
            _jobsTreeView.LostFocus += new EventHandler(_jobsTreeView_LostFocus);
            _jobsTreeView.GotFocus += new EventHandler(_jobsTreeView_GotFocus);
            _tabJobs.Controls.Add(_jobsTreeView);
          
            _jobsTreeView.DoubleClick += new EventHandler(_jobsTreeView_DoubleClick);
            _jobsTreeView.AfterSelect += new TreeViewEventHandler(_jobsTreeView_AfterSelect);
            // MouseMove drives the per-node tooltip, because the TreeView shows node tooltips by
            // itself only with ShowNodeToolTips, which is not set here.
            _jobsTreeView.MouseMove += new MouseEventHandler(_jobsTreeView_MouseMove);
            _jobsTreeView.MouseUp += new MouseEventHandler(_jobsTreeView_MouseUp);
            _jobsTreeView.KeyDown += new KeyEventHandler(_jobsTreeView_KeyDown);
            _jobsTreeView.BeforeLabelEdit += new NodeLabelEditEventHandler(_jobsTreeView_BeforeLabelEdit);
            _jobsTreeView.AfterLabelEdit += new NodeLabelEditEventHandler(_jobsTreeView_AfterLabelEdit);

            InitJobsTreeView();
           
            #endregion
        }

        //=================================================================

        private void InitLineTreeView()
        {
            // Each tree gets its own 32-bit list, filled by UIDef.InitImageListCtrl before any
            // node sets its image key.
            _lineTreeView.ImageList = new System.Windows.Forms.ImageList();
            _lineTreeView.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            UIDef.InitImageListCtrl(_lineTreeView.ImageList);

            RefreshLineTreeNodes();
        }

        private void InitJobsTreeView()
        {
            _jobsTreeView.ImageList = new System.Windows.Forms.ImageList();
            _jobsTreeView.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            UIDef.InitImageListCtrl(_jobsTreeView.ImageList);

            RefreshJobsTreeNodes();
        }



        #endregion

        #region =================== Get and Refresh ===================

        public TreeNodeController GetControllerNode(RsIrc5Controller con)
        {
            // Scans the controller nodes under the controllers root and matches controllers by
            // SystemId rather than by object; returns null when none matches.
            foreach (TreeNode root in _lineTreeView.Nodes)
            {
                if (!(root is TreeNodeControllers)) { continue; }
                foreach (TreeNode ob in root.Nodes)
                {
                    if (!(ob is TreeNodeController)) { continue; }
                    if ((ob as TreeNodeController).RefLgCtrl.Irc5Controller.SystemId == con.SystemId)
                    {
                        return (ob as TreeNodeController);
                    }
                }
            }
            return null;
        }

        public TreeNodeTask GetTaskNode(LgTask lgTask)
        {
            // The controller node is used without a null check, so the task's controller must have
            // a node in the tree.
            TreeNodeController con = GetControllerNode(lgTask.Irc5Controller);
            foreach (TreeNode ob in con.Nodes)
            {
                if (!(ob is TreeNodeTask)) { continue; }
                // Task nodes are matched with Equals against the RsTask each one holds.
                if ((ob as TreeNodeTask).RsTask.Equals(lgTask.Task))
                {
                    return (ob as TreeNodeTask);
                }
            }
            return null;
        }

        public TreeNodeTaskTool GetTaskToolNode(LgTask lgTask)
        {
            TreeNodeTask tn = GetTaskNode(lgTask);
            // Returns the first TreeNodeTaskTool among the task node's direct children; like
            // GetTaskNode, it needs the task node to exist.
            foreach (TreeNode ob in tn.Nodes)
            {
                if (ob is TreeNodeTaskTool)
                {
                    return (ob as TreeNodeTaskTool);
                }
            }
            return null;
        }

        public TreeNodeBaseObject GetProgrammingBaseObjectNode(BaseObject bo)
        {
            // Searches each jobs root depth-first and returns the first node whose referenced
            // object matches bo.
            foreach (TreeNode tnroot in _jobsTreeView.Nodes)
            {
                TreeNodeBaseObject tn = GetTreeNodeFromBaseObject(tnroot as TreeNodeBaseObject, bo);
                if (tn != null) { return tn; }
            }
            return null;
        }


        //=================================================================

        public void RefreshLineTreeNodes()
        {
            // Returns early once Dispose has set the tree to null.
            if (_lineTreeView == null) { return; }
            // The station is marked dirty on every rebuild, even when no station is open.
            Helper.SetStationIsDirty();

            // The tree is rebuilt from scratch rather than merged, so earlier expansion and
            // selection are lost.
            _lineTreeView.Nodes.Clear();

            #region ====== Line Node ======

            Station station = Helper.GetStation();
            // Without a station the tree stays empty.
            if (station != null)
            {
                // The roots are added in a fixed order, which is the order they appear in the
                // tree.
                TreeNodeConfiguration tnConfiguration = new TreeNodeConfiguration();
                _lineTreeView.Nodes.Add(tnConfiguration);

                TreeNodeControllers conroot = new TreeNodeControllers();
                _lineTreeView.Nodes.Add(conroot);

                TreeNodeConveyors tnConveyors = new TreeNodeConveyors();
                _lineTreeView.Nodes.Add(tnConveyors);

                TreeNodeSensors tnSensors = new TreeNodeSensors();
                _lineTreeView.Nodes.Add(tnSensors);

                TreeNodePositionFlows tnPositionFlows = new TreeNodePositionFlows();
                _lineTreeView.Nodes.Add(tnPositionFlows);
            }
            #endregion
            
            // Expands everything before the per-node refresh, so each root shows its children at
            // once.
            _lineTreeView.ExpandAll();

            // Each root and its descendants then refresh their own text and image through
            // UpdateTreeNode.
            foreach (TreeNode tn in _lineTreeView.Nodes)
            {
                UpdateTreeNodeBases(tn as TreeNodeBase);
            }
        }

        public void RefreshJobsTreeNodes()
        {
            if (_jobsTreeView == null) { return; }
            Helper.SetStationIsDirty();

            _jobsTreeView.Nodes.Clear();

            #region ====== Line Node ======

            Station station = Helper.GetStation();
            if (station != null)
            {
                // The jobs tree has a single root, created only while a station is open.
                TreeNodeJobs conroot = new TreeNodeJobs();
                _jobsTreeView.Nodes.Add(conroot);
            }
            #endregion
            _jobsTreeView.ExpandAll();

            foreach (TreeNode tn in _jobsTreeView.Nodes)
            {
                UpdateTreeNodeBases(tn as TreeNodeBase);
            }
        }

        private void UpdateTreeNodeBases(TreeNodeBase tnBase)
        {
            // A child that isn't a TreeNodeBase arrives here as null, so its whole branch is
            // skipped.
            if (tnBase == null) { return; }

            // A parent is refreshed before its children.
            tnBase.UpdateTreeNode();

            foreach (TreeNode tn in tnBase.Nodes)
            {
                UpdateTreeNodeBases(tn as TreeNodeBase);
            }
        }

        public static TreeNodeBaseObject GetTreeNodeFromBaseObject(TreeNodeBase tnRoot, BaseObject rsObject)
        {
            // A null root or a null object gives null; this also ends the search for any child
            // that isn't a TreeNodeBase.
            if (tnRoot == null || rsObject == null) { return null; }

            TreeNodeBaseObject tnBase = tnRoot as TreeNodeBaseObject;
            // Only TreeNodeBaseObject nodes can match, compared with == on the referenced object,
            // and a node is checked before its children. Example: if a root and one of its
            // grandchildren both referenced rsObject, the root would be returned.
            if (tnBase != null && tnBase.RefBaseObject == rsObject)
            {
                return tnBase;
            }

            foreach (TreeNode tnRooti in tnRoot.Nodes)
            {
                tnBase = GetTreeNodeFromBaseObject(tnRooti as TreeNodeBase, rsObject);
                if (tnBase != null) { return tnBase; }
            }

            return null;
        }

        #endregion

        #region =================== node selections ===================

        private void pvSetLineTreeviewSelectedNode(TreeNodeBase tn)
        {
            // The previous node is always reset first, even when it is tn itself, which is then
            // marked selected again.
            if (m_lastLineSelectedNode != null)
            {
                m_lastLineSelectedNode.SetAsUnselected();
            }

            m_lastLineSelectedNode = tn;

            if (m_lastLineSelectedNode != null)
            {
                m_lastLineSelectedNode.SetAsSelected();
                // Assigning SelectedNode raises AfterSelect, which calls back into this method.
                // The comparison skips the assignment when the tree already shows tn, as it does
                // when called from AfterSelect, so no loop forms.
                if (_lineTreeView.SelectedNode != m_lastLineSelectedNode)
                {
                    _lineTreeView.SelectedNode = m_lastLineSelectedNode;
                }

                // In-place editing is switched per node, so only nodes that allow it can be
                // renamed.
                _lineTreeView.LabelEdit = m_lastLineSelectedNode.LabelCanBeEdited;
            }
        }

        private void pvSetJobsTreeviewSelectedNode(TreeNodeBase tn)
        {
            // Unlike the line tree, the swap runs only when tn differs from the tracked node, so
            // selecting the same node again doesn't reset its state.
            if (m_lastJobSelectedNode != tn)
            {
                if (m_lastJobSelectedNode != null)
                {
                    m_lastJobSelectedNode.SetAsUnselected();
                }

                m_lastJobSelectedNode = tn;

                if (m_lastJobSelectedNode != null)
                {
                    m_lastJobSelectedNode.SetAsSelected();
                    if (_jobsTreeView.SelectedNode != m_lastJobSelectedNode)
                    {
                        _jobsTreeView.SelectedNode = m_lastJobSelectedNode;
                    }
                }
            }

            // LabelEdit is applied on every call, even when the tracked node did not change.
            if (m_lastJobSelectedNode != null)
            {
                _jobsTreeView.LabelEdit = m_lastJobSelectedNode.LabelCanBeEdited;
            }

            // Raised on every call, including a repeated selection of the same node, with the node
            // as sender and null event args.
            if (SelectedObjectChanged != null)
            {
                SelectedObjectChanged(tn, null);
            }
        }

        #endregion

        #region Select Tab Control
        public void SetActiveTabAsLayout()
        {
            _tabCtrl.SelectedTab = _tabLine;
        }
        public void SetActiveTabAsProgramming()
        {
            _tabCtrl.SelectedTab = _tabJobs;
        }
        #endregion

        #region =================== Event handlers to test selection change ===================

        private void _lineTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNodeBase tn = e.Node as TreeNodeBase;
            // Nodes that aren't TreeNodeBase are ignored, which leaves the tracked selection
            // unchanged.
            if (tn == null) { return; }
            pvSetLineTreeviewSelectedNode(tn);
        }

        private void _lineTreeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only right-clicks are handled here; other buttons rely on the TreeView's own
            // selection.
            if (e.Button != System.Windows.Forms.MouseButtons.Right) { return; }
            // The node under the pointer is selected first, so the node's reaction applies to it;
            // a click on empty space falls back to the current selection, which may be null.
            TreeNode tn = _lineTreeView.GetNodeAt(e.X, e.Y);
            if (tn != null)
            {
                _lineTreeView.SelectedNode = tn;
            }

            TreeNodeBase tnbase = _lineTreeView.SelectedNode as TreeNodeBase;
            if (tnbase != null)
            {
                // The node itself decides what the click shows.
                tnbase.OnMouseUp(e);
            }
        }

        private void _lineTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNodeBase tnb = e.Node as TreeNodeBase;
            if (tnb != null)
            {
                // The node receives the event args, so it can set CancelEdit to keep the editor
                // from opening.
                tnb.BeforeLabelEdit(e);
            }
        }

        private void _lineTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNodeBase tnb = e.Node as TreeNodeBase;

            if (tnb != null)
            {
                string errmsg;
                // e.Label is null when the user leaves the editor without a change, and that null
                // is passed to the check as it is.
                if (tnb.CheckAfterLabelEdit(e.Label, out errmsg))
                {
                    tnb.AfterLabelEdit(e);
                    // EndEdit(false) closes the editor and keeps the new text.
                    tnb.EndEdit(false);
                }
                else
                {
                    // Cancelling restores the old label, and the message adds the reason returned
                    // by the check; unlike the jobs tree, the editor is not reopened here.
                    e.CancelEdit = true;
                    Helper.ShowPPPMessageBox(PickMasterPP.Properties.Resources.Msg_InvalidName + "\n" + errmsg);
                }
            }
        }

        private void _lineTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            TreeNodeBase tnb = _lineTreeView.SelectedNode as TreeNodeBase;
            if (tnb == null) { return; }
            // F2 is not marked handled, and it does nothing for nodes whose label can't be edited.
            if (e.KeyCode == Keys.F2)
            {
                if (tnb.LabelCanBeEdited)
                {
                    tnb.MenuRename_Click(null, null);
                }
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                // Delete calls the node's remove action with a null sender and null args, so each
                // node type decides what removal means.
                tnb.MenuRemove_Click(null, null);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter is handed to the node and marked handled, so the TreeView does not process
                // it further.
                tnb.KeyEnter_Pressed();
                e.Handled = true;
            }
        }

        private void _lineTreeView_LostFocus(object sender, EventArgs e)
        {
            TreeNodeBase tnb = _lineTreeView.SelectedNode as TreeNodeBase;
            if (tnb != null)
            {
                // The selected node switches to its unfocused look; GotFocus restores the selected
                // look.
                tnb.SetAsLostFocus();
            }
        }

        private void _lineTreeView_GotFocus(object sender, EventArgs e)
        {
            TreeNodeBase tnb = _lineTreeView.SelectedNode as TreeNodeBase;
            if (tnb != null)
            {
                tnb.SetAsSelected();
            }
        }

        private void _lineTreeView_DoubleClick(object sender, EventArgs e)
        {
            TreeNodeBase tnb = _lineTreeView.SelectedNode as TreeNodeBase;
            if (tnb != null)
            {
                // Acts on the selected node rather than on the pointer position; the first click
                // of the double-click has already selected the node under it.
                tnb.MenuEdit_Click(null, null);
            }
        }

        //=================================================================
        //=================================================================

        private void _onlineTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNodeBase tn = e.Node as TreeNodeBase;
            if (tn == null) { return; }
        }

        //=================================================================

        private void _jobsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNodeBase tn = e.Node as TreeNodeBase;
            if (tn == null) { return; }
            pvSetJobsTreeviewSelectedNode(tn);
        }

        void _jobsTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            if (_jobsTreeViewToolTip==null)
            {
                return;
            }

            TreeNode tn = _jobsTreeView.GetNodeAt(e.X, e.Y);
            if (tn != null) 
            { 
                if(!string.IsNullOrEmpty(tn.ToolTipText))
                {
                     // The tooltip is reassigned only when the text differs, so moving within one
                     // node doesn't reset it on every mouse move.
                     if (tn.ToolTipText != _jobsTreeViewToolTip.GetToolTip(_jobsTreeView))
                     {
                         _jobsTreeViewToolTip.SetToolTip(_jobsTreeView, tn.ToolTipText);
                     }
                }
                else
                {
                    // An empty string clears the tip, both for a node without tooltip text and for
                    // empty space.
                    _jobsTreeViewToolTip.SetToolTip(_jobsTreeView, "");
                }
            }
            else
            {
                _jobsTreeViewToolTip.SetToolTip(_jobsTreeView, "");
            }
        }

        private void _jobsTreeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right) { return; }
            // As in the line tree, a right-click first selects the node under the pointer before
            // the selected node gets the event.
            TreeNode tn = _jobsTreeView.GetNodeAt(e.X, e.Y);
            if (tn != null)
            {
                _jobsTreeView.SelectedNode = tn;
            }

            TreeNodeBase tnbase = _jobsTreeView.SelectedNode as TreeNodeBase;
            if (tnbase != null)
            {
                tnbase.OnMouseUp(e);
            }
        }

        private void _jobsTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            TreeNodeBase tnb = _jobsTreeView.SelectedNode as TreeNodeBase;
            if (tnb == null) { return; }
            // Same key mapping as the line tree: F2 renames editable nodes, Delete removes, Enter
            // goes to the node.
            if (e.KeyCode == Keys.F2)
            {
                if (tnb.LabelCanBeEdited)
                {
                    tnb.MenuRename_Click(null, null);
                }
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                tnb.MenuRemove_Click(null, null);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                tnb.KeyEnter_Pressed();
                e.Handled = true;
            }
        }

        private void _jobsTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNodeBase tnb = e.Node as TreeNodeBase;
            if (tnb != null)
            {
                tnb.BeforeLabelEdit(e);
            }
        }

        private void _jobsTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNodeBase tnb = e.Node as TreeNodeBase;

            if (tnb != null)
            {
                string errmsg;
                if (tnb.CheckAfterLabelEdit(e.Label, out errmsg))
                {
                    tnb.AfterLabelEdit(e);
                    tnb.EndEdit(false);
                }
                else
                {
                    e.CancelEdit = true;
                    Helper.ShowPPPMessageBox(PickMasterPP.Properties.Resources.Msg_InvalidName + "\n" + errmsg);
                    // The editor is reopened after the message so the user can try another name.
                    tnb.BeginEdit();
                }
            }
        }


        //=================================================================

        private void _programmingTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNodeBase tn = e.Node as TreeNodeBase;
                if (tn == null) { return; }
                pvSetLineTreeviewSelectedNode(tn);
            }
            catch(Exception Exp)
            {
                Helper.OutputLog(Exp);
            }
        }

        private void _jobsTreeView_LostFocus(object sender, EventArgs e)
        {
            // Mirrors the line tree's focus handling, so the node's look follows the tree's focus.
            TreeNodeBase tnb = _jobsTreeView.SelectedNode as TreeNodeBase;
            if (tnb != null)
            {
                tnb.SetAsLostFocus();
            }
        }

        private void _jobsTreeView_GotFocus(object sender, EventArgs e)
        {
            TreeNodeBase tnb = _jobsTreeView.SelectedNode as TreeNodeBase;
            if (tnb != null)
            {
                tnb.SetAsSelected();
            }
        }

        private void _jobsTreeView_DoubleClick(object sender, EventArgs e)
        {
            TreeNodeBase tnb = _jobsTreeView.SelectedNode as TreeNodeBase;
            if (tnb != null)
            {
                tnb.MenuEdit_Click(null, null);
            }
        }

        private void UIEnvironment_ActiveRibbonTabChanged(object sender, EventArgs e)
        {
            try
            {
                // The add-in's ribbon tab is recognised by this id; any other id counts as leaving
                // it.
                if (UIEnvironment.ActiveRibbonTab.Id == "PickMasterTab_ID")
                {
                    if (_programmingToolWindow != null)
                    {
                        // The flag is set before Visible is assigned, so the VisibleChanged
                        // handler raised by that assignment knows the change came from a tab
                        // switch.
                        _programmingTWVisibleChangeByTabChange = true;
                        // Restores the remembered state and then forgets it. Example: the window
                        // was visible when the user left, so StatusBefore was true; on return
                        // Visible becomes true and StatusBefore false.
                        _programmingToolWindow.Visible = _programmingTWVisibleStatusBefore;
                        _programmingTWVisibleStatusBefore = false;
                    }

                    if (_propertiesToolWindow != null)
                    {
                        _propertiesTWVisibleChangeByTabChange = true;
                        _propertiesToolWindow.Visible = _propertiesTWVisibleStatusBefore;
                        _propertiesTWVisibleStatusBefore = false;
                    }

                    // True from here until the next switch to another tab.
                    _changeFromPalletingTab = true;
                }
                else
                {
                    if (_programmingToolWindow != null)
                    {
                        _programmingTWVisibleChangeByTabChange = true;
                        // Only a visible window is remembered; if the user had closed it,
                        // StatusBefore stays false and the window stays hidden on return. Moving
                        // on between two other tabs finds the window already hidden and keeps an
                        // earlier true.
                        if (_programmingToolWindow.Visible)
                        {
                            _programmingTWVisibleStatusBefore = true;
                        }
                        // The window is hidden on every switch to another tab, whatever it showed
                        // before.
                        _programmingToolWindow.Visible = false;
                    }

                    if (_propertiesToolWindow != null)
                    {
                        _propertiesTWVisibleChangeByTabChange = true;
                        if (_propertiesToolWindow.Visible)
                        {
                            _propertiesTWVisibleStatusBefore = true;
                        }
                        _propertiesToolWindow.Visible = false;
                    }

                    // Cleared on leaving, so _changeFromPalletingTab is true only while the add-in
                    // tab is active.
                    if (_changeFromPalletingTab)
                    {
                        _changeFromPalletingTab = false;
                    }
                }
            }
            catch (Exception Exp)
            {
                // Exceptions are logged and swallowed so the host's event dispatch is not
                // interrupted.
                Helper.OutputLog(Exp);
            }
        }
		
		private void _programmingToolWindow_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (_programmingToolWindow == null)
                {
                    return;
                }
                
                // Only a show caused by a tab switch forces the hosted control visible; a show by
                // the user leaves the control as it is.
                if (_programmingToolWindow.Visible && _programmingTWVisibleChangeByTabChange)
                {
                    _programmingToolWindow.Control.Visible = true;
                }
                // Cleared after every visibility change, so the flag applies only to the change
                // that follows its setting.
                _programmingTWVisibleChangeByTabChange = false;
            }
            catch (Exception Exp)
            {
                Helper.OutputLog(Exp);
            }
        }
		
		 private void _propertiesToolWindow_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (_propertiesToolWindow == null)
                {
                    return;
                }
                
                if (_propertiesToolWindow.Visible)
                {
                    if (_propertiesTWVisibleChangeByTabChange)
                    {
                        // As with the programming window, the content is forced visible only when
                        // the window returns through a tab switch.
                        _propertiesToolWindow.Control.Visible = true;
                    }
                }
                else
                {
                    // Any hide, whether by the user or by a tab switch, deactivates the hosted
                    // control if it is a UCBase; other controls are left as they are.
                    UCBase uCBase = (_propertiesToolWindow.Control as UCBase);
                    if (uCBase != null)
                    {
                        uCBase.DeactivateControl();
                    }
                }
                _propertiesTWVisibleChangeByTabChange = false;
            }
            catch (Exception Exp)
            {
                Helper.OutputLog(Exp);
            }
        }
		
		//=================================================================

        #endregion
    }
}
