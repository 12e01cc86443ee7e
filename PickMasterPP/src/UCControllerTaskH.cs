/*
 * Lets the user choose a controller from the project and then one of its robot tasks. The
 * controller list is filled once at construction. Each controller change refills the task list and
 * selects its first task. Both kinds of change are forwarded as events whose sender is the combo
 * box, not this control. SkipControllerTasksWithTool narrows both lists to tasks without a tool,
 * and ErrorString shows a message beside the task label.
 */
using PickMasterPP.DataLayer;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public class UCControllerTaskH : UCBase
    {
        private System.ComponentModel.IContainer components;
        private ComboBox _cbController;
        private Label _lbTask;
        private ComboBox _cbTask;
        private Label _lbController;
        private ErrorProvider errorProvider1;

        public event EventHandler SelectedControllerChanged;
        public event EventHandler SelectedTaskChanged;

        /// <summary>
        /// Read by the controller change handler to decide which tasks to list.
        /// </summary>
        private bool _skipControllerTasksWithTool;

        public LgController SelectedController
        {
            get
            {
                if (_cbController.SelectedItem != null)
                    return _cbController.SelectedItem as LgController;
                else
                    return null;
            }
            set
            {
                // Null, or a controller not in the list, is ignored and the selection stays as it
                // was. A real change refills the task list, so set the controller before the task.
                if (value != null)
                {
                    if (_cbController.Items.Contains(value))
                    {
                        _cbController.SelectedItem = value;
                    }
                }
            }
        }

        public LgTask SelectedTask
        {
            get
            {
                if (_cbTask.SelectedItem != null)
                    return _cbTask.SelectedItem as LgTask;
                else
                    return null;
            }
            set
            {
                // Only tasks of the current controller are in the list, so a task from any other
                // controller is ignored.
                if (value != null)
                {
                    if (_cbTask.Items.Contains(value))
                    {
                        _cbTask.SelectedItem = value;
                    }
                }
            }
        }

        public string ErrorString
        {
            set
            {
                // Null or empty clears every error this provider shows.
                if (String.IsNullOrEmpty(value))
                {
                    errorProvider1.Clear();
                }
                else
                {
                    errorProvider1.SetError(this._lbTask, value);
                    errorProvider1.SetIconAlignment(this._lbTask, ErrorIconAlignment.BottomRight);
                }
            }
        }

        public bool SkipControllerTasksWithTool
        {
            set
            {
                // The flag is stored before the list is rebuilt, so the task filter already
                // applies when the selection handler runs.
                _skipControllerTasksWithTool = value;
                if (_skipControllerTasksWithTool)
                {
                    _cbController.Items.Clear();

                    foreach (LgController objController in PPProject.Project.Controllers)
                    {
                        bool lhasnotool = false;
                        foreach (LgTask objTask in objController.Tasks)
                        {
                            if (objTask.Tool == null)
                                lhasnotool = true;
                        }
                        // A controller stays when at least one of its tasks has no tool. Each kept
                        // controller is selected as it is added, so the last one ends up selected.
                        // For example, with A (all tasks tooled) and B (one untooled task), only B
                        // is listed and selected, and the task list shows only B's untooled tasks.
                        if (lhasnotool)
                        {
                            _cbController.Items.Add(objController);
                            _cbController.SelectedItem = objController;
                        }    
                    }
                }
            }
        }

        public UCControllerTaskH()
        {
            this.InitializeComponent();
            this.BuildControl();
        }

        private void BuildControl()
        {
            _lbController.Text = PickMasterPP.Properties.Resources.ControllerTask_Controller;
            _lbTask.Text = PickMasterPP.Properties.Resources.ControllerTask_Task;

            LgControllerCollection controllerCol = PPProject.Project.Controllers;

            _cbController.Items.Clear();
            for (int i = 0; i < controllerCol.Count; i++)
            {
                _cbController.Items.Add(controllerCol[i]);
            }
            // Selecting index 0 runs the change handler, which fills the task list with all tasks
            // because the filter is still off at this point.
            if (_cbController.Items.Count > 0)
                _cbController.SelectedIndex = 0;

            _skipControllerTasksWithTool = false;
        }

        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
        }

        private void _cbController_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event fires before the task list is refilled, so subscribers reading
            // SelectedTask still see the previous controller's task.
            if (this.SelectedControllerChanged != null)
            {
                this.SelectedControllerChanged(sender, e);
            }

            _cbTask.Items.Clear();

            LgController lgController = _cbController.SelectedItem as LgController;

            if (lgController != null)
            {
                for (int i = 0; i < lgController.Tasks.Count; i++)
                {
                    if (_skipControllerTasksWithTool)
                    {
                        if (lgController.Tasks[i].Tool == null)
                        {
                            _cbTask.Items.Add(lgController.Tasks[i]);
                        }
                    }
                    else
                    {
                        _cbTask.Items.Add(lgController.Tasks[i]);
                    }
                }
            }

            // With no matching tasks the list stays empty and SelectedTask returns null; otherwise
            // selecting the first task raises SelectedTaskChanged.
            if (_cbTask.Items.Count > 0)
                _cbTask.SelectedIndex = 0;
        }

        private void _cbTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectedTaskChanged != null)
            {
                this.SelectedTaskChanged(sender, e);
            }
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._cbController = new ComboBox();
            this._lbTask = new Label();
            this._cbTask = new ComboBox();
            this._lbController = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            base.SuspendLayout();
            this._cbController.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbController.FormattingEnabled = true;
            this._cbController.Location = new Point(57, 3);
            this._cbController.Name = "_cbController";
            this._cbController.Size = new Size(140, 21);
            this._cbController.TabIndex = 1;
            this._cbController.SelectedIndexChanged += new EventHandler(this._cbController_SelectedIndexChanged);
            this._lbTask.AutoSize = true;
            this._lbTask.Location = new Point(0, 40);
            this._lbTask.Name = "_lbTask";
            this._lbTask.Size = new Size(36, 13);
            this._lbTask.TabIndex = 0;
            this._lbTask.Text = "Robot";
            this._cbTask.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbTask.FormattingEnabled = true;
            this._cbTask.Location = new Point(57, 36);
            this._cbTask.Name = "_cbTask";
            this._cbTask.Size = new Size(140, 21);
            this._cbTask.TabIndex = 1;
            this._cbTask.SelectedIndexChanged += new EventHandler(this._cbTask_SelectedIndexChanged);
            this._lbController.AutoSize = true;
            this._lbController.Location = new Point(1, 7);
            this._lbController.Name = "_lbController";
            this._lbController.Size = new Size(51, 13);
            this._lbController.TabIndex = 0;
            this._lbController.Text = "Controller";
            this.errorProvider1.ContainerControl = this;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this._cbController);
            base.Controls.Add(this._lbController);
            base.Controls.Add(this._cbTask);
            base.Controls.Add(this._lbTask);
            base.Name = "UCControllerTaskH";
            base.Size = new Size(200, 62);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
