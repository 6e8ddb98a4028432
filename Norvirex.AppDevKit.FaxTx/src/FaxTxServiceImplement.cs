/*
 * Runs fax transmission through a FaxSender held in _sender. The sender is built up front for
 * virtual devices or from serialized capabilities. Otherwise GetFaxTxCapabilities creates it, for
 * network-connected devices that list OutputFax support. The preview and send entry points throw
 * until a sender exists. StartCreateFaxTxPreview and StartSendFax each claim a MarkTask slot, so
 * neither can overlap a running call of its own kind. Abort sets a flag that the preview loop
 * checks between pages and forwards cancellation to the sender. Out parameters are assigned in
 * finally blocks, so they are set on every return path, including caught exceptions.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.IO;
using Norvirex.Imaging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;


namespace Norvirex.AppDevKit.FaxTx {
	internal class FaxTxServiceImplement : FaxTxService {

		/// <summary>
		/// Maps each listed DocumentSize to its MediaSize; a size not listed here has no entry.
		/// </summary>
		static readonly Dictionary<DocumentSize, MediaSize> _sizeMaps = new Dictionary<DocumentSize, MediaSize>() {
			{ DocumentSize.A4, MediaSize.ISOA4 },
			{ DocumentSize.USLetter_8_1_2_x_11, MediaSize.NA_Letter },
			{ DocumentSize.USLegal_8_1_2_x_14, MediaSize.NA_Legal },
			{ DocumentSize.A5, MediaSize.ISOA5 },
			{ DocumentSize.A6, MediaSize.ISOA6 },
			{ DocumentSize.B5, MediaSize.JISB5 },
		};

		/// <summary>
		/// Progress value passed with the final result callback once SendFax completes.
		/// </summary>
		private const int PROGRESS_END = 100;

		/// <summary>
		/// Null until the constructor, RestoreServiceInternal or a successful GetFaxTxCapabilities
		/// sets it. Every preview and send method checks it before its own validation.
		/// </summary>
		private FaxSender _sender;
		/// <summary>
		/// Set by Abort and cleared at the start of each StartCreateFaxTxPreview. It is only read
		/// after a page callback, so the page in progress is still delivered before the loop
		/// cancels.
		/// </summary>
		private bool _cancelPreview;


		internal FaxTxServiceImplement(DeviceInfo deviceInfo, FaxTxCapabilities caps = null)
			: base(deviceInfo) {

			_deviceInfo = deviceInfo;

			// A sender is only prebuilt when IsVirtualDevice reports true; other devices get one
			// later from GetFaxTxCapabilities.
			if (IsVirtualDevice(_deviceInfo)) {
				_sender = FaxSender.RestoreFaxSender(deviceInfo, caps);
			}
		}

		/// <summary>
		/// Throws InvalidOperationException when the serialized data or its device persistent info
		/// is missing or empty. The initializer then sets _sender from the given capabilities.
		/// </summary>
		internal static FaxTxServiceImplement RestoreServiceInternal(FaxTxCapabilities capabilities) {
			FaxTxSerializableObject obj = capabilities.SerializedData;
			if (obj == null || string.IsNullOrEmpty(obj.DevicePersistentInfo)) {
				throw new InvalidOperationException("FaxTxCapabilities must be restored for appropriate SerializableObject, or which had been generated for DeviceInfo.");
			}

			DeviceInfo deviceInfo = new DeviceInfo(obj.DevicePersistentInfo);

			return new FaxTxServiceImplement(deviceInfo) {
				_sender = FaxSender.RestoreFaxSender(deviceInfo, capabilities)
			};
		}

		/// <summary>
		/// Get FaxTxCapabilities.
		/// </summary>
		/// <param name="capabilities"></param>
		/// <returns>The FaxTxService result value corresponding to event.</returns>
		public override FaxTxServiceResult GetFaxTxCapabilities(out FaxTxCapabilities capabilities) {

			// Copied to the out parameter in finally, so every failure path, including exceptions,
			// hands back null.
			FaxTxCapabilities cap = null;

			try {
				// An existing sender is reused and asked again. The tuple's Item2 supplies the
				// failure state when Item1 is null.
				if (_sender != null) {
					var caps = _sender.GetCapabilities();
					cap = caps.Item1;
					if (cap == null) {
						return new FaxTxServiceResult() {
							State = caps.Item2,
							ErrorLocation = new StackTrace(),
							Detail = "The connection to selected device could not be established."
						};
					}
					return new FaxTxServiceResult() { State = FaxTxState.Success };
				}

				// Only reached without a sender: devices lacking OutputFax are rejected before any
				// connection is tried.
				if (!_deviceInfo.SupportedFunctions.Contains(SupportFunction.OutputFax)) {
					return new FaxTxServiceResult() {
						State = FaxTxState.ErrorNotSupportDevice,
						ErrorLocation = new StackTrace(),
						Detail = "Device doesn't support FaxTx capabilities."
					};
				}

				FaxSender sender = null;
				// Only network connections get a sender. Any other interface leaves sender null
				// and falls into the ErrorOthers result below.
				if (_deviceInfo.ConnectionInfo.Interface == ConnectionType.Network) {
					sender = CreateNetworkFaxSender(_deviceInfo);
				}

				if (sender == null) {
					return new FaxTxServiceResult() {
						State = FaxTxState.ErrorOthers,
						ErrorLocation = new StackTrace(),
						Detail = "API doesn't support this interface now."
					};
				}

				var c = sender.GetCapabilities();
				FaxTxCapabilities cl = c.Item1;
				if (cl == null) {
					return new FaxTxServiceResult() {
						State = c.Item2,
						ErrorLocation = new StackTrace(),
						Detail = "The connection to selected device could not be established."
					};
				}

				cap = cl;
				// Stored only after capabilities were obtained, so a failed connection leaves
				// _sender null and a later call tries again.
				_sender = sender;
				return new FaxTxServiceResult() { State = FaxTxState.Success };

			} catch (Exception exception) {
				// Any exception, including one from creating the sender, becomes ErrorOthers
				// carrying its message and stack trace.
				return new FaxTxServiceResult() {
					State = FaxTxState.ErrorOthers,
					ErrorLocation = new StackTrace(exception),
					Detail = exception.Message
				};
			} finally {
				capabilities = cap;
			}
		}

		/// <summary>
		/// Virtual, so a subclass can supply a different network sender.
		/// </summary>
		protected internal virtual NetworkFaxSender CreateNetworkFaxSender(DeviceInfo deviceInfo) {
			return new NetworkFaxSender(deviceInfo);
		}

		/// <summary>
		/// Get Base imaging size from FaxTx ticket.
		/// </summary>
		/// <param name="ticket"></param>
		/// <param name="rect"></param>
		/// <returns>The FaxTxService result value corresponding to event.</returns>
		public override FaxTxServiceResult GetImagingInfo(FaxTxImageParams ticket, out ImagingInfo rect) {

			// Checked outside the try, so a null ticket throws instead of returning an
			// ErrorInvalidParam result.
			if (ticket == null) {
				throw new ArgumentNullException("Argument must not be null");
			}

			ImagingInfo imagingInfo = null;

			try {

				var imagingCreator = Environment.Current.CreateFaxImageCreator();
				var imageParams = ticket.ToBrFaxImageParameters();
				// A header info object is passed only when the ticket has a custom header, and its
				// fields are left at their defaults.
				BrFaxImageHeaderInfo headerInfo = ticket.CustomHeader != null ? new BrFaxImageHeaderInfo() : null;
				var ret = imagingCreator.GetImagingInfo(imageParams, headerInfo);

				var size = new RectSize();
				size.Unit = MeasurementUnit.Micrometer;
				// Multiplying by 1000 to reach micrometers means the paper size is in millimeters:
				// for example, 210 x 297 becomes 210000 x 297000.
				size.Width = (int)(ret.Item1.PaperSize.Width * 1000d);
				size.Height = (int)(ret.Item1.PaperSize.Height * 1000d);

				var res = new Common.Resolution();
				// Fine gives 200 x 200 dpi. Every other resolution gives 200 x 100, which halves
				// the vertical pixel count.
				if (ticket.Resolution == FaxTxResolution.Fine) {
					res.XDpi = 200;
					res.YDpi = 200;
				} else {
					res.XDpi = 200;
					res.YDpi = 100;
				}

				var area = new ImagingInfo.PixelArea();
				// Because the size is multiplied by dots per inch, Item2 is in inches; the int
				// cast truncates. For example, 8.0 x 10.5 at standard resolution gives 1600 x 1050
				// pixels.
				area.Width = (int)(ret.Item2.Width * res.XDpi);
				area.Height = (int)(ret.Item2.Height * res.YDpi);

				imagingInfo = new ImagingInfo(size, res, area);
				return new FaxTxServiceResult() { State = FaxTxState.Success };

			} catch (Exception e) {
				// Any failure in conversion or lookup is reported as ErrorInvalidParam.
				return new FaxTxServiceResult() { State = FaxTxState.ErrorInvalidParam, Detail = e.Message, ErrorLocation = new StackTrace(e) };
			} finally {
				rect = imagingInfo;
			}
		}

		/// <summary>
		/// Create the preview images of sourceImages.
		/// </summary>
		/// <param name="sourceImages">The source file of image.</param>
		/// <param name="param">FaxTxImageParams used to send FaxTx includes PaperSource and Resolution.</param>
		/// <param name="previewWidthMax">Preview Image max width.</param>
		/// <param name="previewHeightMax">Preview Image max height.</param>
		/// <param name="callback">The call back to receive FaxTxPreviewImage,FaxTxService result state and total pages.</param>
		/// <returns></returns>
		public override async Task StartCreateFaxTxPreview(List<FileInfo> sourceImages, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, FaxTxPreviewCallback callback) {
			// All checks run before MarkTask, so bad arguments throw without claiming the preview
			// slot.
			if (_sender == null) {
				throw new InvalidOperationException("This api might not be supported for your device.");
			}

			if (param == null || callback == null || sourceImages == null) {
				throw new ArgumentNullException("Argument must not be null.");
			}
			if (previewWidthMax <= 0 || previewHeightMax <= 0) {
				throw new ArgumentException("Preview max must be positive.");
			}
			if (param.CacheDir == null) {
				throw new ArgumentException("Valid argument directory for cache must be passed.");
			}
			if (sourceImages.Count < 1) {
				throw new ArgumentException("Valid argument member must be set.");
			}

			// MarkTask returns false while another preview runs. The finally below releases the
			// slot even if the work throws.
			if (!MarkTask(ExecutionTask.CreatePreview, true)) {
				throw new InvalidOperationException("This api could not be called again during previous call processing.");
			}

			try {
				// Reset per run, so an Abort from an earlier run does not cancel this one.
				_cancelPreview = false;

				var result = await Task.Run(() => {

					int currPage = 0;
					// One page per source file, and the total is reported before any page is
					// rendered.
					int totalPages = sourceImages.Count;
					callback.FaxTxTotalPagesCallback(new FaxTxServiceResult(), totalPages);

					var ibrFiles = sourceImages.ToIBrFileInfoList();
					foreach (var file in ibrFiles) {
						FaxTxPreviewImage image;
						// currPage is incremented before the call, so pages are numbered from 1.
						var ret = _sender.CreatePreview(file, param, previewWidthMax, previewHeightMax, ++currPage, totalPages, out image);

						// A failed page ends the loop, and its result becomes the method's result.
						if (ret.State != FaxTxState.Success || image == null) {
							return ret;
						}

						// Earlier pages are reported as InProcessing and the last as Success. With
						// 3 files, pages 1 and 2 give InProcessing and page 3 gives Success.
						callback.FaxTxPreviewCallback(new FaxTxServiceResult() { State = currPage < totalPages ? FaxTxState.InProcessing : FaxTxState.Success }, image);

						if (_cancelPreview) {
							return new FaxTxServiceResult() { State = FaxTxState.ErrorCancel, Detail = "Service is aborted.", ErrorLocation = new StackTrace() };
						}
					}
					return new FaxTxServiceResult();
				}).ConfigureAwait(false);

				// Only a non-Success result produces this extra callback, and it carries a null
				// image.
				if (result.State != FaxTxState.Success) {
					callback.FaxTxPreviewCallback(result, null);
				}

			} finally {
				MarkTask(ExecutionTask.CreatePreview, false);
			}
		}

		/// <summary>
		/// Create the preview images of sourceImage.
		/// </summary>
		/// <returns>The FaxTxService result value corresponding to event.</returns>
		public override FaxTxServiceResult CreateFaxTxPreview(FileInfo sourceImage, FaxTxImageParams param, int previewWidthMax, int previewHeightMax, int pageNumber, int totalPages, out FaxTxPreviewImage image) {
			// Single-page variant. Unlike the batch version it claims no MarkTask slot, and it
			// also requires the source file to exist.
			if (_sender == null) {
				throw new InvalidOperationException("This api might not be supported for your device.");
			}

			if (sourceImage == null || param == null) {
				throw new ArgumentNullException("Argument must not be null.");
			}
			if (previewWidthMax <= 0 || previewHeightMax <= 0) {
				throw new ArgumentException("Preview max must be positive.");
			}
			if (param.CacheDir == null) {
				throw new ArgumentException("Valid argument directory for cache must be passed.");
			}

			var file = sourceImage.ToIBrFileInfo();
			if (!file.Exists()) {
				throw new ArgumentException("Valid argument member must be correctly set.");
			}

			return _sender.CreatePreview(file, param, previewWidthMax, previewHeightMax, pageNumber, totalPages, out image);
		}

		/// <summary>
		/// Starts to send FaxTx.
		/// </summary>
		/// <param name="job">The information to send FaxTx includes FaxTxImageParams ,list of FileInfo of source images ,list of phone numbers.</param>
		/// <param name="callback">The callback to indicates progress and result of sending FaxTx.</param>
		/// <returns></returns>
		public override async Task StartSendFax(FaxTxJob job, FaxTxResultCallback callback) {
			if (_sender == null) {
				throw new InvalidOperationException("This api might not be supported for your device.");
			}

			if (job == null || callback == null) {
				throw new ArgumentNullException("Argument must not be null.");
			}
			if (job.ImageParams == null || job.SourceImages == null ||
				job.SourceImages.Count < 1 || job.Addresses == null || job.Addresses.Count < 1) {
				throw new ArgumentException("Valid argument member must be set.");
			}
			// Unlike preview, sending also requires the cache directory to exist on disk.
			if (job.ImageParams.CacheDir == null || !job.ImageParams.CacheDir.Exists) {
				throw new ArgumentException("Valid argument directory for cache must be passed.");
			}

			// Only one send may run at a time; the finally releases the slot even if SendFax
			// throws.
			if (!MarkTask(ExecutionTask.FaxSending, true)) {
				throw new InvalidOperationException("This api could not be called again during previous call processing.");
			}

			try {
				var res = await _sender.SendFax(job, callback);

				// Progress during sending goes through the callback passed to SendFax; once
				// SendFax returns, its result follows here with PROGRESS_END.
				callback.FaxTxResultCallback(res, PROGRESS_END);

			} finally {
				MarkTask(ExecutionTask.FaxSending, false);
			}
		}

		/// <summary>
		/// Abort the current FaxTx job
		/// </summary>
		public override void Abort() {
			// The flag is set even without a sender and only affects the preview loop after its
			// current page. Sending is stopped through the sender's Cancel.
			_cancelPreview = true;
			if (_sender != null) {
				_sender.Cancel();
			}
		}
	}
}
