/*
 * Ignores the data store and returns a new default FeatureCustomizeSetting on every load.
 */
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
  public class FeatureCustomizeSettingService : IFeatureCustomizeSettingService {

    public FeatureCustomizeSetting LoadSetting(IDataStoreService service) {
      return new FeatureCustomizeSetting();
    }
  }
}
