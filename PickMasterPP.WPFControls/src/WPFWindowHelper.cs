using System.Windows;
using System.Windows.Controls;

namespace PickMasterPP.WPFControls
{
    public static class WPFWindowHelper
    {
        /// <summary>
        /// False when the element or any element below it has a binding validation error.
        /// </summary>
        public static bool IsValid(DependencyObject parent)
        {
            if (Validation.GetHasError(parent))
            {
                return false;
            }
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                DependencyObject childObject = child as DependencyObject;
                if (childObject != null && !IsValid(childObject))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
