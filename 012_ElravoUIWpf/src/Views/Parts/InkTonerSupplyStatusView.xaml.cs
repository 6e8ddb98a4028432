/*
 * Declares the settings that an ink or toner supply status panel's XAML can read: border flags,
 * item size, bar width and margin, short-name display and brushes, icon margins, and
 * remaining-page display options. Each setting is a dependency property with a plain CLR wrapper,
 * so it can be set in markup, styled or bound. The code-behind only loads the XAML in its
 * constructor and keeps no other state.
 */
using Elravo.UI.Core.Utilities;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Resources.Localizations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// InkTonerSupplyStatusView.xaml 的交互逻辑
    /// </summary>
    public partial class InkTonerSupplyStatusView : UserControl
    {
        /// <summary>
        /// No option flags are passed to this metadata, so its only effect is the default of false;
        /// the gray and white border flags are separate and may both be set.
        /// </summary>
        public static readonly DependencyProperty HasGrayBorderProperty = DependencyProperty.Register("HasGrayBorder", typeof(bool), typeof(InkTonerSupplyStatusView), new FrameworkPropertyMetadata(false));
        /// <summary>
        /// Keep this wrapper a bare GetValue/SetValue pair: XAML and bindings set the value through
        /// the dependency property system without calling this setter, so extra logic added here
        /// would be skipped.
        /// </summary>
        public bool HasGrayBorder
        {
            get { return (bool)GetValue(HasGrayBorderProperty); }
            set { SetValue(HasGrayBorderProperty, value); }
        }
        public static readonly DependencyProperty HasWhiteBorderProperty = DependencyProperty.Register("HasWhiteBorder", typeof(bool), typeof(InkTonerSupplyStatusView), new FrameworkPropertyMetadata(false));
        public bool HasWhiteBorder
        {
            get { return (bool)GetValue(HasWhiteBorderProperty); }
            set { SetValue(HasWhiteBorderProperty, value); }
        }
        /// <summary>
        /// Widths and heights default to 0, not double.NaN, so a consumer that leaves them unset
        /// receives zero rather than the WPF value for automatic size.
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty = DependencyProperty.Register("ItemWidth", typeof(double), typeof(InkTonerSupplyStatusView), new PropertyMetadata(0D));
        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }
        public static readonly DependencyProperty ItemBarWidthProperty = DependencyProperty.Register("ItemBarWidth", typeof(double), typeof(InkTonerSupplyStatusView), new PropertyMetadata(0D));
        public double ItemBarWidth
        {
            get { return (double)GetValue(ItemBarWidthProperty); }
            set { SetValue(ItemBarWidthProperty, value); }
        }
        public static readonly DependencyProperty ItemHeightProperty = DependencyProperty.Register("ItemHeight", typeof(double), typeof(InkTonerSupplyStatusView), new PropertyMetadata(0D));
        public double ItemHeight
        {
            get { return (double)GetValue(ItemHeightProperty); }
            set { SetValue(ItemHeightProperty, value); }
        }
        /// <summary>
        /// Thickness is a value type, so this shared default can't be altered through any one
        /// instance.
        /// </summary>
        public static readonly DependencyProperty ItemMarginProperty = DependencyProperty.Register("ItemMargin", typeof(Thickness), typeof(InkTonerSupplyStatusView), new PropertyMetadata(new Thickness(0)));
        public Thickness ItemMargin
        {
            get { return (Thickness)GetValue(ItemMarginProperty); }
            set { SetValue(ItemMarginProperty, value); }
        }
        /// <summary>
        /// Defaults to false, so short names are off until a caller turns them on.
        /// </summary>
        public static readonly DependencyProperty ShowShortNameProperty = DependencyProperty.Register("ShowShortName", typeof(bool), typeof(InkTonerSupplyStatusView), new PropertyMetadata(false));
        public bool ShowShortName
        {
            get { return (bool)GetValue(ShowShortNameProperty); }
            set { SetValue(ShowShortNameProperty, value); }
        }
        /// <summary>
        /// Brushes default to null, so no colour comes from these properties until a caller
        /// supplies one.
        /// </summary>
        public static readonly DependencyProperty ItemBackgroundBrushProperty = DependencyProperty.Register("ItemBackgroundBrush", typeof(SolidColorBrush), typeof(InkTonerSupplyStatusView), new PropertyMetadata(null));
        public SolidColorBrush ItemBackgroundBrush
        {
            get { return (SolidColorBrush)GetValue(ItemBackgroundBrushProperty); }
            set { SetValue(ItemBackgroundBrushProperty, value); }
        }
        public static readonly DependencyProperty ShortNameBrushProperty = DependencyProperty.Register("ShortNameBrush", typeof(SolidColorBrush), typeof(InkTonerSupplyStatusView), new PropertyMetadata(null));
        public SolidColorBrush ShortNameBrush
        {
            get { return (SolidColorBrush)GetValue(ShortNameBrushProperty); }
            set { SetValue(ShortNameBrushProperty, value); }
        }
        /// <summary>
        /// Both icon margins default to zero on all four sides.
        /// </summary>
        public static readonly DependencyProperty WarningIconMarginProperty = DependencyProperty.Register("WarningIconMargin", typeof(Thickness), typeof(InkTonerSupplyStatusView), new PropertyMetadata(new Thickness(0)));
        public Thickness WarningIconMargin
        {
            get { return (Thickness)GetValue(WarningIconMarginProperty); }
            set { SetValue(WarningIconMarginProperty, value); }
        }
        public static readonly DependencyProperty ErrorIconMarginProperty = DependencyProperty.Register("ErrorIconMargin", typeof(Thickness), typeof(InkTonerSupplyStatusView), new PropertyMetadata(new Thickness(0)));
        public Thickness ErrorIconMargin
        {
            get { return (Thickness)GetValue(ErrorIconMarginProperty); }
            set { SetValue(ErrorIconMarginProperty, value); }
        }
        /// <summary>
        /// Off by default; RemainingPageType below defaults to the TextBox member of that enum.
        /// </summary>
        public static readonly DependencyProperty ShowRemainingPageProperty = DependencyProperty.Register("ShowRemainingPage", typeof(bool), typeof(InkTonerSupplyStatusView), new PropertyMetadata(false));
        public bool ShowRemainingPage
        {
            get { return (bool)GetValue(ShowRemainingPageProperty); }
            set { SetValue(ShowRemainingPageProperty, value); }
        }
        public static readonly DependencyProperty RemainingPageTypeProperty = DependencyProperty.Register("RemainingPageType", typeof(RemainingPageType), typeof(InkTonerSupplyStatusView), new PropertyMetadata(RemainingPageType.TextBox));
        public RemainingPageType RemainingPageType
        {
            get { return (RemainingPageType)GetValue(RemainingPageTypeProperty); }
            set { SetValue(RemainingPageTypeProperty, value); }
        }
        /// <summary>
        /// Null by default, so no tooltip text is supplied unless a caller sets one.
        /// </summary>
        public static readonly DependencyProperty RemainingPageToolTipProperty = DependencyProperty.Register("RemainingPageToolTip", typeof(string), typeof(InkTonerSupplyStatusView), new PropertyMetadata(null));
        public string RemainingPageToolTip
        {
            get { return (string)GetValue(RemainingPageToolTipProperty); }
            set { SetValue(RemainingPageToolTipProperty, value); }
        }

        /// <summary>
        /// InitializeComponent loads the XAML and must run before any named element in it is used.
        /// </summary>
        public InkTonerSupplyStatusView()
        {
            InitializeComponent();
        }
    }
}
