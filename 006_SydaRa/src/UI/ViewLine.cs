/*
 * A one-pixel light gray bar, inset ten units on each side and vertically centered, used between
 * two list items.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SydaRa.UI
{
    /// <summary>
    /// 列表中两项之间的分隔线
    /// </summary>
    public class ViewLine : Border
    {
        public ViewLine()
        {
            Height = 1;
            Margin = new Thickness(10, 0, 10, 0);
            VerticalAlignment = VerticalAlignment.Center;
            Background = Brushes.LightGray;
        }
    }
}
