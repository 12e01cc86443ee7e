/*
 * Edits a working copy of the project's simulated product flows so that changes reach the project
 * only on Apply. UpdateDataToControls clones SimProductFlows into m_copiedSimProductFlows and
 * builds a tree with one root node and one child node per copied flow. Adding, deleting and
 * editing flows in the embedded UCSimProductFlow all act on that copy, and each change enables the
 * Apply button. Apply clones the copy back into the original collection and notifies the project.
 * Project item and pattern events are subscribed in the constructor and removed in
 * DeactivateControl; they re-run AutoCorrect on the copies and redraw the detail view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class UCManagerSimProductFlow : UCBase
    {
        // Variables
        TreeNodeSimProductFlows m_parentNode;
        /// <summary>
        /// The collection being edited. Apply is the only method here that writes back into it.
        /// </summary>
        SimProductFlowCollection m_simProductFlows = new SimProductFlowCollection();
        /// <summary>
        /// The working copy. Tree nodes, and the flow shown in the detail view, refer to items of
        /// this collection.
        /// </summary>
        SimProductFlowCollection m_copiedSimProductFlows = new SimProductFlowCollection();
        /// <summary>
        /// Set at the end of every UpdateDataToControls and cleared in DeactivateControl, so it
        /// holds the panel that most recently loaded data.
        /// </summary>
        public static UCManagerSimProductFlow Instance;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private GroupBox _gbProperties;
        private TreeView _tvSimFlows;
        private Button _btnDelete;
        private Button _btnAddSimFlow;
        private UCSimProductFlow _ucSimProductFlow;
        private Button _btnApply;
        private Button _btnClose;
        private Button _btnHelp;

        public SimProductFlowCollection SimProductFlows
        {
            get
            {
                return m_simProductFlows;
            }
            set
            {
                m_simProductFlows = value;
            }
        }
        /// <summary>
        /// Null when nothing is selected or when the root node is selected, because only child
        /// nodes are TreeNodeSimProductFlow.
        /// </summary>
        private SimProductFlow CurrentSimProductFlow
        {
            get
            {
                TreeNodeSimProductFlow currentNode = _tvSimFlows.SelectedNode as TreeNodeSimProductFlow;
                if (currentNode != null)
                {
                    return currentNode.RefSimProductFlow;
                }
                else
                {
                    return null;
                }
            }
        }

        #region UCManager design issues
        public UCManagerSimProductFlow()
        {
            InitializeComponent();
            BuildControl();
        }

        private void BuildControl()
        {
            // The handler delegates created in DeactivateControl still unsubscribe these, because
            // delegate equality compares the target and the method.
            PPProject.Project.ItemCollectionChanged += new EventHandler(Project_ItemCollectionChanged);
            PPProject.Project.PatternCollectionChanged += new EventHandler(Project_PatternCollectionChanged);
        }
        
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            // Check initialisation
            if (m_simProductFlows == null) { return; }

            m_copiedSimProductFlows.Parent = m_simProductFlows.Parent;
            //Clone the flows to a local collection,
            m_copiedSimProductFlows.CloneFrom(m_simProductFlows);
            // Clearing drops every node that refers to flows from an earlier copy before the tree
            // is rebuilt.
            _tvSimFlows.Nodes.Clear();

            // Updating of UI only
            m_parentNode = new TreeNodeSimProductFlows(m_copiedSimProductFlows);
            m_parentNode.UpdateDataToUI(false);
            _tvSimFlows.Nodes.Add(m_parentNode);
            // Create Child Nodes
            foreach (SimProductFlow simFlow in m_copiedSimProductFlows)
            {
                // Every flow here is already in the copy, so the Contains guard in
                // AddNewSimProductFlow skips the Add and the collection being enumerated is left
                // unchanged.
                AddNewSimProductFlow(simFlow);
            }

            // Setting SelectedNode raises AfterSelect, which loads the first flow into the detail
            // view. With no flows, the root is selected and the detail view is hidden.
            if (m_parentNode.Nodes.Count > 0)
            {
                _tvSimFlows.SelectedNode = m_parentNode.Nodes[0];
            }
            else
            {
                _tvSimFlows.SelectedNode = m_parentNode;
            }
            Instance = this;
        }

        /// <summary>
        /// Adds a child node under the root for the flow and adds the flow to the copy if it isn't
        /// already there. The button state is computed from the selection as it is before the new
        /// node is selected.
        /// </summary>
        private TreeNodeSimProductFlow AddNewSimProductFlow(SimProductFlow simFlow)
        {
            TreeNodeSimProductFlow newNode = new TreeNodeSimProductFlow(simFlow);
            m_parentNode.Nodes.Add(newNode);
            m_parentNode.Expand();
            if (! m_copiedSimProductFlows.Contains(simFlow))
            {
                m_copiedSimProductFlows.Add(simFlow);
            }
            UpdateButtonStatus();
            return newNode;
        }


        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
        }

        public override void DeactivateControl()
        {
            base.DeactivateControl();
            // The copy is disposed here and is not rebuilt until UpdateDataToControls runs again.
            m_copiedSimProductFlows.Dispose();
            PPProject.Project.ItemCollectionChanged -= new EventHandler(Project_ItemCollectionChanged);
            PPProject.Project.PatternCollectionChanged -= new EventHandler(Project_PatternCollectionChanged);
            Instance = null;
        }

        /// <summary>
        /// Copies the working collection into the original and raises the project-wide change
        /// notice, then disables Apply.
        /// </summary>
        public override void Apply()
        {
            UpdateDataFromControls();
            m_simProductFlows.CloneFrom(m_copiedSimProductFlows);

            // propagate datachanged to project and all active UC's
            PPProject.Project.SendSimProductFlowCollectionChanged();
            SetDataChanged(false);
        }

        #endregion

        /// <summary>
        /// The detail view and the Delete button are only available while a flow node, not the
        /// root, is selected.
        /// </summary>
        private void UpdateButtonStatus()
        {
            if (_tvSimFlows.SelectedNode is TreeNodeSimProductFlow)
            {
                _ucSimProductFlow.Visible = true;
                _btnDelete.Enabled = true;
            }
            else
            {
                _ucSimProductFlow.Visible = false;
                _btnDelete.Enabled = false;
            }
        }

        private void SetDataChanged(bool changed)
        {
            _btnApply.Enabled = changed;
            // SetDataChanged both toggles Apply and reports the state through SendDataChanged.
            SendDataChanged(changed);
        }

        private void _btnAddSimFlow_Click(object sender, EventArgs e)
        {
            SimProductFlow newSimFlow = new SimProductFlow();
            // NextValidName is asked against the copy, so the new name is checked against the
            // names of the flows being edited.
            newSimFlow.Name = m_copiedSimProductFlows.NextValidName(Resources.EditFlow_FlowNameBase);
            // Selecting the returned node fires AfterSelect, which shows the new flow in the
            // detail view.
            _tvSimFlows.SelectedNode = AddNewSimProductFlow(newSimFlow);
            SetDataChanged(true);
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            if (CurrentSimProductFlow == null) { return; }

            // The flow is removed from the copy first, while CurrentSimProductFlow still resolves
            // through the selected node.
            m_copiedSimProductFlows.Remove(CurrentSimProductFlow);

            // Remove the node from the treeview
            TreeNode nextNode = _tvSimFlows.SelectedNode.NextNode;
            _tvSimFlows.SelectedNode.Remove();
            if (nextNode != null)
            {
                _tvSimFlows.SelectedNode = nextNode;
            }
            UpdateButtonStatus();
            SetDataChanged(true);
        }

        private void _tvSimFlows_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The detail view is reloaded only when a different flow is selected, so reselecting
            // the shown flow keeps its controls as they are.
            if (CurrentSimProductFlow != null && CurrentSimProductFlow != _ucSimProductFlow.ActiveSimProductFlow)
            {
                _ucSimProductFlow.ActiveSimProductFlow = CurrentSimProductFlow;
                _ucSimProductFlow.UpdateDataToControls();
            }
            UpdateButtonStatus();
        }

        /// <summary>
        /// Any edit made in the detail view marks this panel as changed.
        /// </summary>
        private void _ucSimProductFlow_DataChanged(object sender, bool enable)
        {
            SetDataChanged(true);
        }

        private void _btnApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void _btnClose_Click(object sender, EventArgs e)
        {
            SendClosePressed();
        }
        
        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, "doc21.html");
        }

        private void Project_ItemCollectionChanged(object sender, EventArgs e)
        {
            // Autocorrect data
            foreach (SimProductFlow simFlow in this.m_copiedSimProductFlows)
            {
                // AutoCorrect runs only on the working copies; the original collection is not
                // touched until Apply.
                simFlow.AutoCorrect();
            }
            _ucSimProductFlow.Update2DView();
        }

        private void Project_PatternCollectionChanged(object sender, EventArgs e)
        {
            // Autocorrect data
            foreach (SimProductFlow simFlow in this.m_copiedSimProductFlows)
            {
                simFlow.AutoCorrect();
            }
            // This handler matches the item-change handler, so both kinds of project change
            // correct the copies the same way.
            _ucSimProductFlow.Update2DView();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are disposed only on an explicit Dispose, not when running from a
            // finalizer.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnHelp = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this._btnApply = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._btnDelete = new System.Windows.Forms.Button();
            this._btnAddSimFlow = new System.Windows.Forms.Button();
            this._tvSimFlows = new System.Windows.Forms.TreeView();
            this._ucSimProductFlow = new PickMasterPP.UI.UCSimProductFlow();
            this._gbProperties = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnHelp
            // 
            this._btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
            this._btnHelp.Location = new System.Drawing.Point(3, 532);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(25, 25);
            this._btnHelp.TabIndex = 3;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.Location = new System.Drawing.Point(840, 532);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(70, 25);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Close";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _btnApply
            // 
            this._btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnApply.Enabled = false;
            this._btnApply.Location = new System.Drawing.Point(761, 532);
            this._btnApply.Name = "_btnApply";
            this._btnApply.Size = new System.Drawing.Size(70, 25);
            this._btnApply.TabIndex = 1;
            this._btnApply.Text = "Apply";
            this._btnApply.UseVisualStyleBackColor = true;
            this._btnApply.Click += new System.EventHandler(this._btnApply_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._btnDelete);
            this.splitContainer1.Panel1.Controls.Add(this._btnAddSimFlow);
            this.splitContainer1.Panel1.Controls.Add(this._tvSimFlows);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._ucSimProductFlow);
            this.splitContainer1.Panel2.Controls.Add(this._gbProperties);
            this.splitContainer1.Size = new System.Drawing.Size(907, 523);
            this.splitContainer1.SplitterDistance = 156;
            this.splitContainer1.TabIndex = 0;
            // 
            // _btnDelete
            // 
            this._btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnDelete.Image = global::PickMasterPP.Properties.Resources.Ctrl_Delete_Object_16;
            this._btnDelete.Location = new System.Drawing.Point(87, 451);
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Size = new System.Drawing.Size(65, 25);
            this._btnDelete.TabIndex = 5;
            this._btnDelete.UseVisualStyleBackColor = true;
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnAddSimFlow
            // 
            this._btnAddSimFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnAddSimFlow.Location = new System.Drawing.Point(6, 451);
            this._btnAddSimFlow.Name = "_btnAddSimFlow";
            this._btnAddSimFlow.Size = new System.Drawing.Size(75, 25);
            this._btnAddSimFlow.TabIndex = 4;
            this._btnAddSimFlow.Text = "Add Flow";
            this._btnAddSimFlow.UseVisualStyleBackColor = true;
            this._btnAddSimFlow.Click += new System.EventHandler(this._btnAddSimFlow_Click);
            // 
            // _tvSimFlows
            // 
            this._tvSimFlows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tvSimFlows.HideSelection = false;
            this._tvSimFlows.Location = new System.Drawing.Point(3, 3);
            this._tvSimFlows.Name = "_tvSimFlows";
            this._tvSimFlows.Size = new System.Drawing.Size(149, 442);
            this._tvSimFlows.TabIndex = 1;
            this._tvSimFlows.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvSimFlows_AfterSelect);
            // 
            // _ucSimProductFlow
            // 
            this._ucSimProductFlow.ActiveSimProductFlow = null;
            this._ucSimProductFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ucSimProductFlow.AutoScroll = true;
            this._ucSimProductFlow.ControlHeaderText = null;
            this._ucSimProductFlow.ControlVisibleFlag = true;
            this._ucSimProductFlow.HelpTopic = null;
            this._ucSimProductFlow.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucSimProductFlow.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucSimProductFlow.Location = new System.Drawing.Point(6, 19);
            this._ucSimProductFlow.Name = "_ucSimProductFlow";
            this._ucSimProductFlow.ParentObject = null;
            this._ucSimProductFlow.Size = new System.Drawing.Size(727, 486);
            this._ucSimProductFlow.TabIndex = 0;
            this._ucSimProductFlow.UcDataChanged = false;
            this._ucSimProductFlow.UcSizable = true;
            this._ucSimProductFlow.UndoStepName = null;
            this._ucSimProductFlow.DataChanged += new PickMasterPP.UI.UCBase.UCBaseDataChangedEvent(this._ucSimProductFlow_DataChanged);
            // 
            // _gbProperties
            // 
            this._gbProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbProperties.Location = new System.Drawing.Point(3, 3);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new System.Drawing.Size(739, 511);
            this._gbProperties.TabIndex = 0;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "Properties";
            // 
            // UCManagerSimProductFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnApply);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCManagerSimProductFlow";
            this.Size = new System.Drawing.Size(913, 560);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
