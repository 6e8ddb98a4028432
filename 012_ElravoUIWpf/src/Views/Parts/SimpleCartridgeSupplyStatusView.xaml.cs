/*
 * Declares the layout and display settings that a simple cartridge supply status panel's XAML can
 * read, adding cartridge height, cartridge margin, tank height and label visibility to the same
 * border, item size, brush, icon margin and remaining-page settings used elsewhere. Each setting
 * is a dependency property registered with this class as owner, so names such as ItemWidth do not
 * clash with identical names registered by other views. Every wrapper only forwards to GetValue
 * and SetValue, and the constructor just loads the XAML.
 */
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Resources.Localizations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SimpleCartridgeSupplyStatusView.xaml 的交互逻辑
    /// </summary>
    public partial class SimpleCartridgeSupplyStatusView : UserControl
    {
        /// <summary>
        /// The string passed to Register must match the wrapper property name, or XAML attribute
        /// setting and bindings by that name will not find this property.
        /// </summary>
        public static readonly DependencyProperty HasGrayBorderProperty = DependencyProperty.Register("HasGrayBorder", typeof(bool), typeof(SimpleCartridgeSupplyStatusView), new FrameworkPropertyMetadata(false));
        /// <summary>
        /// Bindings and styles write this value without calling the setter, so the wrapper must not
        /// hold logic of its own.
        /// </summary>
        public bool HasGrayBorder
        {
            get { return (bool)GetValue(HasGrayBorderProperty); }
            set { SetValue(HasGrayBorderProperty, value); }
        }
        /// <summary>
        /// Defaults to false; the gray and white border flags are separate and may both be set.
        /// </summary>
        public static readonly DependencyProperty HasWhiteBorderProperty = DependencyProperty.Register("HasWhiteBorder", typeof(bool), typeof(SimpleCartridgeSupplyStatusView), new FrameworkPropertyMetadata(false));
        public bool HasWhiteBorder
        {
            get { return (bool)GetValue(HasWhiteBorderProperty); }
            set { SetValue(HasWhiteBorderProperty, value); }
        }
        /// <summary>
        /// The sizing values below default to 0 rather than double.NaN, so anything left unset
        /// reaches the XAML as zero.
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty = DependencyProperty.Register("ItemWidth", typeof(double), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(0D));
        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }
        public static readonly DependencyProperty ItemBarWidthProperty = DependencyProperty.Register("ItemBarWidth", typeof(double), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(0D));
        public double ItemBarWidth
        {
            get { return (double)GetValue(ItemBarWidthProperty); }
            set { SetValue(ItemBarWidthProperty, value); }
        }

        /// <summary>
        /// Cartridge and tank have separate heights, so the two kinds of supply can be drawn at
        /// different sizes.
        /// </summary>
        public static readonly DependencyProperty CartridgeHeightProperty = DependencyProperty.Register("CartridgeHeight", typeof(double), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(0D));
        public double CartridgeHeight
        {
            get { return (double)GetValue(CartridgeHeightProperty); }
            set { SetValue(CartridgeHeightProperty, value); }
        }

        /// <summary>
        /// Unlike ItemMargin this is a single double rather than a Thickness, so it holds one
        /// length, not four sides.
        /// </summary>
        public static readonly DependencyProperty CartridgeMarginProperty = DependencyProperty.Register("CartridgeMargin", typeof(double), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(0D));
        public double CartridgeMargin
        {
            get { return (double)GetValue(CartridgeMarginProperty); }
            set { SetValue(CartridgeMarginProperty, value); }
        }
        public static readonly DependencyProperty TankHeightProperty = DependencyProperty.Register("TankHeight", typeof(double), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(0D));
        public double TankHeight
        {
            get { return (double)GetValue(TankHeightProperty); }
            set { SetValue(TankHeightProperty, value); }
        }

        /// <summary>
        /// A Thickness of 0 on every side; as a value type, this default is shared without being
        /// mutable through any instance.
        /// </summary>
        public static readonly DependencyProperty ItemMarginProperty = DependencyProperty.Register("ItemMargin", typeof(Thickness), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(new Thickness(0)));
        public Thickness ItemMargin
        {
            get { return (Thickness)GetValue(ItemMarginProperty); }
            set { SetValue(ItemMarginProperty, value); }
        }
        /// <summary>
        /// Defaults to false, so short names are hidden until a caller enables them.
        /// </summary>
        public static readonly DependencyProperty ShowShortNameProperty = DependencyProperty.Register("ShowShortName", typeof(bool), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(false));
        public bool ShowShortName
        {
            get { return (bool)GetValue(ShowShortNameProperty); }
            set { SetValue(ShowShortNameProperty, value); }
        }
        /// <summary>
        /// Both brushes default to null, so colour must be supplied by a caller or style.
        /// </summary>
        public static readonly DependencyProperty ItemBackgroundBrushProperty = DependencyProperty.Register("ItemBackgroundBrush", typeof(SolidColorBrush), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(null));
        public SolidColorBrush ItemBackgroundBrush
        {
            get { return (SolidColorBrush)GetValue(ItemBackgroundBrushProperty); }
            set { SetValue(ItemBackgroundBrushProperty, value); }
        }
        public static readonly DependencyProperty ShortNameBrushProperty = DependencyProperty.Register("ShortNameBrush", typeof(SolidColorBrush), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(null));
        public SolidColorBrush ShortNameBrush
        {
            get { return (SolidColorBrush)GetValue(ShortNameBrushProperty); }
            set { SetValue(ShortNameBrushProperty, value); }
        }
        /// <summary>
        /// The warning and error icons each get their own margin, both zero by default.
        /// </summary>
        public static readonly DependencyProperty WarningIconMarginProperty = DependencyProperty.Register("WarningIconMargin", typeof(Thickness), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(new Thickness(0)));
        public Thickness WarningIconMargin
        {
            get { return (Thickness)GetValue(WarningIconMarginProperty); }
            set { SetValue(WarningIconMarginProperty, value); }
        }
        public static readonly DependencyProperty ErrorIconMarginProperty = DependencyProperty.Register("ErrorIconMargin", typeof(Thickness), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(new Thickness(0)));
        public Thickness ErrorIconMargin
        {
            get { return (Thickness)GetValue(ErrorIconMarginProperty); }
            set { SetValue(ErrorIconMarginProperty, value); }
        }
        /// <summary>
        /// The only setting here that defaults to shown: labels are Visible unless a caller sets
        /// Hidden or Collapsed.
        /// </summary>
        public static readonly DependencyProperty LabelsVisibilityProperty = DependencyProperty.Register("LabelsVisibility", typeof(Visibility), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(Visibility.Visible));
        public Visibility LabelsVisibility
        {
            get { return (Visibility)GetValue(LabelsVisibilityProperty); }
            set { SetValue(LabelsVisibilityProperty, value); }
        }
        /// <summary>
        /// Off by default; the type below defaults to RemainingPageType.TextBox.
        /// </summary>
        public static readonly DependencyProperty ShowRemainingPageProperty = DependencyProperty.Register("ShowRemainingPage", typeof(bool), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(false));
        public bool ShowRemainingPage
        {
            get { return (bool)GetValue(ShowRemainingPageProperty); }
            set { SetValue(ShowRemainingPageProperty, value); }
        }
        public static readonly DependencyProperty RemainingPageTypeProperty = DependencyProperty.Register("RemainingPageType", typeof(RemainingPageType), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(RemainingPageType.TextBox));
        public RemainingPageType RemainingPageType
        {
            get { return (RemainingPageType)GetValue(RemainingPageTypeProperty); }
            set { SetValue(RemainingPageTypeProperty, value); }
        }
        /// <summary>
        /// Null by default, meaning no tooltip text is provided.
        /// </summary>
        public static readonly DependencyProperty RemainingPageToolTipProperty = DependencyProperty.Register("RemainingPageToolTip", typeof(string), typeof(SimpleCartridgeSupplyStatusView), new PropertyMetadata(null));
        public string RemainingPageToolTip
        {
            get { return (string)GetValue(RemainingPageToolTipProperty); }
            set { SetValue(RemainingPageToolTipProperty, value); }
        }

        public SimpleCartridgeSupplyStatusView()
        {
            // Loads the XAML; named elements in it exist only after this call.
            InitializeComponent();
        }
    }
}
