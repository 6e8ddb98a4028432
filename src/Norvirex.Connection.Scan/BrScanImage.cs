// Device kit scan-command client (written from the kit's calls): one page side as the device sent it.
using System;
using System.IO;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    public class BrScanImage : IDisposable
    {
        /// <summary>
        /// The corners of the document the device found on the page (pixels); null when the device found none.
        /// </summary>
        public class ImageCornerInfo
        {
            public int LeftTopX { get; set; }
            public int LeftTopY { get; set; }
            public int RightTopX { get; set; }
            public int RightTopY { get; set; }
            public int LeftBottomX { get; set; }
            public int LeftBottomY { get; set; }
            public int RightBottomX { get; set; }
            public int RightBottomY { get; set; }
        }

        public byte[] Data { get; set; }
        public BrScanCommandParameters.BrScanImageDataFormat Format { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Stride { get; set; }

        /// <summary>
        /// Lines the device really sent; 0 when it sent the whole height.
        /// </summary>
        public int LineCount { get; set; }

        /// <summary>
        /// 1-based, counting each side of a duplex sheet.
        /// </summary>
        public int PageIndex { get; set; }
        public int RealScanWidth { get; set; }
        public int RealScanHeight { get; set; }
        public BrMediaSize documentSize { get; set; } = BrMediaSize.Custom;
        public ImageCornerInfo CornerInfo { get; set; }

        /// <summary>
        /// The folder Serialize writes to; the system's temporary folder when null.
        /// </summary>
        public string CacheDirectory { get; set; }

        /// <summary>
        /// Writes the page to a new file whose name starts with the given name and returns the file's path.
        /// </summary>
        public string Serialize(string name)
        {
            string dir = CacheDirectory ?? Path.GetTempPath();
            string path = Path.Combine(dir, name + "_" + Guid.NewGuid().ToString("N") + ".bin");
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write((int)Format);
                writer.Write(Width);
                writer.Write(Height);
                writer.Write(Stride);
                writer.Write(LineCount);
                writer.Write(PageIndex);
                writer.Write(RealScanWidth);
                writer.Write(RealScanHeight);
                writer.Write((int)documentSize);
                writer.Write(CornerInfo != null);
                if (CornerInfo != null)
                {
                    foreach (int v in new[] { CornerInfo.LeftTopX, CornerInfo.LeftTopY, CornerInfo.RightTopX, CornerInfo.RightTopY,
                        CornerInfo.LeftBottomX, CornerInfo.LeftBottomY, CornerInfo.RightBottomX, CornerInfo.RightBottomY })
                    {
                        writer.Write(v);
                    }
                }
                writer.Write(Data != null ? Data.Length : -1);
                if (Data != null)
                {
                    writer.Write(Data);
                }
            }
            return path;
        }

        /// <summary>
        /// Reads a page written by Serialize.
        /// </summary>
        public static BrScanImage Deserialize(string path)
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                var image = new BrScanImage()
                {
                    Format = (BrScanCommandParameters.BrScanImageDataFormat)reader.ReadInt32(),
                    Width = reader.ReadInt32(),
                    Height = reader.ReadInt32(),
                    Stride = reader.ReadInt32(),
                    LineCount = reader.ReadInt32(),
                    PageIndex = reader.ReadInt32(),
                    RealScanWidth = reader.ReadInt32(),
                    RealScanHeight = reader.ReadInt32(),
                    documentSize = (BrMediaSize)reader.ReadInt32(),
                    CacheDirectory = Path.GetDirectoryName(path),
                };
                if (reader.ReadBoolean())
                {
                    image.CornerInfo = new ImageCornerInfo()
                    {
                        LeftTopX = reader.ReadInt32(), LeftTopY = reader.ReadInt32(),
                        RightTopX = reader.ReadInt32(), RightTopY = reader.ReadInt32(),
                        LeftBottomX = reader.ReadInt32(), LeftBottomY = reader.ReadInt32(),
                        RightBottomX = reader.ReadInt32(), RightBottomY = reader.ReadInt32(),
                    };
                }
                int length = reader.ReadInt32();
                image.Data = length >= 0 ? reader.ReadBytes(length) : null;
                return image;
            }
        }

        public void Dispose()
        {
            Data = null;
        }
    }

    /// <summary>
    /// What ExecuteScan reports while the pages come in.
    /// </summary>
    public abstract class BrScanCommandCallback : IBrProcessCallback
    {
        public abstract void OnUpdateProcessProgress(int progress, int page = 0);

        public abstract void OnNotifyProcessAlive();

        public abstract void OnScanImageRead(BrScanImage image);

        public abstract void OnScanAllPagesEnd(int totalPages);
    }
}
