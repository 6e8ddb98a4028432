/*
 * Wraps a device context for display by resolving services through MvvmCross, copying its device
 * info capability into a DeviceInfoDisplayObject and turning its icon bytes into a bitmap object.
 */
namespace Elravo.UI.Core.DisplayObjects
{
	using Services;

	public class ScanKeySettingDeviceDisplayObject
	{
		const int decodePixelWidth = 200;

		public DeviceInfoDisplayObject DeviceInfoDisplayObject
		{
			get;
			private set;
		}

		public object DeviceImage
		{
			get;
			private set;
		}

		public ScanKeySettingDeviceDisplayObject(DeviceContext deviceContext)
		{
			this.DeviceInfoDisplayObject = new DeviceInfoDisplayObject(MvvmCross.Platform.Mvx.Resolve<IDisplayNameService>());

			// With a null context, DeviceInfo is left unset and DeviceImage stays null.
			if (deviceContext != null)
			{
				this.DeviceInfoDisplayObject.DeviceInfo = deviceContext.DeviceInfoCapability;
				this.DeviceImage = this.GetDeviceImage(deviceContext);
			}
		}

		private object GetDeviceImage(DeviceContext deviceContext)
		{
			// The icon is decoded at the fixed decodePixelWidth.
			return MvvmCross.Platform.Mvx.Resolve<IBitmapService>().CreateBitmapImage(deviceContext.DeviceIconImageData, decodePixelWidth);
		}
	}
}
