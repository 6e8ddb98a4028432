/*
 * Gives a XAML-defined user control bindable appearance settings for a supply display: border
 * switches, item width, height and margin, cartridge height and margin, tank height, a short-name
 * switch, two brushes and two icon margins. Every setting is a dependency property registered once
 * for the type, with a CLR wrapper that only calls GetValue or SetValue. The class derives nothing
 * from these values, so any sizing relationship between item, cartridge and tank has to be set by
 * the caller. Defaults are false, 0, a zero Thickness, or null for the brushes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Parts
{
	/// <summary>
	/// SimpleCartridgeSupplyStatusView.xaml の相互作用ロジック
	/// </summary>
	public partial class SimpleCartridgeSupplyStatusView : UserControl
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SimpleCartridgeSupplyStatusView()
		{
			// Loads the compiled XAML, and this call has to run before any named element of the
			// markup is used.
			this.InitializeComponent();
		}

		/// <summary>
		/// XAML側にあるグラデーションボーダーの表示設定の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty HasGrayBorderProperty =
			DependencyProperty.Register("HasGrayBorder", typeof(bool), typeof(SimpleCartridgeSupplyStatusView),
				new FrameworkPropertyMetadata(false));

		/// <summary>
		/// XAML側にある周りの白色ボーダーの表示設定の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty HasWhiteBorderProperty =
			DependencyProperty.Register("HasWhiteBorder", typeof(bool), typeof(SimpleCartridgeSupplyStatusView),
				new FrameworkPropertyMetadata(false));

		/// <summary>
		/// トナー・インクパックの表示の横幅の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ItemWidthProperty =
			DependencyProperty.Register(
				"ItemWidth",
				typeof(double),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(0d));

		/// <summary>
		/// 周りのボーダーの有無で分けた表示の縦の長さの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ItemHeightProperty =
			DependencyProperty.Register(
				"ItemHeight",
				typeof(double),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(0d));


		/// <summary>
		/// 横幅を周りのボーダーの有無で分けた表示で使用されるの表示のサイズの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty CartridgeHeightProperty =
			DependencyProperty.Register(
				"CartridgeHeight",
				typeof(double),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(0d));

		/// <summary>
		/// 横幅を周りのボーダーの有無で分けた表示で使用されるの表示のマージンの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty CartridgeMarginProperty =
			DependencyProperty.Register(
				"CartridgeMargin",
				typeof(Thickness),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// プリントヘッドの表示のサイズの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty TankHeightProperty =
			DependencyProperty.Register(
				"TankHeight",
				typeof(double),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(0d));

		/// <summary>
		/// トナー・インクパックの表示エリアのマージンの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ItemMarginProperty =
		   DependencyProperty.Register(
			   "ItemMargin",
			   typeof(Thickness),
			   typeof(SimpleCartridgeSupplyStatusView),
			   new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// 略称の表示有無の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ShowShortNameProperty =
			DependencyProperty.Register(
				"ShowShortName",
				typeof(bool),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(false));

		/// <summary>
		/// トナー・インクパックの表示エリアの背景色の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ItemBackgroundBrushProperty =
			DependencyProperty.Register(
				"ItemBackgroundBrush",
				typeof(SolidColorBrush),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(null));

		/// <summary>
		/// トナー・インク製品略称の色の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ShortNameBrushProperty =
			DependencyProperty.Register(
				"ShortNameBrush",
				typeof(SolidColorBrush),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(null));


		/// <summary>
		/// 警告時の表示のマージンの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty WarningIconMarginProperty =
			DependencyProperty.Register(
				"WarningIconMargin",
				typeof(Thickness),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// エラー時の表示のマージンの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ErrorIconMarginProperty =
			DependencyProperty.Register(
				"ErrorIconMargin",
				typeof(Thickness),
				typeof(SimpleCartridgeSupplyStatusView),
				new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// XAML側にあるグラデーションボーダーの表示設定の公開プロパティ
		/// </summary>
		public bool HasGrayBorder
		{
			// Registered as bool with a default of false, so this cast never sees null.
			get { return (bool)this.GetValue(HasGrayBorderProperty); }
			// Bindings, styles and the XAML loader bypass this setter and go straight to the
			// property system, so logic placed here would not always run.
			set { this.SetValue(HasGrayBorderProperty, value); }
		}

		/// <summary>
		/// XAML側にある周りの白色ボーダーの表示設定の公開プロパティ
		/// </summary>
		public bool HasWhiteBorder
		{
			// Independent of HasGrayBorder, so all four combinations of the two flags are
			// possible.
			get { return (bool)this.GetValue(HasWhiteBorderProperty); }
			set { this.SetValue(HasWhiteBorderProperty, value); }
		}


		/// <summary>
		/// トナー・インクパックの表示の横幅の公開プロパティ
		/// </summary>
		public double ItemWidth
		{
			// Reads 0 until set, and any double is accepted because no validation callback is
			// registered.
			get { return (double)this.GetValue(ItemWidthProperty); }
			set { this.SetValue(ItemWidthProperty, value); }
		}

		/// <summary>
		/// 周りのボーダーの有無で分けた表示の縦の長さの公開プロパティ
		/// </summary>
		public double ItemHeight
		{
			// A separate value from ItemWidth and CartridgeHeight that also defaults to 0.
			get { return (double)this.GetValue(ItemHeightProperty); }
			set { this.SetValue(ItemHeightProperty, value); }
		}

		/// <summary>
		/// 横幅を周りのボーダーの有無で分けた表示で使用されるの表示のサイズの公開プロパティ
		/// </summary>
		public double CartridgeHeight
		{
			// Not derived from ItemHeight, so with ItemHeight set to 40 this still reads 0 unless
			// it is assigned too.
			get { return (double)this.GetValue(CartridgeHeightProperty); }
			set { this.SetValue(CartridgeHeightProperty, value); }
		}

		/// <summary>
		/// 横幅を周りのボーダーの有無で分けた表示で使用されるの表示のマージンの公開プロパティ
		/// </summary>
		public Thickness CartridgeMargin
		{
			// Defaults to Thickness(0), zero on all four sides, and is independent of ItemMargin.
			get { return (Thickness)this.GetValue(CartridgeMarginProperty); }
			set { this.SetValue(CartridgeMarginProperty, value); }
		}

		/// <summary>
		/// プリントヘッドの表示のサイズの公開プロパティ
		/// </summary>
		public double TankHeight
		{
			// A third height setting, unrelated in code to ItemHeight and CartridgeHeight, which
			// reads 0 until set.
			get { return (double)this.GetValue(TankHeightProperty); }
			set { this.SetValue(TankHeightProperty, value); }
		}

		/// <summary>
		/// トナー・インクパックの表示エリアのマージンの公開プロパティ
		/// </summary>
		public Thickness ItemMargin
		{
			// Defaults to a uniform zero margin.
			get { return (Thickness)this.GetValue(ItemMarginProperty); }
			set { this.SetValue(ItemMarginProperty, value); }
		}

		/// <summary>
		/// 略称の表示有無の公開プロパティ
		/// </summary>
		public bool ShowShortName
		{
			// Reads false until set, the registered default.
			get { return (bool)this.GetValue(ShowShortNameProperty); }
			set { this.SetValue(ShowShortNameProperty, value); }
		}

		/// <summary>
		/// トナー・インクパックの表示エリアの背景色の公開プロパティ
		/// </summary>
		public SolidColorBrush ItemBackgroundBrush
		{
			// Returns null until a brush is assigned.
			get { return (SolidColorBrush)this.GetValue(ItemBackgroundBrushProperty); }
			// Only SolidColorBrush matches the registered type, so assigning a
			// LinearGradientBrush, for example, makes SetValue throw an ArgumentException.
			set { this.SetValue(ItemBackgroundBrushProperty, value); }
		}

		/// <summary>
		/// トナー・インク製品略称の色の公開プロパティ
		/// </summary>
		public SolidColorBrush ShortNameBrush
		{
			// Follows the same rules as ItemBackgroundBrush: null by default and limited to
			// SolidColorBrush.
			get { return (SolidColorBrush)this.GetValue(ShortNameBrushProperty); }
			set { this.SetValue(ShortNameBrushProperty, value); }
		}

		/// <summary>
		/// 警告時の表示のマージンの公開プロパティ
		/// </summary>
		public Thickness WarningIconMargin
		{
			// Kept separate from ErrorIconMargin so the two icons can be placed differently.
			get { return (Thickness)this.GetValue(WarningIconMarginProperty); }
			set { this.SetValue(WarningIconMarginProperty, value); }
		}

		/// <summary>
		/// エラー時の表示のマージンの公開プロパティ
		/// </summary>
		public Thickness ErrorIconMargin
		{
			// Reads as a zero margin on every side until it is set.
			get { return (Thickness)this.GetValue(ErrorIconMarginProperty); }
			set { this.SetValue(ErrorIconMarginProperty, value); }
		}
	}
}
