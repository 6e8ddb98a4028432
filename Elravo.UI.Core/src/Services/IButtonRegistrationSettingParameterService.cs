using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Button Registration Setting Parameter Service
    /// </summary>
    public interface IButtonRegistrationSettingParameterService
    {
        /// <summary>
        /// Get ButtonRegistrationSettingInfo  Default
        /// </summary>
        /// <param name="scanCapability">Scan capability</param>
        /// <param name="deviceInfoCapability">Device info capability</param>
        /// <returns>ButtonRegistrationSettingInfo</returns>
        ButtonRegistrationSettingInfo GetDefaultButtonRegistrationSettingInfo(ScanCapability scanCapability, DeviceInfoCapability deviceInfoCapability);

        /// <summary>
        /// Copy ButtonRegistrationSettingInfo 
        /// </summary>
        /// <param name="settingInfo">settingInfo</param>
        /// <returns>ButtonRegistrationSettingInfo</returns>
        ButtonRegistrationSettingInfo CopyButtonRegistrationSettingInfo(ButtonRegistrationSettingInfo settingInfo);

        /// <summary>
        /// Update ButtonRegistrationSettingInfo  Default
        /// </summary>
        /// <param name="buttonNumber">Button number</param>
        /// <param name="buttonRegistrationSetting">Workflow</param>
        /// <param name="buttonRegistrationSettingInfo">settingInfo</param>
        /// <returns>Default ButtonRegistrationSettingInfo </returns>
        ButtonRegistrationSettingInfo UpdateButtonRegistrationSettingInfo(int buttonNumber, Workflow buttonRegistrationSetting, ButtonRegistrationSettingInfo buttonRegistrationSettingInfo);

        /// <summary>
        /// Get Workflow Default
        /// </summary>
        /// <param name="buttonNumber">Button number</param>
        /// <param name="scanCapability">Scan capability</param>
        /// <param name="deviceInfoCapability">Device info capability</param>
        /// <returns>Workflow</returns>
        Workflow GetDefaultButtonRegistrationParam(int buttonNumber, ScanCapability scanCapability, DeviceInfoCapability deviceInfoCapability);

        /// <summary>
        /// Update DefaultParameter By Redirect Type
        /// </summary>
        /// <param name="type">The type of redirect</param>
        /// <param name="buttonRegistrationSettingParam">The setting of wrokflow button registration</param>
        /// <returns>Workflow</returns>
        Workflow GetRedirectedButtonRegistrationParam(WorkflowActionType type, Workflow buttonRegistrationSettingParam);
    }
}
