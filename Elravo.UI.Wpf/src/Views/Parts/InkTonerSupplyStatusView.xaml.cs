/*
 * Gives a XAML-defined user control a set of bindable appearance settings: two border switches,
 * item width and height, an item margin, two icon margins, a short-name switch and two brushes.
 * Each setting is a dependency property registered once for the type and paired with a CLR wrapper
 * that only passes the value through GetValue and SetValue. The class computes nothing from these
 * values, so their effect depends entirely on what binds to them. Until set, booleans read false,
 * sizes 0, margins zero on every side and brushes null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Parts
{
	/// <summary>
	/// InkTonerSupplyStatusView.xaml の相互作用ロジック
	/// </summary>
	public partial class InkTonerSupplyStatusView : UserControl
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public InkTonerSupplyStatusView()
		{
			// Loads and connects the control's compiled XAML, so any code that touches named
			// elements of the markup has to come after this call.
			InitializeComponent();
		}

		/// <summary>
		/// XAML側にあるグラデーションボーダーの表示設定の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty HasGrayBorderProperty =
			DependencyProperty.Register("HasGrayBorder", typeof(bool), typeof(InkTonerSupplyStatusView),
				new FrameworkPropertyMetadata(false));

		/// <summary>
		/// XAML側にある周りの白色ボーダーの表示設定の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty HasWhiteBorderProperty =
			DependencyProperty.Register("HasWhiteBorder", typeof(bool), typeof(InkTonerSupplyStatusView),
				new FrameworkPropertyMetadata(false));

		/// <summary>
		/// トナー・インクパックの表示の横幅の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ItemWidthProperty =
			DependencyProperty.Register(
				"ItemWidth",
				typeof(double),
				typeof(InkTonerSupplyStatusView),
				new PropertyMetadata(0d));

		/// <summary>
		/// <para>ボーダーの有無で分けた表示の横幅の依存関係プロパティ</para>
		/// <para>片側モードでの表示の横幅の設定にも流用している</para>
		/// </summary>
		public static readonly DependencyProperty ItemHeightProperty =
			DependencyProperty.Register(
				"ItemHeight",
				typeof(double),
				typeof(InkTonerSupplyStatusView),
				new PropertyMetadata(0d));

		/// <summary>
		/// トナー・インクパックの表示エリアのマージンの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ItemMarginProperty =
		   DependencyProperty.Register(
			   "ItemMargin",
			   typeof(Thickness),
			   typeof(InkTonerSupplyStatusView),
			   new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// 略称の表示有無の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ShowShortNameProperty =
			DependencyProperty.Register(
				"ShowShortName",
				typeof(bool),
				typeof(InkTonerSupplyStatusView),
				new PropertyMetadata(false));

		/// <summary>
		/// トナー・インクパックの表示エリアの背景色の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ItemBackgroundBrushProperty =
			DependencyProperty.Register(
				"ItemBackgroundBrush",
				typeof(SolidColorBrush),
				typeof(InkTonerSupplyStatusView),
				new PropertyMetadata(null));

		/// <summary>
		/// トナー・インク製品略称の色の依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ShortNameBrushProperty =
			DependencyProperty.Register(
				"ShortNameBrush",
				typeof(SolidColorBrush),
				typeof(InkTonerSupplyStatusView),
				new PropertyMetadata(null));


		/// <summary>
		/// 警告時の表示のマージンの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty WarningIconMarginProperty =
			DependencyProperty.Register(
				"WarningIconMargin",
				typeof(Thickness),
				typeof(InkTonerSupplyStatusView),
				new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// エラー時の表示のマージンの依存関係プロパティ
		/// </summary>
		public static readonly DependencyProperty ErrorIconMarginProperty =
			DependencyProperty.Register(
				"ErrorIconMargin",
				typeof(Thickness),
				typeof(InkTonerSupplyStatusView),
				new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// XAML側にあるグラデーションボーダーの表示設定の公開プロパティ
		/// </summary>
		public bool HasGrayBorder
		{
			// The property is registered as bool with a default of false, so the stored value is
			// never null and the unboxing cast succeeds.
			get { return (bool)this.GetValue(HasGrayBorderProperty); }
			// Bindings, styles and the XAML loader write dependency properties through the
			// property system rather than through this setter, so logic added here would be
			// skipped in those cases.
			set { this.SetValue(HasGrayBorderProperty, value); }
		}

		/// <summary>
		/// XAML側にある周りの白色ボーダーの表示設定の公開プロパティ
		/// </summary>
		public bool HasWhiteBorder
		{
			// Separate from HasGrayBorder, so either, both or neither border flag can be true at
			// once.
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
		/// <para>ボーダーの有無で分けた表示の横幅の公開プロパティ</para>
		/// <para>片側モードでの表示の横幅の設定にも流用している</para>
		/// </summary>
		public double ItemHeight
		{
			// An independent double that also defaults to 0, and nothing in this class links it to
			// ItemWidth.
			get { return (double)this.GetValue(ItemHeightProperty); }
			set { this.SetValue(ItemHeightProperty, value); }
		}

		/// <summary>
		/// トナー・インクパックの表示エリアのマージンの公開プロパティ
		/// </summary>
		public Thickness ItemMargin
		{
			// The default Thickness(0) means zero on the left, top, right and bottom.
			get { return (Thickness)this.GetValue(ItemMarginProperty); }
			set { this.SetValue(ItemMarginProperty, value); }
		}

		/// <summary>
		/// 略称の表示有無の公開プロパティ
		/// </summary>
		public bool ShowShortName
		{
			get { return (bool)this.GetValue(ShowShortNameProperty); }
			set { this.SetValue(ShowShortNameProperty, value); }
		}

		/// <summary>
		/// トナー・インクパックの表示エリアの背景色の公開プロパティ
		/// </summary>
		public SolidColorBrush ItemBackgroundBrush
		{
			// Returns null until a brush is assigned, because the registered default is null.
			get { return (SolidColorBrush)this.GetValue(ItemBackgroundBrushProperty); }
			// Only SolidColorBrush values fit the registered type, so passing a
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
			// The warning and error margins are kept in separate properties, so the two icons can
			// be offset independently.
			get { return (Thickness)this.GetValue(WarningIconMarginProperty); }
			set { this.SetValue(WarningIconMarginProperty, value); }
		}

		/// <summary>
		/// エラー時の表示のマージンの公開プロパティ
		/// </summary>
		public Thickness ErrorIconMargin
		{
			// Like the other Thickness properties, this reads as a uniform zero margin until it is
			// set.
			get { return (Thickness)this.GetValue(ErrorIconMarginProperty); }
			set { this.SetValue(ErrorIconMarginProperty, value); }
		}

	}
}
