using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Turns the device's copy capability into display objects for the copy settings screen, one
    /// sequence per setting category. Each object keeps the capability entry itself as its value,
    /// so the selected item can be used directly as the setting.
    /// </summary>
    public class CopySettingObjectManageService
    {

        private UICopyCapability uiCopyCapability;
        IDisplayNameService displayNameService;
        IDisplayIconService displayIconService;
        ILocalizeService localizeService;
        /// <summary>
        /// The capability is kept by reference, not copied, and is read only when a sequence is
        /// enumerated. Any change made to its lists before enumeration shows up in the result.
        /// </summary>
        public CopySettingObjectManageService(UICopyCapability uiCopyCapability, IDisplayNameService displayNameService, IDisplayIconService displayIconService, ILocalizeService localizeService)
        {

            this.displayNameService = displayNameService;
            this.displayIconService = displayIconService;
            this.localizeService = localizeService;

            this.uiCopyCapability = uiCopyCapability;

        }

        /// <summary>
        /// Layout is the only category whose name and icon depend on two values, the custom layout
        /// and its orientation. The same layout with a different orientation therefore gets its own
        /// entry.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetCopyLayoutParameterDisplayObjectCollection()
        {
            // Every method here is an iterator, so nothing runs until the caller enumerates. A
            // null capability or list throws at that point, not at the call. Each enumeration
            // builds new display objects, so materialize the result once if object identity
            // matters to the view.
            foreach (var copyLayout in uiCopyCapability.UICopyLayoutsList)
            {
                yield return new SettingParameterDisplayObject(
                                                               title: displayNameService.Get(copyLayout.CustomCopyLayout, copyLayout.CustomLayoutOrientation),
                                                               displayIcon: displayIconService.Get(copyLayout.CustomCopyLayout, copyLayout.CustomLayoutOrientation),
                                                               settingObj: copyLayout,
                                                               settingType: SettingType.CopyLayout,
                                                               effect: "");
            }
        }

        /// <summary>
        /// The mono and colour background removal lists are separate and tagged with different
        /// setting types, so a selection is always applied to the category it came from.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetRemoveBackgroundMonoParameterDisplayObjectCollection()
        {
            foreach (var copyRemoveBackgroundMono in uiCopyCapability.RemoveBackgroundMonoList)
            {
                // The effect is always an empty string for every category in this class.
                yield return new SettingParameterDisplayObject(
                                                               title: displayNameService.Get(copyRemoveBackgroundMono),
                                                               displayIcon: displayIconService.Get(copyRemoveBackgroundMono),
                                                               settingObj: copyRemoveBackgroundMono,
                                                               settingType: SettingType.CopyRemoveBackgroundMono,
                                                               effect: "");
            }
        }

        public IEnumerable<SettingParameterDisplayObject> GetRemoveBackgroundColorParameterDisplayObjectCollection()
        {
            foreach (var copyRemoveBackgroundColor in uiCopyCapability.RemoveBackgroundColorList)
            {
                yield return new SettingParameterDisplayObject(
                                                               title: displayNameService.Get(copyRemoveBackgroundColor),
                                                               displayIcon: displayIconService.Get(copyRemoveBackgroundColor),
                                                               settingObj: copyRemoveBackgroundColor,
                                                               settingType: SettingType.CopyRemoveBackgroundColor,
                                                               effect: "");
            }
        }

        /// <summary>
        /// One entry per density the device reports, in the device's order. An empty list gives an
        /// empty sequence, not an error.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetDensityParameterDisplayObjectCollection()
        {
            foreach (var density in uiCopyCapability.DensityList)
            {
                yield return new SettingParameterDisplayObject(
                                                               title: displayNameService.Get(density),
                                                               displayIcon: displayIconService.Get(density),
                                                               settingObj: density,
                                                               settingType: SettingType.CopyDensity,
                                                               effect: "");
            }
        }

        public IEnumerable<SettingParameterDisplayObject> GetQualityParameterDisplayObjectCollection()
        {
            foreach (var quality in uiCopyCapability.QualityList)
            {
                yield return new SettingParameterDisplayObject(
                                                               title: displayNameService.Get(quality),
                                                               displayIcon: displayIconService.Get(quality),
                                                               settingObj: quality,
                                                               settingType: SettingType.CopyQuality,
                                                               effect: "");
            }
        }

        public IEnumerable<SettingParameterDisplayObject> GetPaperTypeParameterDisplayObjectCollection()
        {
            foreach (var paperType in uiCopyCapability.PaperTypeList)
            {
                yield return new SettingParameterDisplayObject(
                                                               title: displayNameService.Get(paperType),
                                                               displayIcon: displayIconService.Get(paperType),
                                                               settingObj: paperType,
                                                               settingType: SettingType.CopyPaperType,
                                                               effect: "");
            }
        }

        /// <summary>
        /// Paper size is the only category whose name lookup also receives the localize service.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetPaperSizeParameterDisplayObjectCollection()
        {
            foreach (var papersize in uiCopyCapability.PaperSizeList)
            {
                yield return new SettingParameterDisplayObject(
                                                               title: displayNameService.Get(papersize, localizeService),
                                                               displayIcon: displayIconService.Get(papersize),
                                                               settingObj: papersize,
                                                               settingType: SettingType.CopyPaperSize,
                                                               effect: "");
            }
        }

    }

}
