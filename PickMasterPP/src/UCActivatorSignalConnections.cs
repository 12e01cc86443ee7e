/*
 * Edits the mapping from an end-effector's I/O signals to controller signal names in a two-column
 * list. UpdateDataToControls fetches the controller's signals asynchronously, sorts them into
 * digital and group input and output sets, and fills both the list and a working copy (_ioMapCopy)
 * from IoMap. Edits through the combo box and the default-signal checkbox change only the working
 * copy and re-run validation, which colours each row and sets an error icon.
 * UpdateDataFromControls writes the working copy back into IoMap, so IoMap is untouched until that
 * call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using PickMasterPP.GraphicDraw;

namespace PickMasterPP.UI
{
    public partial class UCActivatorSignalConnections : UCBase
    {
        #region Properties
        /// <summary>
        /// Column 0 shows the activator signal's display name; column 1 holds the controller signal
        /// name being edited.
        /// </summary>
        private const int ColumnIndexScSig = 0;
        private const int ColumnIndexVcSig = 1;
        private LgTask _refTask;
        private LgToolActivator _toolActivator;
        /// <summary>
        /// Committed map from activator signal to controller signal name; read on load and refilled
        /// only by UpdateDataFromControls.
        /// </summary>
        private Dictionary<PPPIOSignal, string> _ioMap = new Dictionary<PPPIOSignal, string>();
        private Dictionary<PPPIOSignal, string> _defaultIoMap = new Dictionary<PPPIOSignal, string>();
        /// <summary>
        /// Working copy that the list edits; rebuilt from _ioMap on each load, or from
        /// _defaultIoMap when defaults are chosen.
        /// </summary>
        private Dictionary<PPPIOSignal, string> _ioMapCopy = new Dictionary<PPPIOSignal, string>();
        /// <summary>
        /// Controller signals split by kind on each load; one set is offered as combo choices
        /// depending on the selected row's signal type.
        /// </summary>
        private SignalCollection _diVcSignals = new SignalCollection();
        private SignalCollection _giVcSignals = new SignalCollection();
        private SignalCollection _doVcSignals = new SignalCollection();
        private SignalCollection _goVcSignals = new SignalCollection();
        private List<string> _allVcSignalNames = new List<string>();
        private bool _bUseDefaultSignals;
        private string _groupBoxTitle;
        /// <summary>
        /// This task (if any) is used for PickMaster VC operation
        /// </summary>
        public LgTask RefTask { get => _refTask; set => _refTask = value; }
        /// <summary>
        /// This controller (if any) is used for PickMaster VC operation
        /// </summary>
        public LgController RefController { get => _refTask.ParentCtrl; }
        /// <summary>
        /// LgToolActivator object
        /// </summary>
        public LgToolActivator ToolActivator { get => _toolActivator; set => _toolActivator = value; }
        /// <summary>
        /// IO map collection
        /// </summary>
        public Dictionary<PPPIOSignal, string> IoMap { get => _ioMap; set => _ioMap = value; }
        /// <summary>
        /// Source copied into the working map when the default checkbox is ticked.
        /// </summary>
        public Dictionary<PPPIOSignal, string> DefaultIoMap { get => _defaultIoMap; set => _defaultIoMap = value; }

        /// <summary>
        /// The currently selected item
        /// </summary>
        private ListViewItem SelectedItem
        {
            get
            {
                // The list has MultiSelect off, so the first selected item is the only one; null
                // when nothing is selected.
                return _lsvWASignals.SelectedItems.Count > 0 ? _lsvWASignals.SelectedItems[0] : null;
            }
        }
        private PPPIOSignal SelectedSignal
        {
            get
            {
                // Each row's Tag holds the PPPIOSignal it was built from by
                // AddIOConnectionIntoList.
                return SelectedItem != null ? SelectedItem.Tag as PPPIOSignal : null;
            }
        }
        /// <summary>
        /// Mirrors the checkbox; UpdateDataToControls ticks the checkbox when this is true.
        /// </summary>
        public bool UseDefaultSignals { get => _bUseDefaultSignals; set => _bUseDefaultSignals = value; }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a UCActivatorSignalConnections
        /// </summary>
        /// <param name="groupBoxTitle"></param>
        /// <param name="columnTitle"></param>
        public UCActivatorSignalConnections(string groupBoxTitle, string columnTitle)
        {
            InitializeComponent();
            BuildControl(groupBoxTitle, columnTitle);
        }
        #endregion

        #region Methods
        #region UI Builder
        /// <summary>
        /// Initializes the form
        /// </summary>
        private void BuildControl(string groupBoxTitle, string columnTitle)
        {
            // DropDown style lets the user type a name that is not in the list, as well as pick
            // one.
            _lsvWASignals.EditComboBoxStyle = ComboBoxStyle.DropDown;
            _lsvWASignals.SetColumnMode(ColumnIndexVcSig, ListViewEx.ColumnMode.ComboBox);
            UIDef.InitImageListCtrl(_imageList);
            _groupBoxTitle = groupBoxTitle;
            _grIOConnections.Text = _groupBoxTitle;
            _lsvWASignals.Columns[ColumnIndexScSig].Text = columnTitle;
            _lsvWASignals.Columns[ColumnIndexVcSig].Text = Resources.IoControl_Signal;
            _ckbDefaultSig.Text = PickMasterPP.Properties.Resources.IoControl_UseDefaultSig;
        }
        /// <summary>
        /// Async void, so the caller cannot await it and the list may still be loading when it
        /// returns; UpdateDataFromControls checks the loading box for that reason. RefTask must be
        /// set first, since RefController is read through it.
        /// </summary>
        public override async void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            if (UseDefaultSignals)
            {
                _ckbDefaultSig.Checked = true;
            }
            try
            {
                _lsvWASignals.Hide();
                _tbLoading.Show();
                // After the await, execution resumes on the UI thread through the Windows Forms
                // synchronization context, so the controls below can be changed directly.
                SignalCollection res = await RefController.GetAllVcSignals();
                _tbLoading.Hide();
                _lsvWASignals.Show();
                _allVcSignalNames.Clear();                
                foreach (Signal sig in res)
                {
                    _allVcSignalNames.Add(sig.Name);
                }
                // Each set holds only one kind and direction, for example digital inputs; the
                // combo editor later picks one set by the row's signal type.
                _diVcSignals = ControllerOperation.GetSignals(res, IOFilterTypes.Digital | IOFilterTypes.Input);
                _giVcSignals = ControllerOperation.GetSignals(res, IOFilterTypes.Group | IOFilterTypes.Input);
                _doVcSignals = ControllerOperation.GetSignals(res, IOFilterTypes.Digital | IOFilterTypes.Output);
                _goVcSignals = ControllerOperation.GetSignals(res, IOFilterTypes.Group | IOFilterTypes.Output);
                _lsvWASignals.Items.Clear();
                // The copy and the rows are rebuilt together from _ioMap, or from DefaultIoMap
                // while defaults are in use, so each row matches one working-copy entry.
                Dictionary<PPPIOSignal, string> srcMap = UseDefaultSignals ? _defaultIoMap : _ioMap;
                _ioMapCopy.Clear();
                foreach (PPPIOSignal sig in srcMap.Keys)
                {
                    _ioMapCopy.Add(sig, srcMap[sig]);
                    AddIOConnectionIntoList(sig, srcMap[sig]);
                }
                UpdateConnectionValid();
            }
            catch (Exception ex)
            {
                // On failure the loading text is hidden and the exception is logged; nothing is
                // rebuilt.
                _tbLoading.Hide();
                PickMasterPP.Common.Helper.OutputLog(ex);
            }
            
        }
        public override void UpdateDataFromControls()
        {
            // While the asynchronous load is pending, _ioMapCopy has not yet been rebuilt for this
            // load, so nothing is written back.
            if (_tbLoading.Visible)
            {
                return;
            }
            base.UpdateDataFromControls();
            // IoMap is refilled entry by entry rather than replaced, so the dictionary object the
            // caller passed in keeps its identity.
            _ioMap.Clear();
            foreach (PPPIOSignal sig in _ioMapCopy.Keys)
            {
                if (sig == null)
                {
                    continue;
                }
                _ioMap.Add(sig, _ioMapCopy[sig]);
            }
        }
        #endregion

        /// <summary>
        /// Builds one row: the text is the activator signal's display name, the tag is the signal
        /// itself, and the second cell is the controller signal name.
        /// </summary>
        private ListViewItem AddIOConnectionIntoList(PPPIOSignal sig, string vcSig)
        {
            ListViewItem item = new ListViewItem(sig.DisplayName);
            item.Tag = sig;
            item.SubItems.Add(vcSig);
            _lsvWASignals.Items.Add(item);
            return item;
        }
        /// <summary>
        /// Update the "IO connection valid" status and error information
        /// </summary>
        private void UpdateConnectionValid()
        {
            // Each row is checked on its own controller signal name; it turns green only if none
            // of the three problem flags is set, so a colliding name alone makes it red.
            foreach (ListViewItem item in _lsvWASignals.Items)
            {
                string sCSig = GetScSignalName(item);
                string vCSig = GetVcSignalName(item);
                SignalInfo checkResult = LgToolActivator.CheckIoMapValid(ToolActivator, vCSig);

                if (!checkResult.hasCollidingVcSignals && !checkResult.hasMissingVcSignals && !checkResult.isUnmatchedScSignal)
                {
                    item.ImageKey = "ImageKey_StatusLight_Green";
                }
                else
                {
                    item.ImageKey = "ImageKey_StatusLight_Red";
                }
            }

            string errorMessage = "";
            // The whole working map is then checked as a unit; a valid map clears the error icon,
            // otherwise the icon is placed at the panel.
            IOMapInfo checkIoMapResult = LgToolActivator.CheckIoMapValid(ToolActivator, _ioMapCopy);
            if (checkIoMapResult.isValid)
            {
                _errorProvider.Clear();
                return;
            }
            _errorProvider.SetIconAlignment(_pnErrorIcon, ErrorIconAlignment.TopLeft);
            _errorProvider.SetError(_pnErrorIcon, errorMessage);
        }

        private string GetScSignalName(ListViewItem lvItem)
        {
            if (lvItem == null)
            {
                return null;
            }
            return lvItem.SubItems[ColumnIndexScSig].Text;
        }
        private string GetVcSignalName(ListViewItem lvItem)
        {
            if (lvItem == null)
            {
                return null;
            }
            return lvItem.SubItems[ColumnIndexVcSig].Text;
        }
        /// <summary>
        /// Inserts or overwrites: with {A:"x"}, calling it for A with "y" gives {A:"y"}, and
        /// calling it for B with "z" adds B.
        /// </summary>
        private void SetDicItem(Dictionary<PPPIOSignal, string> dic, PPPIOSignal scSig, string vcSig)
        {
            if (dic.ContainsKey(scSig))
            {
                dic[scSig] = vcSig;
            }
            else
            {
                dic.Add(scSig, vcSig);
            }
        }
        #region UI Evnets Handling

        /// <summary>
        /// Runs as the cell editor opens, and only for the controller column: it loads the combo
        /// with controller signals matching the selected row's type, so a digital input row is
        /// offered only digital inputs. Other signal types leave the combo list as it was.
        /// </summary>
        private void _lsvConvWASignals_EditControlShowing(object sender, EventArgs e)
        {
            if (_lsvWASignals.SelectedSubItemIndex == ColumnIndexVcSig)
            {
                PPPIOSignal selSig = this.SelectedSignal;
                if (selSig == null)
                {
                    return;
                }
                switch (selSig.SignalType)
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
        /// Fires on every text change in the combo, typing included, so the working copy, the cell
        /// and the row colours follow each keystroke.
        /// </summary>
        private void _lsvConvWASignals_EditComboBoxTextChanged(object sender, EventArgs e)
        {
            if (this.SelectedSignal == null)
            {
                return;
            }
            this.SetDicItem(_ioMapCopy, this.SelectedSignal, _lsvWASignals.CbEdit.Text);
            this.SelectedItem.SubItems[ColumnIndexVcSig].Text = _lsvWASignals.CbEdit.Text;
            UpdateConnectionValid();
        }
        private void _ckbDefaultSig_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking replaces the working copy and the rows with the defaults and locks the list
            // against edits.
            if (_ckbDefaultSig.Checked)
            {
                _lsvWASignals.Enabled = false;            
                UseDefaultSignals = true;
                _lsvWASignals.Items.Clear();
                _ioMapCopy.Clear();
                foreach (PPPIOSignal sig in _defaultIoMap.Keys)
                {
                    _ioMapCopy.Add(sig, _defaultIoMap[sig]);
                    AddIOConnectionIntoList(sig, _defaultIoMap[sig]);
                }
                UpdateConnectionValid();
            }
            else
            {
                // Unticking only unlocks the list; the default entries stay in the working copy
                // until edited or reloaded.
                _lsvWASignals.Enabled = true;
                UseDefaultSignals = false;
            }
        }
        #endregion
        #endregion
    }
}
