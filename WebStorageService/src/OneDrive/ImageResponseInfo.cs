/*
 * OneDrive image facet that gives the height and width of an image.
 */
using Newtonsoft.Json;

namespace WebStorageService.OneDrive
{
    public class ImageResponseInfo
    {
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
