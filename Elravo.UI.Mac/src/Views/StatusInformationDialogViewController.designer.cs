using Foundation;

namespace Elravo.UI.Mac.Views
{
    [Register("StatusInformationDialogViewController")]
    partial class StatusInformationDialogViewController
    {
        [Outlet]
        AppKit.NSButton BOCLogSettingButton { get; set; }

        [Outlet]
        AppKit.NSView BOCLogSettingView { get; set; }

        [Outlet]
        AppKit.NSView BorderLine { get; set; }

        [Outlet]
        AppKit.NSView BorderLine2 { get; set; }

        [Outlet]
        AppKit.NSView BorderLine3 { get; set; }

        [Outlet]
        AppKit.NSView BorderLineView { get; set; }

        [Outlet]
        AppKit.NSView BorderLineView2 { get; set; }

        [Outlet]
        AppKit.NSView BorderLineView3 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.LinkButton BuyOnlineButton { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView CartridgeBarView1 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView CartridgeBarView2 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView CartridgeBarView3 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView CartridgeBarView4 { get; set; }

        [Outlet]
        AppKit.NSTextField CartridgeLabel { get; set; }

        [Outlet]
        AppKit.NSImageView CartridgeStatusIconImage1 { get; set; }

        [Outlet]
        AppKit.NSImageView CartridgeStatusIconImage2 { get; set; }

        [Outlet]
        AppKit.NSImageView CartridgeStatusIconImage3 { get; set; }

        [Outlet]
        AppKit.NSImageView CartridgeStatusIconImage4 { get; set; }

        [Outlet]
        AppKit.NSButton CloseButton { get; set; }

        [Outlet]
        AppKit.NSImageView ColorIconImage1 { get; set; }

        [Outlet]
        AppKit.NSImageView ColorIconImage2 { get; set; }

        [Outlet]
        AppKit.NSImageView ColorIconImage3 { get; set; }

        [Outlet]
        AppKit.NSImageView ColorIconImage4 { get; set; }

        [Outlet]
        AppKit.NSLayoutConstraint ConstraintSpplyBarTrailing { get; set; }

        [Outlet]
        AppKit.NSImageView InkTonerSupplyNonGenuineColorIcon1 { get; set; }

        [Outlet]
        AppKit.NSImageView InkTonerSupplyNonGenuineColorIcon2 { get; set; }

        [Outlet]
        AppKit.NSImageView InkTonerSupplyNonGenuineColorIcon3 { get; set; }

        [Outlet]
        AppKit.NSImageView InkTonerSupplyNonGenuineColorIcon4 { get; set; }

        [Outlet]
        AppKit.NSStackView InkTonerSupplyNonGenuineColorIconList { get; set; }

        [Outlet]
        AppKit.NSTextField InkTonerSupplyNonGenuineColorStatusMessage { get; set; }

        [Outlet]
        AppKit.NSView InkTonerSupplyNonGenuineColorStatusView { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.LinkButton OpenEWSButton { get; set; }

        [Outlet]
        AppKit.NSButton PurchaseButton { get; set; }

        [Outlet]
        AppKit.NSTextField RemainingPageAnnotationMessageLabel { get; set; }

        [Outlet]
        AppKit.NSView RemainingPageAnnotationMessageView { get; set; }

        [Outlet]
        AppKit.NSImageView RemainingPageColorImage1 { get; set; }

        [Outlet]
        AppKit.NSImageView RemainingPageColorImage2 { get; set; }

        [Outlet]
        AppKit.NSImageView RemainingPageColorImage3 { get; set; }

        [Outlet]
        AppKit.NSImageView RemainingPageColorImage4 { get; set; }

        [Outlet]
        AppKit.NSButton RemainingPageHelpLinkButton { get; set; }

        [Outlet]
        AppKit.NSTextField RemainingPageLabel { get; set; }

        [Outlet]
        AppKit.NSTextField RemainingPageMessageLabel { get; set; }

        [Outlet]
        AppKit.NSView RemainingPageMessageView { get; set; }

        [Outlet]
        AppKit.NSButton RemainingPageSettingButton { get; set; }

        [Outlet]
        AppKit.NSTextField RemainingPageValueLabel1 { get; set; }

        [Outlet]
        AppKit.NSTextField RemainingPageValueLabel2 { get; set; }

        [Outlet]
        AppKit.NSTextField RemainingPageValueLabel3 { get; set; }

        [Outlet]
        AppKit.NSTextField RemainingPageValueLabel4 { get; set; }

        [Outlet]
        AppKit.NSView RemainingPageView { get; set; }

        [Outlet]
        AppKit.NSView SimpleCartridgeSupplyBarView { get; set; }

        [Outlet]
        AppKit.NSStackView StackView { get; set; }

        [Outlet]
        AppKit.NSImageView StatusIconImage { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Custom.LinkButton StatusLinkButton { get; set; }

        [Outlet]
        AppKit.NSTextField StatusMessageLabel { get; set; }

        [Outlet]
        AppKit.NSStackView StatusStackView { get; set; }

        [Outlet]
        AppKit.NSView StatusView { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyBarColorIconImage1 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyBarColorIconImage2 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyBarColorIconImage3 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyBarColorIconImage4 { get; set; }

        [Outlet]
        AppKit.NSView SupplyBarView { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView SupplyBarView1 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView SupplyBarView2 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView SupplyBarView3 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView SupplyBarView4 { get; set; }

        [Outlet]
        AppKit.NSTextField SupplyCartridgeModelLabel { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyColorIconImage1 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyColorIconImage2 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyColorIconImage3 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyColorIconImage4 { get; set; }

        [Outlet]
        AppKit.NSTextField SupplyModelNumber1 { get; set; }

        [Outlet]
        AppKit.NSTextField SupplyModelNumber2 { get; set; }

        [Outlet]
        AppKit.NSTextField SupplyModelNumber3 { get; set; }

        [Outlet]
        AppKit.NSTextField SupplyModelNumber4 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyStatusIcon1 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyStatusIcon2 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyStatusIcon3 { get; set; }

        [Outlet]
        AppKit.NSImageView SupplyStatusIcon4 { get; set; }

        [Outlet]
        AppKit.NSView SupplyView { get; set; }

        [Outlet]
        AppKit.NSTextField SupplyVolumeLabel { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView TankBarView1 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView TankBarView2 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView TankBarView3 { get; set; }

        [Outlet]
        Elravo.UI.Mac.Views.Parts.SupplyBarView TankBarView4 { get; set; }

        [Outlet]
        AppKit.NSTextField TankLabel { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (BOCLogSettingButton != null) {
                BOCLogSettingButton.Dispose();
                BOCLogSettingButton = null;
            }

            if (BOCLogSettingView != null) {
                BOCLogSettingView.Dispose();
                BOCLogSettingView = null;
            }

            if (BorderLine != null) {
                BorderLine.Dispose();
                BorderLine = null;
            }

            if (BorderLine2 != null) {
                BorderLine2.Dispose();
                BorderLine2 = null;
            }

            if (BorderLine3 != null) {
                BorderLine3.Dispose();
                BorderLine3 = null;
            }

            if (BorderLineView != null) {
                BorderLineView.Dispose();
                BorderLineView = null;
            }

            if (BorderLineView2 != null) {
                BorderLineView2.Dispose();
                BorderLineView2 = null;
            }

            if (BorderLineView3 != null) {
                BorderLineView3.Dispose();
                BorderLineView3 = null;
            }

            if (BuyOnlineButton != null) {
                BuyOnlineButton.Dispose();
                BuyOnlineButton = null;
            }

            if (CartridgeBarView1 != null) {
                CartridgeBarView1.Dispose();
                CartridgeBarView1 = null;
            }

            if (CartridgeBarView2 != null) {
                CartridgeBarView2.Dispose();
                CartridgeBarView2 = null;
            }

            if (CartridgeBarView3 != null) {
                CartridgeBarView3.Dispose();
                CartridgeBarView3 = null;
            }

            if (CartridgeBarView4 != null) {
                CartridgeBarView4.Dispose();
                CartridgeBarView4 = null;
            }

            if (CartridgeLabel != null) {
                CartridgeLabel.Dispose();
                CartridgeLabel = null;
            }

            if (CartridgeStatusIconImage1 != null) {
                CartridgeStatusIconImage1.Dispose();
                CartridgeStatusIconImage1 = null;
            }

            if (CartridgeStatusIconImage2 != null) {
                CartridgeStatusIconImage2.Dispose();
                CartridgeStatusIconImage2 = null;
            }

            if (CartridgeStatusIconImage3 != null) {
                CartridgeStatusIconImage3.Dispose();
                CartridgeStatusIconImage3 = null;
            }

            if (CartridgeStatusIconImage4 != null) {
                CartridgeStatusIconImage4.Dispose();
                CartridgeStatusIconImage4 = null;
            }

            if (CloseButton != null) {
                CloseButton.Dispose();
                CloseButton = null;
            }

            if (ColorIconImage1 != null) {
                ColorIconImage1.Dispose();
                ColorIconImage1 = null;
            }

            if (ColorIconImage2 != null) {
                ColorIconImage2.Dispose();
                ColorIconImage2 = null;
            }

            if (ColorIconImage3 != null) {
                ColorIconImage3.Dispose();
                ColorIconImage3 = null;
            }

            if (ColorIconImage4 != null) {
                ColorIconImage4.Dispose();
                ColorIconImage4 = null;
            }

            if (ConstraintSpplyBarTrailing != null) {
                ConstraintSpplyBarTrailing.Dispose();
                ConstraintSpplyBarTrailing = null;
            }

            if (InkTonerSupplyNonGenuineColorIcon4 != null) {
                InkTonerSupplyNonGenuineColorIcon4.Dispose();
                InkTonerSupplyNonGenuineColorIcon4 = null;
            }

            if (InkTonerSupplyNonGenuineColorIcon2 != null) {
                InkTonerSupplyNonGenuineColorIcon2.Dispose();
                InkTonerSupplyNonGenuineColorIcon2 = null;
            }

            if (InkTonerSupplyNonGenuineColorIconList != null) {
                InkTonerSupplyNonGenuineColorIconList.Dispose();
                InkTonerSupplyNonGenuineColorIconList = null;
            }

            if (InkTonerSupplyNonGenuineColorIcon1 != null) {
                InkTonerSupplyNonGenuineColorIcon1.Dispose();
                InkTonerSupplyNonGenuineColorIcon1 = null;
            }

            if (InkTonerSupplyNonGenuineColorIcon3 != null) {
                InkTonerSupplyNonGenuineColorIcon3.Dispose();
                InkTonerSupplyNonGenuineColorIcon3 = null;
            }

            if (InkTonerSupplyNonGenuineColorStatusMessage != null) {
                InkTonerSupplyNonGenuineColorStatusMessage.Dispose();
                InkTonerSupplyNonGenuineColorStatusMessage = null;
            }

            if (InkTonerSupplyNonGenuineColorStatusView != null) {
                InkTonerSupplyNonGenuineColorStatusView.Dispose();
                InkTonerSupplyNonGenuineColorStatusView = null;
            }

            if (OpenEWSButton != null) {
                OpenEWSButton.Dispose();
                OpenEWSButton = null;
            }

            if (PurchaseButton != null) {
                PurchaseButton.Dispose();
                PurchaseButton = null;
            }

            if (RemainingPageAnnotationMessageLabel != null) {
                RemainingPageAnnotationMessageLabel.Dispose();
                RemainingPageAnnotationMessageLabel = null;
            }

            if (RemainingPageAnnotationMessageView != null) {
                RemainingPageAnnotationMessageView.Dispose();
                RemainingPageAnnotationMessageView = null;
            }

            if (RemainingPageColorImage1 != null) {
                RemainingPageColorImage1.Dispose();
                RemainingPageColorImage1 = null;
            }

            if (RemainingPageColorImage2 != null) {
                RemainingPageColorImage2.Dispose();
                RemainingPageColorImage2 = null;
            }

            if (RemainingPageColorImage3 != null) {
                RemainingPageColorImage3.Dispose();
                RemainingPageColorImage3 = null;
            }

            if (RemainingPageColorImage4 != null) {
                RemainingPageColorImage4.Dispose();
                RemainingPageColorImage4 = null;
            }

            if (RemainingPageHelpLinkButton != null) {
                RemainingPageHelpLinkButton.Dispose();
                RemainingPageHelpLinkButton = null;
            }

            if (RemainingPageLabel != null) {
                RemainingPageLabel.Dispose();
                RemainingPageLabel = null;
            }

            if (RemainingPageMessageLabel != null) {
                RemainingPageMessageLabel.Dispose();
                RemainingPageMessageLabel = null;
            }

            if (RemainingPageMessageView != null) {
                RemainingPageMessageView.Dispose();
                RemainingPageMessageView = null;
            }

            if (RemainingPageSettingButton != null) {
                RemainingPageSettingButton.Dispose();
                RemainingPageSettingButton = null;
            }

            if (RemainingPageValueLabel1 != null) {
                RemainingPageValueLabel1.Dispose();
                RemainingPageValueLabel1 = null;
            }

            if (RemainingPageValueLabel2 != null) {
                RemainingPageValueLabel2.Dispose();
                RemainingPageValueLabel2 = null;
            }

            if (RemainingPageValueLabel3 != null) {
                RemainingPageValueLabel3.Dispose();
                RemainingPageValueLabel3 = null;
            }

            if (RemainingPageValueLabel4 != null) {
                RemainingPageValueLabel4.Dispose();
                RemainingPageValueLabel4 = null;
            }

            if (RemainingPageView != null) {
                RemainingPageView.Dispose();
                RemainingPageView = null;
            }

            if (SimpleCartridgeSupplyBarView != null) {
                SimpleCartridgeSupplyBarView.Dispose();
                SimpleCartridgeSupplyBarView = null;
            }

            if (StackView != null) {
                StackView.Dispose();
                StackView = null;
            }

            if (StatusIconImage != null) {
                StatusIconImage.Dispose();
                StatusIconImage = null;
            }

            if (StatusLinkButton != null) {
                StatusLinkButton.Dispose();
                StatusLinkButton = null;
            }

            if (StatusMessageLabel != null) {
                StatusMessageLabel.Dispose();
                StatusMessageLabel = null;
            }

            if (StatusStackView != null) {
                StatusStackView.Dispose();
                StatusStackView = null;
            }

            if (StatusView != null) {
                StatusView.Dispose();
                StatusView = null;
            }

            if (SupplyBarColorIconImage1 != null) {
                SupplyBarColorIconImage1.Dispose();
                SupplyBarColorIconImage1 = null;
            }

            if (SupplyBarColorIconImage2 != null) {
                SupplyBarColorIconImage2.Dispose();
                SupplyBarColorIconImage2 = null;
            }

            if (SupplyBarColorIconImage3 != null) {
                SupplyBarColorIconImage3.Dispose();
                SupplyBarColorIconImage3 = null;
            }

            if (SupplyBarColorIconImage4 != null) {
                SupplyBarColorIconImage4.Dispose();
                SupplyBarColorIconImage4 = null;
            }

            if (SupplyBarView != null) {
                SupplyBarView.Dispose();
                SupplyBarView = null;
            }

            if (SupplyBarView1 != null) {
                SupplyBarView1.Dispose();
                SupplyBarView1 = null;
            }

            if (SupplyBarView2 != null) {
                SupplyBarView2.Dispose();
                SupplyBarView2 = null;
            }

            if (SupplyBarView3 != null) {
                SupplyBarView3.Dispose();
                SupplyBarView3 = null;
            }

            if (SupplyBarView4 != null) {
                SupplyBarView4.Dispose();
                SupplyBarView4 = null;
            }

            if (SupplyCartridgeModelLabel != null) {
                SupplyCartridgeModelLabel.Dispose();
                SupplyCartridgeModelLabel = null;
            }

            if (SupplyColorIconImage1 != null) {
                SupplyColorIconImage1.Dispose();
                SupplyColorIconImage1 = null;
            }

            if (SupplyColorIconImage2 != null) {
                SupplyColorIconImage2.Dispose();
                SupplyColorIconImage2 = null;
            }

            if (SupplyColorIconImage3 != null) {
                SupplyColorIconImage3.Dispose();
                SupplyColorIconImage3 = null;
            }

            if (SupplyColorIconImage4 != null) {
                SupplyColorIconImage4.Dispose();
                SupplyColorIconImage4 = null;
            }

            if (SupplyModelNumber1 != null) {
                SupplyModelNumber1.Dispose();
                SupplyModelNumber1 = null;
            }

            if (SupplyModelNumber2 != null) {
                SupplyModelNumber2.Dispose();
                SupplyModelNumber2 = null;
            }

            if (SupplyModelNumber3 != null) {
                SupplyModelNumber3.Dispose();
                SupplyModelNumber3 = null;
            }

            if (SupplyModelNumber4 != null) {
                SupplyModelNumber4.Dispose();
                SupplyModelNumber4 = null;
            }

            if (SupplyStatusIcon1 != null) {
                SupplyStatusIcon1.Dispose();
                SupplyStatusIcon1 = null;
            }

            if (SupplyStatusIcon2 != null) {
                SupplyStatusIcon2.Dispose();
                SupplyStatusIcon2 = null;
            }

            if (SupplyStatusIcon3 != null) {
                SupplyStatusIcon3.Dispose();
                SupplyStatusIcon3 = null;
            }

            if (SupplyStatusIcon4 != null) {
                SupplyStatusIcon4.Dispose();
                SupplyStatusIcon4 = null;
            }

            if (SupplyView != null) {
                SupplyView.Dispose();
                SupplyView = null;
            }

            if (SupplyVolumeLabel != null) {
                SupplyVolumeLabel.Dispose();
                SupplyVolumeLabel = null;
            }

            if (TankBarView1 != null) {
                TankBarView1.Dispose();
                TankBarView1 = null;
            }

            if (TankBarView2 != null) {
                TankBarView2.Dispose();
                TankBarView2 = null;
            }

            if (TankBarView3 != null) {
                TankBarView3.Dispose();
                TankBarView3 = null;
            }

            if (TankBarView4 != null) {
                TankBarView4.Dispose();
                TankBarView4 = null;
            }

            if (TankLabel != null) {
                TankLabel.Dispose();
                TankLabel = null;
            }
        }
    }
}
