// Stand-in for Syncfusion.ListView.XForms.SfListView (Syncfusion's list view for Xamarin.Forms), which no
// registry serves. A plain Xamarin.Forms view with the bindable properties the dashboard's XAML sets and
// binds, the ItemTapped event its code-behind handles, and RefreshView. It draws nothing; the load-more
// button of a device is its bound LoadMoreCommand, run with LoadMoreCommandParameter.
using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    /// <summary>
    /// Manual is this stub's only value and its default; Syncfusion's LoadMoreOption also has None,
    /// Auto and AutoOnScroll, with None as the default.
    /// </summary>
    public enum LoadMoreOption { Manual }

    /// <summary>
    /// Multiple is this stub's only value and its default; Syncfusion's SelectionMode also has
    /// None, Single and SingleDeselect, and defaults to Single.
    /// </summary>
    public enum SelectionMode { Multiple }

    /// <summary>
    /// Height is this stub's only value and its default; Syncfusion's AutoFitMode also has
    /// DynamicHeight, and None, which is its default.
    /// </summary>
    public enum AutoFitMode { Height }

    /// <summary>
    /// This stub's event args are empty, unlike Syncfusion's ItemTappedEventArgs, which give the
    /// tapped item's data and position.
    /// </summary>
    public class ItemTappedEventArgs : EventArgs { }

    public class SfListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), null);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null);
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfListView), false);
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView), null);
        public static readonly BindableProperty LoadMoreCommandParameterProperty = BindableProperty.Create(nameof(LoadMoreCommandParameter), typeof(object), typeof(SfListView), null);
        public static readonly BindableProperty LoadMoreOptionProperty = BindableProperty.Create(nameof(LoadMoreOption), typeof(LoadMoreOption), typeof(SfListView), LoadMoreOption.Manual);
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Multiple);
        public static readonly BindableProperty AutoFitModeProperty = BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.Height);
        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(Thickness), typeof(SfListView), default(Thickness));
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(SfListView), default(Thickness));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
        public object LoadMoreCommandParameter { get => GetValue(LoadMoreCommandParameterProperty); set => SetValue(LoadMoreCommandParameterProperty, value); }
        public LoadMoreOption LoadMoreOption { get => (LoadMoreOption)GetValue(LoadMoreOptionProperty); set => SetValue(LoadMoreOptionProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }
        public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

#pragma warning disable CS0067 // raised by a tap on a device
        public event EventHandler<ItemTappedEventArgs> ItemTapped;
#pragma warning restore CS0067

        // Redraws the items on a device; this stand-in draws nothing, so it only re-announces ItemsSource.
        public void RefreshView()
        {
            OnPropertyChanged(nameof(ItemsSource));
        }
    }
}
