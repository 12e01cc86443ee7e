/*
 * Edits a location's pose as position and orientation shown relative to a selectable reference
 * frame, while keeping the authoritative value as a world-frame matrix in _globalMat. Incoming
 * world matrices are converted into the current reference and written into the position and
 * orientation controls; user edits run the other way through TransformInWorldFrame, update
 * _globalMat, enable Apply and raise DataChanging. Static updates differ from dynamic ones only in
 * clearing _sendDataChangingEvents for their duration. UpdateDataToControls must run before any
 * conversion, because it fills the reference list and selects its first entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.UI
{
    public partial class UCLocation : UCBase
    {
        public delegate void DataUCEventChanging(object r, EventArgs args);

        public event DataUCEventChanging DataChanging;

        /// <summary>
        /// Reference frames offered in the combo box; only _localRef and _robotBaseRef are ever
        /// placed in the list.
        /// </summary>
        private WorldRefCoordSys _worldRef = null;
        private UcsRefCoordSys _ucsRef = null;
        private LocalRefCoordSys _localRef = null;
        private LocalRefCoordSys _robotBaseRef = null;
        /// <summary>
        /// When true, Apply raises the base data-changed notification for the client to handle
        /// instead of writing into _localBaseTransform.
        /// </summary>
        private bool _editAnotherTransform = false;
        private Transform _anotherTransformToEdit = null;
        private bool _showRobotBaseRef = false;
        private RsTask _rsTask = null;
        private Transform _localBaseTransform = null;
        /// <summary>
        /// Cleared only while StaticUpdateTransformToUI runs, so value-change handlers skip
        /// DataChanging during programmatic updates.
        /// </summary>
        private bool _sendDataChangingEvents = true;
        /// <summary>
        /// Last known pose in world coordinates; kept so a change of reference can re-express the
        /// same pose in the new frame.
        /// </summary>
        private Matrix4 _globalMat = Matrix4.Identity;

        public bool EditAnotherTransform
        {
            get { return _editAnotherTransform; }
            set { _editAnotherTransform = value; }
        }

        public Transform AnotherTransformToEdit
        {
            get { return _anotherTransformToEdit; }
            set { _anotherTransformToEdit = value; }
        }

        public bool ShowLocalRef
        {
            get { return _showLocalRef; }
            // The local frame is created on first use, named from resources and placed at
            // _localBaseTransform if one is set; later calls only add it to or remove it from the
            // list.
            set
            {
                _showLocalRef = value;
                if (_localRef == null)
                {
                    _localRef = new LocalRefCoordSys(Properties.Resources.RefCoordSys_Local);
                    if (_localBaseTransform != null)
                    {
                        _localRef.Transform = _localBaseTransform;
                    }
                    _refCoordSys.Items.Add(_localRef);
                }

                if (value)
                {
                    // if doesn't exist - add view
                    if (!_refCoordSys.Items.Contains(_localRef))
                    {
                        _refCoordSys.Items.Add(_localRef);
                    }
                }
                else
                {
                    // if exist - remove view
                    if (_refCoordSys.Items.Contains(_localRef))
                    {
                        _refCoordSys.Items.Remove(_localRef);
                    }
                }
            }
        }

        public bool ShowRobotBaseRef
        {
            get { return _showRobotBaseRef; }
            // The robot base frame can only be created once RobotTask has been set; with no task,
            // setting true changes only the flag.
            set
            {
                _showRobotBaseRef = value;
                if (value)
                {
                    // if doesn't exist - add view
                    if (_robotBaseRef == null && _rsTask != null)
                    {
                        _robotBaseRef = new LocalRefCoordSys(_rsTask.Mechanism.Name);
                        _robotBaseRef.Transform = _rsTask.Mechanism.Transform;
                    }
                    if (_robotBaseRef != null && !_refCoordSys.Items.Contains(_robotBaseRef))
                    {
                        _refCoordSys.Items.Add(_robotBaseRef);
                    }
                }
                else
                {
                    // if exist - remove view
                    if (_robotBaseRef != null && _refCoordSys.Items.Contains(_robotBaseRef))
                    {
                        _refCoordSys.Items.Remove(_robotBaseRef);
                        _robotBaseRef = null;
                    }
                }
            }
        }

        public RsTask RobotTask
        {
            // Nothing happens when the same task is assigned again; otherwise an existing robot
            // base frame is renamed and moved to the new task's mechanism.
            set
            {
                if (_rsTask != value)
                {
                    _rsTask = value;
                    if (_robotBaseRef != null)
                    {
                        _robotBaseRef.Text = "(Robot Base)" + _rsTask.DisplayName;
                        _robotBaseRef.Transform = _rsTask.Mechanism.Transform;
                    }
                }
            }
        }

        public Transform LocalBaseTransform
        {
            get { return _localBaseTransform; }
            // The local frame is moved onto the new base and the controls are refreshed from its
            // global matrix without raising DataChanging, so the client sees no user edit.
            set
            {
                _localBaseTransform = value;
                if (_localBaseTransform != null)
                {
                    _localRef.Transform = _localBaseTransform;
                    StaticUpdateTransformToUI(_localBaseTransform.GlobalMatrix);
                }
            }
        }

        public Matrix4 TransformInWorldFrame
        {
            // The controls hold translation and ZYX Euler angles relative to the current
            // reference; they are combined into one matrix and mapped to world coordinates, which
            // needs a current reference selected.
            get
            {
                Matrix4 localPos = new Matrix4(_pcPosition.Value, _ocRotation.Value);

                Matrix4 posInWorldFrame = _refCoordSys.Current.GetGlobalMatrixFromReference(localPos);
                return posInWorldFrame;
            }
        }

        /// <summary>
        /// True makes a programmatic change look like a user edit by letting DataChanging fire;
        /// false updates the controls quietly.
        /// </summary>
        public void SetTransformInWorldFrame(Matrix4 trans, bool evokeDataChangingEvent)
        {
            // build UI
            if (evokeDataChangingEvent)
            {
                DynamicUpdateTransformToUI(trans);
            }
            else
            {
                StaticUpdateTransformToUI(trans);
            }
        }

        public string LocationName
        {
            get { return _locationName.Text; }
            set { _locationName.Text = value; }
        }

        public void EnableLocationName(bool enable)
        {
            _locationName.Enabled = enable;
        }

        public bool ShowApplyBtn
        {
            get { return _btnApply.Visible; }
            // Resizes the panel to fill the space the button frees. With the designer sizes: shown
            // gives 143 - 5 - 22 = 116 pixels, hidden gives 166 - 22 = 144.
            set
            {
                _btnApply.Visible = value;
                if (value)
                {
                    _pnLocation.Height = _btnApply.Top - 5 - _pnLocation.Top;
                }
                else
                {
                    _pnLocation.Height = _btnApply.Bottom - _pnLocation.Top;
                }
            }
        }

        public bool ShowName
        {
            get { return _locationName.Visible; }
            // The panel's bottom edge stays fixed while its top moves up to the name label's top
            // when hidden, or to 5 pixels below the label when shown, so the panel grows or
            // shrinks by the difference.
            set
            {
                _lbName.Visible = value;
                _locationName.Visible = value;
                if (value)
                {
                    int bottom = _pnLocation.Bottom;
                    _pnLocation.Top = _lbName.Bottom + 5;
                    _pnLocation.Height = bottom - _pnLocation.Top;
                }
                else
                {
                    int bottom = _pnLocation.Bottom;
                    _pnLocation.Top = _lbName.Top;
                    _pnLocation.Height = bottom - _pnLocation.Top;
                }
            }
        }

        public bool ShowRotationBtns
        {
            get { return _btnRotateClockWise.Visible; }
            // Gives the orientation control the freed width: with the designer positions, 177 - 5
            // = 172 pixels when the buttons show and 203 + 24 = 227 when hidden.
            set
            {
                _btnRotateClockWise.Visible = value;
                _btnRotateAntiClockWise.Visible = value;
                if (value)
                {
                    _ocRotation.Width = _btnRotateClockWise.Left - 5 - _ocRotation.Left;
                }
                else
                {
                    _ocRotation.Width = _btnRotateAntiClockWise.Right - _ocRotation.Left;
                }
            }
        }

        public bool ShowOrientationCtrl
        {
            get { return _ocRotation.Visible; }
            set { _ocRotation.Visible = value; }
        }

        private bool _showLocalRef = true;

        /// <summary>
        /// Resource strings from BuildControl replace the designer texts, so they must run after
        /// InitializeComponent.
        /// </summary>
        public UCLocation()
        {
            InitializeComponent();
            BuildControl();
        }

        private void BuildControl()
        {
            // Tool tip messages with omited & in bottoms.
            this.m_toolTip.SetToolTip(this._btnRotateClockWise, Properties.Resources.Location_RotateCw);
            this.m_toolTip.SetToolTip(this._btnRotateAntiClockWise, Properties.Resources.Location_RotateCcw);

            this._lbName.Text = Properties.Resources.EditLocation_Name;
            this._lbRef.Text = Properties.Resources.EditLocation_Reference;
            this._pcPosition.LabelText = Properties.Resources.EditLocation_Position;
            this._ocRotation.LabelText = Properties.Resources.EditLocation_Orientation;
            this._btnApply.Text = UIDef.StringApply();
            // The reference combo stays disabled, so the user cannot switch frames from this
            // control.
            this._cbRefSys.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the frame objects and leaves only the unnamed local frame in the list, selected
        /// at index 0, which gives TransformInWorldFrame and the update methods a current
        /// reference.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            {
                _worldRef = new WorldRefCoordSys();
                _ucsRef = new UcsRefCoordSys();
                _localRef = new LocalRefCoordSys();

                _refCoordSys.Items.Clear();
                _refCoordSys.Items.Add(_localRef);

                _cbRefSys.RefCoordSys = _refCoordSys;
                _cbRefSys.SelectedIndex = 0;
                _cbRefSys.ShowGraphicalFrame = false;
            }
        }

        /// <summary>
        /// Update UI with a given transformation. It has to be the transformation in the reference world frame.
        /// When the UI is dynamically updated, the value changes of the controls send data changing events
        /// to the client.
        /// </summary>
        /// <param name="globalMat"></param>
        private void DynamicUpdateTransformToUI(Matrix4 globalMat)
        {
            try
            {
                // Stored before conversion, so the pose survives even when no reference is current
                // and can be shown after a later selection change.
                _globalMat = globalMat;

                if (_refCoordSys != null && _refCoordSys.Current != null)
                {
                    // Converts the world pose into the selected frame; position takes the
                    // translation, orientation the ZYX Euler angles.
                    Matrix4 posInRefsys = _refCoordSys.Current.GetMatrixInReference(null, globalMat);
                    _pcPosition.Value = posInRefsys.Translation;
                    _ocRotation.Value = posInRefsys.EulerZYX;
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged and swallowed, so callers never see an exception and the
                // controls keep their previous values.
                Common.Helper.OutputLog(ex);
            }
        }

        /// <summary>
        /// Update UI will a given transformation.  It has to be the transformation in the reference world frame.
        /// data changing events will be hooked out and the UI will be updated statically i.e. not sending
        /// any data changing events to the client.
        /// </summary>
        /// <param name="globalMat"></param>
        private void StaticUpdateTransformToUI(Matrix4 globalMat)
        {
            _sendDataChangingEvents = false;
            DynamicUpdateTransformToUI(globalMat);
            _sendDataChangingEvents = true;
        }

        /// <summary>
        /// Re-expresses the unchanged world pose in the newly selected frame; only the displayed
        /// numbers change, and no DataChanging is raised.
        /// </summary>
        private void _cbRefSys_SelectionChanged(object sender, EventArgs e)
        {
            SetTransformInWorldFrame(_globalMat, false);
        }

        /// <summary>
        /// Apply is disabled afterwards until the next position or orientation edit enables it
        /// again.
        /// </summary>
        private void _btnApply_Click(object sender, EventArgs e)
        {
            if (_editAnotherTransform)
            {
                SendDataChanged(true);
            }
            else if (_localBaseTransform != null)
            {
                _localBaseTransform.GlobalMatrix = TransformInWorldFrame;
            }
            _btnApply.Enabled = false;
        }

        /// <summary>
        /// Each edit recomputes the world pose from both controls, so a change in a non-world frame
        /// updates _globalMat immediately.
        /// </summary>
        private void _pcModel_ValueChanged(object sender, EventArgs e)
        {
            _globalMat = TransformInWorldFrame;
            _btnApply.Enabled = true;
            if (_sendDataChangingEvents) {
                SendDataChanging();
            }
        }

        private void _ocModel_ValueChanged(object sender, EventArgs e)
        {
            _globalMat = TransformInWorldFrame;
            _btnApply.Enabled = true;
            if (_sendDataChangingEvents) {
                SendDataChanging();
            }
        }

        private void _btnRotateClockWise_Click(object sender, EventArgs e)
        {
            RotateAroundZ(-Math.PI/4);
        }

        private void _btnRotateAntiClockWise_Click(object sender, EventArgs e)
        {
            RotateAroundZ(Math.PI/4);
        }

        /// <summary>
        /// Turns the pose about its own z axis through its origin; the clockwise button passes
        /// -π/4, so one click turns it by -45°. The controls are updated quietly, then a single
        /// DataChanging is raised for the whole step.
        /// </summary>
        private void RotateAroundZ(double rotAngleInRad)
        {
            Matrix4 ori = _globalMat;
            ori.Rotate(new Vector3(ori.t), new Vector3(ori.z), rotAngleInRad);
            SetTransformInWorldFrame(ori, false);
            SendDataChanging();
        }

        /// <summary>
        /// A name change raises DataChanging at once but does not enable Apply.
        /// </summary>
        private void _locationName_TextChanged(object sender, EventArgs e)
        {
            SendDataChanging();
        }

		/// <summary>
		/// Raise up the event to notify the client code that the ui data has been changed by the user.
		/// </summary>
        private void SendDataChanging()
        {
            if (this.DataChanging != null)
            {
                this.DataChanging(this, new EventArgs());
            }
        }
    }
}
