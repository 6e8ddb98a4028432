/*
 * Represents one fax send request: destination addresses, dial prefix mode, source image files and
 * image settings. The constructor starts with empty lists and default image parameters bound to
 * the given cache directory. Prefix is left at its enum default, NoPrefix.
 */
using System.Collections.Generic;
using System.IO;

namespace Norvirex.AppDevKit.FaxTx
{
    public class FaxTxJob
    {
        public List<string> Addresses { get; set; }

        public DialPrefixMode Prefix { get; set; }

        public List<FileInfo> SourceImages { get; set; }

        public FaxTxImageParams ImageParams { get; set; }
        
        public FaxTxJob(DirectoryInfo cache)
        {
            Addresses = new List<string>();
            SourceImages = new List<FileInfo>();
            ImageParams = new FaxTxImageParams(cache);
        }
    }
}
