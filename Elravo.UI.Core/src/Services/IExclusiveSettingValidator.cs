using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;

namespace Elravo.UI.Core.Services
{
    /// <summary>TTP-8081:boxリンク時の排他機能チェック用インタフェース
    /// </summary>
    /// <typeparam name="T">調査対象UI用PrintSetting</typeparam>
    public interface IExclusiveSettingValidator<T>
    {
        /// <summary>エラー判定を行う
        /// </summary>
        /// <param name="deviceInfo">MFP Capability</param>
        /// <param name="setting">調査対象UI用PrintSetting</param>
        /// <param name="displayNameService">表示名称解決サービス用interface</param>
        /// <param name="errorMessageService">エラーメッセージサービス用interface</param>
        /// <returns>判定結果</returns>
        ExclusiveSettingValidity CheckValidity(DeviceInfoCapability deviceInfo, T setting, IDisplayNameService displayNameService, IErrorMessageService errorMessageService);
    }
}
