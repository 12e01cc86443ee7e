/*
 * Picks the editor for a business object: any Item gets the one shared container, retargeted by
 * setting its item type, and any other object gets null.
 */
using PickMasterPP.DataLayer;

namespace PickMasterPP.UI
{
    public class FactoryEditItem
    {
        #region Fields
        public UCEditItemContainer UcEditCommon = new UCEditItemContainer();
        #endregion

        #region Methods public
        public FactoryEditItem()
        {
        }

        public UCEditItemBase GetControl(object bo)
        {
            Item oItem = bo as Item;
            if (oItem != null)
            {
                UcEditCommon.CurrentItemType = oItem.ItemType;
                return UcEditCommon;
            }
            return null;
        }
        #endregion
    }
}
