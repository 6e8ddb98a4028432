/*
 * Shape for a OneDrive file facet; having no properties, it keeps no fields when deserialized.
 */
namespace WebStorageService.OneDrive
{
    public class FileResponseInfo
    {
    }
}
