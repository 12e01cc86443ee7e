/*
 * Edits an item group's size, its Assembled flag and its member products, with dialogs to add a
 * product and to edit the group's layout. ItemData must be set before UpdateDataToControls, which
 * fills the controls and refreshes the linked geometry under _blockEventFlag. Add and delete
 * change the list view and the group's Products at once, while size and Assembled reach the model
 * only in UpdateDataFromControls. Every user change is reported through SendDataChanged(true).
 */
using System;
using System.Windows.Forms;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    partial class UCEditItemGroup : UCEditItemBase
    {
        /// <summary>
        /// The refresh and write-back methods dereference this, so ItemData must be assigned before
        /// they run.
        /// </summary>
        private PickMasterPP.DataLayer.Item m_item;

        public UCEditItemGroup()
            : base()
        {
            InitializeComponent();
            BuildControl();

            // The handler is detached while the Z box is disabled so that change cannot reach it;
            // only X and Y of the size stay editable.
            _numItemSize.ValueChanged -= new EventHandler(_numItemSize_ValueChanged);
            _numItemSize[(int)Helper.Axis.Z].Enabled = false;
            _numItemSize.ValueChanged += new EventHandler(_numItemSize_ValueChanged);
        }

        //-------------------------
        //#########################
        // Controle englische Texte
        //-------------------------
        //#########################
        void BuildControl()
        {
            _grSettings.Text = Resources.EditItem_Setting;
            _numItemSize.Text = Resources.EditItem_ItemGroupSize;
        }


        //-----------------
        // ItemData (Prperty: Item)
        //------------------
        public override BaseObject ItemData
        {
            get { return m_item; }
            // The explicit cast throws InvalidCastException for a BaseObject that is not an Item;
            // null passes through.
            set { m_item = (PickMasterPP.DataLayer.Item)value; }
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

            // Keeps _numItemSize_ValueChanged from reporting the loading of the size boxes as an
            // edit.
            _blockEventFlag = true;

            _numItemSize.LabelText = Resources.EditItem_ItemSize;

            if (m_item is PickMasterPP.DataLayer.ItemGroup)
            {
                _cbAssembled.Checked = (m_item as PickMasterPP.DataLayer.ItemGroup).Assembled;
            }

            UpdateSize();
            UpdateItemList();

            m_item.UpdateLinkedGC(false);

            _blockEventFlag = false;
        }

        //--------------------------------
        //data changed
        //--------------------------------
        private void _numItemSize_ValueChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
            {
                return;
            }
            // The boxes are checked against the shared minimum before the change is reported;
            // their values reach m_item only in UpdateDataFromControls.
            Helper.ValidateNumericArrayMinValue(_numItemSize, 1, false, true);
            SendDataChanged(true);
        }


        //-------------------------------------
        //#####################################
        // Parameter <- UpdateData <- Control
        // UpdateData von GUI ins Datenmodell 
        //--------------------------------------
        //#####################################
        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();

            // Size comes from the three boxes; writing Assembled then requires m_item to be an
            // ItemGroup, since the as-cast gives null otherwise.
            m_item.Size = Helper.ReadNumericArrayLength(_numItemSize, true);

            (m_item as PickMasterPP.DataLayer.ItemGroup).Assembled = _cbAssembled.Checked;
        }

//------------------------
//##########################
// Private Memberfunctions
//------------------------
//##########################
        private void UpdateSize()
        {
            // A size counts as unset when X or Y is 0.001 or less, and the boxes then show a
            // default instead, e.g. a stored (0.5, 0.0005, 0.2) displays as (0.3, 0.3, 0);
            // m_item.Size is not changed here.
            if (m_item.Size.x > 0.001 && m_item.Size.y > 0.001)
            {
                Helper.SetNumericArrayLength(_numItemSize, m_item.Size, true);
            }
            else
            {
                Helper.SetNumericArrayLength(_numItemSize, new DRAVEVIO.Robotics.Math.Vector3(0.3, 0.3, 0), true);
            }
        }

        private void UpdateItemList()
        {
            // Rebuilt from scratch; each row's Tag holds its Item so the layout and delete
            // handlers can recover the model object.
            _lsvProducts.Items.Clear();
            if (m_item is PickMasterPP.DataLayer.ItemGroup)
            {
                System.Windows.Forms.ListViewItem lvi;
                foreach (PickMasterPP.DataLayer.Item item in (m_item as PickMasterPP.DataLayer.ItemGroup).Products)
                {
                    lvi = new ListViewItem(item.Name);
                    lvi.Tag = item;
                    _lsvProducts.Items.Add(lvi);
                }
            }
        }

        private void AddNewProduct(PickMasterPP.DataLayer.Item obj)
        {
            // Keeps the list view and the group's Products in step; deletion removes from both the
            // same way.
            ListViewItem lsvItem = new ListViewItem(obj.Name);
            lsvItem.Tag = obj;
            _lsvProducts.Items.Add(lsvItem);

            (m_item as PickMasterPP.DataLayer.ItemGroup).Products.Add(obj);
        }

