/*
 * Reconciles a print setting with the options a printer reports, then checks the result for option
 * combinations the device cannot print together. The two Validate overloads build a UIPrintSetting
 * and replace each option that the matching capability list does not contain, falling back on the
 * default setting, the first listed value or a fixed value. CheckValidity then chooses a laser or
 * inkjet rule set by device category. Each rule set collects conflicting options as groups of
 * display-name/value pairs and hands them to the error message service. Results are wrapped in
 * ExclusiveSettingValidity objects built by the two factory helpers.
 */
using System.Collections.Generic;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;

namespace Elravo.UI.Core.Services
{
    public class PrintSettingValidator : IExclusiveSettingValidator<UIPrintSetting>
    {
		/// <summary>
		/// Used only to localize paper size names when building error entries.
		/// </summary>
		private ILocalizeService localizeService;

		public PrintSettingValidator(ILocalizeService localizeService)
		{
			this.localizeService = localizeService;
		}

		/// <summary>
		/// Starts from the user's setting. For each option the device does not list, it takes the
		/// default's value if the device lists that, otherwise the first listed value. Example: the
		/// user's media type is not listed and the default's is, so the result uses the default's;
		/// neither is listed and the list is [X, Y], so the result uses X.
		/// </summary>
		public UIPrintSetting Validate(PrintProviderParam userSetting, PrintProviderParam defaultSetting, UIPrintCapability capabilities)
        {
			var ret = new UIPrintSetting(userSetting);

			// Three-way fallback: the first device entry when the default is also unsupported,
			// Unknown when the device lists no media types, and otherwise the default's media
			// type.
			if (!capabilities.MediaTypeList.Contains(userSetting.PrintParam.DefaultTicket.MediaType)) {
				if (!capabilities.MediaTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.MediaType) && capabilities.MediaTypeList.Count > 0) {
                    ret.MediaType = capabilities.MediaTypeList[0];
				} else if (capabilities.MediaTypeList.Count == 0) {
					ret.MediaType = PrintMediaType.Unknown;
				} else {
					ret.MediaType = defaultSetting.PrintParam.DefaultTicket.MediaType;
				}
			}

			// There is no empty-list branch here. With an empty size list, the default's size is
			// used even though the device does not list it. Layout, color, resolution, tray and
			// output bin follow the same pattern.
			if (!capabilities.MediaSizeList.Contains(userSetting.PrintParam.DefaultTicket.MediaSize)) {
				if (!capabilities.MediaSizeList.Contains(defaultSetting.PrintParam.DefaultTicket.MediaSize) && capabilities.MediaSizeList.Count > 0) {
                    ret.MediaSize = capabilities.MediaSizeList[0];
				} else {
					ret.MediaSize = defaultSetting.PrintParam.DefaultTicket.MediaSize;
				}
			}

			// Borderless has no first-entry fallback. If neither the user's flag nor the default's
			// flag is listed, including when the list is empty, it is forced off.
			if (!capabilities.BorderlessList.Contains(userSetting.PrintParam.DefaultTicket.BorderLess)) {
				if (!capabilities.BorderlessList.Contains(defaultSetting.PrintParam.DefaultTicket.BorderLess)) {
					ret.Borderless = false;
				} else {
					ret.Borderless = defaultSetting.PrintParam.DefaultTicket.BorderLess;
				}
			}

			if (!capabilities.LayoutTypeList.Contains(userSetting.PrintParam.DefaultTicket.LayoutType)) {
				if (!capabilities.LayoutTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.LayoutType) && capabilities.LayoutTypeList.Count > 0) {
                    ret.LayoutType = capabilities.LayoutTypeList[0];
				} else {
					ret.LayoutType = defaultSetting.PrintParam.DefaultTicket.LayoutType;
				}
			}

			// Duplex and OutputBin are read from PrintParam itself rather than from DefaultTicket.
			// An empty duplex list yields SIMPLEX, which both validity checks treat as free of
			// duplex conflicts.
			if (!capabilities.DuplexList.Contains(userSetting.PrintParam.Duplex)) {
				if (!capabilities.DuplexList.Contains(defaultSetting.PrintParam.Duplex) && capabilities.DuplexList.Count > 0) {
                    ret.Duplex = capabilities.DuplexList[0];
				} else if (capabilities.DuplexList.Count == 0) {
					ret.Duplex = Duplex.SIMPLEX;
				} else {
					ret.Duplex = defaultSetting.PrintParam.Duplex;
				}
			}

