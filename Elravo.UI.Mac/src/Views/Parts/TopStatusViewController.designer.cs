using AppKit;
using Foundation;

namespace Elravo.UI.Mac.Views.Parts
{
	partial class TopStatusViewController
	{
		[Outlet]
		SupplyBarView CartridgeBarView1 { get; set; }

		[Outlet]
		SupplyBarView CartridgeBarView2 { get; set; }

		[Outlet]
		SupplyBarView CartridgeBarView3 { get; set; }

		[Outlet]
		SupplyBarView CartridgeBarView4 { get; set; }

		[Outlet]
		NSImageView CartridgeStatusIconImage1 { get; set; }

		[Outlet]
		NSImageView CartridgeStatusIconImage2 { get; set; }

		[Outlet]
		NSImageView CartridgeStatusIconImage3 { get; set; }

		[Outlet]
		NSImageView CartridgeStatusIconImage4 { get; set; }

		[Outlet]
		NSImageView ColorIconImage1 { get; set; }

		[Outlet]
		NSImageView ColorIconImage2 { get; set; }

		[Outlet]
		NSImageView ColorIconImage3 { get; set; }

		[Outlet]
		NSImageView ColorIconImage4 { get; set; }

		[Outlet]
		NSTextField ConnectionDescriptionLabel { get; set; }

		[Outlet]
		NSImageView DeviceIconImage { get; set; }

		[Outlet]
		NSStackView DeviceInformationView { get; set; }

		[Outlet]
		NSTextField DeviceNameLabel { get; set; }

		[Outlet]
		NSTextField LocationLabel { get; set; }

		[Outlet]
		NSTextField NoDeviceLabel { get; set; }

		[Outlet]
		NSView SimpleCartridgeSupplyBarView { get; set; }

