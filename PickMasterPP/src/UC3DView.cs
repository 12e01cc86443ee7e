/*
 * Hosts a RobotStudio GraphicControl that is created only when the view is activated and disposed
 * when it is deactivated, so the 3D view holds no graphics control while inactive.
 */
using PickMasterPP.Common;
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using System.Drawing;
using PickMasterPP.OperatorsPanel;
using PickMasterPP.GraphicDraw;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.DataLayer;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
 
namespace PickMasterPP.UI
{
    public class UC3DView : UCBase,IDisposable 
    {
        private GraphicControl _graphicCtrl;
        private System.ComponentModel.IContainer components;

        public GraphicControl GraphicCtrl
            {
            get { return _graphicCtrl; }
            // Replaces the reference only; a control assigned here is not added to this view's
            // controls. The value is null while the view is inactive.
            set { _graphicCtrl = value; }
        }
        public UC3DView()
        {
            InitializeComponent();
            _ucActivated = false;
        }

        public override void ActivateControl()
        {
            try
            {
                // Repeated activations do nothing until DeactivateControl resets the flag.
                if (!_ucActivated)
                {

                    // Removes anything left from an earlier activation before the new control is
                    // added.
                    this.Controls.Clear();
                    _graphicCtrl = new GraphicControl();
                    // Each activation tags the new control with a fresh Guid.
                    _graphicCtrl.Tag = Guid.NewGuid();
                    _graphicCtrl.ShowButtons = true;
                    _graphicCtrl.ShowCoordinateSystem = false;
                    _graphicCtrl.ShowUCSGrid = false;
                    _graphicCtrl.ShowFloor = false;
                    _graphicCtrl.PickingEnabled =true;
                    _graphicCtrl.Dock = DockStyle.Fill;
                    this.Controls.Add(_graphicCtrl);
  
                     _ucActivated = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. The flag is still false, so the next activation
                // tries again.
                Helper.OutputLogDebug(ex);
            }
        }
     
        public override void DeactivateControl()
        {
            base.DeactivateControl();
            if (_graphicCtrl != null)
            {
                // Disposing the control also removes it from this view's controls, so the next
                // activation starts from an empty view.
                _graphicCtrl.Dispose();
                _graphicCtrl = null;
            }
            _ucActivated = false;
        }

        public void Clear()
        {
 
        }

        ~UC3DView()
        {
            Dispose(false);
        }

        void IDisposable.Dispose()
        {
            Clear();
            base.Dispose();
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
            this.SuspendLayout();
            // 
            // UC3DView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC3DView";
            this.Size = new System.Drawing.Size(191, 169);
            this.ResumeLayout(false);

        }

    }
}
