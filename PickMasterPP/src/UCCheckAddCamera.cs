/*
 * Lets the user create or edit a camera (or external sensor) record and its component in the
 * station, in the same way UCCheckAddIOSensor does for I/O sensors. Assigning Camera loads an
 * existing camera into the controls, or starts a fresh one when given null. UpdateDataFromControls
 * copies the name back. AddNewCamera commits the rest: it loads the library component if the
 * camera has none in the station, attaches it to the chosen conveyor or detaches it, and adds a
 * new camera to the project. Camera keeps the committed camera afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCCheckAddCamera : UCBase
    {
        #region Private attributes
        private LgCamera _camera;
        /// <summary>
        /// True while creating a camera; only the Camera setter and AddNewCamera change it.
        /// </summary>
        private bool _bAddCamera = true;
        private bool _isExtSensor;
        private string _libraryFile;
        #endregion

        #region Public attributes
        /// <summary>
        /// Setting a camera switches to edit mode and fills the controls from it. Setting null
        /// switches to add mode with a new camera of the current IsExtSensor kind.
        /// </summary>
        public LgCamera Camera
        {
            get { return _camera; }
            set
            {
                _camera = value;
                Helper.ClearSelectionInStation();
                if (_camera != null)
                {
                    _bAddCamera = false;
                    _rbtnNoAttach.Checked = true;
                    if (_camera.VirtualCamera != null)
                    {
                        Helper.SetSelectionInStation(_camera.VirtualCamera);
                        // Restores a conveyor attachment in the controls.
                        Attachment attachment = Helper.GetAttachmentAsChild(_camera.VirtualCamera);
                        if (attachment != null)
                        {
                            foreach (LgConveyor conveyor in PPProject.Project.Conveyors)
                            {
                                if (attachment.AttachmentParent == conveyor.ConveyorGC)
                                {
                                    _rbtnAttachToConveyor.Checked = true;
                                    _cbConveyor.SelectedIndex = _cbConveyor.Items.IndexOf(conveyor);
                                }
                            }
                        }
                    }
                }
                else
                {
                    _bAddCamera = true;
                    _camera = new LgCamera(_isExtSensor);
                }
                _tbName.Text = _camera.Name;
            }
        }

        /// <summary>
        /// A new camera follows the flag, which also gives it the matching default name; an edited
        /// camera keeps its own kind.
        /// </summary>
        public bool IsExtSensor
        {
            get { return _isExtSensor; }
            set
            {
                _isExtSensor = value;
                if (_bAddCamera && _camera != null)
                {
                    _camera.IsExtSensor = value;
                    _tbName.Text = _camera.Name;
                }
            }
        }

        /// <summary>
        /// Library file of the camera component, loaded when the camera has none in the station.
        /// Empty means the first .rslib file of the camera library folder.
        /// </summary>
        public string LibraryFile
        {
            get { return _libraryFile; }
            set { _libraryFile = value; }
        }
        #endregion

        #region Constructors
        public UCCheckAddCamera()
        {
            InitializeComponent();
            BuildControl();
        }
        #endregion

        #region Private methods
        private void BuildControl()
        {
            _rbtnNoAttach.Checked = true;
            foreach (LgConveyor conveyor in PPProject.Project.Conveyors)
            {
                _cbConveyor.Items.Add(conveyor);
            }
            // Attaching is offered only when there is a conveyor.
            _rbtnAttachToConveyor.Enabled = _cbConveyor.Items.Count > 0;
        }

        private string GetLibraryFile()
        {
            if (!string.IsNullOrEmpty(_libraryFile))
            {
                return _libraryFile;
            }
            try
            {
                string[] libraryFiles = Directory.GetFiles(Helper.PPLibFolderCamera, "*.rslib", SearchOption.AllDirectories);
                if (libraryFiles.Length > 0)
                {
                    return libraryFiles[0];
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            return null;
        }
        #endregion

        #region Public methods
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            _camera.Name = _tbName.Text;
        }

        /// <summary>
        /// Commits the panel: makes sure the camera has a component in the station, applies the
        /// chosen attachment and adds a new camera to the project.
        /// </summary>
        public void AddNewCamera()
        {
            if (!Helper.GCExistsInStation(_camera.VirtualCamera))
            {
                string libraryFile = GetLibraryFile();
                GraphicComponent component = libraryFile != null ? Helper.LoadLibraryFile(libraryFile, false) : null;
                if (component != null)
                {
                    Helper.AddGCIntoStn(component);
                    _camera.VirtualCamera = component;
                }
            }

            GraphicComponent cameraGC = _camera.VirtualCamera;
            if (cameraGC != null)
            {
                LgConveyor conveyor = _cbConveyor.SelectedItem as LgConveyor;
                if (_rbtnAttachToConveyor.Checked && conveyor != null && conveyor.ConveyorGC is SmartComponent)
                {
                    SmartComponent station = (SmartComponent)conveyor.ConveyorGC;
                    Attachment attachment = Helper.GetAttachmentAsChild(cameraGC);
                    bool doMove = _bAddCamera;
                    // An edited camera is moved only if the user agrees and it is not on this
                    // conveyor already.
                    if (!_bAddCamera && (attachment == null || attachment.AttachmentParent != conveyor.ConveyorGC))
                    {
                        doMove = DialogResult.Yes == Helper.ShowPPPMessageBox(Resources.AddCamera_MoveAfterAttach, MessageBoxButtons.YesNo);
                    }
                    // A moved camera goes to the conveyor's frame at belt height.
                    Matrix4 m = Matrix4.Identity;
                    if (doMove)
                    {
                        m.Translate(0.0, 0.0, conveyor.Height / 1000f);
                    }
                    _camera.GCParentUniqueId = station.UniqueId;
                    station.Attach(cameraGC, doMove, m);
                }
                else
                {
                    // Detaching keeps the camera where it is in the world.
                    Attachment attachment = Helper.GetAttachmentAsChild(cameraGC);
                    if (attachment != null)
                    {
                        try
                        {
                            SmartComponent stationOld = (SmartComponent)attachment.AttachmentParent;
                            Matrix4 mold = cameraGC.Transform.GlobalMatrix;
                            _camera.GCParentUniqueId = "";
                            stationOld.Detach(cameraGC);
                            cameraGC.Transform.GlobalMatrix = mold;
                        }
                        catch (Exception ex)
                        {
                            Helper.OutputLog(ex);
                        }
                    }
                }
            }

            Helper.ClearSelectionInStation();

            if (_bAddCamera)
            {
                PPProject.Project.Cameras.Add(_camera);
                _bAddCamera = false;
            }
        }
        #endregion

        #region Event handlers
        private void _rbtnAttachToConveyor_CheckedChanged(object sender, EventArgs e)
        {
            _cbConveyor.Enabled = _rbtnAttachToConveyor.Checked;
            if (_rbtnAttachToConveyor.Checked)
            {
                if (_cbConveyor.SelectedIndex < 0 && _cbConveyor.Items.Count > 0)
                {
                    _cbConveyor.SelectedIndex = 0;
                }
            }
            else
            {
                _cbConveyor.SelectedIndex = -1;
            }
        }

        private void _cbConveyor_SelectedIndexChanged(object sender, EventArgs e)
        {
            Helper.ClearSelectionInStation();
            LgConveyor conveyor = _cbConveyor.SelectedItem as LgConveyor;
            if (conveyor != null)
            {
                Helper.SetSelectionInStation(conveyor.ConveyorGC);
            }
        }
        #endregion
    }
}
