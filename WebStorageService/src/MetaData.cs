/*
 * Holds a file's name and MIME type as plain settable values.
 */
namespace WebStorageService
{
    public class MetaData
    {
        public string FileName
        {
            get;
            set;
        }

        public string MimeType
        {
            get;
            set;
        }
    }
}
