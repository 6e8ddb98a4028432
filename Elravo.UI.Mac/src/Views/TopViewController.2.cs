/*
 * Controls the top screen: it styles the views, builds a status sub-controller, binds buttons and
 * device details to TopViewModel, and feeds the home buttons to a collection view. Each home
 * button is wrapped in an NSObject subclass and exposed through the key-value-observable ItemArray
 * property. InitializeViews creates a PropertyChanged handler that rebuilds ItemArray whenever
 * HomeButtonCollection is reassigned. That handler is attached on the first appearance and
 * detached on window close, so InitializeViews must run before the first appearance. Clicks on
 * collection items come back through ItemButtonClicked and are forwarded to ItemSelectedCommand.
 */
using System;
using System.Collections.ObjectModel;

using AppKit;
using Foundation;
using ObjCRuntime;

using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.DisplayObjects;

using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Wpf.Views.Converters;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Views
{
	[Register ("TopViewController")]
	public class TopViewController : ElravoViewControllerBase
	{
		#region 生成コンストラクター

		public TopViewController(IntPtr handle) : base(handle)
		{
			Initialize();
		}
		
		[Export ("initWithCoder:")]
		public TopViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Loads the controller's interface from the "TopView" nib in the main bundle.
		/// </summary>
		public TopViewController() : base("TopView", NSBundle.MainBundle)
		{
			Initialize();
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// View
		/// </summary>
		/// <value>The view.</value>
		public new TopView View
		{
			get
			{
				// The cast throws InvalidCastException if the loaded root view is not a TopView.
				return (TopView)base.View;
			}
		}

		/// <summary>
		/// ViewModel
		/// </summary>
		/// <value>The view model.</value>
		public new Core.ViewModels.TopViewModel ViewModel
		{
			get
			{
				// Casting a null base ViewModel yields null, so callers dereferencing this before
				// a view model is set will fail.
				return (Core.ViewModels.TopViewModel)base.ViewModel;
			}
		
			set
			{
				base.ViewModel = value;
			}
        }

        #endregion

        #region ローカル変数

        /// <summary>
        /// Top画面 Device 情報
        /// </summary>
        private TopStatusViewController topStatusViewController;
        /// <summary>
        /// Kept in a field so the same delegate instance can later be removed from PropertyChanged.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedEvent;

        /// <summary>
        /// Backing store for ItemArray; starts as an empty array so observers never read null
        /// before InitializeViews replaces it.
        /// </summary>
        private NSMutableArray<NSObjFileDisplayInfo> itemArray;
       

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.itemArray = new NSMutableArray<NSObjFileDisplayInfo>();
        }

        #endregion


        #region Controllerメソッド

        #region DoViewsBinding： xibに定義したObjective-Cオブジェクトとpresenterの各メソッドをバインドする


        /// <summary>
        /// Views初期化
        /// </summary>
        protected override void InitializeViews()
        {
            // 背景色設定
            this.View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);
            // CollectionView背景色設定
            this.TopCollectionView.BackgroundColors = new NSColor[] { ColorUtil.ConvertNSColorFromString(Colors.MainBackground) };
            // The scroll view is made non-scrollable.
            this.TopScrollView.ScrollEnable = false;

            this.ButtonBackgroundView.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Sub);
            
            
            // Top画面Deviceステータス情報
            this.topStatusViewController = new TopStatusViewController();
            // The status controller's view takes the placeholder's place; it must exist before
            // SetBindings binds its outlets.
            ViewUtil.ReplacePlaceHolderView(this.View, this.PHTopStatusView, this.topStatusViewController.View);

            // View境界線
            this.BorderLine.WantsLayer = true;
            // Layer is only available once WantsLayer is true, so the previous line must come
            // first.
            this.BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            // ヘルプ・情報ボタン
            this.InformationButton.Image = NSImage.ImageNamed("top_setting");
            this.InformationButton.Bordered = false;

            // スキャンキー設定ボタン
            this.ScanKeySettingButton.Title = Resources.PCL.Strings.Resources.SCN_SET_KEY_SETTING_FUNCTION;

            // デバイス選択ボタン
            this.SelectDeviceButton.Title = Resources.PCL.Strings.Resources.DEV_SELECT_FUNCTION;

            // Top画面機能情報
            this.ItemArray = this.ConvertToNSMutableArray(this.ViewModel.HomeButtonCollection);
            // Only a reassignment of HomeButtonCollection on the view model triggers a full
            // rebuild; adding or removing items inside the existing collection raises
            // CollectionChanged, not this notification, so those edits are not picked up here.
            this.propertyChangedEvent = (sender, e) =>
            {
                if (e.PropertyName == nameof(this.ViewModel.HomeButtonCollection))
                {
                    this.ItemArray = this.ConvertToNSMutableArray(this.ViewModel.HomeButtonCollection);
                }
            };
        }

        /// <summary>
        /// バインディング：Views初期化完了後に呼び出される
        /// </summary>
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<TopViewController, Core.ViewModels.TopViewModel>();

            // The button's "Activated" event is bound to a view model command.
            bindingSet.Bind(this.InformationButton).For("Activated").To(vm => vm.InformationButtonCommand);

            bindingSet.Bind(this.ScanKeySettingButton).For("Activated").To(vm => vm.ScanKeySettingDialogView);
            // InvertBoolConverter maps visibility to Hidden, so IsScanKeySettingButtonVisible true
            // gives Hidden false.
            bindingSet.Bind(this.ScanKeySettingButton).For(v => v.Hidden).To(vm => vm.IsScanKeySettingButtonVisible).WithConversion(new InvertBoolConverter(), null);

            bindingSet.Bind(this.SelectDeviceButton).For("Activated").To(vm => vm.SearchDeviceCommand);

            // Device
            bindingSet.Bind(this.topStatusViewController.DeviceImage).For(v => v.Image).To(vm => vm.DeviceStatusDisplayObject.DeviceIconPath).WithConversion(new DeviceIconConverter(), "top");
            bindingSet.Bind(this.topStatusViewController.DeviceName).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.ShortDeviceName);
            bindingSet.Bind(this.topStatusViewController.ConnectionDescription).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.ConnectionDescription);
            bindingSet.Bind(this.topStatusViewController.Location).For(v => v.StringValue).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.Location);
            bindingSet.Bind(this.topStatusViewController.NoDevice).For(v => v.Hidden).To(vm => vm.DeviceStatusDisplayObject.CurrentDevice.DeviceInfo);

            // None of the bindings above take effect until Apply is called.
            bindingSet.Apply();
        }

        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // Subscribing here rather than at construction pairs with the unsubscription in
            // OnWindowClose.
            this.ViewModel.PropertyChanged += this.propertyChangedEvent;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // The handler is null if InitializeViews never ran; removing a null delegate would be
            // a no-op anyway.
            if (this.propertyChangedEvent != null)
            {
                this.ViewModel.PropertyChanged -= this.propertyChangedEvent;
            }
        }

        #endregion

        #endregion

        #region TopView UI操作
        /// <summary>
        /// Produces one wrapper per item in collection order, for example three display objects
        /// give a three-element array; an empty collection gives an empty array, and a null one
        /// throws on foreach.
        /// </summary>
        private Foundation.NSMutableArray<NSObjFileDisplayInfo> ConvertToNSMutableArray(ObservableCollection<IHomeButtonDisplayObject> displayObject)
		{
			var nsMutableArray = new NSMutableArray<NSObjFileDisplayInfo>();
			foreach (var item in displayObject)
			{
				nsMutableArray.Add(new NSObjFileDisplayInfo(item));
			}
			return nsMutableArray;
		}

		/// <summary>
		/// Gets or sets the item array.
		/// </summary>
		/// <value>The item array.</value>
		[Export("ItemArray")]
		public Foundation.NSMutableArray<NSObjFileDisplayInfo> ItemArray
		{
			get => this.itemArray;
			set
			{
				// Bracketing the assignment with Will/DidChangeValue notifies key-value observers
				// bound to "ItemArray", so the collection view reloads; the key string must match
				// the Export name.
				this.WillChangeValue(new NSString("ItemArray"));
				this.itemArray = value;
				this.DidChangeValue(new NSString("ItemArray"));
			}
		}

		/// <summary>
		/// fileItemButtonがmouseDownされた時のイベント
		/// </summary>
		/// <param name="displayObject">Display object.</param>
		[Export("ItemButtonClicked:")]
		private void ItemButtonClicked(NSObjFileDisplayInfo displayObject)
		{
			// If CanExecute returns false the click is silently ignored.
			if (this.ViewModel.ItemSelectedCommand.CanExecute(displayObject.HomeButtonDisplayObject))
			{
				this.ViewModel.ItemSelectedCommand.Execute(displayObject.HomeButtonDisplayObject);
			}
		}

		/// <summary>
		/// An NSObject wrapper lets Cocoa bindings read ItemImage and ItemText by key-value coding.
		/// </summary>
		[Register("NSObjFileDisplayInfo")]
		/// <summary>
		/// CollectionView用オブジェクト
		/// </summary>
		public class NSObjFileDisplayInfo : NSObject
		{
			private IHomeButtonDisplayObject displayObject;

			public NSObjFileDisplayInfo(IHomeButtonDisplayObject displayObject)
			{
				this.displayObject = displayObject;
				// ImageNamed returns null when no image has that name, leaving the item without an
				// icon.
				this.ItemImage = NSImage.ImageNamed(displayObject.NormalIcon.Body);
				// Icon and text are captured once here, so later changes to the display object do
				// not reach the collection view until ItemArray is rebuilt.
				this.ItemText = new NSString(displayObject.DisplayName);
			}

			/// <summary>
			/// CollectionView 機能ボタン アイコン
			/// </summary>
			/// <value>The item image.</value>
			[Export("ItemImage")]
			public NSImage ItemImage { get; set; }

			/// <summary>
			/// CollectionView 機能ボタン ラベル
			/// </summary>
			/// <value>The item text.</value>
			[Export("ItemText")]
			public NSString ItemText { get; set; }

			/// <summary>
			/// Returns the wrapped object so click handling can pass the original display object to
			/// the command.
			/// </summary>
			public IHomeButtonDisplayObject HomeButtonDisplayObject
			{
				get
				{
					return this.displayObject;
				}
			}
		}


		#endregion

		#region Outlets

		[Outlet]
		private NSView BorderLine { get; set; }

		[Outlet]
		private ButtonBackgroundView ButtonBackgroundView { get; set; }

		[Outlet]
		private BasicImageButton InformationButton { get; set; }

		[Outlet]
		private NSView PHTopStatusView { get; set; }

		[Outlet]
		private NSButton ScanKeySettingButton { get; set; }

		[Outlet]
		private NSButton SelectDeviceButton { get; set; }

		[Outlet]
		private NSCollectionView TopCollectionView { get; set; }

		[Outlet]
		private CustomScrollView TopScrollView { get; set; }

		/// <summary>
		/// Disposes each outlet that is still set and clears its reference, so a repeated call
		/// skips outlets already released.
		/// </summary>
		private void ReleaseDesignerOutlets()
		{
			if (this.BorderLine != null)
			{
				this.BorderLine.Dispose();
				this.BorderLine = null;
			}

			if (this.ButtonBackgroundView != null)
			{
				this.ButtonBackgroundView.Dispose();
				this.ButtonBackgroundView = null;
			}

			if (this.InformationButton != null)
			{
				this.InformationButton.Dispose();
				this.InformationButton = null;
			}

			if (this.PHTopStatusView != null)
			{
				this.PHTopStatusView.Dispose();
				this.PHTopStatusView = null;
			}

			if (this.ScanKeySettingButton != null)
			{
				this.ScanKeySettingButton.Dispose();
				this.ScanKeySettingButton = null;
			}

			if (this.SelectDeviceButton != null)
			{
				this.SelectDeviceButton.Dispose();
				this.SelectDeviceButton = null;
			}

			if (this.TopCollectionView != null)
			{
				this.TopCollectionView.Dispose();
				this.TopCollectionView = null;
			}

			if (this.TopScrollView != null)
			{
				this.TopScrollView.Dispose();
				this.TopScrollView = null;
			}
		}

		#endregion

	}
}
