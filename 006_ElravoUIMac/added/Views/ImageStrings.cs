namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Names of the app's images that views load by name (NSImage.ImageNamed(nameof(ImageStrings.x))); written from
    /// its callers.
    /// </summary>
    public static class ImageStrings
    {
        public const string scan_status_info = nameof(scan_status_info);
    }
}
