using System;
using System.Globalization;
using Xamarin.Forms;

namespace chart.Help
{
    /// <summary>
    /// Behind the App resource "Imageurl": turns a media ID into the address of its picture, the
    /// ID under Settings.Virtualpath (fetched at login), taken relative to Settings.WebServiceUrl
    /// when it is not an address of its own.
    /// </summary>
    public class ImageUrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;
            var id = System.Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            return ImageSource.FromUri(new Uri(new Uri(Settings.WebServiceUrl), Settings.Virtualpath + id));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
