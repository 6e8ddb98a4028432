/*
 * Table cell view for a scan setting category, showing its name in a label and an optional
 * exclusion icon with its own image and tooltip. Its public properties are write-only setters that
 * forward to outlets connected from the nib, so they work only once those outlets are set.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    [Register("ScanSettingCategoryTableCellView")]
    public class ScanSettingCategoryTableCellView : NSTableCellView
    {
        public ScanSettingCategoryTableCellView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanSettingCategoryTableCellView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        public string CategoryName
        {
            set {
                // Brackets the update with key-value change notifications under the key
                // CategoryName, so observers of that key see the new name.
                WillChangeValue("CategoryName");

                CategoryLabel.StringValue = value;

                DidChangeValue("CategoryName");
            }
        }

        public string ExclusionIconName
        {
            // Looks up the image by name; a name with no matching image leaves the icon without an
            // image.
            set => ExclusionIcon.Image = NSImage.ImageNamed(value);
        }

        public bool ExclusionIconHidden
        {
            set => ExclusionIcon.Hidden = value;
        }

        public string ExclusionIconTooltip
        {
            set => ExclusionIcon.ToolTip = value;
        }

        [Outlet]
        private NSTextField CategoryLabel { get; set; }

        [Outlet]
        private NSImageView ExclusionIcon { get; set; }

        /// <summary>
        /// Disposes each connected outlet and clears its reference, skipping any that are already
        /// null.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (ExclusionIcon != null)
            {
                ExclusionIcon.Dispose();
                ExclusionIcon = null;
            }

            if (CategoryLabel != null)
            {
                CategoryLabel.Dispose();
                CategoryLabel = null;
            }
        }
    }
}
