/*
 * Contract for relaying app events. The Set methods register callbacks for showing a screen,
 * inducing and changes to the auto-repair connection setting. The On methods report changes to
 * resident, scan notify and offering settings, device adds and deletes, and induce success.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IOperationRelayService
    {
        void SetActionToShowScreen(System.Action<CommandLineOptions.ScreenIDs> action);
        void OnResidentSettingChanged(bool ShouldResident);
        void SetActionOnAutoRepairConnectionSettingChanged(System.Action<bool> action);
        void OnScanNotifySettingChanged();
        void OnDeviceDeleted(string unique_id);
        void OnDeviceAdded(string unique_id);
        void SetActionToInduce(System.Action<InduceParam> action);
        void OnIsAgreeReceiveOfferingsChanged(bool isAgree);
        void OnOfferingInduceSuccess(string id);
    }
}
