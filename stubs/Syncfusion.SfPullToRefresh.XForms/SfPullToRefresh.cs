// Stand-in for Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh (Syncfusion's pull-to-refresh container for
// Xamarin.Forms), which no registry serves. A plain content view: PullableContent is shown as its content,
// so the views inside get the page's binding context; the bindable properties are those the XAML sets. The
// pull gesture of a device, which raises Refreshing, is not rebuilt.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfPullToRefresh.XForms
{
    /// <summary>
    /// SlideOnTop is this stub's only value; Syncfusion's TransitionType also has Push.
    /// </summary>
    public enum TransitionType { SlideOnTop }

    public class SfPullToRefresh : ContentView
    {
        public static readonly BindableProperty PullableContentProperty = BindableProperty.Create(nameof(PullableContent), typeof(View), typeof(SfPullToRefresh), null,
            propertyChanged: (b, o, n) => ((SfPullToRefresh)b).Content = (View)n);
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(SfPullToRefresh), false);
        public static readonly BindableProperty PullingThresholdProperty = BindableProperty.Create(nameof(PullingThreshold), typeof(double), typeof(SfPullToRefresh), 0d);
        public static readonly BindableProperty RefreshContentHeightProperty = BindableProperty.Create(nameof(RefreshContentHeight), typeof(double), typeof(SfPullToRefresh), 0d);
        public static readonly BindableProperty RefreshContentThresholdProperty = BindableProperty.Create(nameof(RefreshContentThreshold), typeof(double), typeof(SfPullToRefresh), 0d);
        public static readonly BindableProperty RefreshContentWidthProperty = BindableProperty.Create(nameof(RefreshContentWidth), typeof(double), typeof(SfPullToRefresh), 0d);
        public static readonly BindableProperty ProgressBackgroundColorProperty = BindableProperty.Create(nameof(ProgressBackgroundColor), typeof(Color), typeof(SfPullToRefresh), Color.Default);
        public static readonly BindableProperty ProgressStrokeColorProperty = BindableProperty.Create(nameof(ProgressStrokeColor), typeof(Color), typeof(SfPullToRefresh), Color.Default);
        public static readonly BindableProperty TransitionModeProperty = BindableProperty.Create(nameof(TransitionMode), typeof(TransitionType), typeof(SfPullToRefresh), TransitionType.SlideOnTop);

        public View PullableContent { get => (View)GetValue(PullableContentProperty); set => SetValue(PullableContentProperty, value); }
        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
        public double PullingThreshold { get => (double)GetValue(PullingThresholdProperty); set => SetValue(PullingThresholdProperty, value); }
        public double RefreshContentHeight { get => (double)GetValue(RefreshContentHeightProperty); set => SetValue(RefreshContentHeightProperty, value); }
        public double RefreshContentThreshold { get => (double)GetValue(RefreshContentThresholdProperty); set => SetValue(RefreshContentThresholdProperty, value); }
        public double RefreshContentWidth { get => (double)GetValue(RefreshContentWidthProperty); set => SetValue(RefreshContentWidthProperty, value); }
        public Color ProgressBackgroundColor { get => (Color)GetValue(ProgressBackgroundColorProperty); set => SetValue(ProgressBackgroundColorProperty, value); }
        public Color ProgressStrokeColor { get => (Color)GetValue(ProgressStrokeColorProperty); set => SetValue(ProgressStrokeColorProperty, value); }
        public TransitionType TransitionMode { get => (TransitionType)GetValue(TransitionModeProperty); set => SetValue(TransitionModeProperty, value); }

#pragma warning disable CS0067 // raised by the pull gesture of a device
        public event EventHandler Refreshing;
#pragma warning restore CS0067
    }
}
