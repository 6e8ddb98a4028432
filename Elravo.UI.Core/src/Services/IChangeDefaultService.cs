using System;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Interface For Change Default Screen
    /// </summary>
    public interface IChangeDefaultService
    {
        /// <summary>
        /// Hidden Default Function List
        /// </summary>
        /// <returns>List of function</returns>
        List<Function> GetHiddenFunctionList();

        /// <summary>
        /// Get Changed Default Print Setting
        /// </summary>
        /// <param name="defaultParam">Default Parameter</param>
        /// <param name="printSource">PrintSource</param>
        /// <returns>Default Print Setting</returns>
        PrintProviderParam GetChangedDefaultPrintSetting(PrintProviderParam defaultParam, PrintSource printSource);

        /// <summary>
        /// Get Changed Default Scan Setting
        /// </summary>
        /// <param name="defaultParam">Default Parameter</param>
        /// <param name="scanMode">Scan Mode</param>
        /// <returns>Default Scan Setting</returns>
        ScanParam GetChangedDefaultScanSetting(ScanParam defaultParam, ScanMode scanMode);

        /// <summary>
        /// Validate Changed Default Scan Setting
        /// </summary>
        /// <param name="changedParam">Default Parameter</param>
        /// <param name="scanCapability">Scan Capability</param>
        /// <param name="presetSettingType">PresetSettingType</param>
        /// <param name="deviceInfo"> Device Information </param>
        /// <returns>Default Scan Setting</returns>
        ScanParam ValidateChangedDefaultScanSetting(ScanParam changedParam, ScanCapability scanCapability, PresetSettingType presetSettingType, DeviceInfoCapability deviceInfo);

        /// <summary>
        /// Get Changed Default Save Setting
        /// </summary>
        /// <param name="defaultSetting">File Action Setting</param>
        /// <param name="scanMode">Scan Mode</param>
        /// <param name="fileActionType">File Action Type</param>
        /// <param name="scanKeyType">ScanKeyType</param>
        /// <returns>Default Save Setting</returns>
        FileActionSetting GetChangedDefaultSaveSetting(FileActionSetting defaultSetting, ScanMode scanMode, FileActionSetting.Types.FileActionType fileActionType, PushScanSettingInfo.Types.ScanKeyType? scanKeyType = null);

        /// <summary>
        /// Get Changed Default External media Setting
        /// </summary>
        /// <param name="fileType">File Action Setting</param>
        /// <returns>Default External media Setting</returns>
        List<ExternalAppSetting> GetChangedDefaultSaveApp(FileType fileType);

        /// <summary>
        /// Get Device IP Address
        /// </summary>
        /// <returns>IP Address</returns>
        (bool, string) GetDeviceIPAddress();

        /// <summary>
        /// Should Hide CreateWorkFlow Button
        /// </summary>
        /// <returns> bool</returns>
        bool ShouldHideCreateWorkflowButton();

        /// <summary>
        /// Should Hide SelectDevice Button
        /// </summary>
        /// <returns> bool</returns>
        bool ShouldHideSelectDeviceButton();

        /// <summary>
        /// Should Hide PushScanSetting Button
        /// </summary>
        /// <returns> bool</returns>
        bool ShouldHidePushScanSettingButton();

        /// <summary>
        /// check the Logged in user is WorkFlow Administrator
        /// </summary>
        /// <returns> bool</returns>
        bool IsWorkflowAdmin();

        /// <summary>
        /// Gets the Standard File Name For Normal Scan
        /// </summary>
        /// <param name="fileActionType">File Action Type</param>
        /// <returns>file name</returns>
        (bool, string) GetChangedDefaultStandardFileNameForNormalScan(FileActionSetting.Types.FileActionType fileActionType);
    }
}
