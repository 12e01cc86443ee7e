/*
 * Edits the recorded-flow part of a SimProductFlow. The user picks a record file, the flow parses
 * it into a list of recorded items, and each item becomes a row whose second column is a combo box
 * listing the flow's configured products. Choosing an entry writes the pair into
 * RecordedProductsMap, keyed by the item's info struct, and clearing it removes the key. Each row
 * carries its info struct in Tag, and the rows and the map are kept in step by hand. Every change
 * ends with VerifyRecordedFlow, and SimProductFlow must be assigned before UpdateDataToControls or
 * any handler runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCSimRecordedProductFlow : UCBase
    {
        /// <summary>
        /// Sub-item index of the mapped object; column 0 holds the recorded item name. It is used
        /// for the combo-box edit mode and for reading and clearing the mapping text.
        /// </summary>
        private const int ColumnIndexSimProduct = 1;

        private SimProductFlow m_simProductFlow;

        // real product(such as bottle or bottle blank), or box
        public SimProductFlow SimProductFlow
        {
            get 
            {
                return m_simProductFlow;
            }
            set
            {
                // Assigning only stores the reference; the controls show the new flow only after
                // UpdateDataToControls is called.
                if (m_simProductFlow != value)
                {
                    m_simProductFlow = value;
                }
            }
        }

        /// <summary>
        /// The text box is the only store of the current path. The setter keeps Refresh disabled
        /// while the path is empty.
        /// </summary>
        private string RecordFile
        {
            get { return _tbFilePath.Text; }
            set {
                if (value != string.Empty)
                {
                    _btnRefresh.Enabled = true;
                }
                else
                {
                    _btnRefresh.Enabled = false;
                }
                _tbFilePath.Text = value; 
            }
        }
        
        public UCSimRecordedProductFlow()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the list view it configures is created
            // there.
            BuildControl();
        }

        private void BuildControl()
        {
            // define column cbedit mode
            _lsvProductMap.SetColumnMode(ColumnIndexSimProduct, 
                ListViewEx.ColumnMode.ComboBox);
        }


        /// <summary>
        /// Reloads the panel from the model: the path is set first, then all rows are rebuilt from
        /// the parsed item list and the existing map.
        /// </summary>
        public override void UpdateDataToControls()
        {
            base.UpdateDataToControls();

            RecordFile = m_simProductFlow.RecordFile;

            // clear item
            _lsvProductMap.Items.Clear();
            AddProductMappingsIntoList();
        }

        /// <summary>
        /// Builds one row per recorded item. The second column shows the mapped object's Name, or
        /// stays empty when the item has no key in the map or its value is null; VerifyRecordedFlow
        /// counts an empty column as unmapped.
        /// </summary>
        private void AddProductMappingsIntoList()
        {
            // add items
            List<ProductInfoList.ProductInfoStruct> itemList = m_simProductFlow.RecordedProductInfoList.GetItems();

            foreach (ProductInfoList.ProductInfoStruct info in itemList)
            {
                ListViewItem item = new ListViewItem(info.name);
                // The info struct in Tag is the map key for this row, so later handlers get the
                // key straight from the row.
                item.Tag = info;

                if (m_simProductFlow.RecordedProductsMap.ContainsKey(info))
                {
                    if (m_simProductFlow.RecordedProductsMap[info] != null)
                    {
                        item.SubItems.Add(m_simProductFlow.RecordedProductsMap[info].Name);
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                    }
                    
                }
                else
                {
                    item.SubItems.Add(string.Empty);
                }

                _lsvProductMap.Items.Add(item);
            }
        }

        /// <summary>
        /// Add item into Dictionary
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="productInfo"></param>
        /// <param name="product"></param>
        private void AddToDictionary(Dictionary<ProductInfoList.ProductInfoStruct, BaseObject> dic
            , ProductInfoList.ProductInfoStruct productInfo, BaseObject product)
        {
            // An existing mapping is replaced rather than duplicated, so each recorded item maps
            // to at most one object.
            if (dic.ContainsKey(productInfo))
            {
                dic[productInfo] = product;
            }
            else
            {
                dic.Add(productInfo, product);
            }
        }

        /// <summary>
        /// Runs when a configured object goes away: every recorded item mapped to an object with
        /// the same ID loses its mapping in both the map and the list. Keys are collected first and
        /// removed after the loop, because removing from a Dictionary while enumerating its Keys
        /// throws InvalidOperationException.
        /// </summary>
        public void RemoveProductFromListView(BaseObject obj)
        {
            // find corresponding product
            List<ProductInfoList.ProductInfoStruct> modifiedKeyList = new List<ProductInfoList.ProductInfoStruct>();

            foreach(ProductInfoList.ProductInfoStruct productInfo in m_simProductFlow.RecordedProductsMap.Keys)
            {
                if (m_simProductFlow.RecordedProductsMap[productInfo].ID == obj.ID)
                {
                    // clear this model map
                    modifiedKeyList.Add(productInfo);

                    // clear UI
                    foreach (ListViewItem item in _lsvProductMap.Items)
                    {
                        ProductInfoList.ProductInfoStruct info = (ProductInfoList.ProductInfoStruct)item.Tag;
                        if (info.id == productInfo.id)
                        {
                            // The row stays in place with an empty mapping column, so the next
                            // verification reports it as unmapped.
                            item.SubItems[ColumnIndexSimProduct] =
                                new ListViewItem.ListViewSubItem(item, string.Empty);
                        }
                    }
                    
                }
            }

            // remove key
            foreach (ProductInfoList.ProductInfoStruct productInfo in modifiedKeyList)
            {
                m_simProductFlow.RecordedProductsMap.Remove(productInfo);
            }

            // update item verification state
            VerifyRecordedFlow();
        }

        /// <summary>
        /// Status comes from the model path and the list rows, not from the map. An empty
        /// RecordFile takes precedence over any gaps in the mapping. Example: a file with three
        /// items, two of them mapped, gives a red light and the incomplete-mapping message; mapping
        /// the third turns the light green.
        /// </summary>
        public void VerifyRecordedFlow()
        {
            bool verifyResult = true;
            string errorMessage = string.Empty;

            if (m_simProductFlow.RecordFile == string.Empty)
            {
                verifyResult = false;
                errorMessage = Resources.RecordedFlow_NoFlowLoaded;
            }
            else
            {
                // check map
                foreach (ListViewItem item in _lsvProductMap.Items)
                {
                    if (item.SubItems[ColumnIndexSimProduct].Text == string.Empty)
                    {
                        verifyResult = false;
                        errorMessage = Resources.RecordedFlow_IncompleteMapping;
                    }
                }
            }

            // Cleared first so that an error from an earlier check does not stay on the label once
            // the flow becomes valid.
            _errorProvider.Clear();
            if(verifyResult)
            {
                _lbFlowInfo.Text = Resources.RecordedFlow_FlowLoaded;
                // update status light
                _ucStatusLight.LightStatus = eStatusLight.Green;
            }
            else
            {
                _lbFlowInfo.Text = Resources.RecordedFlow_FlowUnconfigured;
                _errorProvider.SetError(_lbFlowInfo, errorMessage);
                _ucStatusLight.LightStatus = eStatusLight.Red;
            }
        }

        /// <summary>
        /// Loading a file discards all previous rows and mappings before parsing. Every item of the
        /// new file therefore starts unmapped, and the light is red unless the file has no items.
        /// </summary>
        private void _btnLoad_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult;
            string fileName;
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                dlgResult = dlgOpen.ShowDialog();
                fileName = dlgOpen.FileName;
            }

            // A cancelled dialog leaves the path, the rows and the map unchanged.
            if (dlgResult != DialogResult.OK)
            {
                return;
            }

            RecordFile = fileName;

            // clear item and dictionary in object model
            _lsvProductMap.Items.Clear();
            m_simProductFlow.RecordedProductsMap.Clear();

            // load flow
            m_simProductFlow.ParseRecordedFlow(RecordFile);

            // add items
            List<ProductInfoList.ProductInfoStruct> itemList = m_simProductFlow.RecordedProductInfoList.GetItems();

            foreach (ProductInfoList.ProductInfoStruct info in itemList)
            {
                ListViewItem item = new ListViewItem(info.name);
                item.Tag = info;
                item.SubItems.Add(string.Empty);

                _lsvProductMap.Items.Add(item);
            }

            // update verification
            VerifyRecordedFlow();

            SendDataChanged(true);
        }

        /// <summary>
        /// Re-parses the same file and appends rows only for item ids not yet listed. Existing rows
        /// keep their mappings, and rows whose ids are gone from the file stay in the list.
        /// </summary>
        private void _btnRefresh_Click(object sender, EventArgs e)
        {
            // The path may point to a file removed since it was chosen; the early return leaves
            // the rows and the map as they were.
            if (!Helper.FileExist(RecordFile))
            {
                Helper.ShowPPPMessageBox("Cannot find file", MessageBoxButtons.OK);
                return;
            }

            // load flow
            m_simProductFlow.ParseRecordedFlow(RecordFile);

            // check new product
            List<ProductInfoList.ProductInfoStruct> itemList = m_simProductFlow.RecordedProductInfoList.GetItems();

            foreach (ProductInfoList.ProductInfoStruct newInfo in itemList)
            {
                // find in current item list
                bool isNew = false;

                // find new product
                foreach (ListViewItem oldItem in _lsvProductMap.Items)
                {
                    ProductInfoList.ProductInfoStruct oldInfo = (ProductInfoList.ProductInfoStruct)oldItem.Tag;

                    // isNew is set true when a row with this id already exists. The item is
                    // appended only when no such row was found.
                    if (oldInfo.id == newInfo.id)
                    {
                        isNew = true;
                        break;
                    }
                }

                // add new item
                if(!isNew)
                {
                    ListViewItem item = new ListViewItem(newInfo.name);
                    item.Tag = newInfo;
                    item.SubItems.Add(string.Empty);

                    _lsvProductMap.Items.Add(item);
                }
            }

            // update verification
            VerifyRecordedFlow();

            SendDataChanged(true);
        }

        /// <summary>
        /// Runs when the combo in the mapping column changes. A selected object is shown in the row
        /// and written into the map. When no object is selected, the mapping is removed and the
        /// cell is emptied.
        /// </summary>
        private void _lsProductMap_EditComboBoxTextChanged(object sender, EventArgs e)
        {
            if (_lsvProductMap.SelectedItem == null)
            {
                return;
            }

            BaseObject refObj = _lsvProductMap.CbEdit.SelectedItem as BaseObject;
            if (refObj != null)
            {
                // update UI
                _lsvProductMap.SelectedItem.SubItems[1] =
                                               new ListViewItem.ListViewSubItem(_lsvProductMap.SelectedItem, refObj.Name);
                // update object model
                AddToDictionary(m_simProductFlow.RecordedProductsMap, 
                    (ProductInfoList.ProductInfoStruct)_lsvProductMap.SelectedItem.Tag, refObj);
            }
            else
            {
                // update object model
                m_simProductFlow.RecordedProductsMap.Remove(
                    (ProductInfoList.ProductInfoStruct)_lsvProductMap.SelectedItem.Tag);
                // update UI
                _lsvProductMap.SelectedItem.SubItems[1] =
                                               new ListViewItem.ListViewSubItem(_lsvProductMap.SelectedItem, string.Empty);
            }

            // update verification
            VerifyRecordedFlow();

            SendDataChanged(true);
        }

        /// <summary>
        /// Refills the combo from the flow's Products each time the mapping cell is about to be
        /// edited, so objects added or removed since the last edit are reflected. Editing column 0
        /// leaves the list untouched.
        /// </summary>
        private void _lsProductMap_EditControlShowing(object sender, EventArgs e)
        {
            if (_lsvProductMap.SelectedSubItemIndex == ColumnIndexSimProduct)
            {
                // update item list source
                List<BaseObject> comboList = new List<BaseObject>();

                foreach (BaseObject product in m_simProductFlow.Products)
                {
                    comboList.Add(product);
                }

                _lsvProductMap.SetColumnComboBoxValues(ColumnIndexSimProduct, comboList);
            }
        }
    }
}
