/*
 * Turns a bound string into a Syncfusion text input layout container type for one-way bindings;
 * converting back is not supported and throws.
 */
using System;
using System.Globalization;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;


namespace chart.Help
{
    public class ContainerTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string value becomes null here, so it falls through to ContainerType.None, as
            // does any unmatched or differently cased text.
            var container = value as string;



            if (container == "Outlined")
            {
                return ContainerType.Outlined;
            }
            else if (container == "Filled")
            {
                return ContainerType.Filled;
            }
            else
            {
                return ContainerType.None;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
