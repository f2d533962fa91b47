using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace chart.Help
{
    /// <summary>
    /// Gives a row its background by its index in the list passed as the parameter: even rows
    /// white, odd rows light grey.
    /// </summary>
    public class StripedBackgroundIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = (parameter as ListView)?.ItemsSource?.Cast<object>().ToList();
            var index = items == null ? -1 : items.IndexOf(value);
            return index % 2 == 1 ? Color.FromHex("#F0F0F0") : Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
