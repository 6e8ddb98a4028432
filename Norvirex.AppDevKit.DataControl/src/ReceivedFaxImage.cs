/*
 * Ties a saved fax image file to the FaxRxInfo it came from and to a page number.
 */
using System.IO;

namespace Norvirex.AppDevKit.DataControl
{
    public class ReceivedFaxImage
    {
        public FileInfo ImagePath { get; internal set; }
        public FaxRxInfo OriginalData { get; internal set; }
        public int PageIndex { get; internal set; }

        /// <summary>
        /// PageIndex starts at 1 and ImagePath stays null until code in this assembly sets it.
        /// </summary>
        public ReceivedFaxImage(FaxRxInfo original)
        {
            OriginalData = original;
            PageIndex = 1;
        }
    }
}
