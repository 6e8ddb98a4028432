// Norvirex.AppDevKit.Print (written from the calls in 007, 037 and 038): the print service, its result and callbacks.
namespace Norvirex.AppDevKit.Print
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;
    using Norvirex.AppDevKit.Common;

    public class PrintServiceResult
    {
        public PrintState State { get; set; }

        public string Detail { get; set; }

        public StackTrace ErrorLocation { get; set; }

        public override string ToString() => $"{State} {Detail}";
    }

    /// <summary>
    /// Receives the preview sheets of StartCreatePrintPreview.
    /// </summary>
    public interface PrintPreviewCallback
    {
        void PrintTotalPagesCallback(PrintServiceResult result, int pageCount);

        void PrintPreviewCallback(PrintServiceResult result, PrintPreviewImage preview);
    }

    /// <summary>
    /// Receives the progress (0..100) and the outcome of StartPrint.
    /// </summary>
    public interface PrintResultCallback
    {
        void PrintTotalPagesCallback(PrintServiceResult result, int pageCount);

        void PrintResultCallback(PrintServiceResult result, int progress);

        void PrintPageIndexCallback(PrintServiceResult result, int pageIndex);
    }

    /// <summary>
    /// Prints images on one device. CreateService gives the service for a device; capabilities that an earlier
    /// GetPrintCapabilities produced restore a service without asking the device again.
    /// </summary>
    public abstract class PrintService
    {
        protected DeviceInfo _deviceInfo;

        internal PrintService(DeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;
        }

        public static PrintService CreateService(DeviceInfo deviceInfo, PrintCapabilities complementCapabilities = null)
        {
            if (deviceInfo == null)
            {
                throw new ArgumentNullException();
            }

            // A device that is not reached can only print with the capabilities it is given.
            if (ADKCorePrintUtils.IsVirtualDevice(deviceInfo) || ADKCorePrintUtils.IsRemoteDevice(deviceInfo))
            {
                if (complementCapabilities == null)
                {
                    throw new ArgumentNullException();
                }

                return new ADKCorePrintService(deviceInfo, complementCapabilities);
            }

            if (complementCapabilities != null)
            {
                PrintService restoreService = null;
                try
                {
                    restoreService = RestoreService(complementCapabilities);
                }
                catch (Exception)
                {
                }

                if (restoreService != null && string.Equals(deviceInfo.UniqueID, restoreService._deviceInfo.UniqueID))
                {
                    return restoreService;
                }
            }

#if WINDOWS
            // The kit prints only over the network (ADKCorePrintService.StartPrint); a USB printer prints
            // through its Windows driver.
            var usb = deviceInfo.ConnectionInfo?.Interface;
            if (usb == ConnectionType.USB || usb == ConnectionType.Usb)
            {
                return new DriverPrintService(deviceInfo);
            }
#endif
            return new ADKCorePrintService(deviceInfo);
        }

        public static PrintService RestoreService(PrintCapabilities capabilities)
        {
            if (capabilities == null)
            {
                throw new ArgumentNullException();
            }

#if WINDOWS
            // Capabilities read through a Windows driver name its print queue.
            if (!string.IsNullOrEmpty(capabilities.QueueName))
            {
                return DriverPrintService.RestoreServiceImple(capabilities);
            }
#endif
            return ADKCorePrintService.RestoreServiceImple(capabilities);
        }

        public abstract PrintServiceResult GetPrintCapabilities(out PrintCapabilities capabilities);

        /// <summary>
        /// Paper size, input resolution and printable pixels of the ticket's paper.
        /// </summary>
        public abstract PrintServiceResult GetImagingInfo(PrintTicket ticket, out ImagingInfo rect);

        public abstract Task StartCreatePrintPreview(PrintJob job, int previewWidthMax, int previewHeightMax, PrintPreviewCallback callback);

        public abstract PrintServiceResult CreatePrintPreview(DirectoryInfo cacheDir, List<FileInfo> pages, PrintTicket ticket, int previewWidthMax, int previewHeightMax, out PrintPreviewImage image);

        public abstract Task StartPrint(PrintJob job, PrintResultCallback callback);

        public abstract void Abort(bool force = false);
    }

    /// <summary>
    /// What PrintCapabilities keep to restore their service: the device, the capabilities and the service's own data.
    /// </summary>
    [DataContract]
    internal class PrintSerializableObject : SerializableObject
    {
        private const int VERSION = 1;

        [DataMember]
        public string DevicePersistentInfo { get; set; }

        [DataMember]
        public string Capabilities { get; set; }

        [DataMember]
        public string ExtraData { get; set; }

        public PrintSerializableObject()
        {
        }

        internal PrintSerializableObject(DeviceInfo devInfo, PrintCapabilities caps, object extraData)
            : base(VERSION)
        {
            this.DevicePersistentInfo = devInfo.GetPersistentInfo();
            this.Capabilities = SerializeToXmlString(caps);
            this.ExtraData = extraData == null ? null : extraData as string ?? SerializeToXmlString(extraData);
        }
    }

    /// <summary>
    /// Converts between the kit's tray values and the device's.
    /// </summary>
    internal static class ParamConverter
    {
        public static readonly Dictionary<Norvirex.Common.Device.BrPaperFeedingTray, PrintInputTray> InputBinDict = new Dictionary<Norvirex.Common.Device.BrPaperFeedingTray, PrintInputTray>
        {
            { Norvirex.Common.Device.BrPaperFeedingTray.BrPaperFeedingTrayAuto, PrintInputTray.AutoTray },
            { Norvirex.Common.Device.BrPaperFeedingTray.BrPaperFeedingTrayMP, PrintInputTray.MPTray },
            { Norvirex.Common.Device.BrPaperFeedingTray.BrPaperFeedingTray1, PrintInputTray.Tray1 },
            { Norvirex.Common.Device.BrPaperFeedingTray.BrPaperFeedingTray2, PrintInputTray.Tray2 },
            { Norvirex.Common.Device.BrPaperFeedingTray.BrPaperFeedingTray3, PrintInputTray.Tray3 },
            { Norvirex.Common.Device.BrPaperFeedingTray.BrPaperFeedingTray4, PrintInputTray.Tray4 },
            { Norvirex.Common.Device.BrPaperFeedingTray.BrPaperFeedingTray5, PrintInputTray.Tray5 },
            { Norvirex.Common.Device.BrPaperFeedingTray.BRFEEDTRAY_MAINTRAY, PrintInputTray.DefaultTray },
        };

        public static readonly Dictionary<Norvirex.Common.Device.BrPaperEjectionTray, PrintOutputBin> OutputBinDict = new Dictionary<Norvirex.Common.Device.BrPaperEjectionTray, PrintOutputBin>
        {
            { Norvirex.Common.Device.BrPaperEjectionTray.AutoTray, PrintOutputBin.AutoSelect },
            { Norvirex.Common.Device.BrPaperEjectionTray.StandardBin, PrintOutputBin.StandardBin },
        };

        public static TValue Convert<TKey, TValue>(Dictionary<TKey, TValue> dict, TKey key)
        {
            return dict.TryGetValue(key, out var value) ? value : default(TValue);
        }

        public static TKey Convert<TKey, TValue>(Dictionary<TKey, TValue> dict, TValue value)
        {
            foreach (var pair in dict)
            {
                if (EqualityComparer<TValue>.Default.Equals(pair.Value, value))
                {
                    return pair.Key;
                }
            }

            return default(TKey);
        }
    }
}
