namespace Elravo.UI.Core.Services
{
    public interface IDisplayImageService
    {
        /// <summary>
        /// isShortcut is passed apart from path. A caller holding an IEntry can pass its
        /// IsShortcut.
        /// </summary>
        string GetThumbnailImage(string path, bool isShortcut);

        string GetLargeThumbnailImage(string path, bool isShortcut);

        string GetPoolImage(string path);
    }
}
