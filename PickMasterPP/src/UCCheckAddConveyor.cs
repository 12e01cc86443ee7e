/*
 * A panel that picks a conveyor library model, sets its name, length, width and height, and places
 * it in the station, for a new conveyor or one being edited. Setting Conveyor, or
 * BrowsedLibraryFile, fills the controls and the model list, and FillConveyorTypes selects the
 * matching list item. UpdateDataFromControls then writes the control values back. It swaps the
 * station component if another model was selected, moves attached objects by the height change,
 * positions the default hotspot and, in add mode, registers the conveyor with the project. The
 * signal editor works directly on the current conveyor.
 */
namespace PickMasterPP.UI
{
    using DRAVEVIO.Robotics.Math;
    using DRAVEVIO.Robotics.RobotStudio;
    using DRAVEVIO.Robotics.RobotStudio.Stations;
    using PickMasterPP.Common;
    using PickMasterPP.DataLayer;
    using PickMasterPP.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class UCCheckAddConveyor : UCBase
    {
        /// <summary>
        /// Full path of the library to select in the list. A path outside the library folder is
        /// appended as an extra item, and null or empty means the first item is selected.
        /// </summary>
        private string _browsedLibraryFile;
        private Button _btnBrowseLib;
        private Button _btnEditSignals;
        /// <summary>
        /// Decides whether UpdateDataFromControls adds the conveyor to the project and where it
        /// places the hotspot; the Conveyor setter switches it.
        /// </summary>
        private bool _bAddConveyor = true;
        private LgConveyor _conveyor;
        private IContainer components;
        private GroupBox _gbDisplay;
        private GroupBox _gbProperties;
        private ImageList imageList1;
        private Label _lbHeight;
        private Label _lbLength;
        private Label _lbName;
        private Label _lbWidth;
        private ListView _lsvConveyors;
        private TextBox _tbName;
        private UCNumericTextBox _ucNTBHeight;
        private UCNumericTextBox _ucNTBLength;
        private UCNumericTextBox _ucNTBWidth;

        public UCCheckAddConveyor()
        {
            this.InitializeComponent();
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            if (this._conveyor == null)
            {
                this._conveyor = new LgConveyor();
            }
            // The station component is removed only when the selected item's path differs from the
            // library of the current component, so reapplying the same model keeps the existing
            // component and its attachments.
            if ((this._lsvConveyors.Items.Count > 0) && (this._lsvConveyors.SelectedItems.Count > 0) && (this._conveyor.ConveyorGC != null) && (((string) this._lsvConveyors.SelectedItems[0].Tag) != this._conveyor.ConveyorGC.Library.FileInfo.FullName) && Helper.GCExistsInStation(this._conveyor.ConveyorGC))
            {
                Helper.RemoveGCFromStn(this._conveyor.ConveyorGC);
            }
            // Runs both for a new conveyor and right after the removal above. With no selected
            // item no component is loaded, and ConveyorGC keeps its previous value.
            if (!Helper.GCExistsInStation(this._conveyor.ConveyorGC) && (this._lsvConveyors.SelectedItems.Count > 0))
            {
                GraphicComponent component = Helper.LoadLibraryFile((string) this._lsvConveyors.SelectedItems[0].Tag, false);
                this._conveyor.ConveyorGC = component;
                Helper.AddGCIntoStn(component);
            }
            // Captured before Height is overwritten, because attached children are shifted by the
            // difference.
            int oldHeight = this._conveyor.Height;
            this._conveyor.Name = this._tbName.Text;
            this._conveyor.Length = (int) this._ucNTBLength.Value;
            this._conveyor.Width = (int) this._ucNTBWidth.Value;
            this._conveyor.Height = (int) this._ucNTBHeight.Value;
            // ConveyorGC is cast to IAttachableParent here, which is why browsing rejects
            // libraries whose component does not implement it.
            List<Attachment> attachments = Helper.GetAttachmentsAsParent((IAttachableParent) this._conveyor.ConveyorGC);
            foreach (Attachment attachment in attachments)
            {
                GraphicComponent child = attachment.AttachmentChild as GraphicComponent;
                if (child != null)
                {
                    Matrix4 matrix = child.Transform.GlobalMatrix;
                    // Dimensions are divided by 1000 for the station transform. The subtraction is
                    // done in integers before dividing, so raising the height from 500 to 800
                    // moves each child up by 300 / 1000f = 0.3.
                    matrix.Translate(0.0, 0.0, (double) ((this._conveyor.Height - oldHeight) / 1000f));
                    child.Transform.GlobalMatrix = matrix;
                }
            }
            Matrix4 location = Matrix4.Identity;
            HotspotCollection hotspots = this._conveyor.Hotspots;
            // A new conveyor gets a fixed y offset, while an edited one keeps the x and y of its
            // current default hotspot. In both cases z is rebuilt from the height and any rotation
            // is reset to identity.
            if (this._bAddConveyor)
            {
                location.Translate(0.0, 0.15000000596046448, (double) (this._conveyor.Height / 1000f));
            }
            else
            {
                Vector3 translation = hotspots.GetDefaultHotspot().RelativeLocation.Translation;
                location.Translate(translation.x, translation.y, (double) (this._conveyor.Height / 1000f));
            }
            hotspots.GetDefaultHotspot().RelativeLocation = location;
            // Only new conveyors are added; an edited one is already in the project list.
            if (this._bAddConveyor)
            {
                PPProject.Project.Conveyors.Add(this._conveyor);
            }
            Selection.SelectedObjects.Clear();
            Selection.SelectedObjects.Add(this._conveyor.ConveyorGC);
        }

        private void _btnBrowseLib_Click(object sender, EventArgs e)
        {
            // Points the file dialog at the library folder so it opens among the known models.
            FileOperation.DefaultImportDirectory = Helper.PPLibFolderFeeder;
            string str = FileOperation.SelectFileDialog(Resources.Ribbon_BuildLine_BrowseLib, "Library Files (*.rslib)|*.rslib", FileOperation.FileDialogImportMode.ImportLibrary);
            // Only a path ending in .rslib is processed; any other return value leaves the list
            // unchanged.
            if (str.EndsWith(".rslib"))
            {
                GraphicComponent component = Helper.LoadLibraryFile(str, false);
                if ((component != null) && (component is IAttachableParent))
                {
                    // The path is stored before refilling so FillConveyorTypes selects it, or
                    // appends it when it lies outside the library folder.
                    this._browsedLibraryFile = str;
                    this.FillConveyorTypes();
                }
                else
                {
                    Helper.ShowPPPMessageBox(Resources.AddConveyor_TypeNotSupported, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Opens the I/O signal editor in a modal dialog on the current conveyor, passing its map
        /// and default map; edits are written back only when the dialog returns OK.
        /// </summary>
        private void _btnEditSignals_Click(object sender, EventArgs e)
        {
            UCConveyorSignalConnections control = new UCConveyorSignalConnections(Resources.EditConveyorIOSignals_ConveyorIOSignals, Resources.EditIOSignals_Function);
            control.Conveyor = this.Conveyor;
            control.IoMap = control.Conveyor.IOMap;
            control.DefaultIoMap = control.Conveyor.GetDefaultIOMap();
            control.UpdateDataToControls();
            FrmBase signalEditorForm = new FrmBase(control, Resources.Title_Cnv_EditIOSignals, true, false, true) {
                StartPosition = FormStartPosition.CenterScreen
            };
            if (signalEditorForm.ShowDialog() == DialogResult.OK)
            {
                control.UpdateDataFromControls();
            }
            signalEditorForm.Dispose();
        }

        /// <summary>
        /// Stores the library's preview under its full path, the same key the list items use as
        /// ImageKey; files without a preview show no image, and non-Bitmap previews are converted
        /// first.
        /// </summary>
        private void AddLibPreview(string libFile)
        {
            DocumentInfo info = null;
            info = DocumentInfo.FromFile(libFile);
            if (info.Preview != null)
            {
                if (info.Preview is Bitmap)
                {
                    this.imageList1.Images.Add(libFile, info.Preview);
                }
                else
                {
                    Bitmap bitmap = new Bitmap(info.Preview);
                    this.imageList1.Images.Add(libFile, bitmap);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the model list from every .rslib under the library folder, including
        /// subfolders. If the listing fails, the error is logged and the list stays empty.
        /// </summary>
        private void FillConveyorTypes()
        {
            string pPLibFolderFeeder = Helper.PPLibFolderFeeder;
            string[] files = null;
            try
            {
                files = Directory.GetFiles(pPLibFolderFeeder, "*.rslib", SearchOption.AllDirectories);
            }
            catch (Exception exception)
            {
                Helper.OutputLog(exception);
            }
            this._lsvConveyors.Items.Clear();
            if (files != null)
            {
                // Images are cleared only when the listing succeeded, so a failed scan keeps the
                // old previews.
                this.imageList1.Images.Clear();
                foreach (string libraryFile in files)
                {
                    ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(libraryFile)) {
                        Tag = libraryFile,
                        ImageKey = libraryFile
                    };
                    this._lsvConveyors.Items.Add(item);
                    this.AddLibPreview(libraryFile);
                }
            }
            bool browsedFileListed = false;
            for (int i = 0; i < this._lsvConveyors.Items.Count; i++)
            {
                // Selects the item matching the browsed file, or the first item when no file was
                // browsed.
                if ((this._lsvConveyors.Items[i].ImageKey == this._browsedLibraryFile) || (this._browsedLibraryFile == string.Empty) || (this._browsedLibraryFile == null))
                {
                    this._lsvConveyors.Select();
                    this._lsvConveyors.Items[i].Selected = true;
                    browsedFileListed = true;
                    break;
                }
            }
            // A browsed file that is not in the folder is appended as its own item and selected;
            // if that file does not exist, the list is emptied, so nothing is selected and
            // UpdateDataFromControls loads no model.
            if (!browsedFileListed)
            {
                if (Helper.FileExist(this._browsedLibraryFile))
                {
                    ListViewItem browsedFileItem = new ListViewItem(Path.GetFileNameWithoutExtension(this._browsedLibraryFile)) {
                        Name = this._browsedLibraryFile,
                        Tag = this._browsedLibraryFile,
                        ImageKey = this._browsedLibraryFile
                    };
                    this._lsvConveyors.Items.Add(browsedFileItem);
                    this._lsvConveyors.Select();
                    this._lsvConveyors.Items[this._lsvConveyors.Items.IndexOf(browsedFileItem)].Selected = true;
                    this.AddLibPreview(this._browsedLibraryFile);
                }
                else
                {
                    this._lsvConveyors.Clear();
                }
            }
        }

        /// <summary>
        /// Builds the layout; the three numeric boxes accept a symmetric range from minus to plus
        /// 0x3b9aca00 in steps of 1 and start at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.imageList1 = new ImageList(this.components);
            this._gbProperties = new GroupBox();
            this._lbName = new Label();
            this._tbName = new TextBox();
            this._gbDisplay = new GroupBox();
            this._btnBrowseLib = new Button();
            this._lbHeight = new Label();
            this._lbWidth = new Label();
            this._lbLength = new Label();
            this._lsvConveyors = new ListView();
            this._btnEditSignals = new Button();
            this._ucNTBLength = new UCNumericTextBox();
            this._ucNTBWidth = new UCNumericTextBox();
            this._ucNTBHeight = new UCNumericTextBox();
            this._gbProperties.SuspendLayout();
            this._gbDisplay.SuspendLayout();
            ((ISupportInitialize) this._ucNTBLength).BeginInit();
            ((ISupportInitialize) this._ucNTBWidth).BeginInit();
            ((ISupportInitialize) this._ucNTBHeight).BeginInit();
            base.SuspendLayout();
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(0x40, 0x40);
            this.imageList1.TransparentColor = Color.Transparent;
            this._gbProperties.Controls.Add(this._lbName);
            this._gbProperties.Controls.Add(this._tbName);
            this._gbProperties.Location = new Point(3, 0x117);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new Size(0x135, 0x3d);
            this._gbProperties.TabIndex = 6;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "Conveyor properties";
            this._lbName.AutoSize = true;
            this._lbName.Location = new Point(6, 0x1c);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new Size(0x23, 13);
            this._lbName.TabIndex = 6;
            this._lbName.Text = "Name";
            this._tbName.Location = new Point(0x98, 0x18);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new Size(0x91, 20);
            this._tbName.TabIndex = 7;
            this._gbDisplay.Controls.Add(this._btnBrowseLib);
            this._gbDisplay.Controls.Add(this._ucNTBHeight);
            this._gbDisplay.Controls.Add(this._lbHeight);
            this._gbDisplay.Controls.Add(this._ucNTBWidth);
            this._gbDisplay.Controls.Add(this._lbWidth);
            this._gbDisplay.Controls.Add(this._ucNTBLength);
            this._gbDisplay.Controls.Add(this._lbLength);
            this._gbDisplay.Controls.Add(this._lsvConveyors);
            this._gbDisplay.Location = new Point(3, 0);
            this._gbDisplay.Name = "_gbDisplay";
            this._gbDisplay.Size = new Size(0x135, 0x111);
            this._gbDisplay.TabIndex = 0;
            this._gbDisplay.TabStop = false;
            this._gbDisplay.Text = "Station display";
            this._btnBrowseLib.Location = new Point(8, 0x8f);
            this._btnBrowseLib.Name = "_btnBrowseLib";
            this._btnBrowseLib.Size = new Size(0xac, 0x17);
            this._btnBrowseLib.TabIndex = 13;
            this._btnBrowseLib.Text = "Browse for library";
            this._btnBrowseLib.UseVisualStyleBackColor = true;
            this._btnBrowseLib.Click += new EventHandler(this._btnBrowseLib_Click);
            this._lbHeight.AutoSize = true;
            this._lbHeight.Location = new Point(6, 0xed);
            this._lbHeight.Name = "_lbHeight";
            this._lbHeight.Size = new Size(0x26, 13);
            this._lbHeight.TabIndex = 11;
            this._lbHeight.Text = "Height";
            this._lbWidth.AutoSize = true;
            this._lbWidth.Location = new Point(6, 0xd1);
            this._lbWidth.Name = "_lbWidth";
            this._lbWidth.Size = new Size(0x23, 13);
            this._lbWidth.TabIndex = 9;
            this._lbWidth.Text = "Width";
            this._lbLength.AutoSize = true;
            this._lbLength.Location = new Point(6, 0xb3);
            this._lbLength.Name = "_lbLength";
            this._lbLength.Size = new Size(40, 13);
            this._lbLength.TabIndex = 1;
            this._lbLength.Text = "Length";
            this._lsvConveyors.LargeImageList = this.imageList1;
            this._lsvConveyors.Location = new Point(7, 0x13);
            this._lsvConveyors.Name = "_lsvConveyors";
            this._lsvConveyors.Size = new Size(290, 0x73);
            this._lsvConveyors.TabIndex = 0;
            this._lsvConveyors.UseCompatibleStateImageBehavior = false;
            this._btnEditSignals.Location = new Point(0xc, 0x15a);
            this._btnEditSignals.Name = "_btnEditSignals";
            this._btnEditSignals.Size = new Size(0x4b, 0x17);
            this._btnEditSignals.TabIndex = 7;
            this._btnEditSignals.Text = "Edit Signals";
            this._btnEditSignals.UseVisualStyleBackColor = true;
            this._btnEditSignals.Click += new EventHandler(this._btnEditSignals_Click);
            this._ucNTBLength.ControlHeaderText = null;
            this._ucNTBLength.ControlVisibleFlag = true;
            this._ucNTBLength.HelpTopic = null;
            this._ucNTBLength.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._ucNTBLength.LastWindowPosition = new Point(0, 0);
            this._ucNTBLength.LastWindowSize = new Size(0, 0);
            this._ucNTBLength.Location = new Point(0x97, 0xb3);
            this._ucNTBLength.Margin = new Padding(4);
            this._ucNTBLength.Maximum = new decimal(new int[] { 0x3b9aca00, 0, 0, 0 });
            this._ucNTBLength.Minimum = new decimal(new int[] { 0x3b9aca00, 0, 0, -2147483648 });
            this._ucNTBLength.Name = "_ucNTBLength";
            this._ucNTBLength.ParentObject = null;
            this._ucNTBLength.Size = new Size(0x91, 20);
            this._ucNTBLength.TabIndex = 8;
            this._ucNTBLength.UcDataChanged = false;
            this._ucNTBLength.UcSizable = true;
            this._ucNTBLength.UndoStepName = null;
            this._ucNTBLength.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this._ucNTBWidth.ControlHeaderText = null;
            this._ucNTBWidth.ControlVisibleFlag = true;
            this._ucNTBWidth.HelpTopic = null;
            this._ucNTBWidth.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._ucNTBWidth.LastWindowPosition = new Point(0, 0);
            this._ucNTBWidth.LastWindowSize = new Size(0, 0);
            this._ucNTBWidth.Location = new Point(0x97, 0xd1);
            this._ucNTBWidth.Margin = new Padding(4);
            this._ucNTBWidth.Maximum = new decimal(new int[] { 0x3b9aca00, 0, 0, 0 });
            this._ucNTBWidth.Minimum = new decimal(new int[] { 0x3b9aca00, 0, 0, -2147483648 });
            this._ucNTBWidth.Name = "_ucNTBWidth";
            this._ucNTBWidth.ParentObject = null;
            this._ucNTBWidth.Size = new Size(0x91, 20);
            this._ucNTBWidth.TabIndex = 10;
            this._ucNTBWidth.UcDataChanged = false;
            this._ucNTBWidth.UcSizable = true;
            this._ucNTBWidth.UndoStepName = null;
            this._ucNTBWidth.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this._ucNTBHeight.ControlHeaderText = null;
            this._ucNTBHeight.ControlVisibleFlag = true;
            this._ucNTBHeight.HelpTopic = null;
            this._ucNTBHeight.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._ucNTBHeight.LastWindowPosition = new Point(0, 0);
            this._ucNTBHeight.LastWindowSize = new Size(0, 0);
            this._ucNTBHeight.Location = new Point(0x97, 0xed);
            this._ucNTBHeight.Margin = new Padding(4);
            this._ucNTBHeight.Maximum = new decimal(new int[] { 0x3b9aca00, 0, 0, 0 });
            this._ucNTBHeight.Minimum = new decimal(new int[] { 0x3b9aca00, 0, 0, -2147483648 });
            this._ucNTBHeight.Name = "_ucNTBHeight";
            this._ucNTBHeight.ParentObject = null;
            this._ucNTBHeight.Size = new Size(0x91, 20);
            this._ucNTBHeight.TabIndex = 12;
            this._ucNTBHeight.UcDataChanged = false;
            this._ucNTBHeight.UcSizable = true;
            this._ucNTBHeight.UndoStepName = null;
            this._ucNTBHeight.Value = new decimal(new int[] { 0, 0, 0, 0 });
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this._btnEditSignals);
            base.Controls.Add(this._gbProperties);
            base.Controls.Add(this._gbDisplay);
            base.Name = "UCCheckAddConveyor";
            base.Size = new Size(0x13e, 0x17d);
            this._gbProperties.ResumeLayout(false);
            this._gbProperties.PerformLayout();
            this._gbDisplay.ResumeLayout(false);
            this._gbDisplay.PerformLayout();
            ((ISupportInitialize) this._ucNTBLength).EndInit();
            ((ISupportInitialize) this._ucNTBWidth).EndInit();
            ((ISupportInitialize) this._ucNTBHeight).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Setting the path refills the list at once, so it also moves the selection.
        /// </summary>
        public string BrowsedLibraryFile
        {
            get
            {
                return this._browsedLibraryFile;
            }
            set
            {
                this._browsedLibraryFile = value;
                this.FillConveyorTypes();
            }
        }

        /// <summary>
        /// A non-null conveyor puts the panel in edit mode and loads its values. Null switches to
        /// add mode with a fresh conveyor and default sizes of 3000, 400 and 500.
        /// </summary>
        public LgConveyor Conveyor
        {
            get
            {
                return this._conveyor;
            }
            set
            {
                this._conveyor = value;
                if (this._conveyor != null)
                {
                    this._bAddConveyor = false;
                    if (this._conveyor.ConveyorGC != null)
                    {
                        // Assigned through the property so the list is refilled and the conveyor's
                        // own library becomes the selected item.
                        this.BrowsedLibraryFile = this._conveyor.ConveyorGC.Library.FileInfo.FullName;
                    }
                    this._ucNTBLength.Value = this._conveyor.Length;
                    this._ucNTBWidth.Value = this._conveyor.Width;
                    this._ucNTBHeight.Value = this._conveyor.Height;
                }
                else
                {
                    this._bAddConveyor = true;
                    this._conveyor = new LgConveyor();
                    this._ucNTBLength.Value = 3000M;
                    this._ucNTBWidth.Value = 400M;
                    this._ucNTBHeight.Value = 500M;
                }
                // Runs in both modes, so the name box shows the conveyor's current name, or a new
                // conveyor's default.
                this._tbName.Text = this._conveyor.Name;
            }
        }
    }
}
