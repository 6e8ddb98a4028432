/*
 * Builds the balloon graphics of a settings popup the first time it loads. On Loaded it finds its
 * host Button's position among the Buttons of an enclosing ListBox, and sizes the balloon from the
 * SettingDisplayObject in its DataContext. For positions 0 to 3 it also centers the hosting Popup
 * under the button, with a custom placement below it. It then adds three Paths: the white body
 * with an upward triangle to PopupPath, a blurred gray shadow to PopupPathShadow, and an invisible
 * outer shape to PopupBase. Once PopupPath has a child, later Loaded events do not add the shapes
 * again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows.Media.Effects;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SettingPopupView.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPopupView : UserControl
    {
        /// <summary>
        /// パラメータ選択コマンド
        /// </summary>
        public ICommand ParameterSelectedCommand
        {
            get { return (ICommand)GetValue(ParameterSelectedCommandProperty); }
            set { SetValue(ParameterSelectedCommandProperty, value); }
        }
        public static readonly DependencyProperty ParameterSelectedCommandProperty = DependencyProperty.Register("ParameterSelectedCommand", typeof(ICommand), typeof(SettingPopupView), new UIPropertyMetadata(null));

        /// <summary>
        /// Width of one parameter button. The popup widths and all horizontal offsets are derived
        /// from it.
        /// </summary>
        private static readonly double parameterButtonWidth = 164;
        private static readonly double sideMargin = 8;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPopupView()
        {
            InitializeComponent();
            // Loaded can fire again each time the control re-enters the tree, which is why the
            // handler checks PopupPath before drawing.
            Loaded += UserControl_Loaded;
        }

        /// <summary>
        /// Loaded
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The index is computed before the shape check, so this lookup runs on every Loaded
            // even when nothing gets drawn.
            var index = GetIndexOfListBox();

            // DownBalloonView is made visible on every load, not only the first.
            DownBalloonView.Visibility = Visibility.Visible;

            // Only the first load draws. SetPopupPath always adds a Path to PopupPath, even when
            // the switch leaves that Path's Data null.
            if (PopupPath.Children<Path>().Count() == 0)
            {
                // Without a SettingDisplayObject nothing is drawn, and the next Loaded will try
                // again.
                var settingDisplayObject = this.DataContext as SettingDisplayObject;
                if (settingDisplayObject != null)
                {
                    SetPopupPath(index, settingDisplayObject);
                }
            }

        }

        /// <summary>
        /// Returns 0 when either the host Button or the ListBox is missing. Otherwise it returns
        /// the host's position in the order Descendants yields the ListBox's Buttons.
        /// </summary>
        private int GetIndexOfListBox()
        {
            var button = this.FindLogicalAncestor<Button>();
            // The Button is found through the logical tree, then the ListBox is searched for from
            // that Button in the visual tree.
            var listBox = button.FindVisualAncestor<ListBox>();
            if (button == null || listBox == null)
            {
                return 0;
            }
            // Select with an index pairs each Button with its position, and the match against the
            // host is by reference.
            return listBox.Descendants<Button>()
                .Select((obj, ix) => new { obj, ix })
                .FirstOrDefault(o => o.obj == button).ix;

        }

        /// <summary>
        /// テキストリストボックス判定
        /// </summary>
        private bool IsTextListBox(SettingDisplayObject settingDisplayObject)
        {
            // Treated as a text list when the first parameter is TextList or when there are more
            // than three parameters. First requires the collection to be non-empty.
            return settingDisplayObject.SettingParameterDisplayObjectCollection.First().SettingType == SettingType.TextList ||
                settingDisplayObject.SettingParameterDisplayObjectCollection.Count > 3;
        }

        /// <summary>
        /// パスの設定
        /// </summary>
        /// <param name="index">ボタンインデックス</param>
        private void SetPopupPath(int index, SettingDisplayObject settingDisplayObject)
        {
            //　バルーンの設定
            var popup = this.GetPopupObject();
            var manager = new BalloonManager();
            var triangle = new Path();

            // 吹き出しの影の大きさ
            var shadowSize = 1.0;
            double popupWidth;
            double popupHeight;

            // 吹き出しの影含む外枠の幅
            double popupLayerWidth;
            double popupLayerHeight;

            // 吹き出しの襟の部分の幅
            var popupShadeSize = 2.0;
            // The item count sets the height of text lists and the width of icon lists.
            var itemCount = settingDisplayObject.SettingParameterDisplayObjectCollection.Count;

            if (IsTextListBox(settingDisplayObject))
            {
                // Example, a text list of 4 items: popupHeight = 38 + 25*4 = 138 and
                // popupLayerHeight = 140, with both widths fixed at 260.
                popupWidth = 260;

                // テキストリストボックスの場合
                popupLayerWidth = 260;

                const double textItemHeight = 25;

                // テキストリストボックスの個数　(38=タイトルの高さ+α)
                popupHeight = (38 + textItemHeight * itemCount);

                popupLayerHeight = popupHeight + popupShadeSize;
            }
            else if (itemCount <= 2)
            {
                // 画像付きリストボックス(アイテム数2個)
                popupWidth = (parameterButtonWidth * 2) + (sideMargin * 2) + (BalloonManager.ShadowSize * 2);
                // With two or fewer items the width fits two buttons: 164*2 + 8*2, plus twice
                // BalloonManager.ShadowSize.
                popupLayerWidth = popupWidth;
                popupHeight = 113;
                popupLayerHeight = popupHeight + popupShadeSize;
            }
            else
            {
                // 画像付きリストボックス(アイテム数3個)
                popupWidth = (parameterButtonWidth * 3) + (sideMargin * 2) + (BalloonManager.ShadowSize * 2);
                // Counts above three already took the text branch, so this branch only sees
                // exactly three items and fits three buttons.
                popupLayerWidth = popupWidth;
                popupHeight = 113;
                popupLayerHeight = popupHeight + popupShadeSize;
            }

            //バルーンのサイズを求める
            var popupSize = popupLayerWidth + 4;
            // Example, a text list of 4 items: popupSize = 260 + 4 = 264 and popupLayerSize = 140
            // + 15 = 155.
            var popupLayerSize = popupLayerHeight + 15;

            // バルーンの影の計算
            var shadowHmargin = (popupSize - popupLayerWidth) / 2;
            // popupLayerWidth equals popupWidth in every branch, so both margins come to (4)/2 =
            // 2.
            var shadowVMargin = (popupSize - popupWidth) / 2;

            // The outer balloon body at the enlarged size. It becomes the transparent shape added
            // to PopupBase at the end.
            var popupShadowPathData = Geometry.Parse(manager.GetBaseBody(popupSize, popupLayerSize));

            Geometry shadowPathData;

            // Cases 0 to 3 do the same work. Any other index leaves the popup's offset and
            // placement as they were, and gives the shadow and triangle no geometry.
            switch(index)
            {
                case 0:
                    // Example, popupSize 264: -(132 - 82) = -50, which shifts the popup left so
                    // its center lines up with the center of a 164-wide button.
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupSize);
                    popup.CustomPopupPlacementCallback = BottomPlacePopup;
                    // WPF calls CustomPopupPlacementCallback only when Placement is Custom.
                    // BottomPlacePopup puts the popup directly below the button.
                    popup.Placement = PlacementMode.Custom;
                    // The shadow uses the layer size and the triangle uses the body size. Both put
                    // the triangle at half their own width.
                    shadowPathData = Geometry.Parse(manager.GetPopupPathData(popupLayerWidth, popupLayerHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupLayerWidth), shadowSize, shadowHmargin));
                    triangle.Data = Geometry.Parse(manager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), shadowSize, shadowVMargin));
                    break;
                case 1:
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupSize);
                    popup.CustomPopupPlacementCallback = BottomPlacePopup;
                    popup.Placement = PlacementMode.Custom;
                    shadowPathData = Geometry.Parse(manager.GetPopupPathData(popupLayerWidth, popupLayerHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupLayerWidth), shadowSize, shadowHmargin));
                    triangle.Data = Geometry.Parse(manager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), shadowSize, shadowVMargin));
                    break;
                case 2:
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupSize);
                    popup.CustomPopupPlacementCallback = BottomPlacePopup;
                    popup.Placement = PlacementMode.Custom;
                    shadowPathData = Geometry.Parse(manager.GetPopupPathData(popupLayerWidth, popupLayerHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupLayerWidth), shadowSize, shadowHmargin));
                    triangle.Data = Geometry.Parse(manager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), shadowSize, shadowVMargin));
                    break;
                case 3:
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupSize);
                    popup.CustomPopupPlacementCallback = BottomPlacePopup;
                    popup.Placement = PlacementMode.Custom;
                    shadowPathData = Geometry.Parse(manager.GetPopupPathData(popupLayerWidth, popupLayerHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupLayerWidth), shadowSize, shadowHmargin));
                    triangle.Data = Geometry.Parse(manager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), shadowSize, shadowVMargin));
                    break;
                default:
                    shadowPathData = null;
                    break;
            }

            // バルーンの下敷き部分を作る
            triangle.Fill = Brushes.White;
            triangle.Stroke = Brushes.Gray;
            triangle.StrokeThickness = 0;
            // Adding this Path is what makes the PopupPath check in UserControl_Loaded skip later
            // loads.
            this.PopupPath.Children.Add(triangle);

            var shadow = new Path();
            shadow.Fill = Brushes.Gray;
            shadow.Data = shadowPathData;

            // バルーンの影を作る
            var blur = new BlurEffect();
            // A Gaussian blur of radius 6 softens this gray copy into a drop shadow behind the
            // body.
            blur.Radius = 6;
            blur.KernelType = KernelType.Gaussian;
            shadow.Effect = blur;
            this.PopupPathShadow.Children.Add(shadow);

            //ボタンを透明に塗りつぶしておく
            var popupPath = new Path();

            // 表示非表示
            popupPath.Data = popupShadowPathData;
            // Opacity 0 hides the shape, yet because it has a Fill it still takes part in hit
            // testing across the whole balloon area.
            popupPath.Opacity = 0;
            popupPath.Fill = Brushes.Silver;
            this.PopupBase.Children.Add(popupPath);
        }

        /// <summary>
        /// Popupの横幅の中央に合わせるオフセット距離を返す
        /// </summary>
        /// <param name="popupWidth">Popupの幅</param>
        private double GetPopupCenterHorizontalOffset(double popupWidth)
        {
            // Example, width 264: -(132 - 82) = -50, which puts the popup's center over the
            // button's center at 82.
            return - (popupWidth / 2 - parameterButtonWidth / 2);
        }

        /// <summary>
        /// Popupの横幅の左端に合わせるオフセット距離を返す
        /// </summary>
        /// <param name="popupWidth">Popupの幅</param>
        private double GetPopupLeftHorizontalOffset(double popupWidth)
        {
            // Example, width 264: -(264 - 164) = -100, which lines up the popup's right edge with
            // the button's right edge.
            return - (popupWidth - parameterButtonWidth);
        }

        /// <summary>
        /// Popupの横幅の中央に合わせるオフセット距離を返す
        /// </summary>
        /// <param name="popupWidth">Popupの幅</param>
        private double GetTriangleCenterHorizontalOffset(double popupWidth)
        {
            // Half the width, for example 130 for a 260-wide text list body.
            return popupWidth / 2;
        }

        /// <summary>
        /// Popupの横幅の右端に合わせるオフセット距離を返す
        /// </summary>
        /// <param name="popupWidth">Popupの幅</param>
        private double GetTriangleRightHorizontalOffset(double popupWidth)
        {
            // Example, width 264: 264 - 82 = 182, the center of a button-wide strip at the popup's
            // right end.
            return popupWidth - (parameterButtonWidth / 2);
        }

        /// <summary>
        /// Private メソッド　GetPopupObject
        /// </summary>
        /// <returns></returns>
        private Popup GetPopupObject()
        {
            // The search uses the logical tree because a Popup's content lives in a separate
            // visual tree and has no visual path back to the Popup.
            return this.FindLogicalAncestor<Popup>();
        }

        /// <summary>
        /// 下部に表示
        /// </summary>
        /// <param name="popupSize">ポップアップを表示する力ウント要素のサイズ</param>
        /// <param name="targetSize">ポップアップが表示される要素のサイズ</param>
        /// <param name="offset">オフセット</param>
        /// <returns>配置情報</returns>
        private CustomPopupPlacement[] BottomPlacePopup(Size popupSize, Size targetSize, Point offset)
        {
            // Puts the popup's top-left at the target's bottom-left, directly under the button.
            // Vertical tells WPF which axis to move along if the screen edge would block it.
            var placement1 = new CustomPopupPlacement(new Point(0, targetSize.Height), PopupPrimaryAxis.Vertical);

            return new CustomPopupPlacement[] { placement1 };
        }

        /// <summary>
        /// 上部に表示
        /// </summary>
        /// <param name="popupSize">ポップアップを表示する力ウント要素のサイズ</param>
        /// <param name="targetSize">ポップアップが表示される要素のサイズ</param>
        /// <param name="offset">オフセット</param>
        /// <returns>配置情報</returns>
        private CustomPopupPlacement[] TopPlacePopup(Size popupSize, Size targetSize, Point offset)
        {
            // Moves the popup up by its own height so its bottom edge meets the target's top.
            var placement1 = new CustomPopupPlacement(new Point(0, -popupSize.Height), PopupPrimaryAxis.Vertical);

            return new CustomPopupPlacement[] { placement1 };
        }
    }
}
