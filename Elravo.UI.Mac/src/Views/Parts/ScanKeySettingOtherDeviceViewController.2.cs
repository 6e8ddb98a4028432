/*
 * Shows the devices other than the current one as a one-column collection view, built from the
 * view model's DeviceCollection. Each ScanKeySettingDeviceDisplayObject is wrapped in an
 * ItemDisplayInfo NSObject whose exported properties are readable by key-value coding, and the
 * wrapped list is published through the key-value-observed ItemArray property. InitializeViews
 * styles the title, border and empty-state views and builds the first array, while SetBindings
 * hides the empty view whenever the collection has items. After the first appearance, a
 * PropertyChanged handler rebuilds ItemArray when DeviceCollection changes, and that handler is
 * removed again on window close. The edit and release button actions pass the clicked item's
 * display object to view model commands, and BorderlineView paints itself in the border color.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Converters;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Controls;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using ObjCRuntime;
using System;
using System.ComponentModel;
using System.Linq;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// スキャンキー設定他デバイス画面のViewControllerです
    /// </summary>
    [Register("ScanKeySettingOtherDeviceViewController")]
    public class ScanKeySettingOtherDeviceViewController : ElravoViewControllerBase
    {
        #region アウトレットプロパティ

        /// <summary>
        /// Border of bottom
        /// </summary>
        [Outlet]
        NSView BorderBottomView { get; set; }

        /// <summary>
        /// Border of left
        /// </summary>
        [Outlet]
        NSView BorderLeftView { get; set; }

        /// <summary>
        /// Border of middle
        /// </summary>
        [Outlet]
        NSView BorderMiddleView { get; set; }

        /// <summary>
        /// Border of right
        /// </summary>
        [Outlet]
        NSView BorderRightView { get; set; }

        /// <summary>
        /// Border of top
        /// </summary>
        [Outlet]
        NSView BorderTopView { get; set; }

        /// <summary>
        /// Device collection
        /// </summary>
        [Outlet]
        NSCollectionView DeviceCollectionView { get; set; }

        /// <summary>
        /// Empty image
        /// </summary>
        [Outlet]
        NSImageView EmptyImageView { get; set; }

        /// <summary>
        /// Empty label
        /// </summary>
        [Outlet]
        NSTextField EmptyLabel { get; set; }

        /// <summary>
        /// Empty view
        /// </summary>
        [Outlet]
        NSView EmptyView { get; set; }

        /// <summary>
        /// Other device's title
        /// </summary>
        [Outlet]
        NSTextField OtherDeviceTitle { get; set; }

        #endregion

        #region Collection内アイテムのDisplayObject

        /// <summary>
        /// Collection内アイテムのDisplayObjectです
        /// </summary>
        [Register("ItemDisplayInfo")]
        public class ItemDisplayInfo : NSObject
        {
            /// <summary>
            /// DisplayObject
            /// </summary>
            public ScanKeySettingDeviceDisplayObject DisplayObject { get; set; }

            /// <summary>
            /// 編集ボタンの表題
            /// </summary>
            [Export("EditButtonTitle")]
            public NSString EditButtonTitle { get; set; }

            /// <summary>
            /// 解除ボタンの表題
            /// </summary>
            [Export("DeleteButtonTitle")]
            public NSString DeleteButtonTitle { get; set; }

            /// <summary>
            /// デバイスアイコンです
            /// </summary>
            [Export("DeviceImage")]
            public NSImage DeviceImage { get; set; }

            /// <summary>
            /// デバイス名
            /// </summary>
            [Export("DeviceName")]
            public NSString DeviceName { get; set; }

            /// <summary>
            /// デバイスの詳細
            /// </summary>
            [Export("DeviceDescription")]
            public NSString DeviceDescription { get; set; }

            /// <summary>
            /// Create Display Object
            /// </summary>
            /// <param name="displayObject">Display object.</param>
            public ItemDisplayInfo(ScanKeySettingDeviceDisplayObject displayObject)
            {
                // Keeps the source object so the edit and release actions can pass it back to the
                // view model commands as it was received.
                this.DisplayObject = displayObject;

                // The as cast yields null when DeviceImage is null or is not an NSImage, and in
                // both cases the bundled printer image is used instead.
                DeviceImage = displayObject.DeviceImage as NSImage ?? NSImage.ImageNamed("deviceselect_status_general_printer");
                DeviceName = new NSString(displayObject.DeviceInfoDisplayObject.ShortDeviceName);
                // Joins the connection description and the location with one space, so "USB" and
                // "Office" become "USB Office". A null part is treated as empty by string
                // concatenation, which leaves a leading or trailing space.
                DeviceDescription = new NSString(displayObject.DeviceInfoDisplayObject.ConnectionDescription + " " + displayObject.DeviceInfoDisplayObject.Location);
                // Each item carries its own copy of the localized button titles as exported
                // properties, so item views can read them by key like the device fields.
                EditButtonTitle = new NSString(Strings.APP_EDIT_FUNCTION);
                DeleteButtonTitle = new NSString(Strings.APP_RELEASE_FUNCTION);
            }
        }

        /// <summary>
        /// 非表示コンバータークラスです
        /// </summary>
        private class HiddenConverter : MvxValueConverter<int, bool>
        {
            /// <summary>
            /// Convert(int to bool)
            /// </summary>
            /// <param name="value">Value.</param>
            /// <param name="targetType">Target type.</param>
            /// <param name="parameter">Parameter.</param>
            /// <param name="culture">Culture.</param>
            protected override bool Convert(int value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Maps the device count to the Hidden flag. A count of 3 gives true and hides the
                // empty-state view, and a count of 0 gives false and shows it. Any nonzero value,
                // negative ones included, counts as hidden.
                return value != 0;
            }
        }

        /// <summary>
        /// アイテム配列のArray
        /// </summary>
        private NSMutableArray<ItemDisplayInfo> itemArray;

        /// <summary>
        ///  Item Array property
        /// </summary>
        [Export("ItemArray")]
        public NSMutableArray<ItemDisplayInfo> ItemArray
        {
            get
            {
                return this.itemArray;
            }
            set
            {
                // The assignment sits between WillChangeValue and DidChangeValue so that observers
                // registered on the "ItemArray" key see the new array. A plain field write would
                // leave them showing the old list.
                WillChangeValue("ItemArray");
                this.itemArray = value;
                DidChangeValue("ItemArray");
            }
        }

        #endregion

        #region メニューのイベント

        /// <summary>
        /// 編集ボタンを押下した動作
        /// </summary>
        /// <param name="ItemDisplayInfo">Item display info.</param>
        [Export("ClickedEditButton:")]
        public void ClickedEditButton(ItemDisplayInfo ItemDisplayInfo)
        {
            // Checks Executable first, so a click while the command is unavailable does nothing
            // instead of executing it.
            if (ViewModel.ScanKeySettingCommand.Executable)
            {
                ViewModel.ScanKeySettingCommand.Execute(ItemDisplayInfo.DisplayObject);
            }
        }

        /// <summary>
        /// 解除ボタンを押下した動作
        /// </summary>
        /// <param name="ItemDisplayInfo">Item display info.</param>
        [Export("ClickedDeleteButton:")]
        public void ClickedDeleteButton(ItemDisplayInfo ItemDisplayInfo)
        {
            // Uses the same guard as the edit action, here for the command that releases the
            // device's setting.
            if (ViewModel.DeleteSettingCommand.Executable)
            {
                ViewModel.DeleteSettingCommand.Execute(ItemDisplayInfo.DisplayObject);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Nativeから参照されない不要なforeign objectsを解放
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Each outlet is disposed and then set to null. The managed wrapper drops its native
            // reference, and the null check skips that outlet if this method runs again.
            if (this.BorderBottomView != null)
            {
                this.BorderBottomView.Dispose();
                this.BorderBottomView = null;
            }
            if (this.BorderLeftView != null)
            {
                this.BorderLeftView.Dispose();
                this.BorderLeftView = null;
            }
            if (this.BorderMiddleView != null)
            {
                this.BorderMiddleView.Dispose();
                this.BorderMiddleView = null;
            }
            if (this.BorderRightView != null)
            {
                this.BorderRightView.Dispose();
                this.BorderRightView = null;
            }
            if (this.BorderTopView != null)
            {
                this.BorderTopView.Dispose();
                this.BorderTopView = null;
            }
            if(this.EmptyImageView != null)
            {
                this.EmptyImageView.Dispose();
                this.EmptyImageView = null;
            }
            if (this.EmptyLabel != null)
            {
                this.EmptyLabel.Dispose();
                this.EmptyLabel = null;
            }
            if (this.EmptyView != null)
            {
                this.EmptyView.Dispose();
                this.EmptyView = null;
            }
            if (this.OtherDeviceTitle != null)
            {
                this.OtherDeviceTitle.Dispose();
                this.OtherDeviceTitle = null;
            }
            if (this.DeviceCollectionView != null)
            {
                this.DeviceCollectionView.Dispose();
                this.DeviceCollectionView = null;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // do nothing
        }

        #endregion

        #region 親オーバーライド

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="handle">Handle.</param>
        public ScanKeySettingOtherDeviceViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// <see cref="T:Foundation.NSObject"/>のコンストラクタで、Xcodeからのみ呼ばれます
        /// </summary>
        /// <remarks>
        /// <para>
        /// <a href="https://developer.apple.com/library/mac/documentation/Cocoa/Conceptual/CocoaEncoding/Articles/ArchivedObjects.html">
        /// Apple: Archives and Serializations Programming Guide for Cocoa Archives</a>を参照してください。
        /// </para>
        /// </remarks>
        /// <param name="coder"><see cref="T:Foundation.NSCoder"/>のインスタンス</param>
        [Export("initWithCoder:")]
        public ScanKeySettingOtherDeviceViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        ///  カスタムコンストラクタ
        /// </summary>
        public ScanKeySettingOtherDeviceViewController() : base("ScanKeySettingOtherDeviceView", NSBundle.MainBundle)
        {
            // Loads the view from the nib named "ScanKeySettingOtherDeviceView" in the main
            // bundle, unlike the two constructors above, which receive an existing native object.
            Initialize();
        }

        /// <summary>
        /// View property
        /// </summary>
        public new ScanKeySettingOtherDeviceView View
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if the loaded view is not a
                // ScanKeySettingOtherDeviceView.
                return (ScanKeySettingOtherDeviceView)base.View;
            }
        }

        /// <summary>
        /// ViewModel property
        /// </summary>
        public new ScanKeySettingOtherDeviceViewModel ViewModel
        {
            get
            {
                // A direct cast as well: the ViewModel assigned to the base must be a
                // ScanKeySettingOtherDeviceViewModel, or this getter throws.
                return (ScanKeySettingOtherDeviceViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is dialog view controller.
        /// </summary>
        /// <value><c>true</c> if this instance is dialog view controller; otherwise, <c>false</c>.</value>
        protected override bool IsDialogViewController
        {
            get { return false; }
        }

        /// <summary>
        /// Vewsの初期化処理を実行します。
        /// </summary>
        protected override void InitializeViews()
        {
            // 全体背景色
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Main);

            // The localized title is followed by the StringUtil.ColonAndSpace suffix.
            OtherDeviceTitle.StringValue = Strings.INF_SCANKEY_OTHERS_TITLE + StringUtil.ColonAndSpace;

            // 他デバイスそれぞれのBorderを設定
            BorderTopView.WantsLayer = true;
            // WantsLayer must be set before Layer is touched, because a view that is not
            // layer-backed has no layer to color.
            BorderTopView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderMiddleView.WantsLayer = true;
            BorderMiddleView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderBottomView.WantsLayer = true;
            BorderBottomView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderLeftView.WantsLayer = true;
            BorderLeftView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderRightView.WantsLayer = true;
            BorderRightView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            // 空のデバイスがあるときの、表示画像
            EmptyImageView.Image = NSImage.ImageNamed("information_no_pushscan");

            // Text shown together with the empty image when the collection has no devices.
            EmptyLabel.StringValue = Strings.INF_SCANKEY_NO_DEVICES_MESSAGE;

            // Builds the first item array from the collection as it is now. Later changes reach
            // ItemArray only through ViewModel_PropertyChanged, which is subscribed after the
            // first appearance.
            ItemArray = ConvertToNSMutableArray(ViewModel.DeviceCollection);

            // One column puts each device in a full-width row.
            DeviceCollectionView.MaxNumberOfColumns = 1;
        }

        /// <summary>
        /// Binding Set to Views
        /// </summary>
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ScanKeySettingOtherDeviceViewController, ScanKeySettingOtherDeviceViewModel>();

            // Hidden follows DeviceCollection.Count through HiddenConverter, with no converter
            // parameter. The view shows only when the count is 0.
            bindingSet.Bind(EmptyView).For(v => v.Hidden).To(vm => vm.DeviceCollection.Count).WithConversion(new HiddenConverter(), null);

            // The binding set does nothing until it is applied.
            bindingSet.Apply();
        }

        /// <summary>
        /// Raises the view appear at first time event.
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // Subscribed once, on the first appearance, and paired with the unsubscription in
            // OnWindowClose. Keeping the two in step keeps the handler from running after the
            // window has closed.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// On closing window
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Removes the handler added in OnViewAppearAtFirstTime. If it stayed subscribed, the
            // view model would keep this controller reachable.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Method of get event when changed property in ViewModel
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Compares against the literal property name. Changes to any other view model property
            // are ignored, so only a PropertyChanged event for DeviceCollection rebuilds the list.
            if (e.PropertyName == "DeviceCollection")
            {
                // Assigns through the ItemArray setter rather than the field, so key-value
                // observers are told that the whole array was replaced.
                ItemArray = ConvertToNSMutableArray(ViewModel.DeviceCollection);
            }
        }

        /// <summary>
        /// Convert a Device Collection to Item Array
        /// </summary>
        /// <returns>Item Array</returns>
        /// <param name="collection">Collection</param>
        private NSMutableArray<ItemDisplayInfo> ConvertToNSMutableArray(System.Collections.ObjectModel.ObservableCollection<ScanKeySettingDeviceDisplayObject> collection)
        {
            // Returns a new array on every call, and an empty collection gives an empty array. A
            // null collection makes the foreach throw NullReferenceException.
            NSMutableArray<ItemDisplayInfo> reusltArray = new NSMutableArray<ItemDisplayInfo>();

            foreach (ScanKeySettingDeviceDisplayObject displayObject in collection)
            {
                // Items keep the order of the source collection, so position n in ItemArray
                // matches position n in DeviceCollection.
                reusltArray.Add(new ItemDisplayInfo(displayObject));
            }

            return reusltArray;
        }

        #endregion
    }

    #region View

    /// <summary>
    /// Borderlineのためのカスタムクラスです
    /// </summary>
    [Register("BorderlineView")]
    public class BorderlineView : NSView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BorderlineView()
        {
            Initialize();
        }

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="handle">Handle.</param>
        public BorderlineView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// InitializeViews
        /// </summary>
        private void Initialize()
        {
            // do nothing
        }

        public override void DrawRect(CGRect dirtyRect)
        {
            // The base drawing runs first, and the fill then paints over it.
            base.DrawRect(dirtyRect);
            // Sets the current fill color that NSGraphics.RectFill on the next line uses.
            ColorUtil.ConvertNSColorFromString(Colors.BorderLine).SetFill();
            // Only the invalidated rectangle is filled. Once the whole view has been redrawn, it
            // appears as a solid block of the border color.
            NSGraphics.RectFill(dirtyRect);
        }
    }
    #endregion
}
