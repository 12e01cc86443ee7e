/*
 * Carries the ListViewItem and the subitem column index that an in-place edit just changed, as
 * sent with ListViewEx's EditItemEdited event. Both values are set by the constructor and can be
 * reassigned through the properties.
 */
using System.Windows.Forms;

namespace PickMasterPP.Common
{
    public class EditedItemEventArgs : System.EventArgs
    {
        private ListViewItem _selectedItem;
        private int _selectedSubItemIndex;

        public ListViewItem SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }
        public int SelectedSubItemIndex
        {
            get { return _selectedSubItemIndex; }
            set { _selectedSubItemIndex = value; }
        }

        public EditedItemEventArgs(ListViewItem item, int subItemIndex)
            : base()
        {
            _selectedItem = item;
            _selectedSubItemIndex = subItemIndex;
        }
    }
}
