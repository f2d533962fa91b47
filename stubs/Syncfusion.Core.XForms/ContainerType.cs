// Stand-in for Syncfusion.XForms.TextInputLayout.ContainerType (Syncfusion's core library for Xamarin.Forms),
// which no registry serves; chart.Help.ContainerTypeConverter returns its values.
namespace Syncfusion.XForms.TextInputLayout
{
    public enum ContainerType { None, Filled, Outlined }
}
