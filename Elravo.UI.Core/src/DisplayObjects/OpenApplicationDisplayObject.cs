/*
 * Wraps an ExternalAppInfo for display, passing its name and custom flag through and fetching its
 * icon from the display icon service on first read.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;

namespace Elravo.UI.Core.DisplayObjects
{
	public class OpenApplicationDisplayObject
	{
		object iconData = null;

		public OpenApplicationDisplayObject(ExternalAppInfo externalAppInfo)
		{
			this.ExternalAppInfo = externalAppInfo;
		}

		public ExternalAppInfo ExternalAppInfo { get; set; }

		public string ApplicationName
		{
			get { return this.ExternalAppInfo.ApplicationName; }
		}

		public bool IsCustom
		{
			get { return this.ExternalAppInfo.IsCustom; }
		}

		public object IconData
		{
			// The icon is fetched once and cached in iconData; if the service returns null, the
			// next read asks the service again.
			get { return this.iconData = this.iconData ?? this.GetAppIconData(); }
		}

		object GetAppIconData()
		{
			var displayIconService = Mvx.Resolve<IDisplayIconService>();
			return displayIconService.GetExternalAppIcon(this.ExternalAppInfo.ExternalAppSetting);
		}
	}
}