//-----------------------
//########################
// GUI Element Events
//-----------------------
//########################
#region GUI Element Events
        private void _btnAddItems_Click(object sender, EventArgs e)
        {
            if (_blockEventFlag)
            {
                return;
            }

            // Single selection with group items excluded; passing the group's Products hides
            // products already in the group.
            UCAddItem dlgPage = new UCAddItem(false, true);
            dlgPage.Items = (m_item as PickMasterPP.DataLayer.ItemGroup).Products;
            FrmBase dlgForm = new FrmBase(dlgPage, Resources.Title_AddSimProdFlow_AddItem, true, false, true);
            dlgPage.UpdateDataToControls();

            DialogResult result = dlgForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                AddNewProduct(dlgPage.Item);
                
                m_item.UpdateLinkedGC(false);

                // Reloads the boxes from m_item.Size, replacing any size typed but not yet written
                // back.
                UpdateSize();
                SendDataChanged(true);
            }
            dlgForm.Dispose();
        }

        private void _btnEditLayout_Click(object sender, EventArgs e)
        {
            UCEditLayout ucPage = new UCEditLayout(eLayoutType.ItemGroup, false);
            BaseObjectCollection bsObjCol = new BaseObjectCollection();
            foreach (ListViewItem lsvViewItem in _lsvProducts.Items)
            {
                bsObjCol.Add(lsvViewItem.Tag as BaseObject);
            }
            ucPage.RefItems = bsObjCol;

            // A layout is created only the first time; its PatternBase comes from the size boxes
            // as shown, which may hold edits not yet in m_item.Size.
            if ((m_item as PickMasterPP.DataLayer.ItemGroup).Layout == null)
            {
                (m_item as PickMasterPP.DataLayer.ItemGroup).Layout = new ContainerLayout();
                (m_item as PickMasterPP.DataLayer.ItemGroup).Layout.PatternBase
                    = Helper.ReadNumericArrayLength(_numItemSize, true);
            }
            ucPage.CurrentLayout = (m_item as PickMasterPP.DataLayer.ItemGroup).Layout;

            ucPage.TCPXOffset = m_item.ToolPickPlaceSettings.GripLocation.x;
            ucPage.TCPYOffset = m_item.ToolPickPlaceSettings.GripLocation.y;
            ucPage.TCPAngleOffset = m_item.ToolPickPlaceSettings.GripOrientation.z;

            ucPage.UpdateDataToControls();

            FrmBase dlgForm = new FrmBase(ucPage, Resources.Title_SimProdFlow_EditLayout, true, false, true);

            DialogResult result = dlgForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                m_item.UpdateLinkedGC(false);

                UpdateSize();
                SendDataChanged(true);
            }
            dlgForm.Dispose();
        }

        private void _btnDeleteItem_Click(object sender, EventArgs e)
        {
            // Without a selection nothing happens; otherwise the product is removed from Products
            // by its Tag, then its row is removed.
            if (_lsvProducts.SelectedItem == null)
            {
                return;
            }

            (m_item as PickMasterPP.DataLayer.ItemGroup).Products.Remove(
                _lsvProducts.SelectedItem.Tag as PickMasterPP.DataLayer.Item);

            _lsvProducts.SelectedItem.Remove();
            SendDataChanged(true);
        }

        private void _cbAssembled_CheckedChanged(object sender, EventArgs e)
        {
            if (_blockEventFlag)
            {
                return;
            }
            // Reports every user toggle; the checkbox value is copied to the group only in
            // UpdateDataFromControls.
            SendDataChanged(true);
        }
        #endregion

    }

}
