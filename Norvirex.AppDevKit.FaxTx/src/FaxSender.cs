/*
 * Prepares fax previews and fax jobs for one device, then hands the encoded data to a derived
 * class for delivery. Capabilities must be stored first, through GetCapabilities or the
 * two-argument constructor, because the preview file-type check and address validation read them.
 * SendFax runs on a worker task: it validates and rewrites addresses according to the device's
 * dial-prefix mode, builds a page data stream through BrFaxPDLBuilder with one header per page,
 * and then calls SendFaxStream. A shared FaxTxCallback maps progress from both phases onto one
 * scale. CreatePreview and SendFax report failures as FaxTxServiceResult states instead of
 * throwing.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.FaxTx;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.DataBuilder;
using Norvirex.Environment;
using Norvirex.IO;
using Norvirex.Imaging;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace Norvirex.AppDevKit.FaxTx
{
    internal abstract class FaxSender
    {
        #region Fax max address count
        protected const int MaxAddressLength = 40;
        protected const int MaxAddressCount = 50;

        protected const string FlashSymbol = "!";
        /// <summary>
        /// Matches any run of characters other than digits, '!', '#', '*' and '-'. For example,
        /// "03-1234#" passes, but "03 1234" fails on the space.
        /// </summary>
        protected const string InvalidFaxAddressRegex = "[^0-9!\\#\\*\\-]+";
        #endregion

        /// <summary>
        /// Reset at the start of CreatePreview and SendFax and set by Cancel; it is protected so
        /// derived classes can see a cancel request.
        /// </summary>
        protected bool isCanceled = false;

        protected DeviceInfo _deviceInfo;

        /// <summary>
        /// Set only while SendFax is building and sending. The finally block clears it, so a later
        /// Cancel skips the builder.
        /// </summary>
        private BrFaxPDLBuilder _dataBuilder;

        /// <summary>
        /// Wraps the caller's result callback so the builder can report progress through the
        /// IBrProcessCallback interface.
        /// </summary>
        private class FaxTxCallback : IBrProcessCallback
        {
            private FaxTxResultCallback _callback;
            /// <summary>
            /// Starts true. SendFax sets it false once the stream is built and before SendFaxStream
            /// runs, which moves reports into the second half of the scale.
            /// </summary>
            internal bool IsInCreatingPDLProcess = true;

            public FaxTxCallback(FaxTxResultCallback callback)
            {
                _callback = callback;
            }

            public void OnUpdateProcessProgress(int value, int value2 = 0)
            {
                // With a null callback, progress reports do nothing.
                if (_callback != null)
                {
                    int progress;
                    // Linear complemental
                    if (this.IsInCreatingPDLProcess)
                    {
                        // During building the raw value is halved; during sending it is halved and
                        // MaxAddressCount (50) is added. For example, a value of 40 reports 20
                        // while building and 70 while sending.
                        progress = value / 2;
                    }
                    else
                    {
                        progress = value / 2 + MaxAddressCount;
                    }
                    _callback.FaxTxResultCallback(new FaxTxServiceResult() { State = FaxTxState.InProcessing }, progress);
                }
            }

            public void OnNotifyProcessAlive()
            {
            }
        }

        private FaxTxCapabilities _capabilities;

        public FaxSender(DeviceInfo deviceInfo)
        {
            _deviceInfo = deviceInfo;
        }

        public FaxSender(DeviceInfo deviceInfo, FaxTxCapabilities capabilities)
        {
            _deviceInfo = deviceInfo;
            _capabilities = capabilities;
        }

        /// <summary>
        /// Restore FaxSender object from deviceInfo and capabilities
        /// </summary>
        public static FaxSender RestoreFaxSender(DeviceInfo deviceInfo, FaxTxCapabilities capabilities)
        {
            // Only a network connection is accepted. Null device info, missing connection info, or
            // any other interface type throws ArgumentException.
            if (deviceInfo != null
                && deviceInfo.ConnectionInfo != null && deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                return new NetworkFaxSender(deviceInfo, capabilities);
            }
            else
            {
                throw new ArgumentException
                    ("Specified capabilities could be created for future version.");
            }
        }

        public Tuple<FaxTxCapabilities, FaxTxState> GetCapabilities()
        {
            Tuple<FaxTxCapabilities, FaxTxState> result = GetCapabilitiesInternal(this._deviceInfo);
            // The stored capabilities are replaced even when Item1 is null; later previews then
            // fail the file-type check.
            this._capabilities = result.Item1;
            if (this._capabilities != null)
            {
                // The serialized object pairs the device info with the capabilities, which are the
                // same two values RestoreFaxSender takes.
                this._capabilities.SerializedData = new FaxTxSerializableObject(_deviceInfo, _capabilities);
            }
            return result;
        }

        public FaxTxServiceResult CreatePreview(
            IBrFileInfo sourceImage,
            FaxTxImageParams param,
            int width,
            int height,
            int pageNumber,
            int totalPages,
            out FaxTxPreviewImage image)
        {
            isCanceled = false;
            try
            {
                // Checked against the stored capabilities. Without them, every file returns
                // ErrorNotSupportFileType.
                if (CheckFileExtSupport(sourceImage.GetFileName()) == false)
                {
                    image = null;
                    return new FaxTxServiceResult()
                    {
                        State = FaxTxState.ErrorNotSupportFileType,
                        Detail = "Not supported file type.",
                        ErrorLocation = new StackTrace(),
                    };
                }

                IBrFaxImageCreator brFaxImageCreator = Environment.Current.CreateFaxImageCreator();
                BrFaxImageParameters brParams = param.ToBrFaxImageParameters();
                // Replaces whatever Resolution the caller chose in param.
                brParams.Quality = BrFaxResolution.Fine; // preview requires high resolution
                // A null CustomHeader yields null header info, so the preview is made without a
                // custom header.
                BrFaxImageHeaderInfo headerInfo = CreateBrFaxImageHeaderInfo(param.CustomHeader, pageNumber, totalPages);
                IBrDirectoryInfo cacheDir = Environment.Current.FileSystem.CreateBrDirectoryInfo(param.CacheDir);

                // Create preview image
                IBrFileInfo brImage = brFaxImageCreator.CreateFaxImagePreview(
                    sourceImage,
                    brParams,
                    headerInfo,
                    width, height,
                    cacheDir);

                // Prepare preview image
                image = new FaxTxPreviewImage(sourceImage.ToNativeObject());
                // The result carries the source file, the page index and the generated preview
                // file.
                image.PageIndex = pageNumber;
                image.PreviewImage = brImage.ToNativeObject();
                return new FaxTxServiceResult();
            }
            catch (Exception ex)
            {
                // Any failure from the creator or the conversions lands here. Because the out
                // image is null, callers must check State before using it.
                image = null;
                return new FaxTxServiceResult()
                {
                    State = FaxTxState.ErrorOthers,
                    Detail = ex.Message,
                    ErrorLocation = new StackTrace(ex),
                };
            }
        }

        private bool CheckFileExtSupport(string fileName)
        {
            if ((this._capabilities == null) || (this._capabilities.SendableContentTypes == null) || (fileName == null))
            {
                return false;
            }
            // Lower-casing lets ".JPG" match. A name with no extension gives an empty string and
            // returns false. Note that ".xml" is mapped to FileType.Xhtml.
            string fileExt = Path.GetExtension(fileName).ToLower();
            if (fileExt.Equals(".jpeg") || fileExt.Equals(".jpg"))
            {
                return this._capabilities.SendableContentTypes.Contains(FileType.Jpeg);
            }
            else if (fileExt.Equals(".png"))
            {
                return this._capabilities.SendableContentTypes.Contains(FileType.Png);
            }
            else if (fileExt.Equals(".bmp"))
            {
                return this._capabilities.SendableContentTypes.Contains(FileType.Bmp);
            }
            else if (fileExt.Equals(".tiff") || fileExt.Equals(".tif"))
            {
                return this._capabilities.SendableContentTypes.Contains(FileType.Tiff);
            }
            else if (fileExt.Equals(".pdf"))
            {
                return this._capabilities.SendableContentTypes.Contains(FileType.Pdf);
            }
            else if (fileExt.Equals(".xml"))
            {
                return this._capabilities.SendableContentTypes.Contains(FileType.Xhtml);
            }
            else if (fileExt.Equals(".gif"))
            {
                return this._capabilities.SendableContentTypes.Contains(FileType.GIF);
            }
            else
            {
                return false;
            }
        }

        private BrFaxImageHeaderInfo CreateBrFaxImageHeaderInfo(
            FaxTxImageParams.HeaderInfo headerInfo,
            int pageNumber,
            int totalPages)
        {
            if (headerInfo == null)
            {
                return null;
            }

            // Taken from the virtual GetDateTime, so a derived class can supply a fixed time.
            DateTime now = GetDateTime();
            String page = "";
            // Placeholders are filled in by page: "_n_ of _N_" becomes "2 of 5" for page 2 of 5.
            if (headerInfo.PageNumberForm != null && headerInfo.PageNumberForm.PageFormat != null)
            {
                page = headerInfo.PageNumberForm.PageFormat;
                page = page.Replace("_n_", pageNumber.ToString());
                page = page.Replace("_N_", totalPages.ToString());
            }
            else
            {
                // The default text for page 3 of 10 is "PAGE  3/10", with two spaces.
                page = "PAGE  " + pageNumber.ToString() + "/" + totalPages.ToString();
            }

            return new BrFaxImageHeaderInfo()
            {
                Date = now.ToString(headerInfo.DateFormat),
                SenderAddress = headerInfo.SenderAddress,
                SenderName = headerInfo.SenderName,
                Page = page,
            };
        }

        protected internal virtual DateTime GetDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Produces exactly totalPages entries with page numbers starting at 1, so the list lines
        /// up with ImageFiles. A null headerInfo gives a list of nulls of that length.
        /// </summary>
        private List<BrFaxImageHeaderInfo> CreateAllBrFaxImageHeaderInfo(
            FaxTxImageParams.HeaderInfo headerInfo,
            int totalPages)
        {
            List<BrFaxImageHeaderInfo> ret = new List<BrFaxImageHeaderInfo>();
            for (int i = 0; i < totalPages; i++)
            {
                ret.Add(CreateBrFaxImageHeaderInfo(headerInfo, i + 1, totalPages));
            }
            return ret;
        }

        public async Task<FaxTxServiceResult> SendFax(FaxTxJob job, FaxTxResultCallback callback)
        {
            isCanceled = false;
            // The work runs on the thread pool. ConfigureAwait(false) keeps the continuation off
            // the caller's synchronization context.
            return await Task.Run(() => {
                try
                {
                    string detailMessage = "";
                    List<string> receiverAddresses;
                    // All address problems are gathered into detailMessage before the job is
                    // refused.
                    if (!ValidateAddresses(job, out receiverAddresses, ref detailMessage))
                    {
                        return new FaxTxServiceResult()
                        {
                            State = FaxTxState.ErrorInvalidParam,
                            Detail = detailMessage,
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // Reports the number of source images as the total before any building starts.
                    callback.FaxTxTotalPagesCallback(new FaxTxServiceResult(), job.SourceImages.Count);
                    FaxTxCallback faxTxCallback = new FaxTxCallback(callback);

                    IBrDirectoryInfo cacheDirInfo = job.ImageParams.CacheDir.ToIBrDirectoryInfo();
                    FaxTxImageParams.HeaderInfo headerInfo = job.ImageParams.CustomHeader;
                    // StationIdHeaderByDevice is true only when there is no custom header, leaving
                    // that header to the device. Each page image is compressed with
                    // MHCompression.RawToG3.
                    this._dataBuilder = new BrFaxPDLBuilder(faxTxCallback, cacheDirInfo)
                    {
                        ImageFiles = job.SourceImages.ToIBrFileInfoList(),
                        Params = new BrFaxTxParameters(receiverAddresses)
                        {
                            ImageParameters = job.ImageParams.ToBrFaxImageParameters(),
                            StationIdHeaderByDevice = headerInfo == null
                        },
                        HeaderInfoList = CreateAllBrFaxImageHeaderInfo(headerInfo, job.SourceImages.Count),
                        Compressor = new MHCompression().RawToG3
                    };
                    BrPDLStream fenveNiaStream = this._dataBuilder.BuildStream();

                    // A null stream from the builder becomes ErrorOthers with no exception.
                    if (fenveNiaStream == null)
                    {
                        return new FaxTxServiceResult()
                        {
                            State = FaxTxState.ErrorOthers,
                            Detail = "API could not create data.",
                            ErrorLocation = new StackTrace(),
                        };
                    }

                    // This must happen after building and before sending, or sending progress
                    // would be reported on the building scale.
                    faxTxCallback.IsInCreatingPDLProcess = false;

                    return SendFaxStream(_deviceInfo, fenveNiaStream, faxTxCallback);
                }
                catch (Exception ex)
                {
                    return new FaxTxServiceResult()
                    {
                        State = FaxTxState.ErrorOthers,
                        Detail = ex.Message,
                        ErrorLocation = new StackTrace(ex),
                    };
                }
                finally
                {
                    // Runs on success, on early return and on exception, so the builder is never
                    // held between jobs.
                    _dataBuilder = null;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Order matters: first the flag, then the builder if one is running, then the derived
        /// class's delivery. It is safe to call when nothing is running, because a null builder is
        /// skipped.
        /// </summary>
        public void Cancel()
        {
            isCanceled = true;
            if (this._dataBuilder != null)
            {
                this._dataBuilder.Cancel();
            }
            CancelInternal();
        }

        /// <summary>
        /// Each failed check appends a line to detail and sets the result false, but checking
        /// continues. Every address is still added, after conversion and in input order, even when
        /// it is invalid. The method requires _capabilities to be set.
        /// </summary>
        internal bool ValidateAddresses(FaxTxJob job, out List<string> validatedAddresses, ref string detail)
        {
            bool ret = true;
            validatedAddresses = new List<string>();

            // Check prefix setting
            if(_capabilities.DialPrefixModes.Count > 0 && !_capabilities.DialPrefixModes.Contains(job.Prefix))
            {
                ret = false;
                detail += string.Format("[Prefix] : {0} is not supported. Check DialPrefixModes on FaxTxCapabilities.", job.Prefix) + System.Environment.NewLine;
            }
            // Auto is refused when the device's auto-prefix mode is None.
            if(job.Prefix == DialPrefixMode.Auto && _capabilities.DeviceAutoDialPrefixMode == BrDeviceDialPrefixMode.None)
            {
                ret = false;
                detail += string.Format("[Prefix] : Check DeviceAutDialPrefixMode on FaxTxCapabilities. When it is {0}, DialPrefixMode.Auto is not supported.", job.Prefix) + System.Environment.NewLine;
            }

            // The limit and the message both use the device's MaxAddressesCount.
            if (job.Addresses.Count > _capabilities.MaxAddressesCount)
            {
                ret = false;
                detail += string.Format("[Addresses] : Count is more than {0}", _capabilities.MaxAddressesCount) + System.Environment.NewLine;
            }

            Regex invalidCharRegex = new Regex(InvalidFaxAddressRegex);
            foreach (string address in job.Addresses)
            {
                // Check char. When using BrDeviceDialPrefix.Auto, PBX symbols are also checked.
                if (invalidCharRegex.Match(address).Success)
                {
                    ret = false;
                    detail += string.Format("[Addresses] : {0} has invalid characters. The regex of invalid character is {1}.", address, InvalidFaxAddressRegex) + System.Environment.NewLine;
                }

                string converted = address;
                // Addresses are rewritten only for the Auto prefix; with other prefixes they are
                // kept exactly as typed.
                if (job.Prefix == DialPrefixMode.Auto)
                {
                    switch (_capabilities.DeviceAutoDialPrefixMode)
                    {
                        // In Always mode, an address containing the PBX symbol is refused, and the
                        // prefix number is prepended. For example, prefix "0" turns "123" into
                        // "0123".
                        case BrDeviceDialPrefixMode.Always:
                            if (converted.IndexOf(_capabilities.DevicePbxSymbol) >= 0)
                            {
                                ret = false;
                                detail += string.Format("[Addresses] : {0} has {1}. BrDeviceDialPrefixMode.Always forbids such address.", address, _capabilities.DevicePbxSymbol) + System.Environment.NewLine;
                            }
                            converted = _capabilities.DeviceAutoDialPrefixNumber + converted;
                            break;
                        case BrDeviceDialPrefixMode.OnlyPbx:
                            // In OnlyPbx mode, addresses without the PBX symbol pass through
                            // unchanged, and those that contain it are refused; neither case is
                            // rewritten.
                            if (converted.IndexOf(_capabilities.DevicePbxSymbol) < 0)
                            {
                                break;
                            }
                            ret = false;
                            detail += string.Format("[Addresses] : {0} has {1}. BrDeviceDialPrefixMode.Always forbids such address.", address, _capabilities.DevicePbxSymbol) + System.Environment.NewLine;
                            break;
                        case BrDeviceDialPrefixMode.ReplacePbxOnly:
                            // Every occurrence of the PBX symbol is replaced, so a one-character
                            // symbol swapped for a two-digit prefix number adds one character per
                            // occurrence.
                            converted = converted.Replace(_capabilities.DevicePbxSymbol, _capabilities.DeviceAutoDialPrefixNumber);
                            break;
                    }
                }

                // Check length
                if (converted.Length > _capabilities.MaxAddressLength)
                {
                    ret = false;
                    detail += string.Format("[Addressses] : {0} would be converted to {1} with {2}. The string length of it is over {3}.", address, converted, job.Prefix, _capabilities.MaxAddressLength);
                }

                validatedAddresses.Add(converted);
            }

            return ret;
        }

        /// <summary>
        /// A derived class queries the device. SendFax relies on SendFaxStream to deliver the built
        /// stream and report progress through the callback.
        /// </summary>
        protected abstract Tuple<FaxTxCapabilities, FaxTxState> GetCapabilitiesInternal(DeviceInfo deviceInfo);

        protected abstract FaxTxServiceResult SendFaxStream(DeviceInfo deviceInfo, BrPDLStream stream, IBrProcessCallback callback);

        /// <summary>
        /// Cancel a DataBuilder which is in-process
        /// </summary>
        protected abstract void CancelInternal();
    }
}
