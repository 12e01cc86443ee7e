/*
 * Lets the user choose one of the project's controllers and then one of that controller's tasks.
 * The controller list is filled once at construction. Picking a controller raises
 * SelectedControllerChanged and refills the task list. Picking a task selects its mechanism in the
 * station and then raises SelectedTaskChanged. ErrorString shows a message beside the task label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

//RobotStudio
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

// PickMasterPP
using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    public class UCControllerTaskV : UCBase
    {
        #region Events
        public event EventHandler SelectedControllerChanged;

        public event EventHandler SelectedTaskChanged;
        #endregion


        #region Controls
        private System.ComponentModel.IContainer components;
        private ComboBox _cbController;
        private Label _lbTask;
        private ComboBox _cbTask;
        private Label _lbController;
        private SplitContainer _splitContainer;
        private ErrorProvider errorProvider1;
        #endregion


        #region Properties
        /// <summary>
        /// The setter ignores null and any controller that is not in the list, leaving the
        /// selection unchanged. A change of selection refills the task list through the
        /// index-changed handler.
        /// </summary>
        public LgController SelectedController
        {
            set
            {
                if (value == null)
                {
                    return;
                }
                if (_cbController.Items.Contains(value))
                {
                    _cbController.SelectedItem = value;
                }
            }
            get
            {
                if (_cbController.SelectedItem != null)
                {
                    return _cbController.SelectedItem as LgController;
                }
                return null;
            }
        }


        /// <summary>
        /// The task must already be in the task list, so set SelectedController first. Otherwise
        /// the value is silently ignored.
        /// </summary>
        public LgTask SelectedTask
        {
            set 
            {
                if (value == null)
                {
                    return;
                }
                if(_cbTask.Items.Contains(value))
                {
                    _cbTask.SelectedItem = value;
                }
            }
            get
            { 
                if (_cbTask.SelectedItem != null)
                {
                    return _cbTask.SelectedItem as LgTask;
                }
                return null;
            }
        }



        /// <summary>
        /// Write-only. A null or empty string clears every error, and any other text puts the icon
        /// at the bottom right of the task label.
        /// </summary>
        public string ErrorString
        {
            set
            {
                if(string.IsNullOrEmpty(value))
                {
                    errorProvider1.Clear();
                }
                else
                {
                    errorProvider1.SetError(_lbTask, value);
                    errorProvider1.SetIconAlignment(_lbTask, ErrorIconAlignment.BottomRight);
                }
            }
        }
        #endregion


        #region Constructors
        public UCControllerTaskV()
        {
            InitializeComponent();
            BuildControl();
        }

        private void BuildControl()
        {
            _lbController.Text = Properties.Resources.ControllerTask_Controller;
            _lbTask.Text = Properties.Resources.ControllerTask_Task;

            // The controllers are read once here. UpdateDataToControls only defers to the base
            // class and does not reload them.
            _cbController.Items.Clear();
            LgControllerCollection ctrls = PPProject.Project.Controllers;
            for (int i = 0; i < ctrls.Count; i++)
            {
                _cbController.Items.Add(ctrls[i]);
            }
        }
        #endregion


        #region UpdateUI From Station

        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
        }

        #endregion


        #region Event handlers

        private void _cbController_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Listeners are notified before the task list is rebuilt, so during the event the task
            // combo still holds the previous controller's tasks.
            if (SelectedControllerChanged != null)
            {
                SelectedControllerChanged(sender, e);
            }

            _cbTask.Items.Clear();
            LgController ctrl = _cbController.SelectedItem as LgController;

            if (ctrl != null)
            {
                for (int i = 0; i < ctrl.Tasks.Count; i++)
                {
                    _cbTask.Items.Add(ctrl.Tasks[i]);
                }
            }
        }

        private void _cbTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTask is null when the index change clears the selection, so the station
            // selection is updated only for a real task.
            if (SelectedTask != null)
            {
                Helper.SetSelectionInStation(SelectedTask.Task.Mechanism);
            }
            if (SelectedTaskChanged != null)
            {
                SelectedTaskChanged(sender, e);
            }
        }
        #endregion

        
        #region UpdateUI From Controls

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
        }
        #endregion


        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _cbController = new ComboBox();
            _lbTask = new Label();
            _cbTask = new ComboBox();
            _lbController = new Label();
            _splitContainer = new SplitContainer();
            errorProvider1 = new ErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)_splitContainer).BeginInit();
            _splitContainer.Panel1.SuspendLayout();
            _splitContainer.Panel2.SuspendLayout();
            _splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // _cbController
            // 
            _cbController.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _cbController.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbController.FormattingEnabled = true;
            _cbController.Location = new Point(3, 19);
            _cbController.Name = "_cbController";
            _cbController.Size = new Size(108, 21);
            _cbController.TabIndex = 1;
            _cbController.SelectedIndexChanged += new EventHandler(_cbController_SelectedIndexChanged);
            // 
            // _lbTask
            // 
            _lbTask.AutoSize = true;
            _lbTask.Location = new Point(3, 4);
            _lbTask.Name = "_lbTask";
            _lbTask.Size = new Size(36, 13);
            _lbTask.TabIndex = 0;
            _lbTask.Text = "Robot";
            // 
            // _cbTask
            // 
            _cbTask.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _cbTask.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbTask.FormattingEnabled = true;
            _cbTask.Location = new Point(3, 19);
            _cbTask.Name = "_cbTask";
            _cbTask.Size = new Size(109, 21);
            _cbTask.TabIndex = 1;
            _cbTask.SelectedIndexChanged += new EventHandler(_cbTask_SelectedIndexChanged);
            // 
            // _lbController
            // 
            _lbController.AutoSize = true;
            _lbController.Location = new Point(6, 4);
            _lbController.Name = "_lbController";
            _lbController.Size = new Size(51, 13);
            _lbController.TabIndex = 0;
            _lbController.Text = "Controller";
            // 
            // _splitContainer
            // 
            _splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _splitContainer.Location = new Point(0, 0);
            _splitContainer.Name = "_splitContainer";
            _splitContainer.Panel1.Controls.Add(_cbController);
            _splitContainer.Panel1.Controls.Add(_lbController);
            _splitContainer.Panel2.Controls.Add(_cbTask);
            _splitContainer.Panel2.Controls.Add(_lbTask);
            _splitContainer.Size = new Size(231, 46);
            _splitContainer.SplitterDistance = 115;
            _splitContainer.TabIndex = 0;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // UCControllerTaskV
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_splitContainer);
            Name = "UCControllerTaskV";
            Size = new Size(231, 46);
            _splitContainer.Panel1.ResumeLayout(false);
            _splitContainer.Panel1.PerformLayout();
            _splitContainer.Panel2.ResumeLayout(false);
            _splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_splitContainer).EndInit();
            _splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
