/*
 * Saves and loads the remaining-page setting through an injected XML setting store, passing back
 * the store's success flag from saves.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public class RemainingPageSettingService
    {
        private ISettingStoreToXMLService storeService;

        public RemainingPageSettingService(ISettingStoreToXMLService storeService)
        {
            this.storeService = storeService;
        }

        public bool Save(RemainingPageSetting setting)
        {
            return storeService.SaveRemainingPageSetting(setting);
        }

        public RemainingPageSetting Load()
        {
            // When the store returns null, a new default setting is returned instead, so Load
            // never yields null.
            return storeService.LoadRemainingPageSetting()
                ?? new RemainingPageSetting();
        }
    }
}
