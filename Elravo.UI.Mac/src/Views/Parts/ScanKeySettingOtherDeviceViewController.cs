/*
 * Shows the scan-key settings list for other devices and forwards edit and delete clicks to the
 * view model. InitializeViews styles the frame and empty-state views and builds ItemArray, an
 * NSMutableArray of ItemDisplayInfo wrappers, from ViewModel.DeviceCollection. SetBindings hides
 * the empty-state view while that collection has items. From the first appearance until the window
 * closes, a PropertyChanged handler rebuilds ItemArray whenever DeviceCollection is replaced.
 * ItemArray and the button actions are exported to Objective-C so key-value coding and nib actions
 * can reach them.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using System;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Binding.BindingContext;
using CoreGraphics;
using Elravo.UI.Core.DisplayObjects;
using System.Collections.ObjectModel;
using System.ComponentModel;
using MvvmCross.Converters;
using System.Globalization;

namespace Elravo.UI.Mac.Views.Parts
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    [Register("ScanKeySettingOtherDeviceViewController")]
    public class ScanKeySettingOtherDeviceViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Backing store for ItemArray; assign only through the setter so key-value observers are
        /// notified.
        /// </summary>
        NSMutableArray<ItemDisplayInfo> itemArray;
        public ScanKeySettingOtherDeviceViewController(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public ScanKeySettingOtherDeviceViewController(NSCoder coder) : base(coder) => Initialize();

        public ScanKeySettingOtherDeviceViewController() : base("ScanKeySettingOtherDeviceView", NSBundle.MainBundle) => Initialize();

        private void Initialize()
        {
        }

        /// <summary>
        /// Casts the base view, so the nib's root view must be a ScanKeySettingOtherDeviceView or
        /// the cast throws.
        /// </summary>
        public new ScanKeySettingOtherDeviceView View => (ScanKeySettingOtherDeviceView)base.View;
        /// <summary>
        /// Reading casts the base view model, so the assigned model must be a
        /// ScanKeySettingOtherDeviceViewModel.
        /// </summary>
        public new ScanKeySettingOtherDeviceViewModel ViewModel
        {
            get => (ScanKeySettingOtherDeviceViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.Main);

            OtherDeviceTitle.StringValue = Resources.INF_SCANKEY_OTHERS_TITLE + StringUtil.ColonAndSpace;

            // WantsLayer is set first because a view that is not layer-backed has no Layer to
            // color; the same two steps repeat for all five border views.
            BorderTopView.WantsLayer = true;
            BorderTopView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderMiddleView.WantsLayer = true;
            BorderMiddleView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderBottomView.WantsLayer = true;
            BorderBottomView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderLeftView.WantsLayer = true;
            BorderLeftView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            BorderRightView.WantsLayer = true;
            BorderRightView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.BorderLine).CGColor;

            // Empty-state content, made visible by the binding in SetBindings when there are no
            // devices.
            EmptyImageView.Image = NSImage.ImageNamed("information_no_pushscan");
            EmptyLabel.StringValue = Resources.INF_SCANKEY_NO_DEVICES_MESSAGE;

            // デバイス情報
            ItemArray = ConvertToNSMutableArray(ViewModel.DeviceCollection);

            // Viewサイズ変更
            DeviceCollectionView.MaxNumberOfColumns = 1;
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ScanKeySettingOtherDeviceViewController, ScanKeySettingOtherDeviceViewModel>();
            // The count goes through HiddenConverter: a count of 3 gives Hidden = true, a count of
            // 0 gives false so the empty message shows.
            bindingSet.Bind(EmptyView).For(v => v.Hidden).To(vm => vm.DeviceCollection.Count).WithConversion(new HiddenConverter());
            bindingSet.Apply();
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // Paired with the removal in OnWindowClose; keep them together so the view model does
            // not hold a reference to a closed controller.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// ViewModelのプロパティ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change naming DeviceCollection triggers a rebuild; adds or removes inside the
            // existing ObservableCollection raise CollectionChanged instead and are not handled
            // here.
            switch (e.PropertyName)
            {
                case nameof(ViewModel.DeviceCollection):
                    ItemArray = ConvertToNSMutableArray(ViewModel.DeviceCollection);
                    break;
            }
        }

        /// <summary>
        /// ObservableCollection から NSMutableArray への変換
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        NSMutableArray<ItemDisplayInfo> ConvertToNSMutableArray(ObservableCollection<ScanKeySettingDeviceDisplayObject> collection)
        {
            // Wraps each display object in a new ItemDisplayInfo in the same order; an empty
            // collection gives an empty array.
            var mutableArray = new NSMutableArray<ItemDisplayInfo>();

            foreach (var displayObject in collection)
            {
                mutableArray.Add(new ItemDisplayInfo(displayObject));
            }

            return mutableArray;
        }

        /// <summary>
        /// Exported under the key ItemArray; the setter brackets the assignment with
        /// WillChangeValue and DidChangeValue so observers learn the whole array was replaced.
        /// </summary>
        [Export("ItemArray")]
        public NSMutableArray<ItemDisplayInfo> ItemArray
        {
            get => itemArray;
            set
            {
                // The key string must match the Export name or observers of ItemArray are not
                // notified.
                WillChangeValue(new NSString("ItemArray"));
                itemArray = value;
                DidChangeValue(new NSString("ItemArray"));
            }
        }

        /// <summary>
        /// Called from Objective-C with the clicked row's wrapper; runs the scan-key setting
        /// command on the underlying display object only when the command is executable, otherwise
        /// the click is ignored.
        /// </summary>
        [Export("ClickedEditButton:")]
        public void ClickedEditButton(ItemDisplayInfo ItemDisplayInfo)
        {
            if (this.ViewModel.ScanKeySettingCommand.Executable)
            {
                this.ViewModel.ScanKeySettingCommand.Execute(ItemDisplayInfo.DisplayObject);
            }
        }

        /// <summary>
        /// Same pattern as the edit action, using the delete command.
        /// </summary>
        [Export("ClickedDeleteButton:")]
        public void ClickedDeleteButton(ItemDisplayInfo ItemDisplayInfo)
        {
            if (this.ViewModel.DeleteSettingCommand.Executable)
            {
                this.ViewModel.DeleteSettingCommand.Execute(ItemDisplayInfo.DisplayObject);
            }
        }

        /// <summary>
        /// Outlets are filled when the nib is loaded and are null before that.
        /// </summary>
        [Outlet]
        NSView BorderBottomView { get; set; }

        [Outlet]
        NSView BorderLeftView { get; set; }

        [Outlet]
        NSView BorderMiddleView { get; set; }

        [Outlet]
        NSView BorderRightView { get; set; }

        [Outlet]
        NSView BorderTopView { get; set; }

        [Outlet]
        NSCollectionView DeviceCollectionView { get; set; }

        [Outlet]
        NSImageView EmptyImageView { get; set; }

        [Outlet]
        NSTextField EmptyLabel { get; set; }

        [Outlet]
        NSView EmptyView { get; set; }

        [Outlet]
        NSTextField OtherDeviceTitle { get; set; }

        /// <summary>
        /// Disposes each outlet's managed wrapper and nulls the property; the null checks make a
        /// repeated call harmless.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (BorderBottomView != null)
            {
                BorderBottomView.Dispose();
                BorderBottomView = null;
            }

            if (BorderLeftView != null)
            {
                BorderLeftView.Dispose();
                BorderLeftView = null;
            }

            if (BorderMiddleView != null)
            {
                BorderMiddleView.Dispose();
                BorderMiddleView = null;
            }

            if (BorderRightView != null)
            {
                BorderRightView.Dispose();
                BorderRightView = null;
            }

            if (BorderTopView != null)
            {
                BorderTopView.Dispose();
                BorderTopView = null;
            }

            if (EmptyImageView != null)
            {
                EmptyImageView.Dispose();
                EmptyImageView = null;
            }

            if (EmptyLabel != null)
            {
                EmptyLabel.Dispose();
                EmptyLabel = null;
            }

            if (EmptyView != null)
            {
                EmptyView.Dispose();
                EmptyView = null;
            }

            if (OtherDeviceTitle != null)
            {
                OtherDeviceTitle.Dispose();
                OtherDeviceTitle = null;
            }

            if (DeviceCollectionView != null)
            {
                DeviceCollectionView.Dispose();
                DeviceCollectionView = null;
            }
        }

        /// <summary>
        /// Per-row wrapper exposing a device's image, texts and button titles as Objective-C keys;
        /// DisplayObject has no Export and keeps the original object for the command calls.
        /// </summary>
        [Register("ItemDisplayInfo")]
        public class ItemDisplayInfo : NSObject
        {
            public ScanKeySettingDeviceDisplayObject DisplayObject { get; set; }
            [Export("DeviceImage")]
            public NSImage DeviceImage { get; set; }

            [Export("DeviceName")]
            public NSString DeviceName { get; set; }

            [Export("DeviceDescription")]
            public NSString DeviceDescription { get; set; }

            [Export("EditButtonTitle")]
            public NSString EditButtonTitle { get; set; }

            [Export("DeleteButtonTitle")]
            public NSString DeleteButtonTitle { get; set; }

            public ItemDisplayInfo(ScanKeySettingDeviceDisplayObject displayObject)
            {
                DisplayObject = displayObject;
                // Falls back to the generic printer image when DeviceImage is null or not an
                // NSImage.
                DeviceImage = displayObject.DeviceImage as NSImage ?? NSImage.ImageNamed("deviceselect_status_general_printer");
                DeviceName = new NSString(displayObject.DeviceInfoDisplayObject.ShortDeviceName);
                // Joins connection description and location with one space, e.g. "A" and "B"
                // become "A B"; an empty location leaves a trailing space.
                DeviceDescription = new NSString(displayObject.DeviceInfoDisplayObject.ConnectionDescription + " " + displayObject.DeviceInfoDisplayObject.Location);
                EditButtonTitle = new NSString(Resources.APP_EDIT_FUNCTION);
                DeleteButtonTitle = new NSString(Resources.APP_RELEASE_FUNCTION);
            }
        }

        /// <summary>
        /// Any nonzero count, negative included, converts to true.
        /// </summary>
        class HiddenConverter : MvxValueConverter<int, bool>
        {
            protected override bool Convert(int value, Type targetType, object parameter, CultureInfo culture)
            {
                return value != 0;
            }
        }
    }
}
