/*
 * Chooses which CopySettingValidator overload builds the UICopySetting. With a null saved setting,
 * only the default is checked against the capability; otherwise the saved setting is checked with
 * the default as fallback. GetDefaultUICopySetting always ignores any saved setting.
 */
using Elravo.Common.Descriptor;
using Elravo.UI.Core.ValueObjects;
using BaseFunc = Elravo.Common.Descriptor.BaseFunc;

namespace Elravo.UI.Core.Services
{
    public class UICopySettingManageService
    {
       

        public UICopySetting GetUICopySetting(BaseFunc.CopyParam userSavedSetting, BaseFunc.CopyParam defaultSetting, UICopyCapability currentUiCopyCapability)
        {
            var validator = new CopySettingValidator();

            if(userSavedSetting == null)
            {
                return validator.Validate(defaultSetting, currentUiCopyCapability);
            }

            return validator.Validate(userSavedSetting, defaultSetting, currentUiCopyCapability);
        }

        public UICopySetting GetDefaultUICopySetting(BaseFunc.CopyParam defaultSetting, UICopyCapability currentUiCopyCapability)
        {
            var validator = new CopySettingValidator();

            return validator.Validate(defaultSetting, currentUiCopyCapability);
        }


    }
}
