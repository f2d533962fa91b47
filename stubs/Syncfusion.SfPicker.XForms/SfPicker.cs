// Stand-in for Syncfusion.SfPicker.XForms.SfPicker (Syncfusion's picker for Xamarin.Forms), which no registry
// serves. A plain Xamarin.Forms view with the bindable properties the settings page sets and binds, the
// SelectedItem its code-behind reads and the OkButtonClicked event it handles. The dialog of a device, where
// the user picks an item and presses OK, is not rebuilt.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.SfPicker.XForms
{
    /// <summary>
    /// Dialog is this stub's only value and its default; Syncfusion's PickerMode also has Default,
    /// which is its default and shows the picker inline rather than as a dialog.
    /// </summary>
    public enum PickerMode { Dialog }

    /// <summary>
    /// This stub's event args are empty, unlike Syncfusion's SelectionChangedEventArgs, which give
    /// the old and new values.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs { }

    public class SfPicker : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfPicker), null);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfPicker), null, BindingMode.TwoWay);
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPicker), false, BindingMode.TwoWay);
        public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(SfPicker), null);
        public static readonly BindableProperty ColumnHeaderHeightProperty = BindableProperty.Create(nameof(ColumnHeaderHeight), typeof(double), typeof(SfPicker), 0d);
        public static readonly BindableProperty ShowFooterProperty = BindableProperty.Create(nameof(ShowFooter), typeof(bool), typeof(SfPicker), false);
        public static readonly BindableProperty PickerHeightProperty = BindableProperty.Create(nameof(PickerHeight), typeof(double), typeof(SfPicker), 0d);
        public static readonly BindableProperty PickerWidthProperty = BindableProperty.Create(nameof(PickerWidth), typeof(double), typeof(SfPicker), 0d);
        public static readonly BindableProperty PickerModeProperty = BindableProperty.Create(nameof(PickerMode), typeof(PickerMode), typeof(SfPicker), PickerMode.Dialog);
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(SfPicker), Color.Default);
        public static readonly BindableProperty SelectedItemTextColorProperty = BindableProperty.Create(nameof(SelectedItemTextColor), typeof(Color), typeof(SfPicker), Color.Default);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        public double ColumnHeaderHeight { get => (double)GetValue(ColumnHeaderHeightProperty); set => SetValue(ColumnHeaderHeightProperty, value); }
        public bool ShowFooter { get => (bool)GetValue(ShowFooterProperty); set => SetValue(ShowFooterProperty, value); }
        public double PickerHeight { get => (double)GetValue(PickerHeightProperty); set => SetValue(PickerHeightProperty, value); }
        public double PickerWidth { get => (double)GetValue(PickerWidthProperty); set => SetValue(PickerWidthProperty, value); }
        public PickerMode PickerMode { get => (PickerMode)GetValue(PickerModeProperty); set => SetValue(PickerModeProperty, value); }
        public Color HeaderBackgroundColor { get => (Color)GetValue(HeaderBackgroundColorProperty); set => SetValue(HeaderBackgroundColorProperty, value); }
        public Color SelectedItemTextColor { get => (Color)GetValue(SelectedItemTextColorProperty); set => SetValue(SelectedItemTextColorProperty, value); }

#pragma warning disable CS0067 // raised by the OK button of a device's picker dialog
        public event EventHandler<SelectionChangedEventArgs> OkButtonClicked;
#pragma warning restore CS0067
    }
}
