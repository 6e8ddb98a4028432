/*
 * Abstract fax transmission service bound to one DeviceInfo. CreateService reuses a service
 * restored from supplied capabilities when they belong to the same device; otherwise it builds a
 * new FaxTxServiceImplement. Derived classes implement capabilities, imaging info, previews,
 * sending and Abort. MarkTask, under one lock per instance, lets at most one preview task and one
 * send task hold a slot at a time. IsVirtualDevice recognises devices backed by a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.FaxTx
{
    public abstract class FaxTxService
    {
        /// <summary>
        /// Target device; CreateService compares its UniqueID to decide whether a restored service
        /// can be reused.
        /// </summary>
        protected DeviceInfo _deviceInfo;

        /// <summary>
        /// Guards both task flags below so that checking and setting a flag happen as one step.
        /// </summary>
        private object _lockObj = new object();
        private bool _previewProcessing;
        private bool _faxSendProcessing;

        protected enum ExecutionTask
        {
            CreatePreview,
            FaxSending,
        }

        internal FaxTxService(DeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;
        }

        public static FaxTxService CreateService(DeviceInfo deviceInfo, FaxTxCapabilities complementCapabilities = null)
        {
            // A null device throws ArgumentNullException with no parameter name.
            if (deviceInfo == null)
            {
                throw new ArgumentNullException();
            }

            // Any exception from restoring is swallowed, so bad capabilities fall back to building
            // a new service.
            if (complementCapabilities != null)
            {
                FaxTxService comparedService = null;
                try
                {
                    comparedService = RestoreService(complementCapabilities);
                }
                catch (Exception)
                {
                }

                // Reuse requires equal UniqueID strings; otherwise the supplied capabilities are
                // discarded.
                if (comparedService != null && string.Equals(deviceInfo.UniqueID, comparedService._deviceInfo.UniqueID))
                {
                    return comparedService;
                }
            }

            // The new service gets no capabilities.
            return new FaxTxServiceImplement(deviceInfo, null);
        }

        public static FaxTxService RestoreService(FaxTxCapabilities capabilities)
        {
            if (capabilities == null)
            {
                // Null capabilities throw before any restore is attempted.
                throw new ArgumentNullException();
            }
            return FaxTxServiceImplement.RestoreServiceInternal(capabilities);
        }

        public abstract FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities);

        public abstract FaxTxServiceResult GetImagingInfo(FaxTxImageParams ticket, out ImagingInfo rect);

        public abstract Task StartCreateFaxTxPreview(List<FileInfo> sourceImages, FaxTxImageParams param,
            int previewWidthMax, int previewHeightMax, FaxTxPreviewCallback callback);

        public abstract FaxTxServiceResult CreateFaxTxPreview(FileInfo sourceImage, FaxTxImageParams param,
            int previewWidthMax, int previewHeightMax, int pageNumber, int totalPages, out FaxTxPreviewImage image);

        public abstract Task StartSendFax(FaxTxJob job, FaxTxResultCallback callback);

        public abstract void Abort();

        /// <summary>
        /// With taskStart true, claims the slot and returns true only if it was free. With
        /// taskStart false, releases the slot and returns false. For example, a first FaxSending
        /// claim returns true and a second returns false until MarkTask(FaxSending, false) runs.
        /// Because the two flags are separate, a preview and a send can hold slots at the same
        /// time.
        /// </summary>
        protected bool MarkTask(ExecutionTask task, bool taskStart)
        {
            lock (_lockObj)
            {
                switch (task)
                {
                    case ExecutionTask.CreatePreview:
                        if (taskStart)
                        {
                            if (!_previewProcessing)
                            {
                                _previewProcessing = true;
                                return true;
                            }
                        }
                        else
                        {
                            _previewProcessing = false;
                        }
                        break;
                    case ExecutionTask.FaxSending:
                        if (taskStart)
                        {
                            if (!_faxSendProcessing)
                            {
                                _faxSendProcessing = true;
                                return true;
                            }
                        }
                        else
                        {
                            _faxSendProcessing = false;
                        }
                        break;
                    default:
                        break;
                }
                return false;
            }
        }

        internal static bool IsVirtualDevice(DeviceInfo deviceInfo)
        {
            // The null-conditional operators make a null device or connection info give false
            // rather than throw; either a File interface or a File category is enough to return
            // true.
            if (deviceInfo?.ConnectionInfo?.Interface == ConnectionType.File || deviceInfo?.Category == DeviceCategory.File)
            {
                return true;
            }
            return false;
        }
    }
}
