/*
 * Two editor panels bind an Item's size, weight and label-side flags to input controls.
 * UCEditItemCont edits three size values and five sides. UCEditItemCyl edits two size values
 * (radius and height) and only the top side. Callers assign ItemData and then call
 * UpdateDataToControls to fill the fields. Each user edit raises SendDataChanged, and
 * UpdateDataFromControls writes the fields back into the Item. The shared _blockEventFlag stops
 * the fill step from reporting its own assignments as user edits.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using Control = System.Windows.Forms.Control;

namespace PickMasterPP.UI
{
    /// <summary>
    /// A Control which is used to edit Item
    /// </summary>
    public partial class UCEditItemCont : UCEditItemBase
    {
        /// <summary>
        /// Held as Item, so it becomes null if ItemData is given any other BaseObject. Both Update
        /// methods read it without a check, so an Item must be assigned before either runs.
        /// </summary>
        private Item m_item;

        public UCEditItemCont()
        {
            InitializeComponent();
            BuildControl();

            // The designer code already attaches this handler; removing it before adding keeps it
            // attached exactly once.
            _numItemSize.ValueChanged -= _numItemSize_ValueChanged;
            _numItemSize.ValueChanged += _numItemSize_ValueChanged;

        }

        private void BuildControl()
        {
            _grSettings.Text = Resources.EditItem_Setting;

            _numItemSize.LabelText = Resources.EditItem_ItemSize;
            _numItemWeight.LabelText = Resources.EditItem_ItemWeight + "(kg)";

            _ckbFacingBack.Text = Resources.EditItem_FacingBack;
            _ckbFacingFront.Text = Resources.EditItem_FacingFront;
            _ckbFacingLeft.Text = Resources.EditItem_FacingLeft;
            _ckbFacingRight.Text = Resources.EditItem_FacingRight;
            _ckbFacingUp.Text = Resources.EditItem_FacingUp;
        }

        /// <summary>
        /// Set or Get the Item Data
        /// </summary>
        public override BaseObject ItemData
        {
            get
            {
                return m_item;
            }
            set
            {
                m_item = value as Item;
            }
        }

        /// <summary>
        /// Update the data to controls
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            // Set while values are pushed into the controls, so the ValueChanged and
            // CheckedChanged handlers return early instead of reporting a user change; it is
            // cleared again at the end.
            _blockEventFlag = true;

            Helper.SetNumericArrayLength(_numItemSize, m_item.Size, true);
            _numItemWeight.Value = m_item.Weight;

            _ckbFacingUp.Checked = m_item.FacingData.Up;
            _ckbFacingFront.Checked = m_item.FacingData.Front;
            _ckbFacingBack.Checked = m_item.FacingData.Back;
            _ckbFacingLeft.Checked = m_item.FacingData.Left;
            _ckbFacingRight.Checked = m_item.FacingData.Right;

            _blockEventFlag = false;
        }

        private void _numItemWeight_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;
            SendDataChanged(true);
        }

        private void _ckbFacing_CheckedChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;
            SendDataChanged(true);
        }

        void _numItemSize_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;

            // Helper is given 1 as the lower bound for the size entries before the change is
            // reported.
            Helper.ValidateNumericArrayMinValue(_numItemSize, 1d, false, true);

            SendDataChanged(true);
        }

        /// <summary>
        /// Update the data from controls
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            // Collects whether any value that affects geometry changed, so UpdateLinkedGC runs at
            // most once however many fields differ. For example, toggling only Left and Right with
            // the size unchanged gives a single call.
            bool needUpdateGC = false;
            Vector3 newSize = Helper.ReadNumericArrayLength(_numItemSize, true);
            // AlmostEquals tolerates tiny floating-point differences from reading the text boxes
            // back, so an untouched size does not trigger a graphics update.
            if (!m_item.Size.AlmostEquals(newSize))
            {
                m_item.Size = newSize;
                needUpdateGC = true;
            }

            if (m_item.FacingData.Up != _ckbFacingUp.Checked)
            {
                m_item.FacingData.Up = _ckbFacingUp.Checked;
                needUpdateGC = true;
            }

            if (m_item.FacingData.Front != _ckbFacingFront.Checked)
            {
                m_item.FacingData.Front = _ckbFacingFront.Checked;
                needUpdateGC = true;
            }

            if (m_item.FacingData.Back != _ckbFacingBack.Checked)
            {
                m_item.FacingData.Back = _ckbFacingBack.Checked;
                needUpdateGC = true;
            }

            if (m_item.FacingData.Left != _ckbFacingLeft.Checked)
            {
                m_item.FacingData.Left = _ckbFacingLeft.Checked;
                needUpdateGC = true;
            }

            if (m_item.FacingData.Right != _ckbFacingRight.Checked)
            {
                m_item.FacingData.Right = _ckbFacingRight.Checked;
                needUpdateGC = true;
            }

            if (needUpdateGC)
            {
                m_item.UpdateLinkedGC(false);
            }

            // Weight is written every time but never sets needUpdateGC, so an edit of the weight
            // alone leaves the linked graphics untouched.
            m_item.Weight = _numItemWeight.Value;
        }
    }

    /// <summary>
    /// A Control which is used to edit Item
    /// </summary>
    internal partial class UCEditItemCyl : UCEditItemBase
    {
        /// <summary>
        /// Same rule as in UCEditItemCont: it must hold an Item before either Update method runs.
        /// </summary>
        private Item m_item;

        public UCEditItemCyl()
        {
            InitializeComponent();
            BuildControl();

            // Detached while the labels of the two fields are changed and then reattached, so the
            // designer's subscription ends up as the only one.
            _numItemSize.ValueChanged -= _numItemSize_ValueChanged;

            _numItemSize[0].LabelText = "Radius";
            _numItemSize[1].LabelText = "Height";

            _numItemSize.ValueChanged += _numItemSize_ValueChanged;

            _numItemSize.NumTextBoxes = 2;
        }

        private void BuildControl()
        {
            _grSettings.Text = Resources.EditItem_Setting;
            _numItemWeight.Text = Resources.EditItem_ItemWeight;
            _ckbFacingUp.Text = Resources.EditItem_FacingUp;
        }

        /// <summary>
        /// Set or Get the Item Data
        /// </summary>
        public override BaseObject ItemData
        {
            get
            {
                return m_item;
            }
            set
            {
                m_item = value as Item;
            }
        }

        /// <summary>
        /// Update the data to controls
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();
            _blockEventFlag = true;

            // The weight label with its kg unit is written here on every load.
            _numItemWeight.LabelText = Resources.EditItem_ItemWeight + "(kg)";

            // Uses the cylinder variant of the Helper call to map the Item's Size onto the two
            // fields.
            Helper.SetNumericArrayLengthCylinder(_numItemSize, m_item.Size, true);
            _numItemWeight.Value = m_item.Weight;

            _ckbFacingUp.Checked = m_item.FacingData.Up;

            _blockEventFlag = false;
        }

        private void _numItemWeight_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;
            SendDataChanged(true);
        }

        void _numItemSize_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;

            Helper.ValidateNumericArrayMinValue(_numItemSize, 1d, false, true);

            SendDataChanged(true);
        }

        /// <summary>
        /// Update the data from controls
        /// </summary>
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            bool needUpdateGC = false;
            // Reads the two fields back into a Vector3 through the cylinder variant, mirroring the
            // call used when filling.
            Vector3 newSize = Helper.ReadNumericArrayLengthCylinder(_numItemSize, true);
            if (!m_item.Size.AlmostEquals(newSize))
            {
                m_item.Size = newSize;
                needUpdateGC = true;
            }

            // Only the top side is edited here; the Item's other FacingData flags keep whatever
            // values they already had.
            if (m_item.FacingData.Up != _ckbFacingUp.Checked)
            {
                m_item.FacingData.Up = _ckbFacingUp.Checked;
                needUpdateGC = true;
            }

            if (needUpdateGC)
            {
                m_item.UpdateLinkedGC(false);
            }

            m_item.Weight = _numItemWeight.Value;
        }

        private void _ckbFacingUp_CheckedChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag) return;
            SendDataChanged(true);
        }
    }
}
