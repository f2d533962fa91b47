using System;
using System.Globalization;
using Xamarin.Forms;

namespace chart.Help
{
    /// <summary>
    /// Shows an amount as text with thousands separators and two decimals, e.g. 1234.5 gives
    /// "1,234.50"; null gives an empty text.
    /// </summary>
    public class Converterstring : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : System.Convert.ToDecimal(value, culture).ToString("N", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
