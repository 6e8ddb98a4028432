/*
 * Drives a top status bar for the selected device. It derives directly from NSViewController, so
 * it has no view model or bindings. Read-only properties expose the outlets for the device icon,
 * name, connection description, location and no-device label, and code that holds the controller
 * fills their contents. ViewDidLoad sets the background color, the Main text color on every label,
 * and the fixed localized captions.
 */
using System;
using Foundation;
using AppKit;
using System.CodeDom.Compiler;
using Elravo.UI.Core.ViewModels;
using CoreGraphics;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Resources.PCL.Controls;


namespace Elravo.UI.Mac.Views.Parts
{
	[Register("TopStatusViewController")]
	public partial class TopStatusViewController : NSViewController
    {
		#region Constructors

		// Called when created from unmanaged code
		public TopStatusViewController(IntPtr handle) : base(handle)
		{
            this.Initialize();
           
        }

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public TopStatusViewController(NSCoder coder) : base(coder)
		{
            this.Initialize();
        }

		// Call to load from the XIB/NIB file
		public TopStatusViewController() : base("TopStatusView", NSBundle.MainBundle)
		{
            this.Initialize();
        }

		// Shared initialization code
		void Initialize()
		{
          
        }

        //strongly typed view accessor
        public new TopStatusView View
        {
            get
            {
                // The explicit cast throws InvalidCastException if the nib's root view is another
                // NSView type.
                return (TopStatusView)base.View;
            }
        }

        /// <summary>
        /// Each accessor returns its outlet as is; outlets are null before the nib loads and again
        /// after ReleaseDesignerOutlets clears them.
        /// </summary>
        public NSImageView DeviceImage
        {
            get { return this.DeviceIconImage; }
        }
   

        public NSTextField DeviceName
        {
            get { return this.DeviceNameLabel; }
        }

        public NSTextField ConnectionDescription
        {
            get { return this.ConnectionDescriptionLabel; }
        }
    
        public NSTextField Location
        {
            get { return this.LocationLabel; }
        }

        public NSTextField NoDevice
        {
            get { return this.NoDeviceLabel; }
        }
     
        #endregion

        #region "ビュー表示"
        /// <summary>
        /// 追加処理:ビューのスタイル変更
        /// </summary>
        public override void ViewDidLoad()
        {
            // 背景色
            this.View.BackgroundColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.Sub);

            //選択中の機器名ラベル
            this.SelectedDeviceLabel.StringValue = Resources.PCL.Strings.Resources.DEV_SELECTED_DEVICE + ":";
            // Every label on the bar uses the same Main palette color, converted from its string
            // form by ColorUtil.
            this.SelectedDeviceLabel.TextColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.Main);

            // DeviceName is the accessor for DeviceNameLabel, so this colors the same text field
            // that outside code fills.
            this.DeviceName.TextColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.Main);
            this.ConnectionDescriptionLabel.TextColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.Main);
            this.LocationLabel.TextColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.Main);

            //機器が選択されていない場合のラベル
            this.NoDeviceLabel.StringValue = Resources.PCL.Strings.Resources.DEV_NOT_SELECTED;
            // The no-device caption is fixed here, and only its visibility or contents can change
            // afterwards from outside code.
            this.NoDeviceLabel.TextColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.Controls.Colors.Main);
        }

        #endregion

    }
}
