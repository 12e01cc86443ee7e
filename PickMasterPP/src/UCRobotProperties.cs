/*
 * Binds an LgJobTask's robot settings to the panel. UpdateDataToControls fills the controller and
 * robot names, speed and RAPID module from the task, and UpdateDataFromControls writes the speed
 * and module back. The selected module lives in the Tag of the file text box, so SelectedModule
 * decides both what is shown and which RAPID buttons are enabled. Speed is converted between the
 * display unit and the internal unit on every read and write. The external editor path is kept in
 * the "RapidEditor" config value and used by the edit flow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using System.Diagnostics;

namespace PickMasterPP.UI
{
    public partial class UCRobotProperties : UCBase
    {
        private const int CONTEXT_MGR_MAX_SELECTION_NUMBER = 0x7FFFFF;

        #region Variables
        /// <summary>
        /// Stays null after the parameterless constructor until the LgJobTask setter runs; both
        /// Update methods dereference it without a check.
        /// </summary>
        private LgJobTask _lgJobTask = null;
        #endregion

        #region Properties
        /// <summary>
        /// LgJobTask that's being viewed
        /// </summary>
        public LgJobTask LgJobTask
        {
            get { return _lgJobTask; }
            set { _lgJobTask = value; }
        }

        /// <summary>
        /// The module object is held in the text box Tag while the text shows only its file name;
        /// the 'as' cast yields null for any other Tag type.
        /// </summary>
        private CRapidModule SelectedModule
        {
            get
            {
                if (_tbRapidFile.Tag != null)
                    return _tbRapidFile.Tag as CRapidModule;
                else
                    return null;
            }
            // Every assignment, null included, refreshes the enabled state of delete, edit and
            // export, so callers need not do it themselves.
            set
            {
                if (value != null)
                {
                    _tbRapidFile.Text = value.FileName;
                    _tbRapidFile.Tag = value;
                }
                else
                {
                    _tbRapidFile.Text = string.Empty;
                    _tbRapidFile.Tag = null;
                }
                UpdateRapidButtonStatus();
            }
        }

        private int CurrentSpeed
        {
            //convert to unit independent internal distance unit to RapidNumber internal distance unit then convert back to UI display distance unit
            get { return (int)Helper.ConvertLengthFromSI(_numSpeed.Value); }
            set { _numSpeed.Value = Helper.ConvertLengthToSI(value); }
        }
        #endregion

        #region Constructor
        public UCRobotProperties()
        {
            InitializeComponent();
            BuildControl();
        }

        public UCRobotProperties(LgJobTask lt)
        {
            InitializeComponent();

            _lgJobTask = lt;
            BuildControl();
        }

        /// <summary>
        /// Runs after InitializeComponent because it needs the created controls, and replaces the
        /// designer's HelpTopic with the real page.
        /// </summary>
        private void BuildControl()
        {
           HelpTopic = @"doc18.html";

            //localize
            m_toolTip.SetToolTip(_numSpeed, Resources.RobotSetting_SpeedHelp);
            m_toolTip.SetToolTip(_btnFullSpeed, Resources.RobotSetting_FullSpeedHelp);
            m_toolTip.SetToolTip(_btnEditRapid, Resources.RobotSetting_EditRAPIDHelp);
            m_toolTip.SetToolTip(_btnExport, Resources.RobotSetting_ExportRAPIDHelp);
            m_toolTip.SetToolTip(_btnAddRapid, Resources.RobotSetting_AddRAPIDHelp);
            m_toolTip.SetToolTip(_btnBrowseEditor, Resources.RobotSetting_RAPIDEditorHelp);

            _lbController.Text = Resources.RobotSetting_Controller;
            _lbTask.Text = Resources.RobotSetting_Robot;
            _gbMotion.Text = Resources.RobotSetting_TabMotion;
            _gbRAPID.Text = Resources.RobotSetting_RAPID;
            _numSpeed.LabelText = Resources.RobotSetting_Speed;
            _btnAddRapid.Text = Resources.RobotSetting_AddRAPID;
            _btnEditRapid.Text = Resources.RobotSetting_EditRAPID;
            _btnExport.Text = Resources.RobotSetting_ExportRAPID;
            _btnBrowseEditor.Text = UIDef.StringBrowse();
            _lbRAPIDEditor.Text = Resources.RobotSetting_RAPIDEditor;
        }
        #endregion

        #region UI functions
        /// <summary>
        /// The controller name is left blank when Irc5Controller is null. Speed is loaded before
        /// the toggle label is computed from it.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            if (_lgJobTask.RefTask.ParentCtrl.Irc5Controller != null)
                _tbControllerName.Text = _lgJobTask.RefTask.ParentCtrl.Irc5Controller.Name;
            else
                _tbControllerName.Text = string.Empty;

            _tbTaskName.Text = _lgJobTask.RefTask.ToString();

            RobotProjSettings robotProj = _lgJobTask.RobotSettings;

            CurrentSpeed = robotProj.RobotSpeed;
            SelectedModule = robotProj.RapidModule;

            UpdateSpeedButtonStatus();
            UpdateRapidEditorToUI();
            UpdateRapidButtonStatus();
        }

        /// <summary>
        /// Toggle state for _btnFullSpeed; true means the next click lowers the speed.
        /// </summary>
        private bool m_robotAtFullSpeed = false;
        /// <summary>
        /// Only speeds at or above 10000, or at or below 500, change the state. For 2000 neither
        /// branch runs, so if the state was true it stays true, and the next click sets 500.
        /// </summary>
        private void UpdateSpeedButtonStatus()
        {
            var currValue = this.CurrentSpeed;
            if (currValue >= 10000)
            {
                m_robotAtFullSpeed = true;
                _btnFullSpeed.Text = Resources.RobotSetting_LowSpeed;
            }
            else if (currValue <= 500)
            {
                m_robotAtFullSpeed = false;
                _btnFullSpeed.Text = Resources.RobotSetting_FullSpeed;
            }
        }

        /// <summary>
        /// A null SelectedModule clears the task's RapidModule.
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            RobotProjSettings robotProj = _lgJobTask.RobotSettings;

            robotProj.RobotSpeed = CurrentSpeed;
            robotProj.RapidModule = SelectedModule;
        }
        #endregion

        #region UI events
        // add rapid button
        private void _btnAdd_Click(object sender, EventArgs e)
        {
            List<string> fileNames = FileOperation.SelectFileDialog("Load RAPID", "RAPID Programs(*.prg)|*.prg|All files (*.*)|*.*",
                                                        FileOperation.FileDialogImportMode.ImportNormalFiles,
                                                        true, FileOperation.DefaultImportDirectory);
            // Each selected file replaces the selection in turn, so with several files only the
            // last one remains.
            foreach (string fileName in fileNames)
            {
                string shortFileName = Path.GetFileName(fileName);
                bool toBreak = false;
                // Same name and Yes: the current module is reloaded in place and the remaining
                // files are skipped. Same name and No: a new module from that file replaces the
                // current one anyway.
                if (SelectedModule != null && SelectedModule.FileName == shortFileName)
                {
                    if (DialogResult.Yes == Helper.ShowPPPMessageBox("File already exsits. Do you want to override?",
                                                                     MessageBoxButtons.YesNo,
                                                                     MessageBoxIcon.Warning))
                    {
                        // Reset before LoadFile so the reload starts empty. The object stays the
                        // same, so the setter and its button refresh are not needed.
                        SelectedModule.Reset();
                        SelectedModule.LoadFile(fileName, true);
                        toBreak = true;
                        break;
                    }
                }
                if (toBreak == false)
                {
                    CRapidModule module = new CRapidModule();
                    module.LoadFile(fileName, true);
                    SelectedModule = module;
                }
            }
        }

        // delete rapid button
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            // Clearing the selection disables delete, edit and export through the setter.
            SelectedModule = null;
        }

        //load rapid editor setting
        private void UpdateRapidEditorToUI()
        {
            try
            {
                // A failed config read is only logged and leaves the editor text box as it was.
                string rapidEditor = XmlHelper.GetConfigValue("RapidEditor");
                _tbRapidEditor.Text = rapidEditor;
            }
            catch (Exception ex) { Helper.OutputLog(ex); }
        }

        // edit rapid button
        private void _btnEditRapid_Click(object sender, EventArgs e)
        {
            if (SelectedModule == null)
                return;

            string sTempPath = Path.GetTempPath();
            // The returned full path is the file the editor opens and the file later reloaded and
            // deleted.
            string sFullPath = SelectedModule.SaveFile(sTempPath, string.Empty);

            EditRapidFile(sFullPath);
        }

        private void EditRapidFile(string filePath)
        {
            try
            {
                // Falls back to PPPDef.DEFAULT_RAPID_EDITOR when the expanded path is not an
                // existing file. The fallback itself is not checked.
                string editorFilePath = Environment.ExpandEnvironmentVariables(_tbRapidEditor.Text);
                if (File.Exists(editorFilePath) == false)
                    editorFilePath = Environment.ExpandEnvironmentVariables(PPPDef.DEFAULT_RAPID_EDITOR);

                // Quoting keeps a path with spaces as one argument. Process.Start does not wait,
                // so the modal message box below is what holds the flow until the user has saved.
                Process.Start(editorFilePath, "\"" + filePath + "\"");

                string strMessage = "To update the project with changes made to the program, \nsave the file and click OK. Cancel discards all changes.";
                DialogResult r = Helper.ShowPPPMessageBox(strMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (r == DialogResult.OK)
                {
                    // OK reloads the edited temp file into the same module. Cancel leaves the
                    // module unchanged.
                    SelectedModule.LoadFile(filePath, true);
                }

                // Runs after either answer. An exception earlier in the try skips it and is only
                // logged.
                File.Delete(filePath);
            }
            catch (Exception ex) { Helper.OutputLog(ex); }
        }

        //enable/disable buttons to edit/move RAPID file
        private void UpdateRapidButtonStatus()
        {
            if (SelectedModule != null)
            {
                _btnDeleteRapid.Enabled = true;
                _btnEditRapid.Enabled = true;
                _btnExport.Enabled = true;
            }
            else
            {
                _btnDeleteRapid.Enabled = false;
                _btnExport.Enabled = false;
                _btnEditRapid.Enabled = false;
            }
        }

        /// <summary>
        /// Typed values update the toggle label through the same thresholds.
        /// </summary>
        private void _numSpeed_ValueChanged(object sender, EventArgs e)
        {
            UpdateSpeedButtonStatus();
        }

        /// <summary>
        /// The flag flips first, then the speed jumps to an extreme. Both values sit exactly on the
        /// thresholds, so a recheck from ValueChanged gives the same state.
        /// </summary>
        private void _btnFullSpeed_Click(object sender, EventArgs e)
        {
            m_robotAtFullSpeed = !m_robotAtFullSpeed;
            if (m_robotAtFullSpeed)
            {
                this.CurrentSpeed = 10000;
                _btnFullSpeed.Text = Resources.RobotSetting_LowSpeed;
            }
            else
            {
                this.CurrentSpeed = 500;
                _btnFullSpeed.Text = Resources.RobotSetting_FullSpeed;
            }
        }

        //select RAPID editor
        private void _btnBrowseEditor_Click(object sender, EventArgs e)
        {
            try
            {
                string strFilter = "Executable Files(*.exe)|*.exe;";
                string fileName = FileOperation.SelectFileDialog("Select RAPID editor",strFilter, FileOperation.FileDialogImportMode.ImportNormalFiles);
                // A cancelled dialog leaves the current editor unchanged.
                if (string.IsNullOrEmpty(fileName) == false)
                {
                    try
                    {
                        // If saving the setting fails, the error is logged and the text box is
                        // still updated, so the choice applies for this session only.
                        XmlHelper.SetConfigValue("RapidEditor", fileName);
                    }
                    catch (Exception ex) { Helper.OutputLog(ex); }

                    _tbRapidEditor.Text = fileName;
                }
            }
            catch (Exception ex) { Helper.OutputLog(ex); }
        }

        private void _btnExport_Click(object sender, EventArgs e)
        {
            if (SelectedModule == null)
                return;

            // The module's file name is offered as the default, and an empty result means the
            // dialog was cancelled.
            string sFullPath = FileOperation.SelectSaveDialogAsRAPID(SelectedModule.FileName);
            if (string.IsNullOrEmpty(sFullPath))
                return;

            // The chosen path is split into folder and name because SaveFile takes them
            // separately.
            SelectedModule.SaveFile(Path.GetDirectoryName(sFullPath), Path.GetFileName(sFullPath));
        }
    }
        #endregion
}
