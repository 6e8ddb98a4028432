// Missing from the first commit; written from its callers (TextEnhancementViewController, TwoInOneScanViewController): the names of the
// app's bundled images that the views load with NSImage.ImageNamed(nameof(...)).
namespace Elravo.UI.Mac
{
    public static class ImageStrings
    {
        public const string scan_status_info = nameof(scan_status_info);
    }
}
