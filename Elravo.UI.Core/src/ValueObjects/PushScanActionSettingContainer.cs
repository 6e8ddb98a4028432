/*
 * Holds a push-scan file action setting together with the scan key it belongs to. It fills that
 * setting from defaults that IDefaultSettingService supplies for the key, action type and scan
 * mode. ResetToDefault reads the stored scan key, so the key must be set before any reset, as the
 * fourth constructor and CreateDefaultPushScanActionSetting do.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using System.Linq;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ValueObjects
{
	public class PushScanActionSettingContainer : FileActionSettingContainer
	{
		private PushScanSettingInfo.Types.ScanKeyType scanKeyType;
		public PushScanSettingInfo.Types.ScanKeyType ScanKeyType => this.scanKeyType;
		public PushScanActionSettingContainer(PushScanSettingInfo.Types.ScanKeyType scanKeyType) : base()
		{
			this.scanKeyType = scanKeyType;
		}
		public PushScanActionSettingContainer(PushScanActionSettingContainer container) : base(container)
		{
			this.scanKeyType = container.scanKeyType;
		}
		public PushScanActionSettingContainer(FileActionSetting fileActionSetting, PushScanActionSettingContainer container) : base(fileActionSetting, ScanMode.Push)
		{
			this.scanKeyType = container.ScanKeyType;
		}
		/// <summary>
		/// Defaults for this key are loaded first, then replaced by the given setting rebuilt with
		/// one param per default file type, taken from the given setting where present. The later Initialize wins.
		/// </summary>
		public PushScanActionSettingContainer(FileActionSetting fileActionSetting, PushScanSettingInfo.Types.ScanKeyType scanKeyType) : base(fileActionSetting, ScanMode.Push)
		{
			this.scanKeyType = scanKeyType;

			this.ResetToDefault(fileActionSetting.FileActionType, Services.ScanMode.Push);

			FileActionSetting.Builder tw = FileActionSetting.CreateBuilder(fileActionSetting);
			tw.SetCurrentFileType(fileActionSetting.CurrentFileType);
			// Clearing here means the params are rebuilt in the order of the default list, not in
			// the given setting's order.
			tw.ClearParamsByFileType();
			// Params in the given setting whose FileTypeOption has no default entry are dropped.
			// Where several share an option, FirstOrDefault takes the first.
			foreach (FileActionParam entry in this.FileActionSetting.ParamsByFileTypeList)
			{
				FileActionParam activeParam = fileActionSetting.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == entry.FileSaveSetting.FileTypeOption)
					.FirstOrDefault();
				if (activeParam == null)
				{
					tw.AddParamsByFileType(entry); //! default preset
				}
				else
				{
					tw.AddParamsByFileType(activeParam); //! 現在の値をコピー
				}
			}

			this.Initialize(tw.Build());
		}

		public override void ResetToDefault(FileActionSetting.Types.FileActionType fileActionType, ScanMode scanMode)
		{
			// Uses this.scanKeyType rather than a parameter, so a reset always loads the defaults
			// for the key this container was built with.
			var fileActionSettings = Mvx.Resolve<IDefaultSettingService>().GetDefaultFileActionSetting(fileActionType, scanKeyType, scanMode);
			this.Initialize(fileActionSettings);
		}

		/// <summary>
		/// Builds an empty container for the key, then loads that key's defaults for the given
		/// action type in push mode.
		/// </summary>
		public static PushScanActionSettingContainer CreateDefaultPushScanActionSetting(FileActionSetting.Types.FileActionType fileActionType, PushScanSettingInfo.Types.ScanKeyType scanKeyType)
		{
			var actionSetting = new PushScanActionSettingContainer(scanKeyType);
			actionSetting.ResetToDefault(fileActionType, ScanMode.Push);

			return actionSetting;
		}
	}
}
