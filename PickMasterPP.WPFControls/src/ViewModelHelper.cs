using System.Windows;
using System.Windows.Media;

namespace PickMasterPP.WPFControls
{
    public static class ViewModelHelper
    {
        /// <summary>
        /// Returns the element itself or its nearest ancestor of type T, or null. Elements outside
        /// the visual tree (a Run inside a TextBlock) are walked up through their logical parent.
        /// </summary>
        public static T FindAncestor<T>(DependencyObject current) where T : DependencyObject
        {
            while (current != null)
            {
                if (current is T)
                {
                    return (T)current;
                }
                if (current is Visual || current is System.Windows.Media.Media3D.Visual3D)
                {
                    current = VisualTreeHelper.GetParent(current);
                }
                else
                {
                    current = LogicalTreeHelper.GetParent(current);
                }
            }
            return null;
        }
    }
}
