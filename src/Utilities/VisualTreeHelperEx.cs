using System;
using System.Windows;
using System.Windows.Media;

namespace Siemens.Common.UI.Utilities
{
    public static class VisualTreeHelperEx
    {
        /// <summary>
        /// Searches the visual tree below parent depth first. Returns the first T for which
        /// predicate holds, or null.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject parent, Func<T, bool> predicate) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found && predicate(found))
                    return found;
                T below = FindVisualChild<T>(child, predicate);
                if (below != null)
                    return below;
            }
            return null;
        }
    }
}