		[Outlet]
		NSImageView StatusIconImage { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.BasicImageButton StatusInformationButton { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.LinkButton StatusLinkButton { get; set; }

		[Outlet]
		NSTextField StatusMessageText { get; set; }

		[Outlet]
		NSImageView SupplyBarColorIconImage1 { get; set; }

		[Outlet]
		NSImageView SupplyBarColorIconImage2 { get; set; }

		[Outlet]
		NSImageView SupplyBarColorIconImage3 { get; set; }

		[Outlet]
		NSImageView SupplyBarColorIconImage4 { get; set; }

		[Outlet]
		NSView SupplyBarView { get; set; }

		[Outlet]
		SupplyBarView SupplyBarView1 { get; set; }

		[Outlet]
		SupplyBarView SupplyBarView2 { get; set; }

		[Outlet]
		SupplyBarView SupplyBarView3 { get; set; }

		[Outlet]
		SupplyBarView SupplyBarView4 { get; set; }

		[Outlet]
		NSImageView SupplyStatusIcon1 { get; set; }

		[Outlet]
		NSImageView SupplyStatusIcon2 { get; set; }

		[Outlet]
		NSImageView SupplyStatusIcon3 { get; set; }

		[Outlet]
		NSImageView SupplyStatusIcon4 { get; set; }

		[Outlet]
		SupplyBarView TankBarView1 { get; set; }

		[Outlet]
		SupplyBarView TankBarView2 { get; set; }

		[Outlet]
		SupplyBarView TankBarView3 { get; set; }

		[Outlet]
		SupplyBarView TankBarView4 { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (CartridgeBarView1 != null) {
				CartridgeBarView1.Dispose ();
				CartridgeBarView1 = null;
			}

			if (CartridgeBarView2 != null) {
				CartridgeBarView2.Dispose ();
				CartridgeBarView2 = null;
			}

			if (CartridgeBarView3 != null) {
				CartridgeBarView3.Dispose ();
				CartridgeBarView3 = null;
			}

			if (CartridgeBarView4 != null) {
				CartridgeBarView4.Dispose ();
				CartridgeBarView4 = null;
			}

			if (CartridgeStatusIconImage1 != null) {
				CartridgeStatusIconImage1.Dispose ();
				CartridgeStatusIconImage1 = null;
			}

			if (CartridgeStatusIconImage2 != null) {
				CartridgeStatusIconImage2.Dispose ();
				CartridgeStatusIconImage2 = null;
			}

			if (CartridgeStatusIconImage3 != null) {
				CartridgeStatusIconImage3.Dispose ();
				CartridgeStatusIconImage3 = null;
			}

			if (CartridgeStatusIconImage4 != null) {
				CartridgeStatusIconImage4.Dispose ();
				CartridgeStatusIconImage4 = null;
			}

			if (ConnectionDescriptionLabel != null) {
				ConnectionDescriptionLabel.Dispose ();
				ConnectionDescriptionLabel = null;
			}

			if (DeviceIconImage != null) {
				DeviceIconImage.Dispose ();
				DeviceIconImage = null;
			}

			if (DeviceNameLabel != null) {
				DeviceNameLabel.Dispose ();
				DeviceNameLabel = null;
			}

			if (LocationLabel != null) {
				LocationLabel.Dispose ();
				LocationLabel = null;
			}

			if (NoDeviceLabel != null) {
				NoDeviceLabel.Dispose ();
				NoDeviceLabel = null;
			}

			if (SimpleCartridgeSupplyBarView != null) {
				SimpleCartridgeSupplyBarView.Dispose ();
				SimpleCartridgeSupplyBarView = null;
			}

			if (StatusIconImage != null) {
				StatusIconImage.Dispose ();
				StatusIconImage = null;
			}

			if (StatusInformationButton != null) {
				StatusInformationButton.Dispose ();
				StatusInformationButton = null;
			}

			if (StatusLinkButton != null) {
				StatusLinkButton.Dispose ();
				StatusLinkButton = null;
			}

			if (StatusMessageText != null) {
				StatusMessageText.Dispose ();
				StatusMessageText = null;
			}

			if (SupplyBarColorIconImage1 != null) {
				SupplyBarColorIconImage1.Dispose ();
				SupplyBarColorIconImage1 = null;
			}

			if (SupplyBarColorIconImage2 != null) {
				SupplyBarColorIconImage2.Dispose ();
				SupplyBarColorIconImage2 = null;
			}

			if (SupplyBarColorIconImage3 != null) {
				SupplyBarColorIconImage3.Dispose ();
				SupplyBarColorIconImage3 = null;
			}

			if (SupplyBarColorIconImage4 != null) {
				SupplyBarColorIconImage4.Dispose ();
				SupplyBarColorIconImage4 = null;
			}

			if (SupplyBarView != null) {
				SupplyBarView.Dispose ();
				SupplyBarView = null;
			}

			if (TankBarView1 != null) {
				TankBarView1.Dispose ();
				TankBarView1 = null;
			}

			if (TankBarView2 != null) {
				TankBarView2.Dispose ();
				TankBarView2 = null;
			}

			if (TankBarView3 != null) {
				TankBarView3.Dispose ();
				TankBarView3 = null;
			}

			if (TankBarView4 != null) {
				TankBarView4.Dispose ();
				TankBarView4 = null;
			}

			if (SupplyBarView1 != null) {
				SupplyBarView1.Dispose ();
				SupplyBarView1 = null;
			}

			if (SupplyBarView2 != null) {
				SupplyBarView2.Dispose ();
				SupplyBarView2 = null;
			}

			if (SupplyBarView3 != null) {
				SupplyBarView3.Dispose ();
				SupplyBarView3 = null;
			}

			if (SupplyBarView4 != null) {
				SupplyBarView4.Dispose ();
				SupplyBarView4 = null;
			}

			if (SupplyStatusIcon1 != null) {
				SupplyStatusIcon1.Dispose ();
				SupplyStatusIcon1 = null;
			}

			if (SupplyStatusIcon2 != null) {
				SupplyStatusIcon2.Dispose ();
				SupplyStatusIcon2 = null;
			}

			if (SupplyStatusIcon3 != null) {
				SupplyStatusIcon3.Dispose ();
				SupplyStatusIcon3 = null;
			}

			if (SupplyStatusIcon4 != null) {
				SupplyStatusIcon4.Dispose ();
				SupplyStatusIcon4 = null;
			}

			if (ColorIconImage1 != null) {
				ColorIconImage1.Dispose ();
				ColorIconImage1 = null;
			}

			if (ColorIconImage2 != null) {
				ColorIconImage2.Dispose ();
				ColorIconImage2 = null;
			}

			if (ColorIconImage3 != null) {
				ColorIconImage3.Dispose ();
				ColorIconImage3 = null;
			}

			if (ColorIconImage4 != null) {
				ColorIconImage4.Dispose ();
				ColorIconImage4 = null;
			}

			if (DeviceInformationView != null) {
				DeviceInformationView.Dispose ();
				DeviceInformationView = null;
			}
		}
	}
}
