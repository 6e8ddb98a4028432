/*
 * Shows one directory setting as an icon, a path value and a setting name, laid out by the
 * DirectoryParameterPartsView nib. The caller fills the three public properties before the view
 * loads. ViewDidLoad then copies each non-null property into its outlet and leaves the nib's
 * content wherever a property is null.
 */
using Foundation;
using ObjCRuntime;
using System;
using System.CodeDom.Compiler;
using AppKit;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.WorkflowHandling {
    [Register ("DirectoryParameterPartsViewController")]
    public class DirectoryParameterPartsViewController : NSViewController {

        /// <summary>
        /// These three properties are read only in ViewDidLoad, so changing them after the view has
        /// loaded does not update the screen.
        /// </summary>
        public NSImage ParameterIconImage { get; set; }

        public string ParameterValue { get; set; }

        public string SettingName { get; set; }

        [Outlet]
        NSImageView ParameterIconImageView { get; set; }

        [Outlet]
        NSTextField ParameterValueLabel { get; set; }

        [Outlet]
        NSTextField SettingNameLabel { get; set; }


        [Export ("initWithCoder:")]
        public DirectoryParameterPartsViewController(NSCoder coder) : base (coder) {
            Initialize();
        }

        public DirectoryParameterPartsViewController(NativeHandle handle) : base (handle) {
            Initialize();
        }

        public DirectoryParameterPartsViewController() : base ("DirectoryParameterPartsView", NSBundle.MainBundle) {
            Initialize();
        }

        void Initialize() {
        }

        new public DirectoryParameterPartsView View => (DirectoryParameterPartsView)base.View;

        public override void ViewDidLoad() {
            base.ViewDidLoad();
            if (ParameterIconImage != null) {
                // The image the nib put in the view is kept so it can be disposed once the new one
                // is assigned; ?. covers a view that had no image.
                var image = ParameterIconImageView.Image;
                ParameterIconImageView.Image = ParameterIconImage;
                image?.Dispose();
            }
            // The localized name for an empty path is the fixed home wording. When the value
            // equals it, an empty string goes to the color converter in place of the value.
            if (ParameterValue != null) {
                ParameterValueLabel.StringValue = ParameterValue;
                // Pathが「（ホーム）」の場合（固定文言）はColorを指定しない
                ParameterValueLabel.TextColor = DirectoryPathToTextColorConverter.GetDirectoryPathColor(ParameterValue.Equals(DirectoryUtils.GetLocalizedDirectoryName(string.Empty)) ? string.Empty : ParameterValue);
            }
            if (SettingName != null) {
                SettingNameLabel.StringValue = SettingName;
            }
            // Lays out the subtree at once so it matches the new text and image.
            View.LayoutSubtreeIfNeeded();
        }

        /// <summary>
        /// Disposes each outlet that is set and then nulls it, so a repeated call does nothing.
        /// </summary>
        void ReleaseDesignerOutlets() {
            if (ParameterValueLabel != null) {
                ParameterValueLabel.Dispose();
                ParameterValueLabel = null;
            }
            if (SettingNameLabel != null) {
                SettingNameLabel.Dispose();
                SettingNameLabel = null;
            }
            if (ParameterIconImageView != null) {
                ParameterIconImageView.Dispose();
                ParameterIconImageView = null;
            }
        }
    }
}
