/*
 * Holds an image path with extra string key/value data and formats both as one text line.
 */
namespace Elravo.Functions.WF
{
    using System.Collections.Generic;

    public class ImageInfo
    {
        public string ImagePath { get; set; }
        /// <summary>
        /// Starts empty so that ToString can read Count.
        /// </summary>
        public Dictionary<string, string> AddtionalInfo { get; set; } = new Dictionary<string, string>();
        public override string ToString()
        {
            return $"{ImagePath} - {AddtionalInfo.Count} - {AddtionalInfo}";
        }
    }
}
