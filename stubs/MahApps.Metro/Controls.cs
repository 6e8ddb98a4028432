// Stands in for MahApps.Metro (MahApps.Metro.Controls): MetroWindow, MetroContentControl and GlowWindow as plain WPF types, no Metro styling.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
[assembly: XmlnsPrefix("http://metro.mahapps.com/winfx/xaml/controls", "controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>The app's windows derive from it: a plain WPF window here.</summary>
    public class MetroWindow : Window
    {
        // The title colour and caption buttons that WindowTitleStateManager sets as a window turns active or inactive;
        // held as plain values (no Metro title bar draws them here).
        public System.Windows.Media.Brush TitleForeground { get; set; }
        public bool IsCloseButtonEnabled { get; set; } = true;
        public bool IsMaxRestoreButtonEnabled { get; set; } = true;
        public bool IsMinButtonEnabled { get; set; } = true;
    }

    /// <summary>The border-effect window MahApps adds beside a MetroWindow; the app skips these when it lists its windows.</summary>
    public class GlowWindow : Window
    {
    }

    /// <summary>A content control that would animate its content in; TransitionsEnabled switches that off (no animation here).</summary>
    public class MetroContentControl : ContentControl
    {
        public static readonly DependencyProperty TransitionsEnabledProperty =
            DependencyProperty.Register(nameof(TransitionsEnabled), typeof(bool), typeof(MetroContentControl), new FrameworkPropertyMetadata(true));

        public bool TransitionsEnabled
        {
            get { return (bool)GetValue(TransitionsEnabledProperty); }
            set { SetValue(TransitionsEnabledProperty, value); }
        }
    }
}
