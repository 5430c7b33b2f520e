/*
 * Converts a ListView into the width left for its last GridView column: ActualWidth minus the
 * width of every other column, so 500 minus 100 and 150 gives 250. The value must be a ListView
 * whose view is a GridView; ConvertBack always throws, so only source-to-target conversion works.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ExportUI.Extensions
{
    public class WidthConverter : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            ListView lv = o as ListView;
            GridView gridView = lv.View as GridView;
            double totalColumnWidth = 0;
            //skip the last column because that's the one we're trying to resize
            for (int i = 0; i < gridView.Columns.Count - 1; ++i)
            {
                totalColumnWidth += gridView.Columns[i].Width;
            }
            return lv.ActualWidth - totalColumnWidth;
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
