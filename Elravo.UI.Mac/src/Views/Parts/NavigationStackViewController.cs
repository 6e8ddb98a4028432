/*
 * Builds a breadcrumb bar from NavigationStackViewModel.NavigationInfoCollection, with five fixed
 * buttons and four arrows placed between them, plus a home button bound to ReturnToTopViewCommand.
 * InitializeViews fills navigationButtonList and arrowImageViewList, titles one button for each
 * collection entry and hides the buttons and arrows left over. A click on a breadcrumb button
 * reaches the exported navigationButtonClicked: handler. That handler finds the button's position
 * in navigationButtonList, reads the collection entry at the same position and runs
 * NavigationStackClickCommand with that entry's Page. Clicks therefore depend on InitializeViews
 * having run, and on button order matching collection order.
 */
using AppKit;
using Foundation;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.UI.Resources.PCL.Controls;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Wpf.Views.Converters;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("NavigationStackViewController")]
    public class NavigationStackViewController : ElravoViewControllerBase
    {
        #region Fields
        /// <summary>
        /// Button i stands for NavigationInfoCollection[i], and the list stays null until
        /// InitializeViews fills it.
        /// </summary>
        List<NSButton> navigationButtonList;
        /// <summary>
        /// Arrow i sits after button i, and with four arrows for five buttons the fifth button has
        /// none.
        /// </summary>
        List<NSImageView> arrowImageViewList;
        #endregion

        #region 初期化
        public NavigationStackViewController(IntPtr handle)
            : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public NavigationStackViewController(NSCoder coder)
            : base(coder)
        {
            this.Initialize();
        }

        /// <summary>
        /// Loads the NavigationStackView nib from the main bundle when the controller is built in
        /// code.
        /// </summary>
        public NavigationStackViewController()
            : base("NavigationStackView", NSBundle.MainBundle)
        {
            this.Initialize();
        }

        void Initialize()
        {
        }
        #endregion

        /// <summary>
        /// Viewプロパティ
        /// </summary>
        public new NavigationStackView View
        {
            get
            {
                // The cast throws if the underlying view is not a NavigationStackView.
                return (NavigationStackView)base.View;
            }
        }

        /// <summary>
        /// ViewModelプロパティ
        /// </summary>
        public new NavigationStackViewModel ViewModel
        {
            set { base.ViewModel = value; }
            // A null view model passes through the cast as null, while any other type throws.
            get { return (NavigationStackViewModel)base.ViewModel; }
        }

        #region UIコントロール初期化
        /// <summary>
        /// ダイアログフラグ
        /// </summary>
        protected override bool IsDialogViewController
        {
            // Tells the base class this controller is not a dialog.
            get { return false; }
        }

        /// <summary>
        /// UIコントロール初期化
        /// </summary>
        protected override void InitializeViews()
        {
            this.View.BackgroundColor =
                ColorUtil.ConvertNSColorFromString(Colors.Sub);

            // スタックホームボタンの設定（プロパティがコード上設定できないため）
            this.HomeButton.Image = NSImage.ImageNamed("navi_home");

            // ボタンは境界線を非表示にする
            this.HomeButton.Bordered = false;

            #region 各リストに格納

            //ナビゲーションボタンリストに格納
            this.navigationButtonList = new List<NSButton>()
            {
                this.NavigationButton1,
                this.NavigationButton2,
                this.NavigationButton3,
                this.NavigationButton4,
                this.NavigationButton5
            };

            //矢印アイコンイメージリストに格納
            this.arrowImageViewList = new List<NSImageView>()
            {
                this.ArrowImageView1,
                this.ArrowImageView2,
                this.ArrowImageView3,
                this.ArrowImageView4
            };
            #endregion

            #region ナビゲーションボタン表示設定
            // The collection is read only once here, and the buttons are not bound to it, so later
            // changes to it do not appear.
            var navigations = this.ViewModel.NavigationInfoCollection;
            var navigationCount = navigations.Count;

            // スタックリスト分ループ
            for (int i = 0; i < navigationButtonList.Count; i++)
            {
                // For example, with three entries where entry 2 is last, buttons 0 to 2 get
                // titles, button 2 is disabled and arrow 2 is hidden. Buttons 3 and 4 and arrow 3
                // are hidden, and arrows 0 and 1 stay visible.
                var button = navigationButtonList[i];

                // 表示データが存在していればボタンのタイトルを設定
                if (i < navigationCount)
                {
                    // Only indexes below the entry count are read, so the collection index cannot
                    // go past its end.
                    var item = navigations[i];

                    button.Title = item.PageName;

                    // 最後のスタック項目だった場合、ボタンタップ不可にし矢印は非表示
                    if (item.IsLastItem)
                    {
                        // The last entry's button cannot be clicked, so a click never targets that
                        // entry.
                        button.Enabled = false;

                        // This guard is needed because button index 4 has no arrow.
                        if (i < this.arrowImageViewList.Count)
                        {
                            this.arrowImageViewList[i].Hidden = true;
                        }
                    }
                }
                // 表示データが存在していなければボタンは非表示
                else
                {
                    // With more than five entries the extra entries get no button at all, and with
                    // zero entries every button and arrow is hidden.
                    button.Hidden = true;

                    if (i < this.arrowImageViewList.Count)
                    {
                        this.arrowImageViewList[i].Hidden = true;
                    }
                }
            }
            #endregion

            // 枠線
            this.CustomBorderView.WantsLayer = true;
            // Setting WantsLayer first makes AppKit create a backing layer, and without it Layer
            // would be null here.
            this.CustomBorderView.Layer.BackgroundColor =
                ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;
        }
        #endregion

        #region DataBinding
        /// <summary>
        /// バインディングSetter
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<NavigationStackViewController, NavigationStackViewModel>();
            // Only the home button is bound here, while breadcrumb clicks go through the exported
            // action handler.
            set.Bind(this.HomeButton).For("Activated").To(vm => vm.ReturnToTopViewCommand);
            set.Apply();
        }
        #endregion

        #region ナビゲーション処理
        /// <summary>
        /// ナビゲーションボタン押下イベント
        /// </summary>
        /// <param name="clickedButton">押下されたボタン</param>
        [Export("navigationButtonClicked:")]
        void navigationButtonClicked(NSButton clickedButton)
        {
            //ボタン配列内で押下されたボタンのインデックスを取得
            var index = this.navigationButtonList.FindIndex(b => b == clickedButton);

            //ナビゲーションスタックリストから、インデックス番目の情報を取得
            var targetNavi = this.ViewModel.NavigationInfoCollection[index];

            //取得したナビゲーション情報のページへ遷移
            this.ViewModel.NavigationStackClickCommand.Execute(targetNavi.Page);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 矢印アイコンプロパティ
        /// </summary>
        [Export("arrowIcon")]
        NSImage arrowIcon
        {
            get
            {
                // Exposed to Objective-C under the key arrowIcon, and ImageNamed looks up
                // navi_arrow in the app resources on each read, returning null if it is not found.
                return NSImage.ImageNamed("navi_arrow");
            }
        }
        #endregion

        #region コントロール定義
        /// <summary>
        /// The four arrow outlets are listed in arrowImageViewList in their numbered order.
        /// </summary>
        [Outlet]
        AppKit.NSImageView ArrowImageView1 { get; set; }

        [Outlet]
        AppKit.NSImageView ArrowImageView2 { get; set; }

        [Outlet]
        AppKit.NSImageView ArrowImageView3 { get; set; }

        [Outlet]
        AppKit.NSImageView ArrowImageView4 { get; set; }

        [Outlet]
        AppKit.NSView CustomBorderView { get; set; }

        [Outlet]
        AppKit.NSButton HomeButton { get; set; }

        /// <summary>
        /// The numbered order of the five button outlets sets their index in navigationButtonList,
        /// and so which collection entry each button opens.
        /// </summary>
        [Outlet]
        AppKit.NSButton NavigationButton1 { get; set; }

        [Outlet]
        AppKit.NSButton NavigationButton2 { get; set; }

        [Outlet]
        AppKit.NSButton NavigationButton3 { get; set; }

        [Outlet]
        AppKit.NSButton NavigationButton4 { get; set; }

        [Outlet]
        AppKit.NSButton NavigationButton5 { get; set; }

        [Outlet]
        AppKit.NSStackView StackView { get; set; }

        /// <summary>
        /// Disposes every outlet wired from the nib and sets it to null, and the null checks make a
        /// repeat call do nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CustomBorderView != null)
            {
                CustomBorderView.Dispose();
                CustomBorderView = null;
            }

            if (ArrowImageView1 != null)
            {
                ArrowImageView1.Dispose();
                ArrowImageView1 = null;
            }

            if (ArrowImageView2 != null)
            {
                ArrowImageView2.Dispose();
                ArrowImageView2 = null;
            }

            if (ArrowImageView3 != null)
            {
                ArrowImageView3.Dispose();
                ArrowImageView3 = null;
            }

            if (ArrowImageView4 != null)
            {
                ArrowImageView4.Dispose();
                ArrowImageView4 = null;
            }

            if (HomeButton != null)
            {
                HomeButton.Dispose();
                HomeButton = null;
            }

            if (NavigationButton1 != null)
            {
                NavigationButton1.Dispose();
                NavigationButton1 = null;
            }

            if (NavigationButton2 != null)
            {
                NavigationButton2.Dispose();
                NavigationButton2 = null;
            }

            if (NavigationButton3 != null)
            {
                NavigationButton3.Dispose();
                NavigationButton3 = null;
            }

            if (NavigationButton4 != null)
            {
                NavigationButton4.Dispose();
                NavigationButton4 = null;
            }

            if (NavigationButton5 != null)
            {
                NavigationButton5.Dispose();
                NavigationButton5 = null;
            }

            if (StackView != null)
            {
                StackView.Dispose();
                StackView = null;
            }
        }
        #endregion
    }
}
