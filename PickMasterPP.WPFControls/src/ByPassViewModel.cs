/*
 * Placeholder entry named ByPass with its own icon. It gets no id, so Id stays null.
 */
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class ByPassViewModel : WorkAreaViewModelBase
    {
        public ByPassViewModel()
        {
            _name = "ByPass";
            _imageSource = "/PickMasterPP.WPFControls;component/Images/PM_bypassflow16.png";
        }
    }
}
