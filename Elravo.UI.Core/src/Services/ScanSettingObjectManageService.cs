/*
 * Turns the option lists of a UIScanDisplayCapability into SettingParameterDisplayObject items for
 * the settings UI, pairing each value with a display name, an icon and an automation ID from the
 * injected services. Each getter is an iterator, so nothing is built until the result is
 * enumerated. Every enumeration re-reads the capability's list at that moment and calls the
 * services again. The capability and services are held from construction, and the class keeps no
 * other state.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public class ScanSettingObjectManageService
    {
        /// <summary>
        /// The lists are read from this capability only when a getter's result is enumerated, not
        /// at construction.
        /// </summary>
        private UIScanDisplayCapability uiScanDisplayCapability;
        private IDisplayNameService displayNameService;
        private IDisplayIconService displayIconService;
        private ILocalizeService localizeService;

        public ScanSettingObjectManageService(
            UIScanDisplayCapability uiScanDisplayCapability,
            IDisplayNameService displayNameService,
            IDisplayIconService displayIconService,
            ILocalizeService localizeService)
        {
            this.displayNameService = displayNameService;
            this.displayIconService = displayIconService;
            this.localizeService = localizeService;
            this.uiScanDisplayCapability = uiScanDisplayCapability;
        }

        public IEnumerable<SettingParameterDisplayObject> GetScanDocumentSizeParameterDisplayObjectCollection()
        {
            foreach (var p in this.uiScanDisplayCapability.UIDocumentSizeList)
            {
                // Document sizes are the only values whose name lookup also takes the localize
                // service, so their labels can follow the current language or region.
                yield return new SettingParameterDisplayObject(
                    displayNameService.Get(p, this.localizeService),
                    displayIconService.Get(p),
                    p,
                    SettingType.ScanDocumentSize, 
                    displayNameService.GetAutomationID(p));
            }
        }

        public IEnumerable<SettingParameterDisplayObject> GetScanColorTypeParameterDisplayObjectCollection()
        {
            foreach (var p in this.uiScanDisplayCapability.ScanColorTypeList)
            {
                yield return new SettingParameterDisplayObject(
                     displayNameService.Get(p),
                     displayIconService.Get(p),
                     p,
                     SettingType.ScanColorType,
                     displayNameService.GetAutomationID(p));
            }
        }

        /// <summary>
        /// The flag only changes how the "duplex on" entries are labelled; which values are yielded
        /// is still decided by DuplexList.
        /// </summary>
        public IEnumerable<SettingParameterDisplayObject> GetScanDuplexParameterDisplayObjectCollection(bool forceDisplayOnCardSlotPlasticCard = false)
        {
            foreach (var p in this.uiScanDisplayCapability.DuplexList)
            {
                string displayName = null;
                string displayIcon = null;
                string automationID = null;
                switch (p)
                {
                    // Both "on" values share this branch. With the flag set they get the card-slot
                    // name and icon and the fixed automation ID ComboBox_Duplex_ComboBoxItem_On
                    // instead of per-value lookups. For example, FLIP_ON_LONG_EDGE with the flag
                    // true is shown as the card-slot duplex-on item.
                    case Duplex.FLIP_ON_LONG_EDGE:
                    case Duplex.CardSlotPlasticCardDuplexON:
                        {
                            displayName = forceDisplayOnCardSlotPlasticCard ? displayNameService.GetCardSlotDuplexON() : displayNameService.Get(p);
                            displayIcon = forceDisplayOnCardSlotPlasticCard ? displayIconService.GetCardSlotDuplexON() : displayIconService.Get(p);
                            automationID = forceDisplayOnCardSlotPlasticCard ? "ComboBox_Duplex_ComboBoxItem_On" : displayNameService.GetAutomationID(p);

                            break;
                        }
                    // SIMPLEX and any other value use per-value lookups regardless of the flag.
                    default:
                        {
                            displayName = displayNameService.Get(p);
                            displayIcon = displayIconService.Get(p);
                            automationID = displayNameService.GetAutomationID(p);
                            break;
                        }
                }

                yield return new SettingParameterDisplayObject(
                    displayName,
                    displayIcon,
                    p,
                    SettingType.ScanDuplex,
                    automationID);
            }
        }

        public IEnumerable<SettingParameterDisplayObject> GetScanResolutionParameterDisplayObjectCollection()
        {
            // Resolutions appear in ResolutionList order, one item per entry, each tagged as
            // SettingType.ScanResolution.
            foreach (var p in this.uiScanDisplayCapability.ResolutionList)
            {
                yield return new SettingParameterDisplayObject(
                    displayNameService.Get(p),
                    displayIconService.Get(p),
                    p,
                    SettingType.ScanResolution,
                    displayNameService.GetAutomationID(p));
            }
        }

    }
}
