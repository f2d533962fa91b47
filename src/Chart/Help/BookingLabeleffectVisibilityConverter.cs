using System;
using System.Globalization;
using Xamarin.Forms;

namespace chart.Help
{
    /// <summary>
    /// Shows a date label only when the date has a value.
    /// </summary>
    public class BookingLabeleffectVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
