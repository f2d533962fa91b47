using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace chart.Help
{
    /// <summary>
    /// Gives the filter toolbar icon while the media list has items, and no icon otherwise.
    /// </summary>
    public class FilterVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ICollection list && list.Count > 0 ? (FileImageSource)"filter.png" : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
