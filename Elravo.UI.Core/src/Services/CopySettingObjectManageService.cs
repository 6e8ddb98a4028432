/*
 * Turns the option lists held by a copy capability object into display objects for copy settings
 * menus. Each public method walks one list on the capability and asks the name service for a label
 * and the icon service for an icon for each option. It then wraps the option itself as the
 * parameter, tagged with a fixed setting type. The methods are iterators, so no list is read and
 * no service is called until the caller enumerates, and every new enumeration reads the list and
 * calls the services again. The four collaborators are set once in the constructor and shared by
 * all methods.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Keeps no state besides the constructor's references, so one instance can serve any number of
    /// enumerations of any of its collections.
    /// </summary>
    public class CopySettingObjectManageService
    {

        /// <summary>
        /// Source of every option list. Each list is read when its collection is enumerated, not
        /// when this service is built.
        /// </summary>
        private UICopyCapability uiCopyCapability;
        IDisplayNameService displayNameService;
        IDisplayIconService displayIconService;
        /// <summary>
        /// Used only by the paper size collection, where it is handed to the name lookup.
        /// </summary>
        ILocalizeService localizeService;
        /// <summary>
        /// No argument is checked here, so a null one only fails once a collection that uses it is
        /// enumerated.
        /// </summary>
        public CopySettingObjectManageService(UICopyCapability uiCopyCapability, IDisplayNameService displayNameService, IDisplayIconService displayIconService, ILocalizeService localizeService)
        {

            this.displayNameService = displayNameService;
            this.displayIconService = displayIconService;
            this.localizeService = localizeService;

            this.uiCopyCapability = uiCopyCapability;

        }

        /// <summary>
        /// Name and icon are looked up from the layout together with its orientation. The parameter
        /// is the whole list item, so a consumer receiving a selection gets both values back.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetCopyLayoutParameterDisplayObjectCollection()
        {
            foreach (var copyLayout in uiCopyCapability.UICopyLayoutsList)
            {
                // The same automation id is given to every entry in every collection, so entries
                // cannot be told apart by it.
                yield return new SettingParameterDisplayObject(
                                                               text: displayNameService.Get(copyLayout.CustomCopyLayout, copyLayout.CustomLayoutOrientation),
                                                               iconUrl: displayIconService.Get(copyLayout.CustomCopyLayout, copyLayout.CustomLayoutOrientation),
                                                               parameter: copyLayout,
                                                               type: SettingType.CopyLayout,
                                                               automationId: "");
            }
        }

        /// <summary>
        /// Follows the layout pattern, but the single option value alone keys both lookups.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetRemoveBackgroundMonoParameterDisplayObjectCollection()
        {
            foreach (var copyRemoveBackgroundMono in uiCopyCapability.RemoveBackgroundMonoList)
            {
                yield return new SettingParameterDisplayObject(
                                                               text: displayNameService.Get(copyRemoveBackgroundMono),
                                                               iconUrl: displayIconService.Get(copyRemoveBackgroundMono),
                                                               parameter: copyRemoveBackgroundMono,
                                                               type: SettingType.CopyRemoveBackgroundMono,
                                                               automationId: "");
            }
        }

        /// <summary>
        /// Same shape as the mono list. The separate setting type lets a consumer tell a color
        /// selection from a mono one even if the option values match.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetRemoveBackgroundColorParameterDisplayObjectCollection()
        {
            foreach (var copyRemoveBackgroundColor in uiCopyCapability.RemoveBackgroundColorList)
            {
                yield return new SettingParameterDisplayObject(
                                                               text: displayNameService.Get(copyRemoveBackgroundColor),
                                                               iconUrl: displayIconService.Get(copyRemoveBackgroundColor),
                                                               parameter: copyRemoveBackgroundColor,
                                                               type: SettingType.CopyRemoveBackgroundColor,
                                                               automationId: "");
            }
        }

        /// <summary>
        /// Yields one entry per density option, in list order. An empty list yields an empty
        /// sequence.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetDensityParameterDisplayObjectCollection()
        {
            foreach (var density in uiCopyCapability.DensityList)
            {
                yield return new SettingParameterDisplayObject(
                                                               text: displayNameService.Get(density),
                                                               iconUrl: displayIconService.Get(density),
                                                               parameter: density,
                                                               type: SettingType.CopyDensity,
                                                               automationId: "");
            }
        }

        /// <summary>
        /// One name lookup and one icon lookup per quality option on each enumeration.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetQualityParameterDisplayObjectCollection()
        {
            foreach (var quality in uiCopyCapability.QualityList)
            {
                yield return new SettingParameterDisplayObject(
                                                               text: displayNameService.Get(quality),
                                                               iconUrl: displayIconService.Get(quality),
                                                               parameter: quality,
                                                               type: SettingType.CopyQuality,
                                                               automationId: "");
            }
        }

        /// <summary>
        /// Entries carry the paper type option as their parameter, tagged as a copy paper type
        /// setting.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetPaperTypeParameterDisplayObjectCollection()
        {
            foreach (var paperType in uiCopyCapability.PaperTypeList)
            {
                yield return new SettingParameterDisplayObject(
                                                               text: displayNameService.Get(paperType),
                                                               iconUrl: displayIconService.Get(paperType),
                                                               parameter: paperType,
                                                               type: SettingType.CopyPaperType,
                                                               automationId: "");
            }
        }

        /// <summary>
        /// Only here does the name lookup also receive the localize service. The icon lookup still
        /// takes the paper size alone.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetPaperSizeParameterDisplayObjectCollection()
        {
            foreach (var papersize in uiCopyCapability.PaperSizeList)
            {
                yield return new SettingParameterDisplayObject(
                                                               text: displayNameService.Get(papersize, localizeService),
                                                               iconUrl: displayIconService.Get(papersize),
                                                               parameter: papersize,
                                                               type: SettingType.CopyPaperSize,
                                                               automationId: "");
            }
        }

    }

}
