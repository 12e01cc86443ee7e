/*
 * Lets the user create or edit an I/O sensor record and its component in the station, then applies
 * the result on demand. Assigning IOSensor loads an existing sensor into the controls, or starts a
 * fresh one when given null. The radio buttons and combo boxes keep the station selection in step
 * as the user picks a conveyor or camera. AddNewIOSensor must be called to commit: it loads the
 * library component if the sensor has none in the station, then attaches, moves or detaches it. It
 * also copies the name and sizes back from the controls and registers new sensors with the
 * project. Sizes are shown in the controls at 1000 times the stored value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.ComponentModel;
using System.IO;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class UCCheckAddIOSensor : UCBase
    {
        #region Private attributes

        /// <summary>
        /// Sensor being edited or created; AddNewIOSensor writes the control values into it.
        /// </summary>
        LgIOSensor _IOSensor;
        /// <summary>
        /// True while creating a sensor. It decides whether AddNewIOSensor moves the component
        /// without asking and whether it adds the sensor to the project. Only the IOSensor setter
        /// changes it.
        /// </summary>
        private bool _bAddIOSensor = true;
        /// <summary>
        /// First .rslib file found by BuildControl unless LibraryFile names one, loaded when the
        /// sensor has no component in the station; stays null if the search failed or found nothing.
        /// </summary>
        private String _libraryFile;

        #endregion

        #region Public attributes

        /// <summary>
        /// Setting a sensor switches to edit mode and fills the controls from it. Setting null
        /// switches to add mode with a new sensor and default sizes of 500 and 100. Either way the
        /// name box shows the sensor's name.
        /// </summary>
        public LgIOSensor IOSensor
        {
            get { return _IOSensor; }
            set 
            {
                _IOSensor = value;
                // Clears any earlier highlight before the sensor is selected.
                Helper.ClearSelectionInStation();
                if (_IOSensor != null)
                {
                    _bAddIOSensor = false;
                    if (_IOSensor.VirtualIOSensor != null)
                    {
                        Helper.SetSelectionInStation(_IOSensor.VirtualIOSensor);

                        Attachment attachment = Helper.GetAttachmentAsChild(_IOSensor.VirtualIOSensor);
                        if (attachment != null)
                        {
                            // Restore the attachment
                            int nIndex = 0;
                            // Conveyor parents are matched first, and this loop does not stop
                            // at the first match.
                            foreach (LgConveyor conveyor in PPProject.Project.Conveyors)
                            {
                                if (attachment.AttachmentParent == conveyor.ConveyorGC)
                                {
                                    nIndex = 0;
                                    // Checking the radio fires its handler, which may select the
                                    // first conveyor and reset the length from that conveyor's
                                    // width.
                                    _rbtnAttachToConveyor.Checked = true;
                                    try
                                    {
                                        // IndexOf gives -1 when the conveyor is not in the list,
                                        // and a SelectedIndex of -1 clears the selection.
                                        nIndex = _cbConveyor.Items.IndexOf(conveyor);
                                        _cbConveyor.SelectedIndex = nIndex;
                                    }
                                    catch (Exception ex)
                                    {
                                        Helper.OutputLogDebug(ex);
                                    }
                                }
                            }
                            // A parent that is not a conveyor is matched against the cameras'
                            // stations.
                            if (!_rbtnAttachToConveyor.Checked)
                            {
                                foreach (LgCamera camera in PPProject.Project.Cameras)
                                {
                                    if (camera.VirtualCamera == null)
                                        continue;
                                    Attachment cameraAttachment = Helper.GetAttachmentAsChild(camera.VirtualCamera);
                                    if (cameraAttachment != null && cameraAttachment.AttachmentParent == attachment.AttachmentParent
                                        && attachment.AttachmentParent is SmartComponent)
                                    {
                                        _rbtnAttachWithCamera.Checked = true;
                                        try
                                        {
                                            _cbCamera.SelectedIndex = _cbCamera.Items.IndexOf(camera);
                                        }
                                        catch (Exception ex)
                                        {
                                            Helper.OutputLogDebug(ex);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Sizes are set after the attachment is restored, so the stored values replace
                    // the length the combo box handlers wrote. For example, a stored Length of
                    // 0.48 shows as 480.
                    _ucNTBLength.Value = (decimal)(1000 * _IOSensor.Length);
                    _ucNTBHeight.Value = (decimal)(1000 * _IOSensor.Height);
                    
                }
                else
                {
                    _bAddIOSensor = true;
                    _IOSensor = new LgIOSensor();
                    _ucNTBLength.Value = 500;
                    _ucNTBHeight.Value = 100;
                }

                _tbName.Text = _IOSensor.Name;
            }
        }


        /// <summary>
        /// Library file of the sensor component, loaded when the sensor has none in the station.
        /// </summary>
        public String LibraryFile
        {
            get { return _libraryFile; }
            set { _libraryFile = value; }
        }

        #endregion

        #region Constructors
     
        /// <summary>
        /// Controls must exist before BuildControl fills them, so the designer setup runs first.
        /// </summary>
        public UCCheckAddIOSensor()
        {
            InitializeComponent();
            
            BuildControl();
        }
        
        #endregion

        #region Private methods

        /// <summary>
        /// Sets add-mode defaults, fills the combo boxes from the project's conveyors and cameras,
        /// and picks the component library file.
        /// </summary>
        private void BuildControl()
        {
            // Checking this radio runs its handler, which disables both combo boxes.
            _rbtnNoAttach.Checked = true;
            _ucNTBLength.Value = 500;
            _ucNTBHeight.Value = 100;

            // Fill conveyors
            foreach (LgConveyor conveyor in PPProject.Project.Conveyors)
            {
                _cbConveyor.Items.Add(conveyor);
            }

            // Add camera
            foreach (LgCamera camera in PPProject.Project.Cameras)
            {
                _cbCamera.Items.Add(camera);
            }

            // An attach option is offered only when its list has entries.
            _rbtnAttachToConveyor.Enabled = _cbConveyor.Items.Count > 0;
            _rbtnAttachWithCamera.Enabled = _cbCamera.Items.Count > 0;

            // Load library
            String sLibFolder = Helper.PPLibFolderIOSensor;
            String[] libraryFiles = null;
            try
            {
                // Searches all subfolders; if the search throws, the error is logged and no
                // library is chosen.
                libraryFiles = Directory.GetFiles(sLibFolder, "*.rslib", SearchOption.AllDirectories);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            if (libraryFiles != null && libraryFiles.Length > 0)
            {
                // Only the first file returned is used.
                _libraryFile = libraryFiles[0];
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Commits the panel: makes sure the sensor has a component in the station, applies the
        /// chosen attachment, then copies the name and sizes from the controls. Call it after
        /// IOSensor has been set, or on a freshly built panel in add mode.
        /// </summary>
        public void AddNewIOSensor()
        {
            if (_IOSensor == null)
            {
                _IOSensor = new LgIOSensor();
            }

            // A new component is loaded only when the sensor has none in the station, so editing
            // keeps the existing one.
            if (!Helper.GCExistsInStation(_IOSensor.VirtualIOSensor))
            {
                SmartComponent smartComp = (SmartComponent)Helper.LoadLibraryFile(_libraryFile, false);
                Helper.AddGCIntoStn(smartComp);
                _IOSensor.VirtualIOSensor = smartComp;
            }

            // The checked radio picks one of three branches: attach to a conveyor, attach to a
            // camera's station, or detach.
            if (_rbtnAttachToConveyor.Checked && _cbConveyor.Items.Count > 0)
            {
                LgConveyor conveyor = (LgConveyor)_cbConveyor.SelectedItem;
                if (conveyor != null && conveyor.ConveyorGC is SmartComponent)
                {
                    Matrix4 m = Matrix4.Identity;
                    bool DoMove = false;
                    
                    SmartComponent station = conveyor.ConveyorGC as SmartComponent;

                    //I/O attach conveyor
                    if (_bAddIOSensor)
                    {
                        DoMove = true;
                    }
                    else
                    {
                        // When editing, the user is asked about moving only if the sensor is not
                        // already on this conveyor; otherwise it is reattached in place.
                        Attachment attachment = Helper.GetAttachmentAsChild(_IOSensor.VirtualIOSensor);
                        if (attachment == null || attachment.AttachmentParent != conveyor.ConveyorGC)
                        {
                            if (DialogResult.Yes == Helper.ShowPPPMessageBox(Resources.AddIOSensor_MoveAfterAttach,
                            MessageBoxButtons.YesNo))
                            {
                                DoMove = true;
                            }
                        }
                    }

                    if (DoMove)
                    {
                        // The placement turns the sensor a quarter turn about Z and offsets it to
                        // x 0.4, y 0.01 and z 0.002 plus the conveyor height divided by 1000. A
                        // conveyor height of 800 gives z 0.802. Without a move the identity matrix
                        // is passed.
                        Vector3 oVector3 = new Vector3(0.0, 0.0, 1.0);
                        m.Rotate(oVector3, Math.PI / 2);
                        m.Translate(0.4, 0.01, 0.002 + conveyor.Height / 1000f);
                    }

                    // Set the attachment
                    _IOSensor.GCParentUniqueId = station.UniqueId;
                    // The parent's UniqueId is recorded on the sensor, then the component is
                    // attached with the move flag and matrix chosen above.
                    station.Attach(_IOSensor.VirtualIOSensor, DoMove, m);
                }
            }
            else if (_rbtnAttachWithCamera.Checked && _cbCamera.Items.Count > 0)
            {
                LgCamera camera = (LgCamera)_cbCamera.SelectedItem;
                if (camera != null && camera.VirtualCamera != null)
                {
                    SmartComponent station = null;
                    // The camera's station is the parent the camera is attached to; a free camera
                    // has none.
                    Attachment attachment = Helper.GetAttachmentAsChild(camera.VirtualCamera);
                    if (attachment != null)
                    {
                        station = attachment.AttachmentParent as SmartComponent;
                    }

                    if (station != null)
                    {
                        // Get station height
                        int nHeight = 0;
                        if (station != null && station.Properties.Contains("Height"))
                        {
                            // Station height comes from its Height property and stays 0 when there
                            // is none.
                            nHeight = (int)station.Properties["Height"].Value;
                        }

                        Matrix4 m = Matrix4.Identity;
                        bool DoMove = false;

                        if (_bAddIOSensor)
                        {
                            DoMove = true;
                        }
                        else
                        {
                            Attachment attachmentIOSensor = Helper.GetAttachmentAsChild(_IOSensor.VirtualIOSensor);
                            if (attachmentIOSensor == null || attachmentIOSensor.AttachmentParent != station)
                            {
                                if (DialogResult.Yes == Helper.ShowPPPMessageBox(Resources.AddIOSensor_MoveAfterAttach,
                                MessageBoxButtons.YesNo))
                                {
                                    DoMove = true;
                                }
                            }
                        }

                        if (DoMove)
                        {
                            Matrix4 m2 = Matrix4.Identity;
                            // This is the camera pose in the station's frame: the inverse of the
                            // station's global matrix times the camera's global matrix. Its x
                            // translation lines the sensor up with the camera along the station.
                            m2 = station.Transform.GlobalMatrix.Inverse() * camera.VirtualCamera.Transform.GlobalMatrix;

                            Vector3 vector3 = new Vector3(0.0, 0.0, 1.0);
                            m.Rotate(vector3, Math.PI / 2);
                            // Uses the same quarter turn and y and z offsets as for a conveyor,
                            // but with the station height. For example, a camera at x 1.2 in the
                            // station frame and a Height of 700 give (1.2, 0.01, 0.702).
                            m.Translate(m2.Translation.x, 0.01, 0.002 + nHeight / 1000f);
                        }

                        // Set the attachment
                        _IOSensor.GCParentUniqueId = station.UniqueId;
                        station.Attach(_IOSensor.VirtualIOSensor, DoMove, m);
                    }
                    else
                    {
                        // For a camera not attached to a station, the sensor only takes the
                        // camera's global pose and gets no attachment.
                        _IOSensor.GlobalMatrix = camera.GlobalMatrix;
                    }
                }
            }
            else
            {
                // Clear all attachments
                Attachment attachment = Helper.GetAttachmentAsChild(_IOSensor.VirtualIOSensor);
                if (attachment != null)
                {
                    try
                    {
                        SmartComponent stationOld = (SmartComponent)attachment.AttachmentParent;
                        // The world pose is saved before detaching and written back after, so the
                        // sensor stays where it was.
                        Matrix4 mold = _IOSensor.VirtualIOSensor.Transform.GlobalMatrix;

                        // An empty parent id marks the sensor as free.
                        _IOSensor.GCParentUniqueId = "";
                        stationOld.Detach(_IOSensor.VirtualIOSensor);

                        _IOSensor.VirtualIOSensor.Transform.GlobalMatrix = mold;
                    }
                    catch (Exception ex)
                    {
                        Helper.OutputLog(ex);
                    }
                }
            }

            // Drops the highlights set while the user was choosing.
            Helper.ClearSelectionInStation();

            _IOSensor.Name = _tbName.Text;
            // Decimal division converts back from control units; for example, 480 becomes 0.48.
            _IOSensor.Length = (double)(_ucNTBLength.Value / 1000);
            _IOSensor.Height = (double)(_ucNTBHeight.Value / 1000);
            
            // Only new sensors are added to the project list, so editing does not add a duplicate.
            if (_bAddIOSensor)
            {
                PPProject.Project.IOSensors.Add(_IOSensor);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Only disables the combo boxes; the other radios' handlers fire on uncheck and clear
        /// their own selections.
        /// </summary>
        private void _rbtnNoAttach_CheckedChanged(object sender, EventArgs e)
        {
            _cbConveyor.Enabled = false;
            _cbCamera.Enabled = false;
        }

        private void _rbtnAttachToConveyor_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbtnAttachToConveyor.Checked)
            {
                _cbConveyor.Enabled = true;

                if (_cbConveyor.Items.Count > 0)
                {
                    if (_cbConveyor.SelectedIndex < 0)
                    {
                        // Selecting index 0 fires _cbConveyor_SelectedIndexChanged, which
                        // highlights the conveyor and sets the length.
                        _cbConveyor.SelectedIndex = 0;
                    }
                    else if (_cbConveyor.SelectedItem != null)
                    {
                        Helper.AddSelectionInStation(((LgConveyor)_cbConveyor.SelectedItem).ConveyorGC);
                    }
                }
            }
            else
            {
                _cbConveyor.Enabled = false;
                // Resetting the index to -1 fires the selection handler, which clears the station
                // selection before the sensor is highlighted again.
                _cbConveyor.SelectedIndex = -1;

                if (_IOSensor != null)
                    Helper.SetSelectionInStation(_IOSensor.VirtualIOSensor);
            }
        }

        private void _rbtnAttachWithCamera_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbtnAttachWithCamera.Checked)
            {
                _cbCamera.Enabled = true;

                if (_cbCamera.Items.Count > 0)
                {
                    if (_cbCamera.SelectedIndex < 0)
                    {
                        // Selecting index 0 fires _cbCamera_SelectedIndexChanged, which highlights
                        // the camera and sets the length.
                        _cbCamera.SelectedIndex = 0;
                    }
                    else if (_cbCamera.SelectedItem != null)
                    {
                        Helper.AddSelectionInStation(((LgCamera)_cbCamera.SelectedItem).VirtualCamera);
                    }
                }
            }
            else
            {
                _cbCamera.Enabled = false;
                // As with the conveyor list, this clears the selection before the sensor is
                // highlighted again.
                _cbCamera.SelectedIndex = -1;

                if (_IOSensor != null)
                    Helper.SetSelectionInStation(_IOSensor.VirtualIOSensor);
            }
        }

        private void _cbConveyor_SelectedIndexChanged(object sender, EventArgs e)
        {
            Helper.ClearSelectionInStation();
            if (_cbConveyor.SelectedItem != null)
            {
                LgConveyor conveyor = (LgConveyor)_cbConveyor.SelectedItem;
                Helper.SetSelectionInStation(conveyor.ConveyorGC);
                // Length follows the conveyor width less 20; for example, a width of 500 gives
                // 480.
                _ucNTBLength.Value = (decimal)(conveyor.Width-20);
            }
        }

        private void _cbCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            Helper.ClearSelectionInStation();
            if (_cbCamera.SelectedItem != null)
            {
                LgCamera camera = (LgCamera)_cbCamera.SelectedItem;
                Helper.SetSelectionInStation(camera.VirtualCamera);

                // Fallback length used when the camera has no station with a Width property.
                int nLength = 480;
                SmartComponent station = null;
                Attachment attachment = Helper.GetAttachmentAsChild(camera.VirtualCamera);
                if (attachment != null)
                {
                    station = attachment.AttachmentParent as SmartComponent;
                }

                if (station != null && station.Properties.Contains("Width"))
                {
                    // Uses the same width-less-20 rule as for conveyors.
                    nLength = (int)station.Properties["Width"].Value - 20;
                }
                _ucNTBLength.Value = nLength;
            }
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private GroupBox _gbStationDisplay;
        private Label _lbHeight;
        private Label _lbLength;
        private RadioButton _rbtnAttachToConveyor;
        private RadioButton _rbtnNoAttach;
        private ComboBox _cbConveyor;
        private GroupBox _gbProperties;
        private Label _lbName;
        private TextBox _tbName;
        private UCNumericTextBox _ucNTBLength;
        private UCNumericTextBox _ucNTBHeight;
        private RadioButton _rbtnAttachWithCamera;
        private ComboBox _cbCamera;

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes and wires the radio and combo box handlers; the Value of 0
        /// set here is replaced by BuildControl.
        /// </summary>
        private void InitializeComponent()
        {
            this._gbProperties = new System.Windows.Forms.GroupBox();
            this._lbName = new System.Windows.Forms.Label();
            this._tbName = new System.Windows.Forms.TextBox();
            this._gbStationDisplay = new System.Windows.Forms.GroupBox();
            this._rbtnAttachWithCamera = new System.Windows.Forms.RadioButton();
            this._cbCamera = new System.Windows.Forms.ComboBox();
            this._rbtnAttachToConveyor = new System.Windows.Forms.RadioButton();
            this._rbtnNoAttach = new System.Windows.Forms.RadioButton();
            this._cbConveyor = new System.Windows.Forms.ComboBox();
            this._lbHeight = new System.Windows.Forms.Label();
            this._lbLength = new System.Windows.Forms.Label();
            this._ucNTBHeight = new UCNumericTextBox();
            this._ucNTBLength = new UCNumericTextBox();
            this._gbProperties.SuspendLayout();
            this._gbStationDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ucNTBHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ucNTBLength)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbProperties
            // 
            this._gbProperties.Controls.Add(this._lbName);
            this._gbProperties.Controls.Add(this._tbName);
            this._gbProperties.Location = new System.Drawing.Point(3, 203);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new System.Drawing.Size(300, 58);
            this._gbProperties.TabIndex = 10;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "I/O sensor properties";
            // 
            // _lbName
            // 
            this._lbName.AutoSize = true;
            this._lbName.Location = new System.Drawing.Point(6, 33);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(35, 13);
            this._lbName.TabIndex = 6;
            this._lbName.Text = "Name";
            // 
            // _tbName
            // 
            this._tbName.Location = new System.Drawing.Point(144, 26);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(144, 20);
            this._tbName.TabIndex = 9;
            // 
            // _gbStationDisplay
            // 
            this._gbStationDisplay.Controls.Add(this._rbtnAttachWithCamera);
            this._gbStationDisplay.Controls.Add(this._cbCamera);
            this._gbStationDisplay.Controls.Add(this._ucNTBHeight);
            this._gbStationDisplay.Controls.Add(this._ucNTBLength);
            this._gbStationDisplay.Controls.Add(this._rbtnAttachToConveyor);
            this._gbStationDisplay.Controls.Add(this._rbtnNoAttach);
            this._gbStationDisplay.Controls.Add(this._cbConveyor);
            this._gbStationDisplay.Controls.Add(this._lbHeight);
            this._gbStationDisplay.Controls.Add(this._lbLength);
            this._gbStationDisplay.Location = new System.Drawing.Point(3, 3);
            this._gbStationDisplay.Name = "_gbStationDisplay";
            this._gbStationDisplay.Size = new System.Drawing.Size(300, 194);
            this._gbStationDisplay.TabIndex = 0;
            this._gbStationDisplay.TabStop = false;
            this._gbStationDisplay.Text = "Station display";
            // 
            // _rbtnAttachWithCamera
            // 
            this._rbtnAttachWithCamera.AutoSize = true;
            this._rbtnAttachWithCamera.Location = new System.Drawing.Point(9, 95);
            this._rbtnAttachWithCamera.Name = "_rbtnAttachWithCamera";
            this._rbtnAttachWithCamera.Size = new System.Drawing.Size(128, 17);
            this._rbtnAttachWithCamera.TabIndex = 4;
            this._rbtnAttachWithCamera.TabStop = true;
            this._rbtnAttachWithCamera.Text = "Attached with camera";
            this._rbtnAttachWithCamera.UseVisualStyleBackColor = true;
            this._rbtnAttachWithCamera.CheckedChanged += new System.EventHandler(this._rbtnAttachWithCamera_CheckedChanged);
            // 
            // _cbCamera
            // 
            this._cbCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCamera.FormattingEnabled = true;
            this._cbCamera.Location = new System.Drawing.Point(153, 91);
            this._cbCamera.Name = "_cbCamera";
            this._cbCamera.Size = new System.Drawing.Size(139, 21);
            this._cbCamera.TabIndex = 5;
            this._cbCamera.SelectedIndexChanged += new System.EventHandler(this._cbCamera_SelectedIndexChanged);
            // 
            // _rbtnAttachToConveyor
            // 
            this._rbtnAttachToConveyor.AutoSize = true;
            this._rbtnAttachToConveyor.Location = new System.Drawing.Point(9, 63);
            this._rbtnAttachToConveyor.Name = "_rbtnAttachToConveyor";
            this._rbtnAttachToConveyor.Size = new System.Drawing.Size(127, 17);
            this._rbtnAttachToConveyor.TabIndex = 2;
            this._rbtnAttachToConveyor.TabStop = true;
            this._rbtnAttachToConveyor.Text = "Attached to conveyor";
            this._rbtnAttachToConveyor.UseVisualStyleBackColor = true;
            this._rbtnAttachToConveyor.CheckedChanged += new System.EventHandler(this._rbtnAttachToConveyor_CheckedChanged);
            // 
            // _rbtnNoAttach
            // 
            this._rbtnNoAttach.AutoSize = true;
            this._rbtnNoAttach.Location = new System.Drawing.Point(9, 30);
            this._rbtnNoAttach.Name = "_rbtnNoAttach";
            this._rbtnNoAttach.Size = new System.Drawing.Size(87, 17);
            this._rbtnNoAttach.TabIndex = 1;
            this._rbtnNoAttach.TabStop = true;
            this._rbtnNoAttach.Text = "Not attached";
            this._rbtnNoAttach.UseVisualStyleBackColor = true;
            this._rbtnNoAttach.CheckedChanged += new System.EventHandler(this._rbtnNoAttach_CheckedChanged);
            // 
            // _cbConveyor
            // 
            this._cbConveyor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbConveyor.FormattingEnabled = true;
            this._cbConveyor.Location = new System.Drawing.Point(153, 59);
            this._cbConveyor.Name = "_cbConveyor";
            this._cbConveyor.Size = new System.Drawing.Size(139, 21);
            this._cbConveyor.TabIndex = 3;
            this._cbConveyor.SelectedIndexChanged += new System.EventHandler(this._cbConveyor_SelectedIndexChanged);
            // 
            // _lbHeight
            // 
            this._lbHeight.AutoSize = true;
            this._lbHeight.Location = new System.Drawing.Point(10, 170);
            this._lbHeight.Name = "_lbHeight";
            this._lbHeight.Size = new System.Drawing.Size(38, 13);
            this._lbHeight.TabIndex = 1;
            this._lbHeight.Text = "Height";
            // 
            // _lbLength
            // 
            this._lbLength.AutoSize = true;
            this._lbLength.Location = new System.Drawing.Point(10, 135);
            this._lbLength.Name = "_lbLength";
            this._lbLength.Size = new System.Drawing.Size(40, 13);
            this._lbLength.TabIndex = 0;
            this._lbLength.Text = "Length";
            // 
            // _ucNTBHeight
            // 
            this._ucNTBHeight.ControlHeaderText = null;
            this._ucNTBHeight.ControlVisibleFlag = true;
            this._ucNTBHeight.HelpTopic = null;
            this._ucNTBHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._ucNTBHeight.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucNTBHeight.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucNTBHeight.Location = new System.Drawing.Point(153, 162);
            this._ucNTBHeight.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this._ucNTBHeight.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this._ucNTBHeight.Name = "_ucNTBHeight";
            this._ucNTBHeight.ParentObject = null;
            this._ucNTBHeight.Size = new System.Drawing.Size(139, 20);
            this._ucNTBHeight.TabIndex = 7;
            this._ucNTBHeight.UcDataChanged = false;
            this._ucNTBHeight.UcSizable = true;
            this._ucNTBHeight.UndoStepName = null;
            this._ucNTBHeight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _ucNTBLength
            // 
            this._ucNTBLength.ControlHeaderText = null;
            this._ucNTBLength.ControlVisibleFlag = true;
            this._ucNTBLength.HelpTopic = null;
            this._ucNTBLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._ucNTBLength.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucNTBLength.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucNTBLength.Location = new System.Drawing.Point(153, 128);
            this._ucNTBLength.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this._ucNTBLength.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this._ucNTBLength.Name = "_ucNTBLength";
            this._ucNTBLength.ParentObject = null;
            this._ucNTBLength.Size = new System.Drawing.Size(139, 20);
            this._ucNTBLength.TabIndex = 6;
            this._ucNTBLength.UcDataChanged = false;
            this._ucNTBLength.UcSizable = true;
            this._ucNTBLength.UndoStepName = null;
            this._ucNTBLength.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UCCheckAddIOSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbProperties);
            this.Controls.Add(this._gbStationDisplay);
            this.Name = "UCCheckAddIOSensor";
            this.Size = new System.Drawing.Size(306, 268);
            this._gbProperties.ResumeLayout(false);
            this._gbProperties.PerformLayout();
            this._gbStationDisplay.ResumeLayout(false);
            this._gbStationDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ucNTBHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ucNTBLength)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
