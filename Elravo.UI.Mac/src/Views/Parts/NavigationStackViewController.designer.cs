namespace Elravo.UI.Mac.Views.Parts {
	using System;
	using System.Collections.Generic;

	using AppKit;
	using CoreGraphics;

	using Foundation;

	using MvvmCross.Binding.BindingContext;

	using Elravo.UI.Core.ViewModels;
	using Elravo.UI.Mac.Utils;
	using Elravo.UI.Mac.Views.Base;
	using Elravo.UI.Resources.PCL.OEM.Controls;

	/// <summary>
	///　ナビゲート・スタックビュー コントローラクラスです。
	/// </summary>
	[Register("NavigationStackViewController")]
	public class NavigationStackViewController : ElravoViewControllerBase {
		#region ローカル変数

		/// <summary>ナビゲートボタンリスト</summary>
		private List<NSButton> navigationButtonList;

		/// <summary>ナビゲート矢印イメージリスト</summary>
		private List<NSImageView> arrowImageViewList;
		#endregion

		#region 矢印Iconのデータ

		/// <summary>矢印アイコン</summary>
		/// <returns>アイコン画像</returns>
		[Export("arrowIcon")]
		private NSImage arrowIcon {
			get {
				return NSImage.ImageNamed("navi_arrow");
			}
		}

		#endregion
		#region 初期化処理

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		private void Initialize() {
		}

		#endregion
		#region コンストラクタ

		#region #ctor(NativeHandle)
		/// <summary>
		///　新しい画面インスタンスを初期化します。
		/// </summary>
		/// <param name="handle">ハンドル</param>
		public NavigationStackViewController(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			Initialize();
		}
		#endregion

		#region #ctor(NSCoder)
		/// <summary>
		///　新しい画面インスタンスを初期化します。
		/// </summary>
		/// <param name="coder">コーダー</param>
		[Export("initWithCoder:")]
		public NavigationStackViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}
		#endregion

		#region #ctor()
		/// <summary>
		///　新しい 「H_Main_007a」 画面インスタンスを初期化します。
		/// </summary>
		public NavigationStackViewController() : base("NavigationStackView", NSBundle.MainBundle)
		{
			Initialize();
		}
		#endregion
		#endregion

		#region プロパティ

		#region 画面のサイズ

		/// <summary>View</summary>
		public new NavigationStackView View {
			get {
				return (NavigationStackView)base.View;
			}
		}
		#endregion

		#region 画面情報


		/// <summary>ViewModel</summary>
		public new NavigationStackViewModel ViewModel {
			get { return (NavigationStackViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}
        #endregion


        /// <summary>IsDialogViewController</summary>
        protected override bool IsDialogViewController {
			get {
				return false;
			}
		}
		#endregion

		#region アウトレット

		/// <summary>矢印イメージ1</summary>
		[Outlet]
		private NSImageView ArrowImageView1 { get; set; }

		/// <summary>矢印イメージ2</summary>
		[Outlet]
		private NSImageView ArrowImageView2 { get; set; }

		/// <summary>矢印イメージ3</summary>
		[Outlet]
		private NSImageView ArrowImageView3 { get; set; }

		/// <summary>矢印イメージ4</summary>
		[Outlet]
		private NSImageView ArrowImageView4 { get; set; }

		/// <summary>境界線ビュー</summary>
		[Outlet]
		private NSView CustomBorderView { get; set; }

		/// <summary>ホームボタン</summary>
		[Outlet]
		private NSButton HomeButton { get; set; }

		/// <summary>ナビゲートボタン1</summary>
		[Outlet]
		private NSButton NavigationButton1 { get; set; }

		/// <summary>ナビゲートボタン2</summary>
		[Outlet]
		private NSButton NavigationButton2 { get; set; }

		/// <summary>ナビゲートボタン3</summary>
		[Outlet]
		private NSButton NavigationButton3 { get; set; }

		/// <summary>ナビゲートボタン4</summary>
		[Outlet]
		private NSButton NavigationButton4 { get; set; }

		/// <summary>ナビゲートボタン5</summary>
		[Outlet]
		private NSButton NavigationButton5 { get; set; }

		/// <summary>スタックビュー</summary>
		[Outlet]
		private NSStackView StackView { get; set; }

		/// <summary>
		/// アウトレットを解放します。
		/// </summary>
		private void ReleaseDesignerOutlets() {
			if (CustomBorderView != null) {
				CustomBorderView.Dispose();
				CustomBorderView = null;
			}
			if (ArrowImageView1 != null) {
				ArrowImageView1.Dispose();
				ArrowImageView1 = null;
			}
			if (ArrowImageView2 != null) {
				ArrowImageView2.Dispose();
				ArrowImageView2 = null;
			}
			if (ArrowImageView3 != null) {
				ArrowImageView3.Dispose();
				ArrowImageView3 = null;
			}
			if (ArrowImageView4 != null) {
				ArrowImageView4.Dispose();
				ArrowImageView4 = null;
			}
			if (HomeButton != null) {
				HomeButton.Dispose();
				HomeButton = null;
			}
			if (NavigationButton1 != null) {
				NavigationButton1.Dispose();
				NavigationButton1 = null;
			}
			if (NavigationButton2 != null) {
				NavigationButton2.Dispose();
				NavigationButton2 = null;
			}
			if (NavigationButton3 != null) {
				NavigationButton3.Dispose();
				NavigationButton3 = null;
			}
			if (NavigationButton4 != null) {
				NavigationButton4.Dispose();
				NavigationButton4 = null;
			}
			if (NavigationButton5 != null) {
				NavigationButton5.Dispose();
				NavigationButton5 = null;
			}
			if (StackView != null) {
				StackView.Dispose();
				StackView = null;
			}
		}

		#endregion

		#region 値のバインド

		#endregion

		#region メソッド

		#region 値をバインドする画面要素を初期化します。

		/// <summary>
		/// 値をバインドする画面要素を初期化します。
		/// </summary>
		protected override void InitializeViews() {
			View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Primary);
			HomeButton.Image = NSImage.ImageNamed("navi_home");
            HomeButton.Bordered = false;

            navigationButtonList = new List<NSButton>() {
                NavigationButton1,
                NavigationButton2,
                NavigationButton3,
                NavigationButton4,
                NavigationButton5
            };

            arrowImageViewList = new List<NSImageView>() {
                ArrowImageView1,
                ArrowImageView2,
                ArrowImageView3,
                ArrowImageView4
            };

            int navigationInfoNum = ViewModel.NavigationInfoCollection.Count;
            for (int i = 0; i < navigationButtonList.Count; i++) {
                NSButton navigationButton = navigationButtonList[i];
                if (i < navigationInfoNum) {
                    NavigationInfo navigationInfo = ViewModel.NavigationInfoCollection[i];
                    navigationButton.Title = navigationInfo.PageName;
                    if (navigationInfo.IsLastItem) {
                        navigationButton.Enabled = false;
                        if (i < arrowImageViewList.Count) {
                            arrowImageViewList[i].Hidden = true;
                            DetouchView(StackView, arrowImageViewList[i], true);
                        }
                    }
                } else {
                    navigationButton.Hidden = true;
                    DetouchView(StackView, navigationButton, true);
                    if (i < arrowImageViewList.Count) {
                        arrowImageViewList[i].Hidden = true;
                        DetouchView(StackView, arrowImageViewList[i], true);
                    }
                }
            }
            CustomBorderView.WantsLayer = true;
            CustomBorderView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Line01).CGColor;
        }

		#endregion

		#region 値をバインドします。

		/// <summary>
		/// 値をバインドします。
		/// </summary>
		protected override void SetBindings() {
			MvxFluentBindingDescriptionSet<NavigationStackViewController, NavigationStackViewModel> set =
                this.CreateBindingSet<NavigationStackViewController, NavigationStackViewModel>();

            set.Bind(HomeButton)
                .For("Activated")
                .To(vm => vm.ReturnToTopViewCommand);

            set.Apply();
        }

		#endregion
        private void DetouchView(NSStackView stackView, NSView view, bool hidden) {
            // 非表示の場合、低い優先度設定に変更
            float visibilityPriority = hidden ? 0.0f : 1000.0f;
            stackView.SetVisibilityPriority(visibilityPriority, view);
        }
        #region navigationButtonClicked

        /// <summary>
        /// ナビゲートボタンがクリックされた場合、
        /// ViewModelのnavigationButtonClickedメソッドを実行する
        /// </summary>
        /// <param name="clickedButton">navigationボタン</param>
        [Export("navigationButtonClicked:")]
        private void navigationButtonClicked(NSButton clickedButton) {
            int clickedIndex = navigationButtonList.FindIndex(b => (b == clickedButton));
            NavigationInfo navigationInfo = this.ViewModel.NavigationInfoCollection[clickedIndex];
            this.ViewModel.NavigationStackClickCommand.Execute(navigationInfo.Page);
        }
        #endregion
        #endregion
    }
}
