/*
 * Contract for a credential dialog and its per-device store. Show takes an optional error code,
 * earlier user info, a fixed-model flag-and-string pair and a last-error-was-user-input flag, then
 * returns a bool. Save, load and delete are keyed by device context.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using System.Net.Http;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.Services
{
    public interface ISecureCertificationService
    {
        bool Show(ElravoCoreErrorCode? errorCode, UserInfo userInfo, (bool,string) deviceFixedModelInfo, bool lastErrorIsUserInput);
        void Dismiss();
        void SaveUserInfoToPlist(DeviceContext devContext, string userName, string password);
        UserInfo LoadUserInfoFromPlist(DeviceContext devContext);
        SecureScan GetUserInfo();
        void DeleteUserInfoFromPlist(DeviceContext devContext);
    }
}
