/*
 * Shows one work area's name and lets the user edit its hotspots through the embedded hotspot
 * editor. Assigning RefLgIxWA subscribes to the work area's ObjectRemoved event and fills the
 * controls. UpdateDataToControls passes the linked geometry, a derived item size and the hotspot
 * list to the editor while _blockEventFlag suppresses change reports. Edits made in the editor
 * raise DataChanged, which this panel forwards as a pending change. OK writes the editor back to
 * the model, notifies the project, clears the pending flag and closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.UI
{
    public partial class UCWorkAreaHotspots : UCBase
    {
        private LgIxWA m_refLgIxWA = null;

        public LgIxWA RefLgIxWA
        {
            get { return m_refLgIxWA; }
            set
            {
                // Detach from the previous object first, so a replaced work area no longer reaches
                // this panel and the handler is never attached twice.
                if (m_refLgIxWA != null)
                {
                    m_refLgIxWA.ObjectRemoved -= new EventHandler(m_refObject_ObjectRemoved);
                }
                m_refLgIxWA = value;
                if (m_refLgIxWA != null)
                {
                    m_refLgIxWA.ObjectRemoved += new EventHandler(m_refObject_ObjectRemoved);
                }
                // Refills at once; with a null value only the base refresh runs and the controls
                // keep what they showed.
                UpdateDataToControls();
            }
        }

        //----------------------
        //#######################
        // Constructor
        //----------------------
        //#######################
        public UCWorkAreaHotspots()
            : base()
        {
            InitializeComponent();
            BuildControl();
        }

        //-----------------------
        //#########################
        // Controle englische Texte
        //-----------------------
        //#########################
        private void BuildControl()
        {
            ControlHeaderText = Properties.Resources.WorkAreaHotspots_Title;

            _ucHotspots.ShowRotationControl(true);

            _lbName.Text = Properties.Resources.WorkAreaHotspots_WAName;
            _btnOK.Text = UIDef.StringOK();
            _btnCancel.Text = UIDef.StringCancel();
        }

        //----------------------------------
        //##################################
        // Control <- Parameter
        // UpdateData auf GUI aktualisieren 
        //----------------------------------
        //##################################
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            if (m_refLgIxWA == null)
            {
                return;
            }
            
            // Eventverarbeitung der Steuerelemente zur Datenerfassung blockieren
            // Es werden somit keine Änderungen an den Daten verursacht
            _blockEventFlag = true;

            _tbWAName.Text = m_refLgIxWA.Name;

            _ucHotspots.RefGC = m_refLgIxWA.LinkedGC;
            Vector3 min = m_refLgIxWA.LinkedGC.GetBoundingBox(false).min;
            Vector3 max = m_refLgIxWA.LinkedGC.GetBoundingBox(false).max;
            Vector3 length = max - min;
            // The editor's item size is 70% of the shorter horizontal side of the bounding box,
            // e.g. a 2.0 by 1.0 footprint gives min(2.0, 1.0) * 0.7 = 0.7.
            _ucHotspots.RefItemSize = Math.Min(length.x, length.y) * 0.7;
            _ucHotspots.ModelHotspots = m_refLgIxWA.Hotspots;
            _ucHotspots.UpdateDataToControls();
          
            // Released only after the editor refresh, so change events raised during that refresh
            // are dropped by _ucHotspots_DataChanged.
            _blockEventFlag = false;
        }

        //-----------------------------------
        //##################################
        // Parameter <- UpdateData <- Control
        // Update data from GUI
        //-----------------------------------
        //##################################
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            if (m_refLgIxWA == null)
            {
                return;
            }
            // Only the hotspots are written back; the name box is read-only and is never read.
            _ucHotspots.UpdateDataFromControls();
        }

        public override void DeactivateControl()
        {
            base.DeactivateControl();

            if (m_refLgIxWA != null)
            {
                // Mirrors the setter's unsubscribe so a deactivated panel stops receiving removal
                // notifications, though m_refLgIxWA itself stays set.
                m_refLgIxWA.ObjectRemoved -= new EventHandler(m_refObject_ObjectRemoved);
            }

            _ucHotspots.DeactivateControl();
        }

//------------------------------------------------
//########################
// GUI Element Events
//------------------------------------------------
//########################
#region GUI Element Events

        //--------------------------------
        //data changed
        //--------------------------------
        private void _ucHotspots_DataChanged(object sender, bool enable)
        {
            // Editor changes count as user edits only outside UpdateDataToControls.
            if (_blockEventFlag)
            {
                return;
            }

            SendDataChanged(true);
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // The model is updated before the collection-changed notification, and the pending
            // flag is cleared before OK and close are signalled.
            UpdateDataFromControls();
            PPProject.Project.SendWACollectionChanged();
            
            SendDataChanged(false);
            SendOKPressed();
            SendClosePressed();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back here, so the model keeps its state.
            SendCancelPressed();
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Common.Helper.ShowSpecifiedHelpPage(this, "doc26.html");
        }
        #endregion
    }
}
