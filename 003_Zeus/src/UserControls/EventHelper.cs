using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;

namespace Zeus.UserControls
{
    /// <summary>
    /// The tab's close button raises ClickEvent, which bubbles up to the tab control with the
    /// button as its source. A button takes part by setting RaisesClose in XAML.
    /// </summary>
    public static class EventHelper
    {
        // Telerik's RoutedEvent, which its EventManager registers and its AddHandler takes;
        // System.Windows holds a RoutedEvent of its own.
        public static readonly Telerik.Windows.RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(
            "Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(EventHelper));

        public static readonly DependencyProperty RaisesCloseProperty = DependencyProperty.RegisterAttached(
            "RaisesClose", typeof(bool), typeof(EventHelper), new System.Windows.PropertyMetadata(false, OnRaisesCloseChanged));

        public static bool GetRaisesClose(DependencyObject button)
        {
            return (bool)button.GetValue(RaisesCloseProperty);
        }

        public static void SetRaisesClose(DependencyObject button, bool value)
        {
            button.SetValue(RaisesCloseProperty, value);
        }

        private static void OnRaisesCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Button button = d as Button;
            if (button != null && (bool)e.NewValue)
                button.Click += (sender, args) => button.RaiseEvent(new RadRoutedEventArgs(ClickEvent, button));
        }
    }
}
