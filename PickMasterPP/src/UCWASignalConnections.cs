/*
 * Edits a map from work-area signals to controller I/O signal names, shown as a two-column list
 * with one row per signal. UpdateDataToControls reads every signal from the controller, sorts them
 * into digital and group input and output lists, then fills the rows and a working copy from
 * IoMap. Edits in the list, and the "use default" check box, change only that working copy, and
 * UpdateDataFromControls writes it back into IoMap. After every change each row gets a green or
 * red status light, and the check of the whole map drives an error icon. RefTask must be set
 * first, because RefController is reached through it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;



namespace PickMasterPP.UI
{

    public class UCWASignalConnections : UCBase
    {
        #region Const & Local variables
        /// <summary>
        /// Column 0 holds the work-area signal name and column 1 holds the controller signal that
        /// is edited through a combo box.
        /// </summary>
        private const int ColumnIndexScSig = 0;
        private const int ColumnIndexVcSig = 1;

        /// <summary>
        /// The committed map. The IoMap setter stores the caller's dictionary, so
        /// UpdateDataFromControls later changes that same object in place.
        /// </summary>
        private Dictionary<WorkAreaSignal, string> _ioMap = new Dictionary<WorkAreaSignal, string>();		// SC I/O Signal ==> VC I/O Signal
        private Dictionary<WorkAreaSignal, string> _defaultIoMap = new Dictionary<WorkAreaSignal, string>();
        /// <summary>
        /// The working map that the list edits. Changes reach _ioMap only when
        /// UpdateDataFromControls runs.
        /// </summary>
        private Dictionary<WorkAreaSignal, string> _ioMapCopy = new Dictionary<WorkAreaSignal, string>();	// Copy of _ioMap

        private LgTask _refTask;
        private LgWABase _refWA;

        /// <summary>
        /// Controller signals split by direction and kind. They are rebuilt in UpdateDataToControls
        /// and offered as combo choices to rows whose signal type matches.
        /// </summary>
        private SignalCollection _diVcSignals = new SignalCollection();
        private SignalCollection _giVcSignals = new SignalCollection();
        private SignalCollection _doVcSignals = new SignalCollection();
        private SignalCollection _goVcSignals = new SignalCollection();
        private List<string> _allVcSignalNames = new List<string>();
        private bool _bUseDefaultSignals;
        private string _groupBoxTitle;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private GroupBox _grIOConnections;
        private ListViewEx _lsvWASignals;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel _pnErrorIcon;
        private ImageList _imageList;
        private ErrorProvider _errorProvider;
        private CheckBox _ckbDefaultSig;
        #endregion


        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="groupBoxTitle">title of group box, for example, conveyor work area signals</param>
        /// <param name="columnTitle">title of list view column, for example, conveyor mechanisms</param>
        public UCWASignalConnections(string groupBoxTitle, string columnTitle)
        {
            InitializeComponent();
            BuildControl(groupBoxTitle, columnTitle);
        }

        private void BuildControl(string groupBoxTitle, string columnTitle)
        {
            // DropDown rather than DropDownList, so the user can also type a signal name that is
            // not in the offered list.
            _lsvWASignals.EditComboBoxStyle = ComboBoxStyle.DropDown;
            _lsvWASignals.SetColumnMode(ColumnIndexVcSig, ListViewEx.ColumnMode.ComboBox);
            UIDef.InitImageListCtrl(_imageList);

            _groupBoxTitle = groupBoxTitle;
            _grIOConnections.Text = _groupBoxTitle;
            _lsvWASignals.Columns[ColumnIndexScSig].Text = columnTitle;
            _lsvWASignals.Columns[ColumnIndexVcSig].Text = Resources.IoControl_Signal;
            _ckbDefaultSig.Text = Resources.IoControl_UseDefaultSig;
        }
        #endregion



        #region Public Functions

        public LgTask RefTask
        {
            set { _refTask = value; }
            get { return _refTask; }
        }

        public LgWABase RefWA
        {
            set { _refWA = value; }
            get { return _refWA; }
        }

        public LgController RefController
        {
            // Reads through _refTask, so this throws NullReferenceException while RefTask is
            // unset.
            get { return _refTask.ParentCtrl; }
        }

        /// <summary>
        /// Current IO map
        /// </summary>
        public Dictionary<WorkAreaSignal, string> IoMap
        {
            get { return _ioMap; }
            set { _ioMap = value; }
        }

        public Dictionary<WorkAreaSignal, string> DefaultIoMap
        {
            get { return _defaultIoMap; }
            set { _defaultIoMap = value; }
        }

        #endregion


        #region Private functions

        private ListViewItem SelectedItem
        {
            get
            {
                // MultiSelect is false, so at most one row is selected and index 0 is that row.
                if (_lsvWASignals.SelectedItems.Count > 0)
                {
                    return _lsvWASignals.SelectedItems[0];
                }
                else
                {
                    return null;
                }
            }
        }

        private WorkAreaSignal SelectedSignal
        {
            get
            {
                if (SelectedItem != null)
                {
                    // Tag holds the WorkAreaSignal that AddIOConnectionIntoList stored. The
                    // as-cast gives null for any other tag.
                    return SelectedItem.Tag as WorkAreaSignal;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// When this is true before UpdateDataToControls, that method ticks the check box.
        /// </summary>
        public bool UseDefaultSignals
        {
            get { return _bUseDefaultSignals; }
            set { _bUseDefaultSignals = value; }
        }



        /// <summary>
        /// Asynchronized method updates IO connections to controls.
        /// </summary>
        public async override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            // Setting Checked raises CheckedChanged only if the box was clear. The handler then
            // loads DefaultIoMap into the list and the copy, and disables the list.
            if (UseDefaultSignals)
            {
                _ckbDefaultSig.Checked = true;
            }

            // Without a task there is no controller to query, so the list keeps whatever it showed
            // before.
            if (_refTask == null)
            {
                return;
            }

            try
            {
                // update the title
                _grIOConnections.Text = _groupBoxTitle;

                // The method is async void, so the caller regains control here and cannot wait for
                // the list to fill. The catch below logs any failure instead of letting it escape.
                var allVcSignals = await RefController.GetAllVcSignals();

                _allVcSignalNames.Clear();
                foreach (Signal sig in allVcSignals)
                {
                    _allVcSignalNames.Add(sig.Name);
                }

                // DIs
                _diVcSignals = ControllerOperation.GetSignals(allVcSignals, IOFilterTypes.Input | IOFilterTypes.Digital);
                // GIs
                _giVcSignals = ControllerOperation.GetSignals(allVcSignals, IOFilterTypes.Input | IOFilterTypes.Group);
                // DOs
                _doVcSignals = ControllerOperation.GetSignals(allVcSignals, IOFilterTypes.Output | IOFilterTypes.Digital);
                // GOs
                _goVcSignals = ControllerOperation.GetSignals(allVcSignals, IOFilterTypes.Output | IOFilterTypes.Group);

                // Rows and _ioMapCopy are rebuilt together from _ioMap, or from DefaultIoMap while
                // defaults are in use, so every row has a matching entry in the copy and pending
                // edits are discarded.
                Dictionary<WorkAreaSignal, string> srcMap = UseDefaultSignals ? _defaultIoMap : _ioMap;
                _lsvWASignals.Items.Clear();
                _ioMapCopy.Clear();
                foreach (WorkAreaSignal sig in srcMap.Keys)
                {
                    _ioMapCopy.Add(sig, srcMap[sig]);
                    AddIOConnectionIntoList(sig, srcMap[sig]);
                }

                // Status lights need the rows to exist, so validation runs only after the loop.
                UpdateConnectionValid();
            }
            catch (Exception err)
            {
                Helper.OutputLog(err);
            }
        }


        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            // Null keys are skipped when copying back. Any key that was removed from the copy is
            // dropped from IoMap.
            _ioMap.Clear();
            foreach (WorkAreaSignal sig in _ioMapCopy.Keys)
            {
                if (sig != null)
                {
                    _ioMap.Add(sig, _ioMapCopy[sig]);
                }
            }
            
        }


        /// <summary>
        /// The row text is the signal's Name, so GetScSignalName returns that Name. The Tag lets
        /// handlers recover the signal object that serves as the dictionary key.
        /// </summary>
        private ListViewItem AddIOConnectionIntoList(WorkAreaSignal sig, string vcSig)
        {
            ListViewItem item = new ListViewItem(sig.Name);
            item.Tag = sig;
            item.SubItems.Add(vcSig);
            _lsvWASignals.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Two passes run here. Each row is judged by its own controller signal name, and then the
        /// whole working map is judged for the error icon.
        /// </summary>
        private void UpdateConnectionValid()
        {
            string vcSigName;
            SignalInfo sigInfo;
            foreach (ListViewItem item in _lsvWASignals.Items)
            {
                string scSigName = GetScSignalName(item);
                vcSigName = GetVcSignalName(item);
                sigInfo = LgWABase.CheckIoMapValid(RefWA, RefTask, vcSigName);

                // A row is green only when none of the three problem flags is set. For example, a
                // name that the controller lacks sets hasMissingVcSignals and turns the row red.
                if (!sigInfo.hasCollidingVcSignals && !sigInfo.hasMissingVcSignals
                    && !sigInfo.isUnmatchedScSignal)
                {
                    item.ImageKey = "ImageKey_StatusLight_Green";
                }
                else
                {
                    item.ImageKey = "ImageKey_StatusLight_Red";
                }
            }

            // Error icon
            IOMapInfo ioMapInfo = LgWABase.CheckIoMapValid(RefWA, RefTask, _ioMapCopy);
            // The icon is tied to the small panel above the list, so a single message covers the
            // whole map rather than one row.
            if (ioMapInfo.isValid)
            {
                _errorProvider.Clear();
            }
            else
            {
                _errorProvider.SetIconAlignment(_pnErrorIcon, ErrorIconAlignment.TopLeft);
                _errorProvider.SetError(_pnErrorIcon, ioMapInfo.ioMapErrorMsg);
            }
            
        }

        /// <summary>
        /// Returns null for a null item, so callers can pass SelectedItem directly.
        /// </summary>
        private string GetScSignalName(ListViewItem lvItem)
        {
            if (lvItem == null)
            {
                return null;
            }
            return lvItem.SubItems[ColumnIndexScSig].Text;
        }


        /// <summary>
        /// Get VC signal name from ListView item
        /// </summary>
        private string GetVcSignalName(ListViewItem lvItem)
        {
            if (lvItem == null)
            {
                return null;
            }
            return lvItem.SubItems[ColumnIndexVcSig].Text;
        }

        /// <summary>
        /// Insert or update a dictionary item which key is SC signal and value is VC signal
        /// </summary>
        private void SetDicItem(Dictionary<WorkAreaSignal, string> dic, WorkAreaSignal scSig, string vcSig)
        {
            // Inserts or overwrites, so repeated edits of one row keep a single entry per signal.
            if (dic.ContainsKey(scSig))
            {
                dic[scSig] = vcSig;
            }
            else
            {
                dic.Add(scSig, vcSig);
            }
        }


        #endregion



        #region EventHandlers

        private void _lsvConvWASignals_EditControlShowing(object sender, EventArgs e)
        {
            // Only the controller-signal column gets choices. They are filtered by the row's
            // signal type, so a digital input row lists only digital inputs, although typing can
            // still enter any text.
            if (_lsvWASignals.SelectedSubItemIndex == ColumnIndexVcSig)
            {
                WorkAreaSignal sig = SelectedSignal;
                if (sig == null)
                {
                    return;
                }

                switch (sig.SignalType)
                {
                    case IOSignalType.DigitalInput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _diVcSignals);
                        break;
                    case IOSignalType.DigitalOutput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _doVcSignals);
                        break;
                    case IOSignalType.DigitalGroupInput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _giVcSignals);
                        break;
                    case IOSignalType.DigitalGroupOutput:
                        _lsvWASignals.SetColumnComboBoxValues(ColumnIndexVcSig, _goVcSignals);
                        break;
                }
                _lsvWASignals.CbEdit.Sorted = true;
            }
        }

        /// <summary>
        /// Runs on every text change, including each typed character, so the map entry, the row
        /// text and the status lights follow the typing.
        /// </summary>
        private void _lsvConvWASignals_EditComboBoxTextChanged(object sender, EventArgs e)
        {
            if (SelectedSignal == null)
            {
                return;
            }

            // SelectedSignal is the same object taken from the row's Tag, so it matches the keys
            // copied from _ioMap and overwrites the entry instead of adding one.
            SetDicItem(_ioMapCopy, SelectedSignal, _lsvWASignals.CbEdit.Text);
            SelectedItem.SubItems[ColumnIndexVcSig].Text = _lsvWASignals.CbEdit.Text;

            UpdateConnectionValid();
        }

        #endregion

        private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking replaces the rows and the working copy with DefaultIoMap and locks the list.
            // Clearing the box only unlocks it and keeps the default rows until they are edited or
            // reloaded.
            if (_ckbDefaultSig.Checked)
            {
                _lsvWASignals.Enabled = false;
                UseDefaultSignals = true;

                _lsvWASignals.Items.Clear();
                _ioMapCopy.Clear();

                foreach (WorkAreaSignal sig in _defaultIoMap.Keys)
                {
                    _ioMapCopy.Add(sig, _defaultIoMap[sig]);
                    AddIOConnectionIntoList(sig, _defaultIoMap[sig]);
                }

                UpdateConnectionValid();
            }
            else
            {
                _lsvWASignals.Enabled = true;
                UseDefaultSignals = false;
            }
        }


        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires the list-edit and check-box handlers. The texts set
        /// here are replaced in BuildControl by the values passed to the constructor and by
        /// resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWASignalConnections));
            _imageList = new ImageList(components);
            _grIOConnections = new GroupBox();
            _pnErrorIcon = new Panel();
            _lsvWASignals = new ListViewEx();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            _errorProvider = new ErrorProvider(components);
            _ckbDefaultSig = new CheckBox();
            _grIOConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_errorProvider).BeginInit();
            SuspendLayout();
            // 
            // _imageList
            // 
            _imageList.ImageStream = (ImageListStreamer)resources.GetObject("_imageList.ImageStream");
            _imageList.TransparentColor = Color.Transparent;
            _imageList.Images.SetKeyName(0, "");
            _imageList.Images.SetKeyName(1, "");
            _imageList.Images.SetKeyName(2, "");
            _imageList.Images.SetKeyName(3, "");
            // 
            // _grIOConnections
            // 
            _grIOConnections.Controls.Add(_pnErrorIcon);
            _grIOConnections.Controls.Add(_lsvWASignals);
            _grIOConnections.Location = new Point(0, 0);
            _grIOConnections.Name = "_grIOConnections";
            _grIOConnections.Size = new Size(388, 151);
            _grIOConnections.TabIndex = 0;
            _grIOConnections.TabStop = false;
            _grIOConnections.Text = "Conveyor work area I/O signals";
            // 
            // _pnErrorIcon
            // 
            _pnErrorIcon.Location = new Point(148, 19);
            _pnErrorIcon.Name = "_pnErrorIcon";
            _pnErrorIcon.Size = new Size(28, 10);
            _pnErrorIcon.TabIndex = 6;
            // 
            // _lsvWASignals
            // 
            _lsvWASignals.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            _lsvWASignals.EditComboBoxStyle = ComboBoxStyle.DropDown;
            _lsvWASignals.EnableSort = true;
            _lsvWASignals.FullRowSelect = true;
            _lsvWASignals.LargeImageList = _imageList;
            _lsvWASignals.Location = new Point(6, 35);
            _lsvWASignals.MultiSelect = false;
            _lsvWASignals.Name = "_lsvWASignals";
            _lsvWASignals.SelectedItem = null;
            _lsvWASignals.SelectedSubItemIndex = 0;
            _lsvWASignals.Size = new Size(376, 106);
            _lsvWASignals.SmallImageList = _imageList;
            _lsvWASignals.StateImageList = _imageList;
            _lsvWASignals.TabIndex = 4;
            _lsvWASignals.UseCompatibleStateImageBehavior = false;
            _lsvWASignals.View = View.Details;
            _lsvWASignals.EditControlShowing += new EventHandler(_lsvConvWASignals_EditControlShowing);
            _lsvWASignals.EditComboBoxTextChanged += new EventHandler(_lsvConvWASignals_EditComboBoxTextChanged);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Function";
            columnHeader1.Width = 156;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "I/O Signal";
            columnHeader2.Width = 180;
            // 
            // _errorProvider
            // 
            _errorProvider.ContainerControl = this;
            // 
            // _ckbDefaultSig
            // 
            _ckbDefaultSig.AutoSize = true;
            _ckbDefaultSig.Location = new Point(6, 157);
            _ckbDefaultSig.Name = "_ckbDefaultSig";
            _ckbDefaultSig.Size = new Size(80, 17);
            _ckbDefaultSig.TabIndex = 8;
            _ckbDefaultSig.Text = "Use default";
            _ckbDefaultSig.UseVisualStyleBackColor = true;
            _ckbDefaultSig.CheckedChanged += new EventHandler(_ckbDefaultSig_CheckedChanged);
            // 
            // UCWASignalConnections
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_ckbDefaultSig);
            Controls.Add(_grIOConnections);
            Name = "UCWASignalConnections";
            Size = new Size(391, 186);
            _grIOConnections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