			if (!capabilities.PrintColorTypeList.Contains(userSetting.PrintParam.DefaultTicket.Color)) {
				if (!capabilities.PrintColorTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.Color) && capabilities.PrintColorTypeList.Count > 0) {
                    ret.PrintColorType = capabilities.PrintColorTypeList[0];
				} else {
					ret.PrintColorType = defaultSetting.PrintParam.DefaultTicket.Color;
				}
			}

			// Falls back to PQStandard when the device lists no quality values.
			if (!capabilities.PrintQualityTypeList.Contains(userSetting.PrintParam.DefaultTicket.Quality)) {
                if (!capabilities.PrintQualityTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.Quality) && capabilities.PrintQualityTypeList.Count > 0) {
                    ret.PrintQualityType = capabilities.PrintQualityTypeList[0];
				} else if (capabilities.PrintQualityTypeList.Count == 0) {
					ret.PrintQualityType = PrintQualityType.PQStandard;
				} else {
					ret.PrintQualityType = defaultSetting.PrintParam.DefaultTicket.Quality;
				}
			}

			if (!capabilities.ResolutionList.Contains(userSetting.PrintParam.DefaultTicket.InputResolution)) {
				if (!capabilities.ResolutionList.Contains(defaultSetting.PrintParam.DefaultTicket.InputResolution) && capabilities.ResolutionList.Count > 0) {
                    ret.Resolution = capabilities.ResolutionList[0];
				} else {
					ret.Resolution = defaultSetting.PrintParam.DefaultTicket.InputResolution;
				}
			}

			if (!capabilities.PrintInputTrayList.Contains(userSetting.PrintParam.DefaultTicket.InputTray)) {
				if (!capabilities.PrintInputTrayList.Contains(defaultSetting.PrintParam.DefaultTicket.InputTray) && capabilities.PrintInputTrayList.Count > 0) {
                    ret.PrintInputTray = capabilities.PrintInputTrayList[0];
				} else {
					ret.PrintInputTray = defaultSetting.PrintParam.DefaultTicket.InputTray;
				}
			}

			if (!capabilities.PrintOutputBinList.Contains(userSetting.PrintParam.OutputBin)) {
				if (!capabilities.PrintOutputBinList.Contains(defaultSetting.PrintParam.OutputBin) && capabilities.PrintOutputBinList.Count > 0) {
                    ret.PrintOutputBin = capabilities.PrintOutputBinList[0];
				} else {
					ret.PrintOutputBin = defaultSetting.PrintParam.OutputBin;
				}
			}

			// Cleared unconditionally, whatever the user's or default's setting held.
			ret.UseStandardOutputBinWhenFull = false;

			return ret;
		}

		/// <summary>
		/// Does the same reconciliation without a user setting. Each default option the device does
		/// not list is replaced by the first listed value. With an empty list the default's value
		/// stays, except that media type, duplex and quality become Unknown, SIMPLEX and
		/// PQStandard.
		/// </summary>
		public UIPrintSetting Validate(PrintProviderParam defaultSetting, UIPrintCapability capabilities)
        {
			var ret = new UIPrintSetting(defaultSetting);

			if (!capabilities.MediaTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.MediaType) && capabilities.MediaTypeList.Count > 0) {
				ret.MediaType = capabilities.MediaTypeList[0];
			} else if (capabilities.MediaTypeList.Count == 0) {
				ret.MediaType = PrintMediaType.Unknown;
			}

			if (!capabilities.MediaSizeList.Contains(defaultSetting.PrintParam.DefaultTicket.MediaSize) && capabilities.MediaSizeList.Count > 0) {
				ret.MediaSize = capabilities.MediaSizeList[0];
			}

			// An empty borderless list contains neither value, so Borderless ends up false.
			if (!capabilities.BorderlessList.Contains(defaultSetting.PrintParam.DefaultTicket.BorderLess)) {
				ret.Borderless = false;
			}

			if (!capabilities.LayoutTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.LayoutType) && capabilities.LayoutTypeList.Count > 0) {
				ret.LayoutType = capabilities.LayoutTypeList[0];
			}

			if (!capabilities.DuplexList.Contains(defaultSetting.PrintParam.Duplex) && capabilities.DuplexList.Count > 0) {
				ret.Duplex = capabilities.DuplexList[0];
			} else if (capabilities.DuplexList.Count == 0) {
				ret.Duplex = Duplex.SIMPLEX;
			}

			if (!capabilities.PrintColorTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.Color) && capabilities.PrintColorTypeList.Count > 0) {
				ret.PrintColorType = capabilities.PrintColorTypeList[0];
			}

			if (!capabilities.PrintQualityTypeList.Contains(defaultSetting.PrintParam.DefaultTicket.Quality) && capabilities.PrintQualityTypeList.Count > 0) {
				ret.PrintQualityType = capabilities.PrintQualityTypeList[0];
			} else if (capabilities.PrintQualityTypeList.Count == 0) {
				ret.PrintQualityType = PrintQualityType.PQStandard;
			}

			if (!capabilities.ResolutionList.Contains(defaultSetting.PrintParam.DefaultTicket.InputResolution) && capabilities.ResolutionList.Count > 0) {
				ret.Resolution = capabilities.ResolutionList[0];
			}

			if (!capabilities.PrintInputTrayList.Contains(defaultSetting.PrintParam.DefaultTicket.InputTray) && capabilities.PrintInputTrayList.Count > 0) {
				ret.PrintInputTray = capabilities.PrintInputTrayList[0];
			}

			if (!capabilities.PrintOutputBinList.Contains(defaultSetting.PrintParam.OutputBin) && capabilities.PrintOutputBinList.Count > 0) {
				ret.PrintOutputBin = capabilities.PrintOutputBinList[0];
			}

			ret.UseStandardOutputBinWhenFull = false;

			return ret;
		}

		/// <summary>
		/// Categories other than INKJET and LASER are reported valid without any check. The model
		/// name goes only to the inkjet check, where it decides A3 auto duplex support.
		/// </summary>
		public ExclusiveSettingValidity CheckValidity(DeviceInfoCapability deviceInfo, UIPrintSetting setting, IDisplayNameService displayNameService, IErrorMessageService errorMessageService)
        {
			switch (deviceInfo.Category) {
				case DeviceCategory.INKJET:
					return CheckInkjetDeviceValidity(setting, displayNameService, errorMessageService, deviceInfo?.ModelName);

				case DeviceCategory.LASER:
					return CheckLaserDeviceValidity(setting, displayNameService, errorMessageService);
			}

			return CreateValidOne();
		}

		/// <summary>
		/// Laser rule: any duplex mode conflicts with every paper size except the five rotated
		/// sizes listed. Example: FLIP_ON_LONG_EDGE with A3 gives one error group, while the same
		/// mode with A5Rotated is valid.
		/// </summary>
		private ExclusiveSettingValidity CheckLaserDeviceValidity(UIPrintSetting setting, IDisplayNameService displayNameService, IErrorMessageService errorMessageService)
        {
			if (setting.Duplex != Duplex.SIMPLEX &&
				setting.MediaSize != MediaSize.A5Rotated &&
				setting.MediaSize != MediaSize.U45Rotated &&
				setting.MediaSize != MediaSize.Postcard2Rotated &&
				setting.MediaSize != MediaSize.RK816FoldedRotated &&
				setting.MediaSize != MediaSize.RK1632FoldedRotated) {

				var ds = displayNameService;
				// The duplex entry shows both flip modes joined by a slash rather than the
				// selected one, so the message reads the same for either edge.
				string duplex = $"{ds.Get(Duplex.FLIP_ON_LONG_EDGE)}/{ds.Get(Duplex.FLIP_ON_SHORT_EDGE)}";
				// The outer list holds conflict groups, and each inner list is one group of
				// setting-name/value pairs shown together in the error.
				var list = new List<List<KeyValuePair<string, string>>>();
				list.Add(new List<KeyValuePair<string, string>>()
				{
					new KeyValuePair<string, string>(ds.Get(SettingType.PrintDuplex), duplex),
					new KeyValuePair<string, string>(ds.Get(SettingType.PrintPaperSize), ds.Get(setting.MediaSize, localizeService)),
				});

				var error = errorMessageService.GetExclusivePrintSettingErrorInfo(list);
				return CreateInValidOne(error);
			}

			return CreateValidOne();
		}

		/// <summary>
		/// Inkjet rules collect every conflict instead of stopping at the first, so one setting can
		/// produce several groups. The result is valid only when no group was added.
		/// </summary>
		private ExclusiveSettingValidity CheckInkjetDeviceValidity(UIPrintSetting setting, IDisplayNameService displayNameService, IErrorMessageService errorMessageService, string modelName)
        {
			// Resolved from the MvvmCross container on each call, so IDeviceTableService must be
			// registered before any inkjet check runs.
			var deviceTablService = Mvx.Resolve<IDeviceTableService>();
            var ds = displayNameService;
			var list = new List<List<KeyValuePair<string, string>>>();

			if (setting.Duplex != Duplex.SIMPLEX) {
				string duplex = $"{ds.Get(Duplex.FLIP_ON_LONG_EDGE)}/{ds.Get(Duplex.FLIP_ON_SHORT_EDGE)}";

				// Duplex conflicts with any known media type. Unknown, which Validate assigns when
				// the device lists no media types, is the only value that passes.
				if (setting.MediaType != PrintMediaType.Unknown) {
					list.Add(new List<KeyValuePair<string, string>>()
					{
						new KeyValuePair<string, string>(ds.Get(SettingType.PrintDuplex), duplex),
						new KeyValuePair<string, string>(ds.Get(SettingType.PrintMediaType), ds.Get(setting.MediaType)),
					});
				}

				// Borderless duplex conflicts on every size except A3. Because the next check is
				// an else-if, the size-only duplex check runs only when this borderless case did
				// not fire, for example borderless on A3 or borderless off.
				if (setting.Borderless && setting.MediaSize != MediaSize.A3) {
					list.Add(new List<KeyValuePair<string, string>>()
					{
						new KeyValuePair<string, string>(ds.Get(SettingType.PrintDuplex), duplex),
						new KeyValuePair<string, string>(ds.Get(SettingType.PrintBorderless), ds.GetBorderless(setting.Borderless)),
						new KeyValuePair<string, string>(ds.Get(SettingType.PrintPaperSize), ds.Get(setting.MediaSize, localizeService)),
					});
				} else if (!deviceTablService.SupportsA3AutoDuplexPrint(modelName) &&
					(setting.MediaSize != MediaSize.A5Rotated &&
					setting.MediaSize != MediaSize.A5 &&
					setting.MediaSize != MediaSize.U45Rotated &&
					setting.MediaSize != MediaSize.U45 &&
					setting.MediaSize != MediaSize.U22 &&
					setting.MediaSize != MediaSize.A3)) {
						// Reached only when the model lacks A3 auto duplex support and the size is
						// none of A5, A5Rotated, U45, U45Rotated, U22 or A3. A model that reports
						// support never gets this group.
						list.Add(new List<KeyValuePair<string, string>>()
						{
							new KeyValuePair<string, string>(ds.Get(SettingType.PrintDuplex), duplex),
							new KeyValuePair<string, string>(ds.Get(SettingType.PrintPaperSize), ds.Get(setting.MediaSize, localizeService)),
						});
				}
			}

			// This check is independent of duplex. Borderless is allowed only on the three
			// OtherNDPhotoType sizes, A3, A5Rotated and U45Rotated. Example: duplex plus
			// borderless on U22 adds both this group and the duplex-borderless group above.
			if (setting.Borderless &&
				setting.MediaSize != MediaSize.OtherNDPhotoType3 &&
				setting.MediaSize != MediaSize.OtherNDPhotoType1 &&
				setting.MediaSize != MediaSize.OtherNDPhotoType2 &&
				setting.MediaSize != MediaSize.A3 &&
				setting.MediaSize != MediaSize.A5Rotated &&
				setting.MediaSize != MediaSize.U45Rotated) {

				list.Add(new List<KeyValuePair<string, string>>()
				{
					new KeyValuePair<string, string>(ds.Get(SettingType.PrintBorderless), ds.GetBorderless(setting.Borderless)),
					new KeyValuePair<string, string>(ds.Get(SettingType.PrintPaperSize), ds.Get(setting.MediaSize, localizeService)),
				});
			}

			// Best-photo quality conflicts with every known media type, and only Unknown passes.
			if (setting.PrintQualityType == PrintQualityType.PQBestPhoto &&
				setting.MediaType != PrintMediaType.Unknown) {
				list.Add(new List<KeyValuePair<string, string>>()
				{
					new KeyValuePair<string, string>(ds.Get(SettingType.PrintQuality), ds.Get(setting.PrintQualityType)),
					new KeyValuePair<string, string>(ds.Get(SettingType.PrintMediaType), ds.Get(setting.MediaType)),
				});
			}

			if (list.Count == 0) {
				return CreateValidOne();
			}

			// All collected groups go into a single error info, so the user sees every conflict at
			// once.
			var error = errorMessageService.GetExclusivePrintSettingErrorInfo(list);
			return CreateInValidOne(error);
		}

		/// <summary>
		/// A valid result always carries a null Error, so callers can read the error without
		/// checking IsValid first.
		/// </summary>
		private ExclusiveSettingValidity CreateValidOne()
        {
			var ret = new ExclusiveSettingValidity();
			ret.IsValid = true;
			ret.Error = null;
			return ret;
		}

		/// <summary>
		/// Wraps the error built from the conflict groups, and IsValid is false.
		/// </summary>
		private ExclusiveSettingValidity CreateInValidOne(ErrorInfo error)
        {
			var ret = new ExclusiveSettingValidity();
			ret.IsValid = false;
			ret.Error = error;
			return ret;
		}
    }
}
