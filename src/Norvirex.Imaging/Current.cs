// Norvirex.Environment (written from the kit's calls): the platform services the kit reaches through Current.
using System;
using System.Globalization;
using System.Linq;
using Norvirex.Common.Device;
using Norvirex.Imaging;
using Norvirex.IO;

namespace Norvirex.Environment
{
    /// <summary>
    /// The services of the platform the kit runs on: files, images, memory and region.
    /// </summary>
    public static class Current
    {
        private static readonly IBrFileSystem _fileSystem = new BrFileSystem();
        private static readonly IBrImageFactory _imageFactory = MacObject<IBrImageFactory>("Norvirex.Imaging.MacBrImageFactory") ?? new SharpBrImageFactory();

        public static IBrFileSystem FileSystem => _fileSystem;

        public static IBrImageFactory ImageFactory => _imageFactory;

        public static IBrFaxImageCreator CreateFaxImageCreator() => MacObject<IBrFaxImageCreator>("Norvirex.Imaging.MacBrFaxImageCreator") ?? new SharpBrFaxImageCreator();

        public static IBrMemoryChecker CreateMemoryChecker() => new BrMemoryChecker();

        public static IBrRegionInfo CreateRegionInfo() => new BrRegionInfo(RegionInfo.CurrentRegion);

        /// <summary>
        /// On macOS the front end carries the CoreGraphics implementations (001); they are used when loaded.
        /// </summary>
        private static T MacObject<T>(string typeName) where T : class
        {
            if (!OperatingSystem.IsMacOS())
            {
                return null;
            }

            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
            return type == null ? null : (T)Activator.CreateInstance(type, true);
        }

        /// <summary>
        /// The device's data-control session (plain HTTP).
        /// </summary>
        public static Norvirex.DataControl.IBrPhoenixControl CreatePhoenixControl(Norvirex.DataControl.IBrSerioControlConfig config) => new Norvirex.DataControl.BrPhoenixControlImpl(config, false);
    }

    public interface IBrMemoryChecker
    {
        /// <summary>
        /// Whether one page of this size, resolution and bytes per pixel fits into the given percentage of
        /// the memory this process may still use.
        /// </summary>
        bool MayProcessImage(BrMediaSize size, int dpi, int bytesPerPixel, int percentOfAvailable);
    }

    public interface IBrRegionInfo
    {
        bool InEastAsia(bool includeJapan);

        bool InJapan();
    }

    internal class BrMemoryChecker : IBrMemoryChecker
    {
        public bool MayProcessImage(BrMediaSize size, int dpi, int bytesPerPixel, int percentOfAvailable)
        {
            if (!BrInchSize.Contains(size))
            {
                return false;
            }

            var inch = BrInchSize.GetInchSize(size);
            double need = (double)inch.Width * dpi * inch.Height * dpi * bytesPerPixel;
            var info = GC.GetGCMemoryInfo();
            double available = info.TotalAvailableMemoryBytes - GC.GetTotalMemory(false);
            return need <= available * percentOfAvailable / 100.0;
        }
    }

    internal class BrRegionInfo : IBrRegionInfo
    {
        private readonly string _region;

        internal BrRegionInfo(RegionInfo region)
        {
            _region = region.TwoLetterISORegionName;
        }

        public bool InJapan() => _region == "JP";

        public bool InEastAsia(bool includeJapan)
        {
            switch (_region)
            {
                case "JP": return includeJapan;
                case "CN":
                case "TW":
                case "HK":
                case "MO":
                case "KR":
                    return true;
                default:
                    return false;
            }
        }
    }
}
