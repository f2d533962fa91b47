/*
 * Adds a bindable BorderColor property to the Forms Entry, defaulting to a light grey, so styles
 * or a platform renderer can set or read it.
 */
using Xamarin.Forms;

namespace chart.CustomRenderers
{
    public class CustomEntry : Entry
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Entry), Color.FromHex("#F5F5F5"));
        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }
    }
}
