/*
 * Shows a fixed empty-state panel with an icon and a message for when no push-scan device is
 * available. Everything is set in InitializeViews from resources. The view model supplies no data,
 * so the set applied in SetBindings carries no bindings.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register( "ScanKeySettingEmptyViewController" )]
    public partial class ScanKeySettingEmptyViewController : ElravoViewControllerBase
    {
        public ScanKeySettingEmptyViewController( NativeHandle handle ) : base( handle )
        {
            Initialize();
        }

        [Export( "initWithCoder:" )]
        public ScanKeySettingEmptyViewController( NSCoder coder ) : base( coder )
        {
            Initialize();
        }

        /// <summary>
        /// Creates the controller from the ScanKeySettingEmptyView layout in the main bundle.
        /// </summary>
        public ScanKeySettingEmptyViewController()
            : base( "ScanKeySettingEmptyView", NSBundle.MainBundle )
        {
            Initialize();
        }


        void Initialize()
        {
        }

        /// <summary>
        /// Exposes the base view as its concrete class; the cast throws if the loaded root view is
        /// another type.
        /// </summary>
        public new ScanKeySettingEmptyView View => (ScanKeySettingEmptyView)base.View;

        public new ScanKeySettingEmptyViewModel ViewModel
        {
            get => (ScanKeySettingEmptyViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        /// <summary>
        /// The icon, message and background do not depend on view-model state, so they are assigned
        /// once and never refreshed.
        /// </summary>
        protected override void InitializeViews()
        {
            //プッシュスキャン無しアイコン
            NoDeviceImage.Image = NSImage.ImageNamed( "information_no_pushscan" );
            //プッシュスキャン無しメッセージ
            NoDeviceLabel.StringValue = Strings.INF_SCANKEY_NO_DEVICES_MESSAGE;

            //背景色設定
            View.BackgroundColor = ColorUtil.ConvertNSColorFromString( Colors.MainBackground );
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<ScanKeySettingEmptyViewController, ScanKeySettingEmptyViewModel>();
            set.Apply();
        }
    }
}
