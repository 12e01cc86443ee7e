/*
 * Lists project items the caller can pick from and returns the choice. UpdateDataToControls keeps
 * only items whose ID is not already in Items and whose type is a solid box, a hollow cylinder or,
 * unless group items are excluded, a group item. It also disables OK until a row is selected.
 * UpdateDataFromControls stores the selected item in Item and appends every selected item to the
 * Items collection.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.DataLayer;

namespace PickMasterPP.UI
{
    public partial class UCAddItem : UCBase
    {
        //---------------------------------
        // Zusätzliche Daten des Controls
        //---------------------------------

        //---------------------------
        //public Property decleration
        //---------------------------
        public Item Item
        {
            // Null until UpdateDataFromControls runs, and null again if it runs with no selection.
            get { return _item; }
        }
        Item _item = null;

        //---------------------------
        //public Property decleration
        //---------------------------
        public ItemCollection Items
        {
            get { return m_refItems; }
            set { m_refItems = value; }
        }
        /// <summary>
        /// Starts as an empty collection so the panel works without the caller assigning Items; a
        /// caller's collection serves both as the exclusion list and as the target for appended
        /// selections.
        /// </summary>
        ItemCollection m_refItems = new ItemCollection();

        /// <summary>
        /// When true, group items are never offered.
        /// </summary>
        bool m_noItemGroups;

        //--------------
        // Constructor
        //--------------
        public UCAddItem(bool multiSelect, bool noItemGroups)
            : base()
        {
            InitializeComponent();
            BuildControl();

            m_noItemGroups = noItemGroups;
            // multiSelect decides whether several rows can be chosen; noItemGroups is only used
            // later, when the list is filled.
            _lsvItems.MultiSelect = multiSelect;
        }

        //-------------------------
        //#########################
        // Controle englische Texte
        //-------------------------
        //#########################
        void BuildControl()
        {
            UIDef.InitImageListCtrl(imageList1);
            _lsvItems.Columns[0].Text = Properties.Resources.AddJobItem_ItemColumn;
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

            SendOKEnabled(false);

            //Alle Items im Projekt auflisten, wenn in der L/ÜbergebeItems ListView noch nicht vorhanden
            foreach (Item obj in PPProject.Project.Items)
            {
                bool itemInListed = false;
                // Matching is by ID, not by reference, and each project item is compared against
                // the whole collection.
                foreach (Item lsvItem in m_refItems)
                {
                    if (lsvItem.ID == obj.ID)
                    {
                        itemInListed = true;
                        break;
                    }
                }

                // No other item type is listed, e.g. a group item is skipped when noItemGroups is
                // true even if it is not yet in Items.
                if (obj.ItemType == eItemType.Cylinder
                        || obj.ItemType == eItemType.Box
                        ||(obj.ItemType == eItemType.ItemGroup && !m_noItemGroups))
                {
                    if (!itemInListed)
                    {
                        ListViewItem lsvItem = new ListViewItem(obj.Name);
                        lsvItem.Tag = obj;
                        UpdateItemImage(lsvItem);
                        _lsvItems.Items.Add(lsvItem);
                    }
                }
            }
        }

        private void UpdateItemImage(ListViewItem lsvItem)
        {
            Item item = lsvItem.Tag as Item;
            // Types without a case get no image key; only the three listable types get one.
            switch (item.ItemType)
            {
                case eItemType.Box:
                    lsvItem.ImageKey = "TN_ImageKey_Box";
                    break;

                case eItemType.Cylinder:
                    lsvItem.ImageKey = "TN_ImageKey_Cyl";
                    break;

                case eItemType.ItemGroup:
                    lsvItem.ImageKey = "TN_ImageKey_Layout";
                    break;

                default:
                    break;
            }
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

            //Daten aus GUI aktualisieren
            if(_lsvItems.SelectedItem != null)
            {
                // Item takes the ListViewEx selected item, while the loop below uses every
                // selected row, so with multi-select Items can gain more entries than Item
                // reports.
                _item = _lsvItems.SelectedItem.Tag as Item;
            }
            else
            {
                _item = null;
            }

            for (int i = 0; i < _lsvItems.SelectedItems.Count; i++)
            {
                Item lsvItem = _lsvItems.SelectedItems[i].Tag as Item;
                m_refItems.Add(lsvItem);
            }
        }

        #region GUI Element Events
        //------------------
        //### Datenänderung
        //------------------
        private void _lsvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK stays enabled exactly while a row is selected.
            if (_lsvItems.SelectedItem != null)
            {
                SendOKEnabled(true);
            }
            else
            {
                SendOKEnabled(false);
            }
        }
        #endregion
    }
}
