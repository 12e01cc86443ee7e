/*
 * Builds and tears down the add-in's user interface inside the host, and places editor controls
 * (UCBase) into host windows and forms. InitUI creates the ribbon tab first, then the browser and
 * _rightTW, and ClearUI removes each part in the same order. The static fields hold the only
 * references to these objects, and every method and event handler here shares them. Editors shown
 * in _rightTW or in document windows mark unsaved data with a trailing "*" in the caption, which
 * the window's Tag tracks. Closing such an editor with unapplied data asks the user first.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Controllers;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.GraphicDraw;
using PickMasterPP.LayoutCalculator;
using PickMasterPP.Properties;

using ST = DRAVEVIO.Robotics.RobotStudio.Environment;

namespace PickMasterPP.UI
{
    /// <summary>
    /// All state lives in the static fields below, so there is a single add-in UI, and InitUI must
    /// run before any Show method that reads Browser, TabPickMasterPP or _rightTW.
    /// </summary>
    public static class UIManager
    {
        /// <summary>
        /// Host window id given to _rightTW when InitRightTW creates it.
        /// </summary>
        private const string RightTW_ID = "PickMaster_RightTW_ID";
        private const string RightTW_Name = "PickMaster_RightTW_Properties";
        /// <summary>
        /// Right-docked host window that holds one UCBase at a time; its Tag is true while the
        /// caption carries the "*" unsaved marker, and null or false otherwise.
        /// </summary>
        private static ST::ToolWindow _rightTW;
        /// <summary>
        /// Null before InitRibbonTabs and after ClearRibbonTabs; Selection_ObjectChanged checks for
        /// that before using it.
        /// </summary>
        private static TabPickMaster m_tabPickMasterPP;
        /// <summary>
        /// Null outside InitBrowsers and ClearBrowsers; RefreshLineBrowser checks for null, while
        /// the properties-window methods use it through Browser directly.
        /// </summary>
        private static PPBrowser m_browser;

        #region Properties

        /// <summary>
        ///     Return the RobotPlugin Ribbon tab
        /// </summary>
        public static TabPickMaster TabPickMasterPP
        {
            get { return m_tabPickMasterPP; }
        }

        /// <summary>
        ///     Return the RobotPlugin browser
        /// </summary>
        public static PPBrowser Browser
        {
            get { return m_browser; }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Initialize UI components
        /// </summary>
        public static void InitUI()
        {
            // An exception in any step skips the remaining steps and is only logged, so the add-in
            // can load with part of its UI missing.
            try
            {
                // The ribbon tab must exist first because InitBrowsers and InitRightTW read
                // m_tabPickMasterPP.RibbonTab to set their tab visibility.
                InitRibbonTabs();
                InitBrowsers();
                InitRightTW();
                InitOthers();
            }
            catch (Exception Exc)
            {
                Helper.OutputLog(Exc);
            }
        }

        /// <summary>
        ///     Clear UI components
        /// </summary>
        public static void ClearUI()
        {
            // Each Clear step checks its own field for null, so ClearUI can follow a partial
            // InitUI; there is no try/catch here, so an exception stops the steps after it.
            ClearRibbonTabs();
            ClearBrowsers();
            ClearRightTW();
            ClearOthers();
            // Forces a full collection once the static references above have been dropped.
            GC.Collect();
        }

        /// <summary>
        ///     Initialize ribbon tabs
        /// </summary>
        private static void InitRibbonTabs()
        {
            m_tabPickMasterPP = new TabPickMaster();
            m_tabPickMasterPP.InitTab();
            Helper.FreeHandReference = FreehandReference.Local;

            //assign the RobotPlugin Ribbon tab to UIEnvironment
            UIEnvironment.RibbonTabs.Insert(0, m_tabPickMasterPP.RibbonTab);
            // Making the tab active right away matters to Selection_ObjectChanged, which does
            // nothing unless this tab is the active one.
            UIEnvironment.ActiveRibbonTab = m_tabPickMasterPP.RibbonTab;
        }

        private static void InitBrowsers()
        {
            m_browser = new PPBrowser();
            
            // The programming window is first tabbed beside the host's ElementBrowser window, then
            // beside ObjectBrowser; because && stops at the first false operand, the second
            // attempt runs only when the first fails, and the docked fallback runs only when both
            // fail.
            if ((!AddToTabbedTW("ElementBrowser",
                    m_browser.ProgrammingToolWindow) &&
                 !AddToTabbedTW(
                     "ObjectBrowser",
                     m_browser.ProgrammingToolWindow)))
            {
                // Fallback: dock on the left and show the window only while the add-in ribbon tab
                // is active, hiding it on all other tabs.
                UIEnvironment.Windows.AddDocked(m_browser.ProgrammingToolWindow, DockStyle.Left);
                m_browser.ProgrammingToolWindow.SetTabVisibility(m_tabPickMasterPP.RibbonTab.Id, true);
                m_browser.ProgrammingToolWindow.DefaultTabVisibility = false;
            }

            // The properties window goes beside the browser; it stays hidden until an editor is
            // shown in it.
            UIEnvironment.Windows.AddTabbed(m_browser.PropertiesToolWindow, m_browser.ProgrammingToolWindow);

            // Make sure that dropdown button corresponds to toolwindow layout and vice versa.
            m_browser.SetActiveTabAsLayout();
            // Adding or removing any controller rebuilds the line tree through RefreshLineBrowser;
            // ClearBrowsers detaches these same handlers.
            ControllerManager.ControllerAdded += ControllerManager_ControllerChanged;
            ControllerManager.ControllerRemoved += ControllerManager_ControllerChanged;
        }

        private static void InitRightTW()
        {
            // RobotPlugin properties tool window
            _rightTW = new ST::ToolWindow(RightTW_ID, new Control(), Resources.OperatorsPanel_Title);
            // The placeholder has no children and is not a UCBase, so until ShowUCIntoRightTW puts
            // an editor in, _rightTW_VisibleChanged treats the window as empty and loads the
            // operator panel.
            _rightTW.Control.Controls.Clear();
            _rightTW.Visible = false;
            // Attached before docking, so every later visibility change, including the user
            // reopening the window, passes through _rightTW_VisibleChanged.
            _rightTW.VisibleChanged += _rightTW_VisibleChanged;

            UIEnvironment.Windows.AddDocked(_rightTW, DockStyle.Right);
            // Visible is set to false again after AddDocked so the window stays hidden once
            // docked; the first time it is shown, the operator panel loads through the
            // VisibleChanged handler.
            _rightTW.Visible = false;
            _rightTW.SetTabVisibility(m_tabPickMasterPP.RibbonTab.Id, true);
            _rightTW.DefaultTabVisibility = false;
           
        }

        private static void InitOthers()
        {
            // Version and description are read from this assembly by reflection through the
            // properties at the end of the class and copied into Helper once at start-up.
            Helper.AssemblyVersion = AssemblyVersion;
            Helper.AssemblyDescription = AssemblyDescription;

            // Adding and removing selected objects both go to one handler, which then filters on
            // the selection reason.
            Selection.SelectedObjects.ObjectAdded += Selection_ObjectChanged;
            Selection.SelectedObjects.ObjectRemoved += Selection_ObjectChanged;
        }

        private static void ControllerManager_ControllerChanged(object sender, ControllerReferenceChangedEventArgs e)
        {
            RefreshLineBrowser();
        }

        private static void Selection_ObjectChanged(object sender, SelectionEventArgs e)
        {
            // Only acts while the add-in ribbon tab is active and a station is open.
            if (m_tabPickMasterPP == null || UIEnvironment.ActiveRibbonTab != m_tabPickMasterPP.RibbonTab) return;
            Station station = Helper.GetStation();
            if (station == null) return;
            if (e.Reason == SelectionReason.MainSelectionChanged || e.Reason == SelectionReason.SelectionChanged)
            {
                object activeObj = Selection.SelectedObjects.SingleSelectedObject;
                GraphicComponent gc = activeObj as GraphicComponent;
                if (gc == null) return;
               
                
                // Walks up from the selected component and stops at a SmartComponent, at an object
                // with no parent, or at a direct child of the station. Example: a part inside a
                // SmartComponent that sits under the station stops at that SmartComponent; a part
                // placed straight in the station stops at itself.
                ProjectObject parent = gc;
                while (parent != null)
                {
                    if (parent.Parent == null || parent.Parent == station || (parent is SmartComponent)) break;
                    parent = parent.Parent;
                }
                if (parent is SmartComponent)
                {
                    // Clicking any part inside a SmartComponent therefore selects the whole
                    // component. Re-adding it with SelectionReason.User raises ObjectAdded again,
                    // but that reason fails the reason test above, so the handler does not run a
                    // second time.
                    Selection.SelectedObjects.Clear();
                    Selection.SelectedObjects.Add(parent, SelectionReason.User);
                }
            }
        }

        /// <summary>
        ///     Clear ribbon tabs related
        /// </summary>
        private static void ClearRibbonTabs()
        {
            if (m_tabPickMasterPP != null)
            {
                // UninitTab runs while the tab is still in the host ribbon; the tab is removed
                // only afterwards, and only if the host still lists it.
                m_tabPickMasterPP.UninitTab();
                if (UIEnvironment.RibbonTabs.Contains(m_tabPickMasterPP.RibbonTab))
                {
                    UIEnvironment.RibbonTabs.Remove(m_tabPickMasterPP.RibbonTab);
                }
                m_tabPickMasterPP = null;
            }

            //Show default RobotStudio tabs
            UIEnvironment.RibbonTabs["Home"].Visible = true;
            UIEnvironment.RibbonTabs["Modeling"].Visible = true;
        }

        /// <summary>
        ///     Clear browsers related
        /// </summary>
        private static void ClearBrowsers()
        {
            if (m_browser != null)
            {
                // Each window is removed only if the host still lists it, and the browser is
                // disposed after both removals.
                if (UIEnvironment.Windows.Contains(m_browser.ProgrammingToolWindow))
                    UIEnvironment.Windows.Remove(m_browser.ProgrammingToolWindow);
                if (UIEnvironment.Windows.Contains(m_browser.PropertiesToolWindow))
                    UIEnvironment.Windows.Remove(m_browser.PropertiesToolWindow);
                m_browser.Dispose();
                m_browser = null;
            }
            // Handlers are detached even when m_browser was never created; any exception here is
            // only written to the debug log.
            try
            {
                ControllerManager.ControllerAdded -= ControllerManager_ControllerChanged;
                ControllerManager.ControllerRemoved -= ControllerManager_ControllerChanged;
            }
            catch (Exception ex)
            {
                Helper.OutputLogDebug(ex);
            }
        }

        private static void ClearRightTW()
        {
            // Nothing to do when InitRightTW never ran.
            if (_rightTW == null) return;

           
            // The hosted editor is deactivated before its window is removed, following the
            // deactivate-before-replace order used throughout this class.
            UCBase ucTopPanel = _rightTW.Control as UCBase;
            if (ucTopPanel != null) ucTopPanel.DeactivateControl();
            
            if (UIEnvironment.Windows.Contains( _rightTW))
            {
                UIEnvironment.Windows.Remove(_rightTW);
                _rightTW = null;
            }
        }

        /// <summary>
        ///     Clear others
        /// </summary>
        private static void ClearOthers()
        {
            Station station = Helper.GetStation();
            if (station != null)
            {
                Selection.SelectedObjects.ObjectAdded -= Selection_ObjectChanged;
                Selection.SelectedObjects.ObjectRemoved -= Selection_ObjectChanged;
            }
            // Iterating from the end keeps the remaining indexes valid if closing a window drops
            // it from the list. Every window whose id contains Helper.ApplicationFullName is
            // closed, which includes the document windows from ShowUCIntoDocumentWindow because
            // their ids start with that name.
            for (int i = UIEnvironment.Windows.Count - 1; i >= 0; i--)
            {
                ST::Window wnd = UIEnvironment.Windows[i];

                if (wnd.Id != null)
                    if (wnd.Id.ToString().Contains(Helper.ApplicationFullName))
                        wnd.Close();
            }
        }

        /// <summary>
        ///     Add an windows to a exist Shared Toolwindow by Window Id
        /// </summary>
        /// <param name="ToObjectId">Window Id</param>
        /// <param name="WindowToAdd">Window to be add</param>
        /// <returns>True, success. False: failually, Not find Window with specified Id</returns>
        private static bool AddToTabbedTW(string ToObjectId, ST::ToolWindow WindowToAdd)
        {
            // Starts true and becomes false when no window has the given id or when any step
            // throws.
            bool Result = true;

            try
            {
                // If the window under that id is not a ToolWindow, the cast throws; the catch then
                // returns false, and InitBrowsers tries its next option.
                ST::ToolWindow wnd = (ST::ToolWindow) UIEnvironment.Windows[ToObjectId];
                
                //is there any Shared Toolwindow with the specified ID
                if (wnd != null)
                {
                    UIEnvironment.Windows.AddTabbed(WindowToAdd, wnd);
                }
                else
                {
                    Result = false;
                }
            }
            catch
            {
                // Removes the window from the host in case it was registered before the failure;
                // errors from this removal are swallowed so the method still returns false.
                try
                {
                    UIEnvironment.Windows.Remove(WindowToAdd);
                }
                catch (Exception)
                {
                }
                Result = false;
            }

            return Result;
        }

        public static void RefreshLineBrowser()
        {
            if (m_browser != null)
                m_browser.RefreshLineTreeNodes();
        }

        /// <summary>
        /// Shows an editor in the browser's properties window in place of the UCBase that was
        /// there, which is deactivated first. A null uc leaves the window unchanged.
        /// </summary>
        public static void ShowUCIntoPropertiesTW(UCBase uc)
        {
            if (uc == null)
                return;

            //Deactivate previous control
            UCBase ucTopPanel = Browser.PropertiesToolWindow.Control as UCBase;
            if (ucTopPanel != null)
                ucTopPanel.DeactivateControl();

            // Anchoring on all four sides makes the editor resize with the window.
            uc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uc.ParentObject = Browser.PropertiesToolWindow;
            uc.ActivateControl();

            // The window takes its preferred size and caption from the editor, so it opens at the
            // editor's designed size.
            Browser.PropertiesToolWindow.Control = uc;
            Browser.PropertiesToolWindow.PreferredSize = uc.Size;
            Browser.PropertiesToolWindow.Caption = uc.ControlHeaderText;
            Browser.PropertiesToolWindow.Visible = true;
            // The caption follows later header-text changes, and the editor's Cancel hides the
            // window.
            uc.ControlHeaderTextChanged += propertyTwUc_ControlHeaderTextChanged;
            uc.CancelPressed += propertyWindow_CancelPressed;
        }

        private static void propertyTwUc_ControlHeaderTextChanged(object sender, EventArgs e)
        {
            UCBase uc = sender as UCBase;
            if (uc == null)
                return;
            Browser.PropertiesToolWindow.Caption = uc.ControlHeaderText;
        }

        private static void propertyWindow_CancelPressed(object sender, EventArgs e)
        {
            // Cancel here closes without any unsaved-changes prompt, unlike _rightTW and document
            // windows. A fresh empty Control then replaces the editor.
            UCBase ucTopPanel = Browser.PropertiesToolWindow.Control as UCBase;
            if (ucTopPanel != null)
                ucTopPanel.DeactivateControl();
            Browser.PropertiesToolWindow.Visible = false;
            Browser.PropertiesToolWindow.Control = new Control();
        }
        
        /// <summary>
        /// True only when _rightTW holds a UCOperatorsPanel that is itself visible; any other
        /// editor, or the empty placeholder, gives false.
        /// </summary>
        public static bool OperatorsPanelVisible()
        {
            UCBase ucTopPanel = _rightTW.Control as UCBase;
            bool visible = false;
            if (ucTopPanel != null)
            {
                visible = ucTopPanel is UCOperatorsPanel && ucTopPanel.Visible;
            }
            return visible;
        }

        /// <summary>
        /// Shows an editor in _rightTW and makes that window the active host window. The previous
        /// UCBase is deactivated first, so only one editor in _rightTW is active at a time.
        /// </summary>
        public static void ShowUCIntoRightTW(UCBase uc)
        {
            if (uc == null)
                return;

            //deactivate previous control
            UCBase ucTopPanel = _rightTW.Control as UCBase;
            if (ucTopPanel != null)
                ucTopPanel.DeactivateControl();
            
            uc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uc.ParentObject = _rightTW;
            // ActivateControl runs before the editor goes into the window. If the window was
            // hidden, setting Visible below also fires _rightTW_VisibleChanged, which finds this
            // UCBase and calls ActivateControl on it again.
            uc.ActivateControl();

            uc.DataChanged += rightTw_DataChanged;
            uc.CancelPressed += rightTw_CancelPressed;
            uc.ControlHeaderTextChanged += rightTwUc_ControlHeaderTextChanged;

            _rightTW.PreferredSize = uc.Size;
            _rightTW.Control = uc;
            _rightTW.Caption = uc.ControlHeaderText;
            _rightTW.Visible = true;
            ST::Window.ActiveWindow = _rightTW;
        }

        private static void rightTwUc_ControlHeaderTextChanged(object sender, EventArgs e)
        {
            UCBase uc = sender as UCBase;
            if (uc == null)
                return;
            _rightTW.Caption = uc.ControlHeaderText;
        }

        /// <summary>
        /// Keeps the "*" marker in step with the editor's data state and uses _rightTW.Tag so the
        /// star is added once and removed once. Example: caption "Line" with Tag null;
        /// DataChanged(true) gives "Line*" and Tag true; a second true changes nothing;
        /// DataChanged(false) cuts the last character, giving "Line", and sets Tag to false.
        /// </summary>
        private static void rightTw_DataChanged(object sender, bool e)
        {
            if (e)
            {
                if (_rightTW.Tag == null || !(bool) _rightTW.Tag)
                {
                    _rightTW.Caption += "*";
                    _rightTW.Tag = true;
                }
            }
            else
                if (_rightTW.Tag != null && (bool) _rightTW.Tag)
                {
                    _rightTW.Caption = _rightTW.Caption.Substring(0, _rightTW.Caption.Length - 1);
                    _rightTW.Tag = false;
                }
        }

        /// <summary>
        /// Handles the editor's Cancel in _rightTW. When the editor reports unapplied data, the
        /// user is asked about the caption without its star, so "Line*" with Tag true is shown as
        /// "Line". Yes applies and closes, No closes without applying, and Cancel keeps the window
        /// open.
        /// </summary>
        private static void rightTw_CancelPressed(object sender, EventArgs e)
        {
            UCBase ucTopPanel = _rightTW.Control as UCBase;
            if (ucTopPanel == null)
                return;

            bool okButtonPressed = true;
            if (ucTopPanel.UcDataChanged)
            {
                string s = _rightTW.Caption;
                if (_rightTW.Tag != null && (bool) _rightTW.Tag)
                    s = s.Substring(0, s.Length - 1);
                string sMessage = string.Format(Resources.UI_ConfirmSavingChangesFor, s);
                DialogResult result = Helper.ConfirmClose(sMessage);
                if (result == DialogResult.Yes)
                {
                    ucTopPanel.Apply();
                    okButtonPressed = true;
                }
                else if (result == DialogResult.Cancel)
                    okButtonPressed = false;
            }
            // Closing resets Tag so the next editor starts with no star, and puts in an empty
            // Control so the next time the window is shown, the operator panel loads again.
            if (okButtonPressed)
            {
                ucTopPanel.DeactivateControl();
                _rightTW.Tag = null;
                _rightTW.Visible = false;

                _rightTW.Control = new Control();
            }
        }

        /// <summary>
        /// Activates or deactivates the hosted editor as _rightTW is shown or hidden. When the
        /// window becomes visible holding only the placeholder control, a new UCOperatorsPanel is
        /// shown, so the operator panel is what appears by default.
        /// </summary>
        private static void _rightTW_VisibleChanged(object sender, EventArgs e)
        {
            if (_rightTW.Visible)
            {
                var ucB = (_rightTW.Control as UCBase);
                if (ucB != null)
                {
                    ucB.ActivateControl();
                }
                else
                {
                    ShowUCIntoRightTW(new UCOperatorsPanel());
                }
            }
            else
            {
                var ucB = (_rightTW.Control as UCBase);
                if (ucB != null)
                {
                    ucB.DeactivateControl();
                }
            }
        }

        /// <summary>
        /// Opens an editor as a host document tab whose id is the application name plus a new GUID,
        /// so several can be open at once and ClearOthers can find them by that name. Returns null
        /// for a null uc.
        /// </summary>
        public static ST::DocumentWindow ShowUCIntoDocumentWindow(UCBase uc, string caption)
        {
            if (uc == null)
                return null;

            uc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ST::DocumentWindow wnd = new ST::DocumentWindow(Helper.ApplicationFullName + Guid.NewGuid(), uc, caption);
            wnd.Closing += docWindow_Closing;
            // Tied to the add-in ribbon tab in the same way as the browser window in InitBrowsers.
            wnd.SetTabVisibility(TabPickMasterPP.RibbonTab, true);
            wnd.DefaultTabVisibility = false;
            uc.ParentObject = wnd;
            uc.ActivateControl();
            uc.DataChanged += uc_DataChanged;
            // OK and Cancel only close the window; the check for unapplied data runs in
            // docWindow_Closing when the window closes.
            uc.OKPressed += uc_OKPressed;
            uc.CancelPressed += uc_CancelPressed;

            UIEnvironment.Windows.Add(wnd);
            return wnd;
        }

        private static void uc_OKPressed(object sender, EventArgs e)
        {
            UCBase uc = sender as UCBase;
            if (uc == null)
                return;
            ST::DocumentWindow wnd = uc.ParentObject as ST::DocumentWindow;
            if (wnd != null)
                wnd.Close();
        }

        private static void uc_CancelPressed(object sender, EventArgs e)
        {
            UCBase uc = sender as UCBase;
            if (uc == null)
                return;
            ST::DocumentWindow wnd = uc.ParentObject as ST::DocumentWindow;
            if (wnd != null)
                wnd.Close();
        }

        /// <summary>
        /// Uses the same "*" scheme as rightTw_DataChanged, but on the document window's Tag. The
        /// station is marked dirty only in the branch that clears the star.
        /// </summary>
        private static void uc_DataChanged(object sender, bool e)
        {
            ST::DocumentWindow wnd = (sender as UCBase).ParentObject as ST::DocumentWindow;
            if (e)
            {
                if (wnd.Tag == null || !(bool) wnd.Tag)
                {
                    wnd.Caption += "*";
                    wnd.Tag = true;
                }
            }
            else
                if (wnd.Tag != null && (bool) wnd.Tag)
                {
                    Helper.SetStationIsDirty();
                    wnd.Caption = wnd.Caption.Substring(0, wnd.Caption.Length - 1);
                    wnd.Tag = false;
                }
        }

        /// <summary>
        /// Runs whenever a document window closes, including the Close calls in uc_OKPressed and
        /// uc_CancelPressed.
        /// </summary>
        private static void docWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ST::DocumentWindow wnd = sender as ST::DocumentWindow;
            if (wnd == null)
                return;
            UCBase uc = wnd.Control as UCBase;
            if (uc == null)
                return;

            bool okButtonPressed = true;
            // Asks only when the editor reports unapplied data. Yes applies and closes, No closes
            // without applying, and Cancel sets e.Cancel so the window stays open.
            if (uc.UcDataChanged)
            {
                string s = wnd.Caption;
                if (wnd.Tag != null && (bool) wnd.Tag)
                    s = s.Substring(0, s.Length - 1);
                string sMessage = string.Format(Resources.UI_ConfirmSavingChangesFor, s);
                DialogResult result = Helper.ConfirmClose(sMessage);
                if (result == DialogResult.Yes)
                {
                    uc.Apply();
                    okButtonPressed = true;
                }
                else if (result == DialogResult.Cancel)
                    okButtonPressed = false;
            }
            if (okButtonPressed)
            {
                uc.DeactivateControl();
                wnd.Tag = null;
                // After deactivation, the editor is detached by putting an empty Control in its
                // place.
                wnd.Control = new Control();
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        ///     Show UC in a modal window form applying
        ///     Apply, Cancel and Ok button.
        /// </summary>
        /// <param name="ucB">
        ///     <see cref="UCBase" />
        /// </param>
        /// <returns>Windows.Forms.DialogResult</returns>
        public static DialogResult ShowUCinModalForm(UCBase ucB)
        {
            // Uses a fixed default title.
            return ShowUCinModalForm(ucB, "Default Form");
        }

        /// <summary>
        ///     Show UC in a modal window form applying
        ///     Apply, Cancel and Ok button.
        /// </summary>
        /// <param name="ucB">
        ///     <see cref="UCBase" />
        /// </param>
        /// <param name="title">Modal window title</param>
        /// <returns>Windows.Forms.DialogResult</returns>
        public static DialogResult ShowUCinModalForm(UCBase ucB, string title)
        {
            // A Manual start position opens the dialog at the mouse pointer. ShowDialog makes it
            // owned by the host main window and blocks until the user closes it.
            return new FrmBase(ucB, title)
                   {
                       StartPosition = FormStartPosition.Manual,
                       Location = Control.MousePosition
                   }.ShowDialog(UIEnvironment.MainWindow);
        }

        /// <summary>
        ///     Show UC in a modal window form with CancelVisible ApplyVisible and OKVisible visibilities
        /// </summary>
        /// <param name="ucB">
        ///     <see cref="UCBase" />
        /// </param>
        /// <param name="title">Modal window title</param>
        /// <param name="cancelVisible">Cancel button visibility</param>
        /// <param name="applyVisible">Apply button visibility</param>
        /// <param name="okVisible">Ok button visibility</param>
        /// <returns>Windows.Forms.DialogResult</returns>
        public static DialogResult ShowUCinModalForm(UCBase ucB, string title, bool cancelVisible,
                                                     bool applyVisible, bool okVisible)
        {
            // CenterParent opens the dialog centred on its owner, the host main window.
            return new FrmBase(ucB, title, cancelVisible, applyVisible, okVisible)
                   {
                       StartPosition =
                           FormStartPosition.CenterParent,
                       Location =
                           Control.MousePosition
                   }.ShowDialog(UIEnvironment.MainWindow);
        }

        /// <summary>
        /// Walks up the editor's parents to the first Form and hides it; the form and editor stay
        /// alive, so ShowParentForm can show them again. The editor must sit inside a Form.
        /// </summary>
        public static void HideParentForm(UCBase ucB)
        {
            Control parentControl = ucB.Parent;

            while (!(parentControl is Form))
            {
                parentControl = parentControl.Parent;
            }
            parentControl.Visible = false;
        }

        /// <summary>
        /// Counterpart of HideParentForm: the same walk up to the first Form, which is then shown
        /// again.
        /// </summary>
        public static void ShowParentForm(UCBase ucB)
        {
            Control parentControl = ucB.Parent;

            while (!(parentControl is Form))
            {
                parentControl = parentControl.Parent;
            }
            parentControl.Visible = true;
        }

        /// <summary>
        ///     Show a Form
        /// </summary>
        /// <param name="fp">
        ///     <see cref="FrmBase" />
        /// </param>
        public static void ShowModalessForm(FrmBase fp)
        {
            // Show returns at once; the form stays owned by the host main window, which keeps it
            // in front of that window.
            fp.Show(UIEnvironment.MainWindow);
        }

        /// <summary>
        ///     Show a Form pproving it's visibility
        /// </summary>
        /// <param name="fp">
        ///     <see cref="FrmBase" />
        /// </param>
        /// <param name="cancelVisible">Cancel button visibility</param>
        /// <param name="applyVisible">Apply button visibility</param>
        /// <param name="okVisible">Ok button visibility</param>
        public static void ShowModalessForm(FrmBase fp, bool cancelVisible, bool applyVisible, bool okVisible)
        {
            // Button visibility is set before Show so the form opens with the chosen buttons.
            fp.CancelVisible = cancelVisible;
            fp.ApplyVisible = applyVisible;
            fp.OKVisible = okVisible;
            fp.Show(UIEnvironment.MainWindow);
        }

        /// <summary>
        ///     Show UC in modeless form
        /// </summary>
        /// <param name="ucB">User control used in form</param>
        /// <param name="title">Form title</param>
        /// <returns>FrmBase object <see cref="FrmBase" /> </returns>
        public static FrmBase ShowUCinModalessForm(UCBase ucB, string title)
        {
            // Returns the open form so the caller can close or hide it later.
            FrmBase fp = new FrmBase(ucB, title);
            fp.StartPosition = FormStartPosition.CenterParent;
            fp.Show(UIEnvironment.MainWindow);
            return fp;
        }

        /// <summary>
        ///     Show UC in modeless form
        /// </summary>
        /// <param name="ucB">User control used in form</param>
        /// <param name="title">Form title</param>
        /// <param name="stPos">Start form position.</param>
        /// <returns>FrmBase object <see cref="FrmBase" /> </returns>
        public static FrmBase ShowUCinModalessForm(UCBase ucB, string title, FormStartPosition stPos)
        {
            FrmBase fp = new FrmBase(ucB, title);
            fp.StartPosition = stPos;
            fp.Show(UIEnvironment.MainWindow);
            return fp;
        }

        /// <summary>
        ///     Show UC in modeless form
        /// </summary>
        /// <param name="ucB">User control used in form</param>
        /// <param name="title">Form title</param>
        /// <param name="cancelVisible">Cancel button visibility</param>
        /// <param name="applyVisible">Apply button visibility</param>
        /// <param name="okVisible">Ok button visibility</param>
        /// <returns>FrmBase object <see cref="FrmBase" /> </returns>
        public static FrmBase ShowUCinModalessForm(UCBase ucB, string title, bool cancelVisible, bool applyVisible,
                                                   bool okVisible)
        {
            // Defaults to a resizable form.
            return ShowUCinModalessForm(ucB, title, cancelVisible, applyVisible, okVisible, true);
        }

        public static FrmBase ShowUCinModalessForm(UCBase ucB, string title, bool cancelVisible, bool applyVisible,
                                                   bool okVisible, bool sizable)
        {
            FrmBase fp = new FrmBase(ucB, title, cancelVisible, applyVisible, okVisible);
            // Setting both minimum and maximum size to the current size stops resizing, and the
            // size grip is hidden to match.
            if (!sizable)
            {
                fp.MinimumSize = fp.Size;
                fp.MaximumSize = fp.Size;
                fp.SizeGripStyle = SizeGripStyle.Hide;
            }
            fp.Show(UIEnvironment.MainWindow);
            return fp;
        }

        #endregion

        #region Delegates

        private delegate void InvokeRefreshProjectBrowser();

        #endregion

        #region Helpers

        /// <summary>
        ///     Addon version.
        /// </summary>
        public static Version AssemblyVersion
        {
            get
            {
                // GetExecutingAssembly gives the assembly that contains this code, so this is the
                // add-in's own version.
                Assembly asm = Assembly.GetExecutingAssembly();
                AssemblyName asmName = asm.GetName();
                Version version = asmName.Version;
                return version;
            }
        }

        /// <summary>
        ///     Addon description.
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                object[] attributeArray =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof (AssemblyDescriptionAttribute),
                        false);
                // Returns an empty string when the assembly has no AssemblyDescriptionAttribute;
                // otherwise returns the text of the first one found.
                if (attributeArray.Length == 0)
                    return "";
                return ((AssemblyDescriptionAttribute) attributeArray[0]).Description;
            }
        }
        #endregion
    }
}
