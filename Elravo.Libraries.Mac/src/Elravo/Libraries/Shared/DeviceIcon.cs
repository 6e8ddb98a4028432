namespace Elravo.Libraries.Shared
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Threading.Tasks;
	using Elravo.Common.Descriptor.Device;
	using Elravo.Common.Descriptor.Element;
	using Elravo.Common.Log;
	using Elravo.Libraries.Common.Device;
	using Elravo.Libraries.Common.Util;

	/// <summary>
	/// Fetches a device icon over plain HTTP from the device's IP address, trying a primary path
	/// and then an alternative path; failures come back as null or an empty string, never as
	/// exceptions from this class's own logic.
	/// </summary>
	public class DeviceIcon : IDeviceIcon
	{
		/// <summary>
		/// Smalls the icon URI format.
		/// </summary>
		private static readonly string smallIconUriFormat = "http://{0}/ipp/printer-icons-128.png";

		/// <summary>
		/// Larges the icon URI format.
		/// </summary>
		private static readonly string largeIconUriFormat = "http://{0}/ipp/printer-icons-512.png";

		/// <summary>
		/// Smalls the icon URI format.
		/// </summary>
		private static readonly string smallIconUriFormatAlternative = "http://{0}/icons/device-icons-128.png";

		/// <summary>
		/// Larges the icon URI format.
		/// </summary>
		private static readonly string largeIconUriFormatAlternative = "http://{0}/icons/device-icons-512.png";
		/// <summary>
		/// Defines default timeout values.
		/// </summary>
		private const int defaultTimeout = 10000;

		/// <summary>
		/// The icon size.
		/// </summary>
		private enum IconSize
		{
			/// <summary>
			/// 小さいアイコン
			/// </summary>
			SmallIcon = 0,

			/// <summary>
			/// 大きいアイコン
			/// </summary>
			LargeIcon = 1
		}

		/// <summary>
		/// Gets the Base64 encoded string.
		/// </summary>
		/// <param name="deviceInfo">The device info.</param>
		/// <param name="iconSize"> The icon size. </param>
		/// <param name="timeout"> The timeout. </param>
		/// <returns> The base 64 encoded string. </returns>
		private async Task<string> GetBase64EncodedString(DeviceInfoCapability deviceInfo, IconSize iconSize, int timeout)
		{
			// The stream is disposed here, so the Base64 path never hands the MemoryStream to the
			// caller.
			using (var stream = await this.GetDataStream(deviceInfo, iconSize, timeout).ConfigureAwait(false))
			{
				// A null stream means a non-IP connection or a response that was not a
				// MemoryStream; callers get an empty string rather than null.
				if (stream == null)
				{
					return string.Empty;
				}

				try
				{
					// ToArray copies the whole buffer regardless of Position, so a stream already
					// read to its end still encodes fully.
					return Convert.ToBase64String(stream.ToArray());
				}
				catch (Exception)
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Gets the data stream.
		/// </summary>
		/// <param name="deviceInfo"> The device information.</param>
		/// <param name="iconSize"> The icon size. </param>
		/// <param name="timeout"> The timeout. </param>
		/// <returns> The <see cref="MemoryStream"/>.</returns>
		private async Task<MemoryStream> GetDataStream(DeviceInfoCapability deviceInfo, IconSize iconSize, int timeout)
		{
			// Only IP connections have an icon source; every other connection type falls through
			// to the null return.
			switch (deviceInfo.ConnectionInfo.Interface)
			{
				case ConnectionType.Ip:
					// The timeout in milliseconds (10000 by default) goes to a fresh HttpService
					// for each call.
					var httpService = new HttpService(timeout);
					var result = await this.GetIconStream(deviceInfo.ConnectionInfo.IpAddress, httpService, iconSize).ConfigureAwait(false);

					// The "as" cast yields null when the result value is some other Stream type,
					// which callers treat the same as no icon.
					return result.Value as MemoryStream;

				case ConnectionType.Lpr:
					break;
				case ConnectionType.Usb:
					break;
				case ConnectionType.Bluetooth:
					break;
				case ConnectionType.Emulator:
					break;
			}

			return null;
		}

		/// <summary>
		/// Gets the icon stream.
		/// </summary>
		/// <param name="deviceIPAddress">The device IP address.</param>
		/// <param name="httpService">The HTTP service.</param>
		/// <returns> The <see cref="MemoryStream"/>.</returns>
		private async Task<HttpService.HttpResult<Stream>> GetIconStream(string deviceIPAddress, HttpService httpService, IconSize iconSize)
		{
			// The alternative path is tried only when the first status code is not 200, and its
			// result is returned whatever its status.
			var stream = await httpService.GetStream(this.GetIconUri(deviceIPAddress, iconSize)).ConfigureAwait(false);

			if (stream.StatusCode != 200)
			{
				// NOTE: workaround for error handling to other model.
				stream = await httpService.GetStream(this.GetIconUri(deviceIPAddress, iconSize, true)).ConfigureAwait(false);
			}

			return stream;
		}

		/// <summary>
		/// Gets the icon URI.
		/// </summary>
		/// <param name="ipAddress">The IP address.</param>
		/// <param name="iconSize"> The icon size.</param>
		/// <param name="alternative">use alternative URI list </param>
		/// <returns> The icon URI. </returns>
		private string GetIconUri(string ipAddress, IconSize iconSize, bool alternative = false)
		{
			switch (iconSize)
			{
				case IconSize.SmallIcon:
					// The address is inserted unchanged as the host, so an IPv6 literal would need
					// brackets supplied by the caller.
					return string.Format((alternative ? smallIconUriFormatAlternative : smallIconUriFormat), ipAddress);
				case IconSize.LargeIcon:
					return string.Format((alternative ? largeIconUriFormatAlternative : largeIconUriFormat), ipAddress);
				default:
					// An IconSize outside the two defined values yields an empty URI.
					return string.Empty;
			}
		}

		#region IDeviceIcon implementation
		/// <summary>
		/// The Base64 encoded string asynchronous.
		/// </summary>
		/// <param name="deviceInfo"> The device information.</param>
		/// <param name="timeout"> The timeout. </param>
		/// <returns> The <see cref="Task"/>. </returns>
		public async Task<string> GetBase64EncodedStringLarge(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
		{
			var response = await this.GetBase64EncodedString(deviceInfo, IconSize.LargeIcon, timeout).ConfigureAwait(false);

			return response;
		}

		/// <summary>
		/// The data stream asynchronous.
		/// </summary>
		/// <param name="deviceInfo"> The device information.</param>
		/// <param name="timeout"> The timeout. </param>
		/// <returns> The <see cref="Task"/>. </returns>
		public async Task<MemoryStream> GetDataStreamLarge(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
		{
			var response = await this.GetDataStream(deviceInfo, IconSize.LargeIcon, timeout).ConfigureAwait(false);

			return response;
		}
		/// <summary>
		/// The Base64 encoded string asynchronous.
		/// </summary>
		/// <param name="deviceInfo"> The device information.</param>
		/// <param name="timeout"> The timeout. </param>
		/// <returns> The <see cref="Task"/>. </returns>
		public async Task<string> GetBase64EncodedStringSmall(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
		{
			var response = await this.GetBase64EncodedString(deviceInfo, IconSize.SmallIcon, timeout).ConfigureAwait(false);

			return response;
		}

		/// <summary>
		/// The data stream asynchronous.
		/// </summary>
		/// <param name="deviceInfo"> The device information.</param>
		/// <param name="timeout"> The timeout. </param>
		/// <returns> The <see cref="Task"/>. </returns>
		public async Task<MemoryStream> GetDataStreamSmall(DeviceInfoCapability deviceInfo, int timeout = defaultTimeout)
		{
			var response = await this.GetDataStream(deviceInfo, IconSize.SmallIcon, timeout).ConfigureAwait(false);

			return response;
		}
		#endregion
	}
}
