/*
 * Contract for the basket-in dialog: capability-based support checks, show and dismiss, and a
 * supply-status check.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Log;
using System;

namespace Elravo.UI.Core.Services
{
    public interface IBasketInDialogService
    {
        bool IsSupportBasketIn(DeviceInfoCapability deviceInfoCap = null);
        bool IsSupportBasketInOrOnlineShop(DeviceInfoCapability deviceInfoCap = null);
        /// <summary>
        /// Optional callback receives a bool and an InduceError when the offering flow completes;
        /// offeringId defaults to empty.
        /// </summary>
        void Show(DeviceStatusDisplayObject deviceStatusDisplayObject, StartFrom startFrom, bool showInWindowCenter = false, string offeringId = "", Action<bool, InduceError> onOfferingCompleted = null);
        void Dismiss();
        bool CheckHasSupplyStatus(DeviceStatusDisplayObject deviceStatusDisplayObject);
    }
}
