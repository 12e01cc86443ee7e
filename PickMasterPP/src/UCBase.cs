/*
 * A common base for editing panels that the hosting form drives through a fixed set of virtual
 * hooks and talks back to through events. The host calls UpdateDataToControls to fill the
 * controls, ActivateControl when the panel is shown, Apply or UpdateDataFromControls to write
 * edits back, and DeactivateControl when leaving. The panel reports button states, data changes
 * and undo steps through the Send methods. Graphic-pick and browser-selection subscriptions are
 * switched on and off in pairs, each guarded by a flag so a handler is never attached twice. The
 * base methods do little or nothing, so derived panels supply the real behaviour by overriding.
 */
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Drawing;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.UI
{
    // The delegate function is declared here, because it is a UserControl public event.
    // In this way there is no need for the client to declare the delegate function.

    public class UCBase : UserControl
    {
        public virtual event EventHandler OKPressed;
        public virtual event EventHandler ApplyPressed;
        public virtual event EventHandler CancelPressed;

        /// <summary>
        /// The host subscribes to these events to enable or disable its OK and Apply buttons; the
        /// bool carries the requested state.
        /// </summary>
        public virtual event CommonUCEventEnabled OKEnabled;
        public virtual event CommonUCEventEnabled ApplyEnabled;
        public virtual event CommonUCEventUndo UndoHandler;
        /// <summary>
        /// Passed unchanged as the event argument by SendUndoHandler, so it stays null unless a
        /// derived panel assigns it before raising the undo event.
        /// </summary>
        public System.EventArgs UndoEventData;

        public event UCBaseDataChangedEvent DataChanged;
        protected bool _ucActivated = false;
        /// <summary>
        /// Shared with derived panels; the base class only clears it, in UpdateDataToControls, and
        /// copies it through the single backup slot below.
        /// </summary>
        protected bool _blockEventFlag = false;
        private bool _tempBlockEventFlag = false; //#1
        private bool m_ucDataChanged = false;  //#1

        public delegate void CommonUCEventEnabled(object sender, bool enable);
        public delegate void CommonUCEventUndo(object sender, EventArgs e);

        public delegate void UCBaseDataChangedEvent(object sender, bool enable);
        /// <summary>
        /// There is only one backup slot, so a second backup before a restore overwrites the first;
        /// calls must pair up without nesting.
        /// </summary>
        protected void BlockEventFlagBackup()  //#1
        {
            _tempBlockEventFlag = _blockEventFlag;
        }

        protected void BlockEventFlagRestore()  //#1
        {
            _blockEventFlag = _tempBlockEventFlag;
        }

        /// <summary>
        /// Set by SendDataChanged before DataChanged is raised, so handlers of that event already
        /// read the new value here.
        /// </summary>
        public bool UcDataChanged  //#1
        {
            get
            {
                return m_ucDataChanged;
            }
            set
            {
                m_ucDataChanged = value;
            }
        }

        #region Define UC Header Text Changed Event

        public event EventHandler ControlHeaderTextChanged;

        private string _controlHeaderText;

        public string ControlHeaderText
        {
            get
            {
                return _controlHeaderText;
            }
            set
            {
                // The event is raised on every assignment, even when the text is the same, and
                // always with null event arguments.
                _controlHeaderText = value;
                if (ControlHeaderTextChanged != null)
                {
                    ControlHeaderTextChanged(this, null);
                }
            }
        }

        private bool _controlVisibleFlag = true;
        public bool ControlVisibleFlag
        {
            get
            {
                return _controlVisibleFlag;
            }
            set
            {
                _controlVisibleFlag = value;
            }
        }

        #endregion

        // We now tha for resizable UCs we have to save the window size and the position too

        public virtual Size LastWindowSize
        {
            // The base getter always returns 0 by 0 and the setter discards the value, so nothing
            // is stored unless a derived panel overrides this property.
            get
            {
                return new Size(0, 0);
            }
            set
            { }
        }

        public virtual Point LastWindowPosition
        {
            get
            {
                return new Point();
            }
            set
            { }
        }

        private bool m_ucSizable = true;

        public bool UcSizable
        {
            get
            {
                return m_ucSizable;
            }
            set
            {
                m_ucSizable = value;
            }
        }

        public string HelpTopic
        {
            get
            {
                return m_helpTopic;
            }
            set
            {
                m_helpTopic = value;
            }
        }

        /// <summary>
        /// Empty in the base class; derived panels override it to copy control values back into
        /// their data.
        /// </summary>
        public virtual void UpdateDataFromControls()
        { }

        /// <summary>
        /// Calls the virtual UpdateDataFromControls, so an override of that method alone is enough
        /// to make Apply write back data.
        /// </summary>
        public virtual void Apply()
        {
            UpdateDataFromControls();
        }

        public virtual void UpdateDataToControls()
        {
            // Clearing the flag here means a derived override that calls base at its end leaves
            // event blocking turned off once the controls are filled.
            _blockEventFlag = false;
        }

        /// <summary>
        /// The base version always passes with an empty error text; derived panels override it to
        /// reject bad input before it is applied.
        /// </summary>
        public virtual bool ValidateCurrentUC(out string errorInfo)
        {
            bool isValid = true;

            errorInfo = string.Empty;

            return isValid;
        }

        public virtual void RememberLastWindowSize()
        {
            // With the base LastWindowSize this assignment has no effect; it is only stored when a
            // derived panel overrides that property.
            LastWindowSize = this.Size;
        }

        public virtual void ActivateControl()
        {
            // Copies the header text into the control's Text when it is shown, so header changes
            // made after activation do not reach Text until the next activation.
            this.Text = ControlHeaderText;
            _ucActivated = true;
        }

        public virtual void DeactivateControl()
        {
            // Clearing the flag first and then dropping the pick subscription means a deactivated
            // panel no longer receives 3D picks.
            _ucActivated = false;

            //disable graphic pick when deactivate Uc
            DisableGraphicPick();

        }
        public bool UseCopyForEditing = true;

        public UCBase()
        {
        }

        public virtual void EnableGraphicPick()
        {
            if (_GraphicPickModeActive == false)
            {
                // The flag check keeps the handler from being attached twice; a second attach
                // would make each pick reach the handler twice.
                GraphicPicker.GraphicPick += new GraphicPickEventHandler(GraphicPicker_GraphicPick);
                _GraphicPickModeActive = true;
            }
        }

        public virtual void DisableGraphicPick()
        {
            if (_GraphicPickModeActive == true)
            {
                // Removing a newly created delegate works because delegate equality compares
                // target and method, so it matches the one added in EnableGraphicPick.
                GraphicPicker.GraphicPick -= new GraphicPickEventHandler(GraphicPicker_GraphicPick);
                _GraphicPickModeActive = false;
            }
        }

        /// <summary>
        /// Empty in the base class; derived panels override it to react to an object picked in the
        /// 3D view while pick mode is on.
        /// </summary>
        protected virtual void GraphicPicker_GraphicPick(object sender, GraphicPickEventArgs e)
        { }

        public virtual void EnableProgrammingTreeViewChange()
        {
            if (_programmTreeViewSelectedNodeChange == false)
            {
                // The flag is set before subscribing, mirroring the pick logic, so repeated calls
                // attach the browser handler only once.
                _programmTreeViewSelectedNodeChange = true;
                UIManager.Browser.SelectedObjectChanged += new EventHandler(ProgrammingTWContainer_SelectedObjectChanged);
            }
        }

        public virtual void DisableProgrammingTreeViewChange()
        {
            if (_programmTreeViewSelectedNodeChange == true)
            {
                _programmTreeViewSelectedNodeChange = false;
                UIManager.Browser.SelectedObjectChanged -= new EventHandler(ProgrammingTWContainer_SelectedObjectChanged);
            }
        }

        protected virtual void ProgrammingTWContainer_SelectedObjectChanged(object sender, EventArgs e)
        { }

        #region Common events

        /// <summary>
        /// When the edited object is removed, the panel deactivates, reports its data as unchanged
        /// and signals the host to close it without applying anything.
        /// </summary>
        protected virtual void m_refObject_ObjectRemoved(object sender, EventArgs e)
        {
            DeactivateControl();
            SendDataChanged(false);
            SendClosePressed();
        }

        #endregion

        #region Send events

        //Send Event
        public virtual void SendOKPressed()
        {
            if (OKPressed != null)
            {
                OKPressed(this, new EventArgs());
            }
        }

        //Send Event
        public virtual void SendApplyPressed()
        {
            if (ApplyPressed != null)
            {
                ApplyPressed(this, new EventArgs());
            }
        }

        //Send Event
        public virtual void SendCancelPressed()
        {
            if (CancelPressed != null)
            {
                CancelPressed(this, new EventArgs());
            }
        }

        //Send Event
        public virtual void SendClosePressed()
        {
            if (CancelPressed != null)
            {
                CancelPressed(this, new EventArgs());
            }
        }

        protected virtual void SendOKEnabled(bool enable)
        {
            if (OKEnabled != null)
            {
                OKEnabled(this, enable);
            }
        }

        protected virtual void SendApplyEnabled(bool enable)
        {
            if (ApplyEnabled != null)
            {
                ApplyEnabled(this, enable);
            }
        }

        protected virtual void SendUndoHandler()
        {
            if (UndoHandler != null)
            {
                UndoHandler(this, UndoEventData);
            }
        }

        public void SendDataChanged(bool enable)
        {
            // The flag is stored before the event is raised, so a handler reading UcDataChanged
            // sees the same value it was passed.
            UcDataChanged = enable;

            if (DataChanged != null)
            {
                DataChanged(this, enable);
            }
        }

        #endregion

        #region public properties

        private string m_helpTopic;
        protected string m_undoStepName;

        /// <summary>
        /// If a UC has a undo history it needs to provide the step name for the MainForm
        /// </summary>
        public virtual string UndoStepName
        {
            // The host reads this name to label the undo step; it stays null unless a derived
            // panel sets it.
            get { return m_undoStepName; }
            set { m_undoStepName = value; }
        }

        private object m_parentObject;

        public object ParentObject
        {
            get { return m_parentObject; }
            set { m_parentObject = value; }
        }

        /// <summary>
        /// Tracks whether GraphicPicker_GraphicPick is currently attached, so Enable and Disable
        /// can be called in any order without unbalancing the subscription.
        /// </summary>
        protected bool _GraphicPickModeActive = false;

        /// <summary>
        /// Same guard role as the pick flag, for the browser SelectedObjectChanged subscription.
        /// </summary>
        protected bool _programmTreeViewSelectedNodeChange = false;

        #endregion
    }
}
