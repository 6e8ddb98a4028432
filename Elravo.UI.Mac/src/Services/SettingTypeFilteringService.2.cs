/*
 * Decides which print and scan setting controls apply to a device capability. Media type, paper
 * size, layout and scan document size need at least one entry in their list. Borderless, color
 * mode, duplex and scan resolution need at least two. Every method is a lazy iterator, so the
 * capability lists are read when the result is enumerated.
 */
using System.Collections.Generic;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.Functions.Printing;

namespace Elravo.UI.Mac.Services
{
	public class SettingTypeFilteringService : ISettingTypeFilteringService
	{
		public IEnumerable<SettingType> Filtering(UIPrintCapability capability, PrintSource printSource)
		{
			// Photo uses the photo rules, PDF and WordExcel share the document rules, and any
			// other source yields nothing.
			switch (printSource) {
			case PrintSource.Photo:
				foreach (var type in PhotoFiltering(capability)) {
					yield return type;
				}
				break;
			case PrintSource.PDF:
			case PrintSource.WordExcel:
				foreach (var type in DocumentFiltering(capability)) {
					yield return type;
				}
				break;
			}
		}

		IEnumerable<SettingType> PhotoFiltering(UIPrintCapability capability)
		{
            if (capability.MediaTypeList.Count > 0)
            {
                yield return SettingType.MediaType;
            }

			if (capability.MediaSizeList.Count > 0) {
				yield return SettingType.PaperSize;
			}

			// For example, a BorderlessList with one entry leaves out Borderless, while two
			// entries include it.
			if (capability.BorderlessList.Count > 1) {
				yield return SettingType.Borderless;
			}
			if (capability.PrintColorTypeList.Count > 1) {
				yield return SettingType.ColorMode;
			}
		}

		IEnumerable<SettingType> DocumentFiltering(UIPrintCapability capability)
		{
			if (capability.MediaSizeList.Count > 0) {
				yield return SettingType.PaperSize;
			}
			if (capability.LayoutTypeList.Count > 0) {
				yield return SettingType.Layout;
			}
			if (capability.DuplexList.Count > 1) {
				yield return SettingType.Duplex;
			}
			if (capability.PrintColorTypeList.Count > 1) {
				yield return SettingType.ColorMode;
			}
		}
		public IEnumerable<SettingType> Filtering(UIScanDisplayCapability capability)
		{
			if (capability.UIDocumentSizeList.Count > 0) {
				yield return SettingType.ScanDocumentSize;
			}
			if (capability.ScanColorTypeList.Count > 1) {
				yield return SettingType.ScanColorMode;
			}
			if (capability.ResolutionList.Count > 1) {
				yield return SettingType.ScanResolution;
			}
			if (capability.DuplexList.Count > 1) {
				yield return SettingType.ScanDuplex;
			}
		}
	}
}
