// Norvirex.DataBuilder fax data (written from 043's calls): the PC-fax job sent to the device's raw port.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Imaging;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    public class BrFaxTxParameters
    {
        public List<string> Addresses { get; }
        public BrFaxImageParameters ImageParameters { get; set; } = new BrFaxImageParameters();

        /// <summary>
        /// The device prints its own station header; the pages then carry none.
        /// </summary>
        public bool StationIdHeaderByDevice { get; set; }

        public BrFaxTxParameters(List<string> addresses)
        {
            Addresses = addresses ?? new List<string>();
        }
    }

    /// <summary>
    /// A PJL fax job: the addresses and settings, then each page as G3 lines of 1728 pixels, 1 bit each ("FAXRAW", a set
    /// bit is black) or, with a Compressor, as the bytes it makes of them ("FAXG3").
    /// </summary>
    public class BrFaxPDLBuilder : BrPDLBuilderBase
    {
        private readonly IBrProcessCallback _callback;
        private readonly IBrDirectoryInfo _cacheDir;

        public BrFaxTxParameters Params { get; set; }

        /// <summary>
        /// Header line of each page, by page; none when the device prints the header.
        /// </summary>
        public List<BrFaxImageHeaderInfo> HeaderInfoList { get; set; } = new List<BrFaxImageHeaderInfo>();

        /// <summary>
        /// Encodes one page (width, height, 1-bit rows) for sending.
        /// </summary>
        public Func<int, int, byte[], byte[]> Compressor { get; set; }

        public BrFaxPDLBuilder(IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
        {
            _callback = callback;
            _cacheDir = cacheDir;
        }

        protected override void Build(BrPDLDataBlocks blocks)
        {
            var p = Params ?? throw new InvalidOperationException("Params must be set.");
            var ip = p.ImageParameters;
            var header = new StringBuilder("@PJL JOB NAME=\"PC-FAX\"\r\n");
            foreach (var address in p.Addresses)
            {
                header.Append($"@PJL SET FAXADDRESS=\"{address}\"\r\n");
            }

            header.Append($"@PJL SET FAXRESOLUTION={(ip.Quality == BrFaxResolution.Fine ? "FINE" : "STANDARD")}\r\n");
            header.Append($"@PJL SET FAXHEADER={(p.StationIdHeaderByDevice ? "DEVICE" : "PAGE")}\r\n");
            blocks.Add(Concat(Uel, Ascii(header.ToString())));

            var creator = Norvirex.Environment.Current.CreateFaxImageCreator();
            for (int i = 0; i < ImageFiles.Count; i++)
            {
                if (_cancelled)
                {
                    throw new OperationCanceledException();
                }

                var pageHeader = p.StationIdHeaderByDevice || HeaderInfoList == null || i >= HeaderInfoList.Count ? null : HeaderInfoList[i];
                using (var page = creator.CreateFaxImage(ImageFiles[i], ip, pageHeader))
                {
                    var bits = ToBits(page);
                    var data = Compressor != null ? Compressor(LineWidth, page.Height, bits) : bits;
                    string language = Compressor != null ? "FAXG3" : "FAXRAW";
                    blocks.Add(Concat(Ascii($"@PJL ENTER LANGUAGE={language} WIDTH={LineWidth} HEIGHT={page.Height} SIZE={data.Length}\r\n"), data, Uel), i);
                }

                _callback?.OnUpdateProcessProgress((i + 1) * 100 / ImageFiles.Count, i);
            }

            blocks.Add(Concat(Ascii("@PJL EOJ NAME=\"PC-FAX\"\r\n"), Uel));
        }

        /// <summary>
        /// Pixels of a G3 fax line (216 bytes).
        /// </summary>
        private const int LineWidth = 1728;

        /// <summary>
        /// The page as G3 lines: 1-bit rows of 1728 pixels, the page centred on the line (white either side) or, when wider,
        /// its middle 1728 pixels.
        /// </summary>
        private static byte[] ToBits(IBrImage page)
        {
            var gray = page.CreateGray8Pixels();
            const int rowBytes = LineWidth / 8;
            int offset = (LineWidth - gray.Width) / 2;
            var bits = new byte[rowBytes * gray.Height];
            for (int y = 0; y < gray.Height; y++)
            {
                for (int lx = Math.Max(0, offset); lx < Math.Min(LineWidth, offset + gray.Width); lx++)
                {
                    if (gray.PixelsData[(y * gray.BytesPerRow) + (lx - offset)] < 128)
                    {
                        bits[(y * rowBytes) + (lx >> 3)] |= (byte)(0x80 >> (lx & 7));
                    }
                }
            }

            return bits;
        }

        private static readonly byte[] Uel = Encoding.ASCII.GetBytes("\x1b%-12345X");

        private static byte[] Ascii(string s) => Encoding.ASCII.GetBytes(s);

        private static byte[] Concat(params byte[][] parts)
        {
            var all = new byte[parts.Sum(x => x.Length)];
            int pos = 0;
            foreach (var part in parts)
            {
                Buffer.BlockCopy(part, 0, all, pos, part.Length);
                pos += part.Length;
            }

            return all;
        }
    }
}
