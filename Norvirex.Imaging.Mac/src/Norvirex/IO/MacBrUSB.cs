using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;

namespace Norvirex.IO
{
	/// <summary>
	/// USB device access that uses the native Mac USB API.
	/// </summary>
	public class MacBrUSB
	{
		/// <summary>
		/// Retry count until timeout
		/// </summary>
		private static readonly uint READ_RETRY_COUNT = 20;
		/// <summary>
		/// Retry interval msec
		/// </summary>
		private static readonly uint READ_RETRY_INTERVAL = 50;
		/// <summary>
		/// Dictionaty key for Compatible ID
		/// </summary>
		private static readonly NSString KEY_COMPATIBLE_ID = new NSString("CID");
		/// <summary>
		/// IDs of vendors supported by norvirex.
		/// </summary>
		private static readonly List<UInt16> TARGET_VENDOR_IDS = new List<UInt16> {
			0x04F9,
		};

		/// <summary>
		/// Gets or sets the device.
		/// </summary>
		/// <value>The device.</value>
		private BRUSBDevice device { get; set; }
        /// <summary>
        /// Every device property reads through the wrapped BRUSBDevice; the wrapper never caches a
        /// value and never replaces the device after construction.
        /// </summary>
        public ushort VendorId { get { return device.VendorId; } }
        public ushort ProductId { get { return device.ProductId; } }
        public uint LocationId { get { return device.LocationId; } }
        public string ProductName { get { return device.ProductName; } }
        public string SerialNumber { get { return device.SerialNumber; } }
        public string VendorName { get { return device.VendorName; } }
        public bool HasPrinter { get { return BRIOKitService.DeviceHasPrinter(device); } }
        public bool HasScanner { get { return BRIOKitService.DeviceHasScanner(device); } }
		/// <summary>
		/// Falls back to an empty string when the device ID dictionary has no "CID" entry, so
		/// callers never see null from this property.
		/// </summary>
		public string CompatbileID {
			get {
				if (device.DeviceIdDictionary.ContainsKey(KEY_COMPATIBLE_ID)) {
					return device.DeviceIdDictionary[KEY_COMPATIBLE_ID].ToString();
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="T:Norvirex.IO.MacBrUSB"/> class.
		/// </summary>
		/// <param name="device">Device.</param>
		private MacBrUSB(BRUSBDevice device)
		{
			this.device = device;
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Norvirex.IO.MacBrUSB"/>.
		/// </summary>
		/// <returns>A <see cref="T:System.String"/> that represents the current <see cref="T:Norvirex.IO.MacBrUSB"/>.</returns>
		public override string ToString()
		{
			return device.ToString();
		}

        /// <summary>
        /// Gets all USB devices.
        /// </summary>
        /// <returns>The USB devices.</returns>
        /// <param name="vendors">Vendors.</param>
        public static IEnumerable<MacBrUSB> GetUSBDevices(List<ushort> vendors = null)
        {
            // A null vendor list means the built-in target list; an empty list is passed through
            // as given. The Select is lazy, so each enumeration of the result creates new
            // wrappers.
            return BRIOKit.EnumerateDevicesWithVendors((vendors ?? TARGET_VENDOR_IDS).Select(id => new NSNumber(id)).ToArray()).Select(d => new MacBrUSB(d));
        }

        /// <summary>
        /// Gets the USB device.
        /// </summary>
        /// <returns>The USB device.</returns>
        /// <param name="vendorId">Vendor identifier.</param>
        /// <param name="productId">Product identifier.</param>
        /// <param name="serialNumber">Serial number.</param>
        public static MacBrUSB GetUSBDevice(ushort vendorId, ushort productId, string serialNumber = null)
        {
            // With no serial number the first match wins, which is arbitrary when several
            // identical models are attached.
            var devices = BRIOKit.DeviceWithVendorId(vendorId, productId);
            if (devices.Length == 0)
            {
                return null;
            }
            if (string.IsNullOrEmpty(serialNumber))
            {
                return new MacBrUSB(devices[0]);
            }
            // Serial numbers are compared with exact, case-sensitive string equality; no match
            // yields null rather than falling back to another device.
            var device = devices.FirstOrDefault(d => d.SerialNumber == serialNumber);
            if (device != null)
            {
                return new MacBrUSB(device);
            }
            return null;
        }

        /// <summary>
		/// Creates the print connection.
		/// </summary>
		/// <returns>The print connection.</returns>
		/// <param name="brusb">Brusb.</param>
		public static Common.DeviceControl.IBrConnection CreatePrintConnection(MacBrUSB brusb)
        {
            return new MacPrintUSBConnection(brusb);
        }

		/// <summary>
		/// Creates the scan connection.
		/// </summary>
		/// <returns>The scan connection.</returns>
		/// <param name="brusb">Brusb.</param>
		public static Common.DeviceControl.IBrConnection CreateScanConnection(MacBrUSB brusb)
        {
            return new MacScanUSBConnection(brusb);
        }

		/// <summary>
		/// Print use USB connection. (for MACOSX, ios)
		/// </summary>
		public class MacPrintUSBConnection : Common.DeviceControl.IBrConnection
        {
			private BRUSBPrintService service { get; set; }
			private uint readRetryCount { get; set; } = READ_RETRY_COUNT;
			private uint readRetryInterval { get; set; } = READ_RETRY_INTERVAL;
			/// <summary>
			/// Initializes a new instance of the <see cref="T:Norvirex.IO.MacBrUSB+MacPrintUSBConnection"/> class.
			/// </summary>
			/// <param name="brusb">Brusb.</param>
			public MacPrintUSBConnection(MacBrUSB brusb)
            {
                // The interface is opened in the constructor, so a connection is live as soon as
                // it exists and must be released with Close.
                service = new BRUSBPrintService(brusb.device);
                service.OpenInterface();
            }

            public int Write(byte[] buffer, int offset, int count)
            {
                return service.Write(buffer, offset, count);
            }

            public int Read(byte[] buffer, int byteOffset, int byteCount)
            {
                return service.Read(buffer, byteOffset, byteCount, this.readRetryCount, this.readRetryInterval);
            }

            public void Close()
            {
                service.CloseInterface();
            }

            /// <summary>
            /// Intentionally empty; this connection has no half-close, and Close is the only way to
            /// release the interface.
            /// </summary>
            public void Shutdown(Common.DeviceControl.BrConnectionDirection connection)
            {

            }

            public void SetTimeout(int milisec, Common.DeviceControl.BrConnectionDirection connection)
            {
                // Negative timeouts are ignored and keep the previous retry count.
                if (milisec < 0)
                    return;

                // Only reads are bounded by retries; a timeout for Output alone changes nothing.
                if (connection == Common.DeviceControl.BrConnectionDirection.InOut || connection == Common.DeviceControl.BrConnectionDirection.Input)
                {
                    // The timeout becomes a retry count at a fixed interval, e.g. 1000 ms / 50 ms
                    // = 20 retries. Integer division truncates, so 40 ms gives 0 retries.
                    this.readRetryCount = (uint)milisec / this.readRetryInterval;
                }
            }
        }

		/// <summary>
		/// Use Scan USB connection
		/// </summary>
		public class MacScanUSBConnection : Common.DeviceControl.IBrConnection
        {
			private BRUSBScanService service { get; set; }
			private uint readRetryCount { get; set; } = READ_RETRY_COUNT;
			private uint readRetryInterval { get; set; } = READ_RETRY_INTERVAL;
            /// <summary>
            /// Initializes a new instance of the <see cref="T:Norvirex.IO.MacBrUSB+MacScanUSBConnection"/> class.
            /// </summary>
            /// <param name="brusb">Brusb.</param>
            public MacScanUSBConnection(MacBrUSB brusb)
            {
                // As with printing, the scan interface is opened at construction and stays open
                // until Close.
                service = new BRUSBScanService(brusb.device);
                service.OpenInterface();
            }

            public int Write(byte[] buffer, int offset, int count)
            {
                return service.Write(buffer, offset, count);
            }

            public int Read(byte[] buffer, int byteOffset, int byteCount)
            {
				return service.Read(buffer, byteOffset, byteCount, this.readRetryCount, this.readRetryInterval);
            }

            public void Close()
            {
                service.CloseInterface();
            }

            public void Shutdown(Common.DeviceControl.BrConnectionDirection connection)
            {

            }
            public void SetTimeout(int milisec, Common.DeviceControl.BrConnectionDirection connection)
            {
                // Negative values leave the retry count unchanged.
                if (milisec < 0)
                    return;

                if (connection == Common.DeviceControl.BrConnectionDirection.InOut || connection == Common.DeviceControl.BrConnectionDirection.Input)
                {
                    // The millisecond timeout is divided by the retry interval, e.g. 3000 / 50 =
                    // 60 retries. Values below one interval round down to zero.
                    this.readRetryCount = (uint)milisec / this.readRetryInterval;
                }
            }
        }
    }
}
