using System;
using System.Globalization;
using Xamarin.Forms;

namespace chart.Help
{
    /// <summary>
    /// Shows an occupancy figure as text with two decimals, e.g. 72.456 gives "72.46"; null gives
    /// an empty text.
    /// </summary>
    public class ConverterDecimalString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : System.Convert.ToDecimal(value, culture).ToString("N2", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
